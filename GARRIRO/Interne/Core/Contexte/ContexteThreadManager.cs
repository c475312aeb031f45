/*
 * Keeps a single registry, shared by all threads, that maps system Thread objects to their
 * WDThread wrappers, as a global context that the static constructor declares to ContexteManager.
 * ContexteManager asks bTryGetWDThreadByThread which key to use for the calling thread: a
 * registered thread gets its own manager under WDThread.ThreadId, while any other thread shares
 * the main thread's manager. Every read and write of the map holds a lock on the map itself.
 * LibereThread ends a registration and also releases the context manager held under the calling
 * thread's ManagedThreadId, whichever thread is passed.
 */
using System;
using System.Threading;
using System.Collections.Generic;

using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.Core.Contexte
{
    public class ContexteThreadManager : IWDContexte
    {
        public override TypeContexte Type { get { return TypeContexte.CTX_THREADMANAGER; } }
        /// <summary>
        /// Being global, RegisterContexte stores it in the global manager's map, so every thread
        /// sees the same instance.
        /// </summary>
        public override bool Global { get { return true; } }

        /// <summary>
        /// Runs before s_GetContexteThreadManager executes, so the creator type is declared before
        /// GetContexte needs it; a second declaration of the same type is ignored.
        /// </summary>
        static ContexteThreadManager()
        {
            ContexteManager.s_DeclareContexte(TypeContexte.CTX_THREADMANAGER, typeof(ContexteThreadManager));
        }

        IDictionary<Thread, WDThread> m_ListeThread = new Dictionary<Thread, WDThread>();
        Signal                        m_SignalThreadPrincipal ; // Specifique pour gérer le Thread Principal !

        public override void Dispose()
        {
            if (m_ListeThread != null)
                m_ListeThread.Clear();
            if (m_SignalThreadPrincipal != null)
                m_SignalThreadPrincipal.Dispose();

            base.Dispose();
        }

        public static ContexteThreadManager s_GetContexteThreadManager()
        {
            return ContexteManager.Current.GetContexte(TypeContexte.CTX_THREADMANAGER) as ContexteThreadManager;
        }

        /// <summary>
        /// Registering the same system thread twice raises the fatal THREAD_EXISTANT error, which
        /// throws before Add is reached.
        /// </summary>
        public void EnregistreThread(WDThread thread)
        {
            lock (m_ListeThread)
            {
                WDThread threadDejaExistant = null;
                if (m_ListeThread.TryGetValue(thread.ThreadSysteme, out threadDejaExistant))
                {
                    Erreur.ThrowFatal(ErreurCore.THREAD_EXISTANT, thread.NomThread);
                }
                m_ListeThread.Add(thread.ThreadSysteme, thread);
            }
        }

        /// <summary>
        /// Linear scan comparing names with CompareNomLogique; returns the first match, or null
        /// when no thread has that name.
        /// </summary>
        public WDThread RecupereThread(String sNomThread)
        {
            lock (m_ListeThread)
            {
                foreach (KeyValuePair<Thread, WDThread> it in m_ListeThread)
                {
                    if (ComparateurChaine.CompareNomLogique.Equals(sNomThread, it.Value.NomThread))
                        return it.Value;
                }
            }

            return null;
        }

        public bool bTryGetWDThreadByThread(Thread thread, out WDThread wdThread)
        {
            lock (m_ListeThread)
                return m_ListeThread.TryGetValue(thread, out wdThread);
        }

        /// <summary>
        /// A thread that is not registered returns at once, and no context manager is released.
        /// </summary>
        public void LibereThread(WDThread thread)
        {
            lock (m_ListeThread)
            {
                WDThread wdThread = null;
                if (!m_ListeThread.TryGetValue(thread.ThreadSysteme, out wdThread))
                {
                    return ;
                }

                m_ListeThread.Remove(thread.ThreadSysteme);

                // On détruit donc le context également
                ContexteManager.s_LibereContexteManagerThreadCourant();
            }
        }

        /// <summary>
        /// True for any thread without a WDThread entry, not only the thread that started the
        /// program.
        /// </summary>
        public bool bExecutionDansThreadPrincipal()
        {
            lock (m_ListeThread)
            {
                return m_ListeThread.ContainsKey(Thread.CurrentThread) == false;
            }
        }

        public Signal SignalThreadPrincipal
        {
            get
            {
                if (m_SignalThreadPrincipal == null)
                    m_SignalThreadPrincipal = new Signal(false, true);
                return m_SignalThreadPrincipal;
            }
        }

    }
}
