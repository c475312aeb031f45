using System;
using System.Globalization;
using System.Text;
using Microsoft.Devices;
using Microsoft.Phone.Marketplace;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.WL.VM;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Interne.Constantes;
using AutoNotifieFonctionWL = GARRIRO.Public.Core.Contexte.ContexteExecution.AutoNotifieFonctionWL;

namespace GARRIRO.Public.WL.VM
{
    using WL = GARRIRO.MSG.WL;

    /// <summary>
    /// API hébergée pour le type Divers
    /// </summary>
    public static class APIVM
    {
        #region YAPIVM_TIMER
        // TimerSys
        /// <summary>
        /// Retourne le numéro de Timer en cours de traitement
        /// </summary>
        /// <returns>Valeur entiere correspondant au numéro de Timer</returns>
        public static WDEntier GEN_TimerSys()
        {
            using (new AutoNotifieFonctionWL(WL.TimerSys, false))
            {
                // Gives the number of the timer whose procedure is running right now, so it is
                // meaningful only inside a timer callback.
                return new WDEntier(Timer.NumeroTimerCourant);
            }
        }

        /// <summary>
        /// Timer système
        /// </summary>
        /// <param name="NomProcedure">le nom de la précédure</param>
        /// <param name="nPeriode">la periode </param>
        /// <param name="nNumero">le numero du timer par defaut -1 </param>
        /// <returns>le numero du timer ou -1</returns>
        public static WDEntier GEN_TimerSys(WDObjet NomProcedure, int nPeriode, int nNumero = -1)
        {
            using (new AutoNotifieFonctionWL(WL.TimerSys, false))
            {

                // on recupere le nom de la procedure
                string sNomProc = NomProcedure.ToString();
                // on recupere le call back associé
                WDCallback oCallback = WDProjet.Instance.GetProcedureParIndirection(sNomProc, 0);
                // procédure introuvable
                if (oCallback == null)
                {
                    Erreur.ThrowFatal(ErreurCore.PROCEDURE_INCONNUE, sNomProc);
                    return new WDEntier(-1);
                }

                //Recup du timer ou création
                Timer timer = ContexteTimer.GetTimer(nNumero);

                Throw.IfNull(timer);

                //on active le timer
                timer.Active(oCallback, nPeriode);

                // on retourne le numero du timer 
                return new WDEntier(timer.Numero);
            }
        }

        /// <summary>
        /// Fonction qui stop le timer en cours d'execution
        /// </summary>
        /// <returns>retourne vrais si l'operation c'est bien deroulée sinon faux</returns>
        public static WDBooleen GEN_FinTimerSys()
        {
            using (new AutoNotifieFonctionWL(WL.FinTimerSys, false))
            {
                // on arrête le timer courant
                return new WDBooleen(ContexteTimer.FinTimer(Timer.NumeroTimerCourant));
            }
        }

        /// <summary>
        /// Arrete le timer donné en parametre
        /// </summary>
        /// <param name="nNumero">le numero du timer à stopper</param>
        /// <returns>retourne vrais si l'operation c'est bien deroulée sinon faux</returns>
        public static WDBooleen GEN_FinTimerSys(int nNumero)
        {
            using (new AutoNotifieFonctionWL(WL.FinTimerSys, false))
            {
                // The result comes from ContexteTimer, so it is false when no timer has that
                // number.
                return new WDBooleen(ContexteTimer.FinTimer(nNumero));
            }
        }
        #endregion

        #region YAPIVM_CHRONO

        /// <summary>
        /// Lance un chronometre
        /// </summary>
        /// <param name="nChronometre">le numero du chronometre defaut 0</param>
        public static void GEN_ChronoDebut(int nChronometre = 0)
        {
            using (new AutoNotifieFonctionWL(WL.ChronoDebut, false))
            {
                ContexteChronometre chronos = ContexteChronometre.Instance;
                Throw.IfNull(chronos);
                Chronometre chrono = chronos.GetChronometre(nChronometre);
                Throw.IfNull(chrono);

                // Reset comes before Start so that starting a running chronometer restarts it from
                // zero instead of adding to it.
                chrono.Reset();
                chrono.Start();
            }
        }

        /// <summary>
        /// Fonction qui stop un chronometre et retourne le temps ecoulé
        /// </summary>
        /// <param name="nChronometre">le numero du chronomètre defaut 0</param>
        /// <returns>retourne la durée du chronometre</returns>
        public static WDDuree GEN_ChronoFin(int nChronometre = 0)
        {
            using (new AutoNotifieFonctionWL(WL.ChronoFin, false))
            {
                ContexteChronometre chronos = ContexteChronometre.Instance;
                Throw.IfNull(chronos);
                Chronometre chrono = chronos.GetChronometre(nChronometre);
                Throw.IfNull(chrono);
                // Stop without Reset: the elapsed time stays, and ChronoReprend can continue from
                // it.
                chrono.Stop();
                return new WDDuree(chrono.ElapsedMilliseconds);
            }
        }

        /// <summary>
        /// Fonction qui mets en pause un chronometre
        /// </summary>
        /// <param name="nChronometre">le numero du chronomètre defaut 0</param>
        public static WDDuree GEN_ChronoPause(int nChronometre = 0)
        {
            using (new AutoNotifieFonctionWL(WL.ChronoPause, false))
            {
                ContexteChronometre chronos = ContexteChronometre.Instance;
                Throw.IfNull(chronos);
                Chronometre chrono = chronos.GetChronometre(nChronometre);
                Throw.IfNull(chrono);
                // Same operation as ChronoFin; only the name differs, and the time is kept for
                // ChronoReprend.
                chrono.Stop();

                return new WDDuree(chrono.ElapsedMilliseconds);
            }
        }

        /// <summary>
        /// Fonction qui reprend un chrono en pause
        /// </summary>
        /// <param name="nChronometre">le numero du chronomètre defaut 0</param>
        public static void GEN_ChronoReprend(int nChronometre = 0)
        {
            using (new AutoNotifieFonctionWL(WL.ChronoReprend, false))
            {
                ContexteChronometre chronos = ContexteChronometre.Instance;
                Throw.IfNull(chronos);
                Chronometre chrono = chronos.GetChronometre(nChronometre);
                Throw.IfNull(chrono);
                // Start without Reset adds to the time already measured.
                chrono.Start();
            }
        }

        /// <summary>
        /// Retourne la valeur du chronometre actif
        /// </summary>
        /// <param name="nChronometre">le numero du chronomètre defaut 0</param>
        public static WDDuree GEN_ChronoValeur(int nChronometre = 0)
        {
            using (new AutoNotifieFonctionWL(WL.ChronoValeur, false))
            {
                ContexteChronometre chronos = ContexteChronometre.Instance;
                Throw.IfNull(chronos);
                Chronometre chrono = chronos.GetChronometre(nChronometre);
                Throw.IfNull(chrono);

                // retourne la durée de la mesure courante
                return new WDDuree(chrono.ElapsedMilliseconds);
            }
        }

        #endregion

        #region YAPIVM
        /// <summary>
        /// Fonction de fin d'application.
        /// </summary>
        /// <param name="args">Message</param>
        public static void GEN_FinProgramme(params WDObjet[] args)
        {
            using (new AutoNotifieFonctionWL(WL.FinProgramme, false))
            {
                bool hasMsg = false;
                bool exceptionOnTermination = false;
                StringBuilder message = new StringBuilder();

                // Every argument but the last is one line of the message. The last is either the
                // termination flag, when it is a boolean, or the final line. ("a","b",true) gives
                // "a" and "b" on separate lines with a trailing line break and the flag set; a
                // single boolean gives no message.
                if (args.Length > 0)
                {
                    //les messages
                    for (int i = 0; i < args.Length - 1; i++)
                    {
                        message.AppendLine(args[i].ToString());
                        hasMsg = true;
                    }

                    //le dernier paramètre : deux cas 
                    WDObjet param = args[args.Length - 1];

                    //cas où j'ai un booleen
                    if (param.GetTypeVar() == WDObjet.WLTYPE.WLT_BOOL)
                    {
                        exceptionOnTermination = param.GetBool();
                    }
                    else //cas où j'ai le dernier message 
                    {
                        message.Append(param.ToString());
                        hasMsg = true;
                    }
                }

                //on termine la VM
                GARRIRO.Interne.Core.Navigation.Util.FinProgramme(exceptionOnTermination, hasMsg ? message.ToString() : null);
            }
        }

        /// <summary>
        /// Redémarre l'application
        /// </summary>
        /// <param name="bExecuteCodeFinProgramme">Booléen indiquant si l'on appelle l'événement de fin de programme.</param>
        public static void GEN_RelanceProgramme(bool bExecuteCodeFinProgramme = false)
        {

            using (new AutoNotifieFonctionWL(WL.RelanceProgramme, false))
            {
                // Restart works by unwinding through this exception; nothing after this call in
                // the caller runs.
                throw new RedemarreApplicationException(bExecuteCodeFinProgramme);
            }
        }

        /// <summary>
        /// Indique le mode d'execution de l'application
        /// il peut associer le mode emulateur (debug) ou le mode device
        /// </summary>
        /// <returns>retourne vrais si je viens de l'emulateur false sinon</returns>
        public static WDBooleen GEN_EnModeEmulateurWindowsPhone()
        {
            //Return a 'true' Boolean value if running on the Windows Phone Emulator; otherwise, return 'false'
            return new WDBooleen(Microsoft.Devices.Environment.DeviceType == DeviceType.Emulator);
        }

        ///<summary>
        /// Exécute un PCODE indirectement avec des paramètres
        /// </summary>
        /// <param name="nTraitement"></param>
        /// <param name="parametres">liste des paramètres de la procédure appelée</param>
        /// <returns>retourne le résultat du traitement</returns>
        public static WDObjet GEN_ExecuteTraitement(WDObjet element, int nTraitement, params WDObjet[] parametres)
        {
            using (new AutoNotifieFonctionWL(WL.ExecuteTraitement, false))
            {
                return __s_DoExecuteTraitement(element, nTraitement, parametres);
            }
        }

        /// <summary>
        /// Executer un traitement dans le thread principal
        /// </summary>
        /// <param name="element"></param>
        /// <param name="parametres"></param>
        /// <returns></returns>
        public static WDObjet GEN_ExecuteThreadPrincipal(WDObjet element, params WDObjet[] parametres)
        {
            using (new AutoNotifieFonctionWL(WL.ExecuteThreadPrincipal, false))
            {
                // Si la demande est faite dans le thread UI on appelle directement la méthode
                // d'exécution du traitement/procédure.
                WDObjet result = null;
                WDException exception = null;

                // The body runs on the UI thread, so the result and any WL error are captured into
                // locals and handled back on the calling thread.
                SmartDispatch.s_DansThreadUI(() =>
                {
                    try
                    {
                        // Procedure type makes __s_DoExecuteTraitement resolve element by its
                        // name.
                        result = __s_DoExecuteTraitement(element, (int)TypePCODE.TRT_PROCEDURE /*sera interpreté comme TraitementIndirect*/, parametres);
                    }
                    catch (WDException ex)
                    {
                        exception = ex;
                    }
                });

                if (exception != null)
                {
                    // Only WDException is carried back and rethrown here; other exception types
                    // are not caught in the lambda.
                    throw exception;
                }

                return result;
            }
        }

        /// <summary>
        /// Exécute un traitement ou une procédure indirectement.
        /// </summary>
        /// <param name="nTraitement">Type d'élément</param>
        /// <param name="parametres">Liste des paramètres de la procédure appelée</param>
        /// <returns>Valeur retournée par l'élément traité ou vide si rien n'a été exécuté.</returns>
        private static WDObjet __s_DoExecuteTraitement(WDObjet element, int nTraitement, params WDObjet[] parametres)
        {
            try
            {
                // For procedures and functions, element is a procedure name and is read before the
                // null check below; the other treatment types need an interface element.
                if (nTraitement == (int)TypePCODE.TRT_PROCEDURE || nTraitement == (int)TypePCODE.TRT_PROCEDURE_PROJET)
                {
                    string nNomProcedure = element.ToString();

                    // Matched on parameter count, so a procedure with a different number of
                    // parameters is reported as unknown.
                    WDCallback proc = WDProjet.Instance.GetProcedureParIndirection(nNomProcedure, parametres.Length);

                    if (proc == null)
                    {
                        Erreur.ThrowFatal(GARRIRO.Interne.Core.ErreurCore.PROCEDURE_INCONNUE, nNomProcedure);
                        return WDVoid.Instance;
                    }

                    return proc.AppelleMethode(parametres);
                }

                // si l'élément est null il n'y a rien à exécuter
                if (element == null)
                {
                    return WDVoid.Instance;
                }

                IWDElementIHM elementIHM = element.ToIWDElementIHM();

                // si l'élément n'est pas un élément IHM il n'y a rien à exécuter
                if (elementIHM == null)
                {
                    return WDVoid.Instance;
                }

                //si le type de traitement n'est pas un type de traitement de la classe
                if (!Enum.IsDefined(typeof(TypePCODE), nTraitement))
                {
                    return WDVoid.Instance;
                }

                // on execute le code directement car l'exécution du traitement indirect
                // est censée être transparente (pas de push de CFU, etc...).
                WDObjet resExecTraitement = elementIHM.ExecuteTraitement((TypePCODE)nTraitement, parametres);

                // A null result from a successful run becomes void, so callers never receive null
                // from this path.
                if (resExecTraitement == null)
                {
                    //le traitement renvoie null mais il n'y a pas eu d'erreur lors de l'exécution du PCODE 
                    return WDVoid.Instance;
                }

                //le traitement n'est pas nul, on retourne son résultat
                return resExecTraitement;
            }
            catch (RepriseSaisieException e)
            {
                // A RepriseSaisieException is handled here and ends the run with void instead of
                // propagating.
                e.Handle();
                return WDVoid.Instance;
            }
        }

        /// <summary>
        /// Renvoie "vrai" si la version est une version demo
        /// </summary>
        /// <returns>BOOLEEN Retour Vrai si l'application est une version demo</returns>
        public static WDObjet GEN_VersionDemo()
        {
            // Asks the phone marketplace license whether the application is running as a trial.
            LicenseInformation license = new LicenseInformation();
            return new WDBooleen(license.IsTrial());
        }

        /// <summary>
        /// Codes des informations d'erreur
        /// </summary>
        private enum ErrCode
        {
            /// <summary>
            /// Message de l'erreur.
            /// </summary>
            errMessage = 0x00000001,

            /// <summary>
            /// Résumé de l'erreur.
            /// </summary>
            errResume = 0x00000002,

            /// <summary>
            /// Fonction WL en cours.
            /// </summary>
            errPendant = 0x00000004,

            /// <summary>
            /// Message de l'exception interne.
            /// </summary>
            errMessageSysteme = 0x00000011,

            /// <summary>
            /// The full message.
            /// </summary>
            errComplet = 0x0013,
            /// <summary>
            /// The pile.
            /// </summary>
            errPile = 0x00000014
        }

        /// <summary>
        /// Retourne une chaine correspondant à l'information demandée 
        /// </summary>
        /// <param name="nCodeErreur">code d'erreur defaut 1</param>
        /// <returns>le message chaine</returns>
        public static WDObjet GEN_ErreurInfo(int nCodeErreur = 1)
        {
            ContexteExecution contexte = ContexteExecution.s_GetContexteExecutionCourant();

            //s'il y a une erreur enregistrée
            if (contexte.ErreurNonFataleEnCours != null)
            {
                // The codes are exact values, not bit flags: 0x11, 0x13 and 0x14 are matched as
                // whole numbers, and combined codes fall through to the empty string.
                switch ((ErrCode)nCodeErreur)
                {
                    //car les deux retournent le même texte
                    case ErrCode.errMessage:
                    case ErrCode.errResume:
                        // Message and summary give the same text.
                        return new WDChaine(contexte.ErreurNonFataleEnCours.Message);

                    case ErrCode.errPendant:
                        return new WDChaine(contexte.ErreurNonFataleEnCours.FonctionWLEnCours);

                    case ErrCode.errMessageSysteme:
                        // Empty when the error has no inner exception.
                        return new WDChaine(contexte.ErreurNonFataleEnCours.InnerException != null ? contexte.ErreurNonFataleEnCours.InnerException.Message : "");

                    case ErrCode.errComplet:
                        return new WDChaine(contexte.ErreurNonFataleEnCours.sFormateMessageComplet());

                    case ErrCode.errPile:
                        StringBuilder message = new StringBuilder();

                        // on parcours la pile d'execution 
                        foreach (PCodeEnCours PCode in contexte.ErreurNonFataleEnCours.Pile)
                        {
                            message.AppendLine(PCode.GEN_Libelle);
                        }

                        return new WDChaine(message.ToString());
                }
            }

            // No non-fatal error in progress, or an unknown code, gives an empty string.
            return new WDChaine("");
        }

        /// <summary>
        /// Réinitialise la valeur d'une variable
        /// </summary>
        /// <param name="variable">Variable à réinit</param>
        public static void GEN_VariableRAZ(WDObjet variable)
        {
            using (new AutoNotifieFonctionWL(WL.VariableRAZ, false))
            {
                // Null is ignored, so resetting a missing variable is a no-op.
                if ((variable == null))
                {
                    return;
                }

                variable.RazVariable();
            }
        }

        /// <summary>
        /// Codes des informations projet
        /// </summary>
        private enum ProjectInfoType
        {
            PI_PROJET = 0,
            PI_CONFIG = 1
        }

        /// <summary>
        /// retourne des informations sur le projet en cours d'execution
        /// </summary>
        /// <param name="nInfo">un numero d'info defaut valeur 0</param>
        /// <returns>la requetes info</returns>
        public static WDObjet GEN_ProjetInfo(int nInfo = 0)
        {
            using (new AutoNotifieFonctionWL(WL.ProjetInfo, false))
            {
                switch ((ProjectInfoType)nInfo)
                {
                    case ProjectInfoType.PI_PROJET:
                        return WDObjet.Create(WDInfoProjet.GEN_Instance.GEN_NomProjet);

                    case ProjectInfoType.PI_CONFIG:
                        return WDObjet.Create(WDInfoProjet.GEN_Instance.GEN_NomConfiguration);
                    default:
                        // A copy of the shared empty string is returned, so a caller that modifies
                        // the result does not change ChaineVide; unknown numbers give an empty
                        // string.
                        return (WDChaine.ChaineVide as WDObjet).Clone();
                }
            }
        }

        /// <summary>
        /// retourne des informations sur l'exécutable
        /// </summary>
        /// <param name="sInfo">param d'entre</param>
        /// <returns>retourne l'info</returns>
        public static WDObjet GEN_ExeInfo(string sInfo)
        {
            using (new AutoNotifieFonctionWL(WL.ExeInfo, false))
            {
                // Matching ignores case and surrounding spaces, so " Name " selects the executable
                // name. A null sInfo throws here.
                string sInfoCourante = sInfo.Trim().ToLower(CultureInfo.InvariantCulture);

                switch (sInfoCourante)
                {
                    case "nom":
                    case "name":
                        return WDObjet.Create(WDInfoProjet.GEN_Instance.GEN_NomExe);

                    case "description":
                        return WDObjet.Create(WDInfoProjet.GEN_Instance.GEN_DescriptionExe);

                    case "version":
                        return WDObjet.Create(WDInfoProjet.GEN_Instance.GEN_VersionExe);

                    case "version_fmk_dotnet":
                        // Built from the runtime's version constants as
                        // major.minor.build.revision, for example 1.2.3.4.
                        return WDObjet.Create(string.Format("{0}.{1}.{2}.{3}", GARRIRO.Interne.Constantes.Version.XVER_PRODUCT_MAJOR, GARRIRO.Interne.Constantes.Version.XVER_PRODUCT_MINOR, GARRIRO.Interne.Constantes.Version.XVER_MODULE_BUILD, GARRIRO.Interne.Constantes.Version.XVER_MODULE_REVISION));

                    default:
                        // An unknown key gives a copy of the empty string instead of an error.
                        return (WDChaine.ChaineVide as WDObjet).Clone();
                }
            }
        }
        #endregion
    }
}
