/*
 * Defines the exceptions the framework throws to steer control flow rather than to report errors:
 * ending the program, putting input focus back on a field, restarting, closing a window and
 * stopping a thread. All of them derive from WDExceptionNormaleInterne. ErreurWL.AfficheErreur
 * tests for that base first, so none of them reaches the error page. FinProgrammeException,
 * RedemarreApplicationException and FermeException carry the flags or names their handlers need.
 * RepriseSaisieException and FermeException also offer a Handle method that performs the action
 * once the exception has been caught.
 */
namespace GARRIRO.Interne.Core.Exception
{
    using System;
    using GARRIRO.Interne.Util;
    using GARRIRO.Public.Core;
    using GARRIRO.Public.Core.Contexte;
    using GARRIRO.Public.Core.Types;
    using GARRIRO.Interne.Core.Contexte;


    /// <summary>
    /// Common base for control-flow exceptions; ErreurWL.AfficheErreur returns without showing
    /// anything for any instance of it.
    /// </summary>
    public abstract class WDExceptionNormaleInterne : System.Exception
    {
        protected WDExceptionNormaleInterne()
        {
        }


        protected WDExceptionNormaleInterne(string message)
            : base(message)
        {
        }
    }


    public class FinProgrammeException : WDExceptionNormaleInterne
    {
		public bool ExecuteCodeFermeture { get; private set; }
        public bool AfficheMessage { get; private set; }


        public FinProgrammeException(bool bExecuteCodeFermeture, string sMessage)
            : base(sMessage)
        {
            // A null message means quitting without a message; an empty string still counts as a
            // message and sets AfficheMessage to true.
            AfficheMessage = sMessage != null;
            ExecuteCodeFermeture = bExecuteCodeFermeture;
        }
    }


    public class RepriseSaisieException : WDExceptionNormaleInterne
    {
        public WDObjet ChampFocus { get; private set; }


        public RepriseSaisieException(WDObjet ChampFocus)
            : base()
        {
            this.ChampFocus = ChampFocus;
        }


        /// <summary>
        /// Gives the focus back to the field captured at construction through
        /// UtilCore.s_DonneFocus.
        /// </summary>
        public void Handle()
        {
            UtilCore.s_DonneFocus(ChampFocus);
        }
    }

    
    public class RedemarreApplicationException : WDExceptionNormaleInterne
    {
        public bool ExecuteCodeFinProgramme { get; private set; }

        /// <summary>
        /// By default a restart does not ask for the end-of-program code to run.
        /// </summary>
        public RedemarreApplicationException(bool bExecuteCodeFinProgramme = false)
        {
            this.ExecuteCodeFinProgramme = bExecuteCodeFinProgramme;
        } 
    }


    public class FermeException : WDExceptionNormaleInterne
    {
        /// <summary>
        /// Tells "no return value given" apart from "null given as return value"; only the
        /// two-argument constructor sets it, so an explicit null is still assigned to the window.
        /// </summary>
        private bool m_bAffecteValeurRetour;
        private string m_sNomLogiqueFenetre;
        private WDObjet m_ValeurRetour;


        public FermeException()
        {
            m_sNomLogiqueFenetre = null;
            m_ValeurRetour = null;
            m_bAffecteValeurRetour = false;
        }


        public FermeException(string sNomLogiqueFenetre)
        {
            m_sNomLogiqueFenetre = sNomLogiqueFenetre;
            m_ValeurRetour = null;
            m_bAffecteValeurRetour = false;
        }


        public FermeException(string sNomLogiqueFenetre, WDObjet ValeurRetour)
        {
            m_sNomLogiqueFenetre = sNomLogiqueFenetre;
            m_ValeurRetour = ValeurRetour;
            m_bAffecteValeurRetour = true;
        }


        /// <summary>
        /// Runs on the UI thread inside an AutoNotifieFonctionWL scope for MSG.WL.Ferme: it checks
        /// which window may be closed, marks it on ContexteFenetres, stores the optional return
        /// value and then calls WDProjet.bGoPrecedent.
        /// </summary>
        public void Handle()
        {
            using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.Ferme, true))
            {
                SmartDispatch.s_DansThreadUI(() =>
                    {
                        WDProjet prj = WDProjet.Instance;
                        Throw.IfNull(prj);

                        ContexteExecution cx = ContexteExecution.s_GetContexteExecutionCourant();
                        IWDFenetre fen = cx.FenetreEnCours; // la fenêtre en cours de traitement (appel de cette fonction)
                        IWDFenetre fenExec = cx.FenetreEnExecution; // la fenêtre en cours d'exécution (qui doit être fermée si les paramètres le permettent)

                        // Closing is meaningless when no window is being processed, so it is
                        // reported as a fatal error.
                        if (fen == null)
                        {
                            Erreur.ThrowFatal(ErreurCore.FENETRE_INCONNUE, String.Empty);
                            return;
                        }

                        // Closing without a name from the code of one window while another window
                        // is executing is refused. For example, if code of window A runs while B
                        // executes, Ferme() raises the error, while Ferme("A") goes on.
                        if (fen != fenExec && fenExec != null && string.IsNullOrEmpty(m_sNomLogiqueFenetre))
                        {
                            Erreur.ThrowFatal(ErreurCore.FERME_INTERDIT_SUR_FENETRE_CACHEE, fenExec != null ? fenExec.NomLogique : "", fen.NomLogique);
                            return;
                        }

                        ContexteFenetres cxFenetres = ContexteFenetres.Instance;
                        cxFenetres.FenetreEnFermetureDemandee = cxFenetres.GetFenetreByNom(m_sNomLogiqueFenetre);
                        // The return value is written onto the window marked for closing before
                        // bGoPrecedent runs.
                        if (m_bAffecteValeurRetour)
                        {
                            Contexte.ContexteFenetres.Instance.FenetreEnFermetureDemandee.ValeurRenvoyee = m_ValeurRetour;
                        }

                        try
                        {
                            GARRIRO.Public.Core.WDProjet.Instance.bGoPrecedent();
                        }
                        catch (InvalidOperationException ex)
                        {
                            throw ex;
                        }
					});
            }
        }
    }

    /// <summary>
    /// Carries no data; its type alone signals that the thread is stopping.
    /// </summary>
    public class ThreadArreteException : WDExceptionNormaleInterne
    {
        public ThreadArreteException()
        {
            
        }
    }
}
