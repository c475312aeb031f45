using System;
using System.Threading;
using System.Reflection;
using System.Windows;
using GARRIRO.Public.Core;

namespace GARRIRO.Interne.Util
{
    /// <summary>
    /// Classe helper pour gérer le dispatch dans le thread UI une fonction et éventuellement récupérer le résultat
    /// </summary>
    public class SmartDispatch
    {
        /// <summary>
        /// BeginInvoke needs a concrete delegate type, so this one wraps the target and its
        /// arguments.
        /// </summary>
        private delegate void __DoExecuteDelegate(Delegate fct, params object[] args);

        private static SmartDispatch __SmartDispatch;
        private Exception __ExceptionFromThreadUI;

        private object m_Resultat;
        private ManualResetEvent __EvtExecThreadUIDone = new ManualResetEvent(false);
        private object __LockObject = new object();
        
        private SmartDispatch(){}

        static SmartDispatch()
        {
            __SmartDispatch = new SmartDispatch();
        }

        /// <summary>
        /// Execute une méthode avec ou sans paramètre dans le thread UI sans attendre son résultat
        /// </summary>
        /// <param name="action">Méthode sans paramètre à éxecuter</param>
        public static void s_DansThreadUI(Action action)
        {
            __SmartDispatch.__ExecuteDansThreadUI(action);
        }

        private void __DoExecute(Delegate fct, params object[] args)
        {
            try 
            {
                // DynamicInvoke wraps exceptions thrown by the target, so the inner exception is
                // kept for the waiting thread.
                m_Resultat = fct.DynamicInvoke(args);
            }
            catch(TargetInvocationException e)
            {
                __ExceptionFromThreadUI = e.InnerException;
            }
            catch(Exception e)
            {
                __ExceptionFromThreadUI = e;
            }

            // The event is set after both the result and the exception are stored, so the waiter
            // reads a complete outcome.
            __EvtExecThreadUIDone.Set();
        }

        /// <summary>
        /// Execute une méthode avec ou sans paramètre dans le thread UI en attendant son résultat
        /// </summary>
        /// <param name="fct">Méthode avec sans paramètre à exécuter</param>
        /// <param name="args">Paramètre éventuels</param>
        /// <returns>Objet géré par la méthode</returns>
        public static object s_ExecuteDansThreadUI(Delegate fct, params object[] args)
        {
            return __SmartDispatch.__ExecuteDansThreadUI(fct, args);
        }

        private object __ExecuteDansThreadUI(Delegate fct, params object[] args)
        {
            if (UtilCore.bDansThreadUI())
            {
                // Already on the UI thread: call directly, because queuing and then waiting here
                // would deadlock. The caller gets the target's own exception.
                try
                {
                    return fct.DynamicInvoke(args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }

            // One shared instance holds the result, the exception and the event, so calls from
            // background threads are serialized.
            lock (__LockObject)
            {
                __EvtExecThreadUIDone.Reset();
                __ExceptionFromThreadUI = null;
                Deployment.Current.Dispatcher.BeginInvoke(new __DoExecuteDelegate(__DoExecute), fct, args);
                // The calling thread blocks until the UI thread has run the delegate.
                __EvtExecThreadUIDone.WaitOne();
                
                if (__ExceptionFromThreadUI != null)
                {
                    // The UI thread exception is rethrown on the caller as the inner exception of
                    // a WDException.
                    throw new WDException("", __ExceptionFromThreadUI);
                }
                return m_Resultat;
            }
        }
    }
}
