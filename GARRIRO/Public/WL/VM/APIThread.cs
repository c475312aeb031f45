using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.WL.VM;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using System;
using System.Threading;
using AutoNotifieFonctionWL = GARRIRO.Public.Core.Contexte.ContexteExecution.AutoNotifieFonctionWL;

namespace GARRIRO.Public.WL.VM
{
    using WL = GARRIRO.MSG.WL;

    /// <summary>
    /// API hébergée pour les threads
    /// </summary>
    public static class APIThread
    {
        /// <summary>
        /// Constant for infinite timeout.
        /// NB: In Silverlight the *only* interval that Thread.Join accepts is Timeout.Infinite (no other Thread method accept someone specified timeout value)
        /// </summary>
        private const int THREAD_INFINI = -1;

        /// <summary>
        /// Constante désignant le thread PRINCIPAL (thread main)
        /// </summary>
        private const string THREAD_PRINCIPAL = ".";

        /// <summary>
        /// Constant for inexisting thread
        /// </summary>
        private const int THREAD_INEXISTANT = -1;

        /// <summary>
        /// Constant for running thread
        /// </summary>
        private const int THREAD_ENCOURS = 0;

        /// <summary>
        /// Constant for thread alive but suspended (on signal)
        /// </summary>
        private const int THREAD_SUSPENDU = 1;

        #region API
        /// <summary>
        /// Lance un Thread sur une traitement externe
        /// </summary>
        /// <param name="sNomThread">Configurer son nom</param>
        /// <param name="nOptions">Plusieurs options configurables</param>
        /// <param name="sMethode">Le nom de la méthode</param>
        /// <param name="parametres">Liste des paramètres</param>
        public static void GEN_ThreadExecute(string sNomThread, int nOptions, string sMethode, params WDObjet[] parametres)
        {
            // Every call is wrapped so the runtime knows which WL function is running; an error
            // raised inside is reported against ThreadExecute.
            using (var d_EntreWLAnonyme = new AutoNotifieFonctionWL(WL.ThreadExecute, false))
            {
                // Assigned once on first use and then reused, so the delegate handed to the thread
                // captures the resolved procedure and the parameter array.
                Action progrLigne = null;

                {
                    // Resolved with the caller's parameter count, so a procedure with a different
                    // number of parameters counts as not found.
                    WDCallback proc = null;

                    // On résout la procédure cible en amont, afin d'empêcher le thread de démarrer si elle
                    // n'est pas trouvée.
                    if (!WDProjet.Instance.bTryGetProcedureParIndirection(sMethode, parametres.Length, out proc))
                    {
                        // An unknown procedure returns silently here: no thread is created and no
                        // error is raised.
                        return;
                    }

                    if (proc != null)
                    {
                        //Start the thread
                        WDThread d_Thread = new WDThread(sNomThread);

                        // The thread name is passed as given; duplicate or empty names are
                        // checked, if at all, by WDThread.
                        d_Thread.Execute(progrLigne ?? (progrLigne = () =>
                            {
                                // Runs on the new thread, so any exception it throws surfaces
                                // there and not in the caller.
                                proc.AppelleMethodeDirect(parametres);
                            }));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// To wait for a thread signal
        /// </summary>
        /// <param name="nDureeMaximale">Max waiting time [default : no limit]</param>
        /// <returns>WDBooleen : true if the signal was received
        /// </returns>
        public static WDBooleen GEN_ThreadAttendSignal(int nDureeMaximale = THREAD_INFINI)
        {
            using (new AutoNotifieFonctionWL(WL.ThreadAttendSignal, false))
            {
                // Threads not started through ThreadExecute are unknown to the manager and fall
                // back to the main thread's signal.
                ContexteThreadManager WDCtxThread = ContexteThreadManager.s_GetContexteThreadManager();
                Signal signal = null;

                WDThread WDthread = null;
                if (WDCtxThread.bTryGetWDThreadByThread(System.Threading.Thread.CurrentThread, out WDthread))
                {
                    signal = WDthread.Signal;
                }
                else
                {
                    signal = WDCtxThread.SignalThreadPrincipal;
                }

                if (signal != null)
                {
                    // The duration is in hundredths of a second and converted to milliseconds, so
                    // 150 waits 1500 ms. THREAD_INFINI (-1) passes through unchanged and waits
                    // without limit. Large values overflow the multiplication.
                    return new WDBooleen(signal.bAttend(((nDureeMaximale == THREAD_INFINI) ? THREAD_INFINI : (nDureeMaximale * 10))));
                }

                // Reached only when no signal object exists, which reads as "signal not received".
                return WDBooleen.False;
            }
        }

        /// <summary>
        /// To send a signal to a thread
        /// </summary>
        /// <param name="sNomThread">THREAD_PRINCIPAL sends a signal to main thread</param>
        public static void GEN_ThreadEnvoieSignal(string sNomThread)
        {
            using (new AutoNotifieFonctionWL(WL.ThreadEnvoieSignal, false))
            {
                ContexteThreadManager WDCtxThread = ContexteThreadManager.s_GetContexteThreadManager();
                Signal signal = null;

                // An empty or null name is treated like signalling the current thread, which is
                // forbidden.
                if (string.IsNullOrEmpty(sNomThread))
                {
                    Erreur.ThrowFatal(ErreurVM.THREAD_DEBLOQUE_COURANT);
                    return;
                }

                // "." is the reserved name of the main thread, so no user thread can be reached by
                // that name.
                if (sNomThread == THREAD_PRINCIPAL)
                {
                    signal = WDCtxThread.SignalThreadPrincipal;
                }
                else
                {
                    // An unknown name returns without error, so a signal sent before the thread is
                    // registered is lost.
                    WDThread WDThread = WDCtxThread.RecupereThread(sNomThread);

                    if (WDThread == null)
                    {
                        return;
                    }

                    // A thread cannot release its own wait; only another thread may signal it.
                    if (ReferenceEquals(System.Threading.Thread.CurrentThread, WDThread.ThreadSysteme))
                    {
                        Erreur.ThrowFatal(ErreurVM.THREAD_DEBLOQUE_COURANT);
                    }

                    signal = WDThread.Signal;
                }

                if (signal != null)
                {
                    signal.bSignale();
                }
            }
        }

        /// <summary>
        /// The executing thread will sleep until another thread of thread list pointed calls Thread.join method.
        /// </summary>
        /// <param name="sNomThread"></param>
        /// <returns></returns>
        public static WDBooleen GEN_ThreadAttend(string sNomThread, int nDureeMaximale = THREAD_INFINI)
        {
            using (new AutoNotifieFonctionWL(WL.ThreadAttend, false))
            {
                ContexteThreadManager ctxThread = ContexteThreadManager.s_GetContexteThreadManager();

                WDThread oWDThread = ctxThread.RecupereThread(sNomThread);

                // A thread that no longer exists counts as already finished, so waiting on it
                // succeeds at once.
                if (oWDThread == null)
                {
                    return WDBooleen.True;
                }

                Thread oThread = oWDThread.ThreadSysteme;

                if (oThread == null)
                {
                    return WDBooleen.True;
                }

                // Same unit rule as ThreadAttendSignal: 100 becomes 1000 ms, and -1 waits without
                // limit.
                return new WDBooleen(oThread.Join(((nDureeMaximale == THREAD_INFINI) ? THREAD_INFINI : (nDureeMaximale * 10))));
            }
        }

        /// <summary>
        ///Current thread name.
        /// </summary>
        /// <returns></returns>
        public static WDChaine GEN_ThreadCourant()
        {
            ContexteThreadManager ctxThread = ContexteThreadManager.s_GetContexteThreadManager();
            WDThread oWDThread = null;

            if (ctxThread.bTryGetWDThreadByThread(System.Threading.Thread.CurrentThread, out oWDThread))
            {
                return new WDChaine(oWDThread.NomThread);
            }

            // Threads not registered by ThreadExecute, including the main thread, get an empty
            // name.
            return new WDChaine("");
        }

        /// <summary>
        /// Thread sleeping.
        /// </summary>
        /// <param name="nDuree"></param>
        public static void GEN_ThreadPause(int nDuree)
        {
            // Zero and negative durations are fatal errors, not no-ops. A duration of 25 sleeps
            // 250 ms.
            if (nDuree > 0)
            {
                Thread.Sleep(nDuree * 10);
            }
            else
            {
                Erreur.ThrowFatal(ErreurVM.THREAD_TEMPORISATION_POSITIF);
            }
        }

        /// <summary>
        /// Get a thread state.
        /// if the thread is alive but suspended (signal), the return code is THREAD_SUSPENDU
        /// if the thread is not alive the return code is THREAD_INEXISTANT
        /// if the thread is alive the return code is THREAD_ENCOURS
        /// in other words a thread wich return value is IC_none is a thread alive because the execute function not return yet !!!
        /// </summary>
        /// <param name="sNomThread"></param>
        /// <returns></returns>
        public static WDEntier GEN_ThreadEtat(string sNomThread)
        {
            ContexteThreadManager WDctxThread = ContexteThreadManager.s_GetContexteThreadManager();

            // trouve le handle d'événement correspondant au thread
            WDThread WDthread = WDctxThread.RecupereThread(sNomThread);

            if (WDthread == null)
            {
                return new WDEntier(THREAD_INEXISTANT);
            }

            // Checked before IsAlive because a suspended thread is also alive; the reverse order
            // would report it as running. A thread waiting on its signal (or pausing) is in
            // WaitSleepJoin.
            if (Option.bIsTrue((int)WDthread.ThreadSysteme.ThreadState, (int)System.Threading.ThreadState.WaitSleepJoin))
            {
                return new WDEntier(THREAD_SUSPENDU);
            }

            if (WDthread.ThreadSysteme.IsAlive)
            {
                return new WDEntier(THREAD_ENCOURS);
            }

            // The thread is still registered but has ended, so it is reported the same way as an
            // unknown one.
            return new WDEntier(THREAD_INEXISTANT);
        }

        /// <summary>
        /// To stop a thread (rely on function name).
        /// </summary>
        /// <param name="sNomThread"></param>
        /// <param name="nDureeMax"></param>
        public static WDBooleen GEN_ThreadArrete(string sNomThread = "", int nDureeMax = THREAD_INFINI)
        {
            using (new AutoNotifieFonctionWL(WL.ThreadArrete, false))
            {
                ContexteThreadManager WDctxThread = ContexteThreadManager.s_GetContexteThreadManager();
                WDThread WDthread = null;
                // An empty name means "stop the current thread".
                if (sNomThread == "")
                {
                    if (!WDctxThread.bTryGetWDThreadByThread(System.Threading.Thread.CurrentThread, out WDthread))
                    {
                        // A caller that is not a registered thread is taken to be the main thread,
                        // so stopping it ends the whole program; null is returned because nothing
                        // follows.
                        GARRIRO.Interne.Core.Navigation.Util.FinProgramme(false, null);
                        return null;
                    }
                }
                else
                {
                    WDthread = WDctxThread.RecupereThread(sNomThread);
                }

                if (WDthread == null)
                {
                    // Stopping an unknown thread counts as success.
                    return WDBooleen.True;
                }

                // Only the current thread can stop itself; a thread cannot be stopped from another
                // thread.
                if (!ReferenceEquals(WDthread.ThreadSysteme, System.Threading.Thread.CurrentThread))
                {
                    Erreur.ThrowFatal(ErreurVM.THREAD_ARRETE_COURANT_UNIQUEMENT);
                    return WDBooleen.False;
                }

                // The thread stops by unwinding its own stack through this exception; the code
                // above it never returns normally here.
                throw new GARRIRO.Interne.Core.Exception.ThreadArreteException();
            }
        }
        #endregion

    }
}
