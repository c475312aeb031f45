using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Constantes.Core;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.IHM.IHMCore.Sablier;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.IHMCore;
using System.Text;
using System.Windows;
using Microsoft.Phone.Controls;
using GARRIRO.Public.Core;

namespace GARRIRO.Public.WL.IHMCore
{
    /// <summary>
    /// Implémentation des API WL de IHMCore
    /// </summary>
    public static class APIIHMCore
    {
        #region Ouverture/Fermeture de fenêtres

        /// <summary>
        /// Ouvre une instance d'une fenêtre
        /// </summary>
        /// <param name="sNomLogiqueFenetre">Le nom logique de la fenêtre (avec préfixe)</param>
        /// <param name="args">Liste des éventuels paramètres d'appel de la fenêtre</param>
        public static void GEN_OuvreFille(string sNomLogiqueFenetre,
                                          params WDObjet[] args)
        {
            ContexteExecution ctxEx = ContexteExecution.s_GetContexteExecutionCourant();
            // When the top-level code is of type Link, opening is deferred rather than done now;
            // any other type opens immediately on this call.
            if(ctxEx.PCodeTopLevel.Type == TypePCODE.Link)
            {
                // Comprendre: Cas particulier, OuvreFille est appelée depuis du code serveur: il n'est pas possible
                // d'ouvrir une fenêtre à ce moment: on attend donc que le code serveur soit fini en se connectant
                // à l'évènement du projet "ApresChangementFenetre".
                // NB: le handler se décroche lui-même avant d'ouvrir la fenêtre
                RoutedEventHandler onApresChangementFenetre = null;
                // The handler must exist before it is built so the lambda can refer to itself and
                // unhook itself; otherwise it would stay attached and fire again on every later
                // screen change.
                onApresChangementFenetre = (RoutedEventHandler)delegate(object s, RoutedEventArgs e)
                {
                    // Unhooking comes before the open, so a screen change caused by the open
                    // itself cannot re-enter this handler and open the window a second time.
                    WDProjet.Instance.ApresChangementFenetre -= onApresChangementFenetre;
                    __DoOuvreFille(sNomLogiqueFenetre, args);
                };

                // The name and arguments are captured now and only used when the event fires, so a
                // caller that changes the args array afterwards changes what gets opened.
                WDProjet.Instance.ApresChangementFenetre += onApresChangementFenetre;
            }
            else
            {
                __DoOuvreFille(sNomLogiqueFenetre, args);
            }
        }

        /// <summary>
        /// Shared by the immediate and the deferred path, so both notify the same scripting
        /// function and both check that the window exists.
        /// </summary>
        static void __DoOuvreFille(string sNomLogiqueFenetre,
                                          params WDObjet[] args)
        {
            using(ContexteExecution.AutoNotifieFonctionWL auto = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.OuvreFille))
            {
                // Window lookup and opening touch UI objects, so all of it runs on the UI thread
                // whatever thread the script runs on.
                SmartDispatch.s_DansThreadUI(() =>
                {
                    WDProjet wdProjet = WDProjet.Instance;
                    Throw.IfNull(wdProjet);

                    if(!wdProjet.bFenetreExiste(sNomLogiqueFenetre))
                    {
                        // An unknown logical name is a fatal error; the return after it keeps the
                        // open from running if the throw ever does not leave the lambda.
                        Erreur.ThrowFatal(ErreurCore.FENETRE_INCONNUE, sNomLogiqueFenetre);
                        return;
                    }

                    wdProjet.OuvreFenetre(sNomLogiqueFenetre,
                                          args);
                });
            }
        }

        /// <summary>
        /// Ferme la fenêtre en cours
        /// </summary>
        public static void GEN_Ferme()
        {
            // Closing works by throwing, so nothing after a call to GEN_Ferme in the calling
            // script runs.
            FermeException ex = new FermeException();
            __DoFerme(ex);
        }

        /// <summary>
        /// Ferme la fenetre spécifiée par son nom logique
        /// </summary>
        /// <param name="sNomLogiqueFenetre">Le nom logique de la fenêtre à fermer (avec préfixe)</param>
        public static void GEN_Ferme(string sNomLogiqueFenetre)
        {
             FermeException ex = new FermeException(sNomLogiqueFenetre);
            __DoFerme(ex);
        }

        /// <summary>
        /// Ferme la fenêtre spécifiée, et lui spécifie une valeur à retourner à sa fenêtre mère
        /// </summary>
        /// <param name="sNomLogiqueFenetre">Le nom logique de la fenêtre à fermer (avec préfixe)</param>
        /// <param name="ValeurRetour">La/les valeurs de retour (peut être null).</param>
        public static void GEN_Ferme(string sNomLogiqueFenetre,
                                     WDObjet ValeurRetour)
        {
            FermeException ex = new FermeException(sNomLogiqueFenetre, ValeurRetour);
            __DoFerme(ex);
        }

        /// <summary>
        /// Every overload ends here; the exception carries the target window and the optional
        /// return value to whatever catches it.
        /// </summary>
        static void __DoFerme(FermeException ex)
        {
            ContexteExecution ctxEx = ContexteExecution.s_GetContexteExecutionCourant();
            // For Link code, the same exception is also handled once the screen change completes,
            // because the throw alone is not enough in that case.
            if(ctxEx.PCodeTopLevel.Type == TypePCODE.Link)
            {
                // Comprendre: Cas particulier, Ferme est appelée depuis du code serveur: la fermeture est
                // également appliquée une fois le code serveur fini, via l'évènement du projet "ApresChangementFenetre".
                // NB: le handler se décroche lui-même avant d'appliquer la fermeture
                RoutedEventHandler onApresChangementFenetre = null;
                onApresChangementFenetre = (RoutedEventHandler)delegate(object s, RoutedEventArgs e)
                {
                    // The handler removes itself first so the close is applied exactly once, on
                    // the first screen change after this call.
                    WDProjet.Instance.ApresChangementFenetre -= onApresChangementFenetre;
                    ex.Handle();
                };

                WDProjet.Instance.ApresChangementFenetre += onApresChangementFenetre;
            }

            // Thrown in both cases; for Link code the deferred handler does not replace the throw,
            // it comes in addition to it.
            throw ex;
        }
        #endregion

        #region Messages

        /// <summary>
        /// Affiche une fenêtre de message à l'utilisateur contenant au moins un message à lui montrer.
        /// </summary>
        /// <param name="sLigne1">La première ligne de texte du message.</param>
        /// <param name="sLignesN">Les éventuelles autres lignes.</param>
        public static void GEN_Info(object sLigne1,
                                   params object[] sLignesN)
        {
            using(ContexteExecution.AutoNotifieFonctionWL dumm = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.Info))
            {
                StringBuilder sMessage = new StringBuilder();
                // A null first line is shown as "0" rather than failing, and each line ends with a
                // line break, so the text ends with a trailing newline.
                sMessage.AppendLine(sLigne1 != null ? sLigne1.ToString() : "0");

                foreach(var ligne in sLignesN)
                {
                    // Null extra lines are also shown as "0", matching the first line.
                    sMessage.AppendLine(ligne != null ? ligne.ToString() : "0");
                }

                // The text is fully built on the calling thread; only the MessageBox call itself
                // needs the UI thread.
                SmartDispatch.s_DansThreadUI(() =>
                {
                    MessageBox.Show(sMessage.ToString());
                });
            }
        }

        /// <summary>
        /// Affiche une fenêtre de message d'erreur à l'utilisateur contenant au moins un message à lui montrer.
        /// </summary>
        /// <param name="sLigne1">La première ligne de texte du message.</param>
        /// <param name="sLignesN">Les éventuelles autres lignes.</param>
        public static void GEN_MessageBoxErreur(object sLigne1,
                                                params object[] sLignesN)
        {
            using(ContexteExecution.AutoNotifieFonctionWL dumm = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.Erreur))
            {
                StringBuilder sMessage = new StringBuilder();
                // Unlike GEN_Info, a null line here is not replaced by "0": ToString is called
                // directly on it.
                sMessage.AppendLine(sLigne1.ToString());

                foreach(var ligne in sLignesN)
                {
                    sMessage.AppendLine(ligne.ToString());
                }

                SmartDispatch.s_DansThreadUI(() =>
                {
                    MessageBox.Show(sMessage.ToString());
                });
            }
        }

        #endregion

        #region Gestion du focus et de la saisie

        /// <summary>
        /// Methode de donnage de focus a un champ (peut etre vide)
        /// </summary>
        /// <param name="champ">Le champ WL.</param>
        public static void GEN_DonneFocus(WDObjet champ = null)
        {
            using(ContexteExecution.AutoNotifieFonctionWL autoNotifie = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.DonneFocus))
            {
                // A null field is passed straight through; what focus does with no field is
                // decided by UtilCore.
                UtilCore.s_DonneFocus(champ);
            }
        }

        /// <summary>
        /// Effectue une reprise d'une saisie.
        /// </summary>
        /// <param name="champ"></param>
        public static void GEN_RepriseSaisie(WDObjet champ = null)
        {
            using(ContexteExecution.AutoNotifieFonctionWL autoNotifie = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.RepriseSaisie))
            {
                // Resuming input is signalled by throwing, so the rest of the calling script is
                // skipped; the using block still disposes the notifier as the exception leaves it.
                throw new RepriseSaisieException(champ);
            }
        }

        ///<summary>
        ///Retourne le nom du champ qui a le focus ou est en cours de saisie.
        ///Retourne une chaîne vide si aucun champ ne possède actuellement le focus.
        ///</summary>
        public static WDChaine GEN_ChampEnCours()
        {
            // The false argument here, and in the getters below, is passed to the notifier unlike
            // in the commands above.
            using(ContexteExecution.AutoNotifieFonctionWL auto = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.ChampEnCours, false))
            {
                ContexteExecution ctxWDContexteExecution = ContexteExecution.s_GetContexteExecutionCourant();
                if(ctxWDContexteExecution.ChampEnCours != null)
                {
                    return new WDChaine(ctxWDContexteExecution.ChampEnCours.NomLogique);
                }
                // With no field in progress the result is an empty string, never null.
                return new WDChaine("");
            }
        }

        /// <summary>
        /// Renvoie le nom de la fenêtre en cours d'exécution.
        /// </summary>
        /// <returns>Le nom logique de la fênetre en cours.</returns>
        public static WDChaine GEN_FenEnCours()
        {
            using(ContexteExecution.AutoNotifieFonctionWL auto = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.FenEnCours, false))
            {
                ContexteExecution ctxWDContexteExecution = ContexteExecution.s_GetContexteExecutionCourant();
                if(ctxWDContexteExecution.FenetreEnCours != null)
                {
                    PCodeEnCours pcodeEnCours = ctxWDContexteExecution.PCodeTopLevel;
                    // While Link code runs and its container is the current window itself, the
                    // name is reported as empty, so the script sees no current window yet.
                    if(pcodeEnCours.Type == TypePCODE.Link &&
                       pcodeEnCours.ObjetACodeConteneur == ctxWDContexteExecution.FenetreEnCours)
                    {
                        // Cas ou la demo lance du code serveur et on veut savoir si la fenetre en cours est définie
                        return new WDChaine("");
                    }
                    return new WDChaine(ctxWDContexteExecution.FenetreEnCours.NomLogique);
                }
                return new WDChaine("");
            }
        }

        /// <summary>
        /// Renvoie le nom de la fenêtre en cours d'exécution.
        /// </summary>
        /// <returns>Le nom logique de la fênetre en cours.</returns>
        public static WDChaine GEN_FenEnExecution()
        {
            using(ContexteExecution.AutoNotifieFonctionWL auto = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.FenEnExecution, false))
            {
                ContexteExecution ctxWDContexteExecution = ContexteExecution.s_GetContexteExecutionCourant();
                // Reads the executing window, which can differ from the current window used by
                // GEN_FenEnCours; the two getters are not interchangeable.
                IWDFenetre fenetre = ctxWDContexteExecution.FenetreEnExecution;
                if(fenetre != null)
                {
                    return new WDChaine(fenetre.NomLogique);
                }
                return new WDChaine("");
            }
        }

        public static WDBooleen GEN_FenInitialisee()
        {
            using(ContexteExecution.AutoNotifieFonctionWL auto = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.FenInitialisee, false))
            {
                ContexteExecution ctxWDContexteExecution = ContexteExecution.s_GetContexteExecutionCourant();
                IWDFenetre fenetre = ctxWDContexteExecution.FenetreEnCours;
                if(fenetre == null)
                {
                    return new WDBooleen(false);
                }
                // The cast assumes every current window is a WDFenetre; any other IWDFenetre
                // implementation would throw here.
                return new WDBooleen(((WDFenetre)fenetre).FenInitialisee);
            }
        }

        /// <summary>
        /// Retourne "Vrai" si le champ dont le nom logique est passé en paramètre existe.
        /// </summary>
        /// <param name="wdNomChamp">Le nom logique (avec prefixe) du champ dont on souhaite savoir s'il existe.</param>
        /// <returns>Vrai si le champ avec le nom logique spécifié existe dans le projet courant, faux sinon.</returns>
        public static WDBooleen GEN_ChampExiste(WDObjet wdNomChamp)
        {
            using(ContexteExecution.AutoNotifieFonctionWL auto = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.ChampExiste, false))
            {
                string sNomLogiqueChamp = null;
                // When the object wraps a value, the name is read from that value; otherwise from
                // the object's own string form.
                if(wdNomChamp.Valeur != null)
                {
                    sNomLogiqueChamp = wdNomChamp.Valeur.GetString();
                }
                else
                {
                    sNomLogiqueChamp = wdNomChamp.GetString();
                }
                WDObjet unUsed;
                // The element found is discarded: only whether a field resolves by indirection
                // from this name matters.
                return new WDBooleen(WDProjet.Instance.bTryGetElementParIndirection(sNomLogiqueChamp, TypeElementRecherche.IND_CHAMP, out unUsed));
            }
        }

        #endregion

        #region Autres

        /// <summary>
        /// Affiche ou retire un sablier par dessus l'application.
        /// </summary>
        /// <param name="bActif">Vrai pour afficher le sablier, faux pour le retirer.</param>
        public static void GEN_Sablier(bool bActif)
        {
            using(ContexteExecution.AutoNotifieFonctionWL auto = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.Sablier, false))
            {
                if(bActif)
                {
                    // Each call with true must be paired with a call with false; the counting, if
                    // any, lives in ContexteSablier.
                    ContexteSablier.Instance.AjouteSablier();
                }
                else
                {
                    ContexteSablier.Instance.EnleveSablier();
                }
            }
        }

        /// <summary>
        /// Retourne l'orentation courante de l'écran de la fenêtre en cours
        /// <returns>"0" pour Portrait, "90" pour paysage droite, "270" pour paysage gauche, "180" pour portrait inversé</returns>
        /// </summary>
        public static WDObjet GEN_SysOrientationEcran()
        {
            using(ContexteExecution.AutoNotifieFonctionWL auto = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.SysOrientationEcran, false))
            {
                // Retourne l'angle de l'orientation courante de la fenêtre en cours.
                // Elements de doc générale:
                // Specific to Windows Phone, there are two rotations when coordinates are transformed from the XNA Framework. PageOrientation.LandscapeRight represents a 90 degree rotation clockwise from standard portrait mode (the rotation used in XNA Game Studio).
                // PageOrientation.LandscapeLeft represents a 90 degree rotation counter-clockwise from the standard portrait mode.
                // PageOrientation.Portrait represents the standard portrait mode.
                // PageOrientation.PortraitDown represents a 180 degree rotation from the standard portrait mode (an upside down portrait mode).
                ContexteExecution ctxEx = ContexteExecution.s_GetContexteExecutionCourant();
                IWDFenetre FenEnCours = ctxEx.FenetreEnCours;
                if(FenEnCours == null)
                {
                    // With no current window the result is the integer 0, while the paths below
                    // return objects built from the string constants.
                    return new WDEntier("0");
                }

                // Attention: Accès au Control UI ==> Utiliser le Dispatcher
                PageOrientation eOrientationCourante = PageOrientation.None;
                // The orientation is read on the UI thread and stored in a captured variable; the
                // switch below reads that variable, so it relies on the dispatch finishing before
                // it returns.
                SmartDispatch.s_DansThreadUI(() =>
                {
                    eOrientationCourante = ((WDFenetre)FenEnCours).UIFenetre.Orientation;
                });

                switch(eOrientationCourante)
                {
                    // None and PortraitUp both fall through to the portrait value "0".
                    case PageOrientation.None:
                        break;

                    case PageOrientation.LandscapeRight:
                        return WDObjet.Create(IHMCoreConst.WL.Orient90);

                    case PageOrientation.PortraitDown:
                        return WDObjet.Create(IHMCoreConst.WL.Orient180);

                    case PageOrientation.LandscapeLeft:
                        return WDObjet.Create(IHMCoreConst.WL.Orient270);

                    case PageOrientation.PortraitUp:
                        break;
                }

                return WDObjet.Create(IHMCoreConst.WL.Orient0);
            }
        }

        /// <summary>
        /// Change l'orentation de l'écran de la fenêtre en cours
        /// <param name="sOrientationDemandee">sNouvelleOrientation 0=Portrait, 90=Paysage droite, 180=Portrait inversé, 270=Paysage gauche</param>
        /// <returns>L'orientation demandée</returns>
        /// </summary>
        public static WDObjet GEN_SysOrientationEcran(string sOrientationDemandee)
        {
            using(ContexteExecution.AutoNotifieFonctionWL auto = new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.SysOrientationEcran, false))
            {
                // Autorise uniquement l'orientation de la fenêtre en cours, et la retourne en tant que getter / setter
                ContexteExecution ctxEx = ContexteExecution.s_GetContexteExecutionCourant();
                IWDFenetre FenEnCours = ctxEx.FenetreEnCours;
                if(FenEnCours == null)
                {
                    // With no current window nothing changes and "0" is returned, not the
                    // requested value.
                    return WDObjet.Create(IHMCoreConst.WL.Orient0);
                }

                // Attention: Accès au Control UI ==> Utiliser le Dispatcher
                UIFenetre uiFenEnCours = ((WDFenetre)FenEnCours).UIFenetre;
                Throw.IfNull(uiFenEnCours);
                // The supported set has to match the forced orientation, otherwise the page may
                // refuse it; 180 uses Portrait and 90/270 use Landscape.
                SupportedPageOrientation eNewSupportedOrientation = SupportedPageOrientation.Portrait;
                PageOrientation eNewPageOrientation = PageOrientation.PortraitUp;
                switch(sOrientationDemandee)
                {
                    case IHMCoreConst.WL.Orient0:
                        eNewSupportedOrientation = SupportedPageOrientation.Portrait;
                        eNewPageOrientation = PageOrientation.PortraitUp;
                        break;

                    case IHMCoreConst.WL.Orient90:
                        eNewSupportedOrientation = SupportedPageOrientation.Landscape;
                        eNewPageOrientation = PageOrientation.LandscapeRight;
                        break;

                    case IHMCoreConst.WL.Orient180:
                        eNewSupportedOrientation = SupportedPageOrientation.Portrait;
                        eNewPageOrientation = PageOrientation.PortraitDown;
                        break;

                    case IHMCoreConst.WL.Orient270:
                        eNewSupportedOrientation = SupportedPageOrientation.Landscape;
                        eNewPageOrientation = PageOrientation.LandscapeLeft;
                        break;

                    // Any unrecognised string is treated as portrait, but the unrecognised string
                    // itself is still returned below.
                    default:
                        eNewSupportedOrientation = SupportedPageOrientation.Portrait;
                        eNewPageOrientation = PageOrientation.PortraitUp;
                        break;
                }

                // SupportedOrientations is set before Orientation so the requested orientation is
                // allowed at the moment it is applied.
                SmartDispatch.s_DansThreadUI(() =>
                {
                    uiFenEnCours.SupportedOrientations = eNewSupportedOrientation;
                    uiFenEnCours.Orientation = eNewPageOrientation;
                });

                // This echoes the request, not the orientation actually read back from the page.
                return WDObjet.Create(sOrientationDemandee);
            }
        }

        /// <summary>
        /// Retourne la largeur de l'écran en mode Portrait (pour supporter la rotation)
        /// </summary>
        public static WDObjet GEN_SysXRes()
        {
            // The portrait width is always returned, whatever the current orientation, so scripts
            // get stable sizes across rotation.
            return new WDEntier(ConstantesCore.nLARGEUR_ECRAN_PORTRAIT);
        }

        /// <summary>
        /// Retourne la hauteur de l'écran en mode Portrait (pour supporter la rotation)
        /// </summary>
        public static WDObjet GEN_SysYRes()
        {
            // Likewise the portrait height, unchanged in landscape.
            return new WDEntier(ConstantesCore.nHAUTEUR_ECRAN_PORTRAIT);
        }

        #endregion Autres
    }
}
