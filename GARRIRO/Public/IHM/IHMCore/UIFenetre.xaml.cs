using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Constantes.Core;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Interne.Core.Navigation;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using GARRIRO.MSG;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace GARRIRO.Public.IHM.IHMCore
{
    public partial class UIFenetre : PhoneApplicationPage
    {
        WDFenetre m_WDFenetre;
        Panel m_ConteneurRacine;
        ScrollViewer m_ScrollViewer;

        BackgroundWorker m_WorkerInit = new BackgroundWorker();
        Boolean m_bPremierAffichage = true;

        UIPropManager_UIFenetre m_UIPropManager;

        public IWDFenetre FenetreWD
        {
            get { return m_WDFenetre; }
        }

        public Panel ConteneurRacine
        {
            get { return m_ConteneurRacine; }
        }

        public UIFenetre()
        {
            #region Loader de la fenetre

            // The page starts hidden.
            Visibility = Visibility.Collapsed;
            HorizontalContentAlignment = HorizontalAlignment.Left;
            VerticalContentAlignment = VerticalAlignment.Top;

            #endregion

            m_UIPropManager = new UIPropManager_UIFenetre(this);

            // Get Page racine
            m_ConteneurRacine = new Canvas();

            #region Appel à l'initialisation partielle

            // The XAML is loaded before the OnNavigatedTo override runs.
            __LoadComponent();
            __InitUIFenetre();

            #endregion
        }

        /// <summary>
        /// The page is assumed to start in portrait; the orientation handler keeps this value up to
        /// date.
        /// </summary>
        Microsoft.Phone.Controls.PageOrientation m_CacheOrientation = PageOrientation.Portrait;

        #region Loader de la fenetre

        void __LoadComponent()
        {
            System.Windows.Application.LoadComponent(this,
                new System.Uri(Util.GetUriUIFenetre(null),
                    System.UriKind.Relative));
        }

        void __CheckAndGetWDFenetre()
        {
            UInt64 idfen = Convert.ToUInt64(NavigationContext.QueryString["idfen"]);

            WDFenetre wdFenetre = ContexteFenetres.Instance.GetFenetreById(idfen) as WDFenetre;
            // The page must map to a registered window, and a page already bound to a window must
            // get the same one back; otherwise the application is restarted cold.
            if (wdFenetre == null || (m_WDFenetre != null && m_WDFenetre != wdFenetre))
            {
                // Redémarrage à froid
                throw new RedemarreApplicationException(false);
            }
            m_WDFenetre = wdFenetre;
        }

        void __InitWDFenetre()
        {
            if (m_WDFenetre != null)
            {
                //Linker la fenêtre WD sur l'UIFenetre
                m_WDFenetre.UIFenetre = this;
                __InitAffichage();
                // En prévision d'une navigation vers ailleurs également mettre la fenêtre dans le context (fermeture sur navigation back)
                ContexteFenetres.Instance.EmpileFenetreAffichee(m_WDFenetre);
            }
        }

        void __InitAffichage()
        {
            //Taille de zone utilie à l'ouverture par rapport à la taille totale affichée
            Double dOffsetX = 0;
            Double dOffsetY = 0;
            __GetOffsetTailleFenetreInit(out dOffsetX, out dOffsetY);
            // Anchors are moved only when the designed size differs from the useful area. They are
            // not moved when automatic scroll bars would absorb an oversized window, because
            // __GetOffsetTailleFenetreInit returns zero then.
            if (dOffsetX != 0 || dOffsetY != 0)
            {
                // Paramétre les ancrages des éléments
                m_WDFenetre.vAppliqueAncrage(dOffsetX, dOffsetY);
            }
            //Taille totale
            Double totalX, totalY;
            // The root container is always sized from the portrait totals at first display;
            // rotation later resizes it in UIFenetre_OrientationChanged.
            __GetTailleTotale(PageOrientation.Portrait, out totalX, out totalY);
            //Le conteneur racine prend les dimensions de la fenêtre
            m_ConteneurRacine.Width = totalX;
            m_ConteneurRacine.Height = totalY;
            // Initialiser les propriétés nécessaires avant que les champs soient affichés
            m_UIPropManager.InitAvantAffichage(m_WDFenetre);
            // Afficher les éléments
            foreach (WDChamp champ in m_WDFenetre.ListeChamps)
            {
                m_ConteneurRacine.Children.Add(champ.UIControl);
            }

            //Afficher les menus
            if (m_WDFenetre.MenuPrincipal != null)
            {
                // The window's menu becomes the page ApplicationBar before the orientation switch,
                // so later useful-area measurements include it.
                ApplicationBar = m_WDFenetre.MenuPrincipal.MenuSysteme;
            }
            // Activer l'orientation telle que prévue
            switch ((WDFenetre.EOrientationFenetre)m_WDFenetre.GEN_OrientationSupportee)
            {
                case WDFenetre.EOrientationFenetre.Variable:
                    // Only a variable orientation subscribes to rotation; the other modes never
                    // change the layout after first display.
                    SupportedOrientations = (SupportedPageOrientation.Landscape | SupportedPageOrientation.Portrait);
                    OrientationChanged += new EventHandler<OrientationChangedEventArgs>(UIFenetre_OrientationChanged);
                    break;
                case WDFenetre.EOrientationFenetre.ForcePortrait:
                case WDFenetre.EOrientationFenetre.Fixe:
                    SupportedOrientations = SupportedPageOrientation.Portrait;
                    break;
                case WDFenetre.EOrientationFenetre.ForcePaysage:
                    SupportedOrientations = SupportedPageOrientation.Landscape;
                    break;
            }
            // Activer les événements nécessaires
            foreach (FAMILLEEVENT FamilleEvt in m_WDFenetre.ListeEvenementsActifs)
            {
                ActiveFamilleEvenement(FamilleEvt);
            }

            //Faire la bascule vers l'affichage de la fenêtre
            Content = m_ConteneurRacine;
            //Si la fenêtre est plus grande que la zone utile, on fait apparaître les ascenseurs
            //==>CONTENU CHANGE
            __GereAscenseursAuto(m_CacheOrientation, m_CacheOrientation);
        }

        void __GetOffsetTailleFenetreInit(out Double dOffsetX, out Double dOffsetY)
        {
            dOffsetX = 0;
            dOffsetY = 0;
            //Taille totale
            Double totalX, totalY;
            // The total is taken for the current Orientation, with width and height swapped in
            // landscape, but it is compared to the portrait useful area.
            __GetTailleTotale(Orientation, out totalX, out totalY);
            //Taille utile
            Double utilX = __dGetLargeurUtile(PageOrientation.Portrait);
            Double utilY = __dGetHauteurUtile(PageOrientation.Portrait);
            // A positive offset grows the window into spare space. A negative one shrinks it only
            // when automatic scroll bars are off; otherwise the overflow stays and is scrolled.
            if (utilX > totalX)
            {
                dOffsetX = utilX - totalX;
            }
            else if (utilX < totalX && m_WDFenetre.GEN_AscenseursAuto == false)
            {
                dOffsetX = utilX - totalX;
            }
            if (utilY > totalY)
            {
                dOffsetY = utilY - totalY;
            }
            else if (utilY < totalY && m_WDFenetre.GEN_AscenseursAuto == false)
            {
                dOffsetY = utilY - totalY;
            }
        }

        /// <summary>
        /// Met à jour les attributs d'affichage de l'UI fenetre : barre consigne
        /// </summary>
        void __UpdateAttributsAffichage()
        {
            // The system tray is shown again on each navigation, so it follows the window's
            // setting when returning to the page.
            SystemTray.IsVisible = m_WDFenetre.AfficheBarreSysteme;
        }

        private delegate void PositionTailleEventHandler(Double dOffsetX, Double dOffsetY);

        private void __InitUIFenetre() 
        {
        }

        private void __ReleaseUIFenetre()
        {
            //Reset des événements
            PositionTaille = null;
            PriseFocus = null;
            PerteFocus = null;
            ModificationEvent = null;
        }


        #endregion

        public UIElementCollection UIElementsAffiches
        {
            get
            {
                return m_ConteneurRacine.Children;
            }
        }

        #region Evenements 

        private event PositionTailleEventHandler PositionTaille;
        private event RoutedEventHandler PriseFocus;
        private event RoutedEventHandler PerteFocus;
        private event EventHandler ModificationEvent;

        public void ActiveFamilleEvenement(FAMILLEEVENT FamilleEvt)
        {
            switch (FamilleEvt)
            {
                case FAMILLEEVENT.EvtPositionTaille:
                    PositionTaille += new PositionTailleEventHandler(UIFenetre_PositionTaille);
                    break;
                case FAMILLEEVENT.EvtFocus:
                    PriseFocus += new RoutedEventHandler(UIFenetre_PriseFocus);
                    PerteFocus += new RoutedEventHandler(UIFenetre_PerteFocus);
                    break;
                case FAMILLEEVENT.EvtSouris:
                    MouseLeftButtonDown += new MouseButtonEventHandler(UIFenetre_MouseLeftButtonDown);
                    MouseLeftButtonUp += new MouseButtonEventHandler(UIFenetre_MouseLeftButtonUp);
                    MouseMove += new MouseEventHandler(UIFenetre_MouseMove);
                    break;
                case FAMILLEEVENT.EvtModification:
                    ModificationEvent += new EventHandler(UIFenetre_ModificationEvent);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Propriétés

        public WDObjet GetPropriete(WDObjet.EPROPRIETE eProp)
        {
            WDObjet prop;
            // Every property goes through the manager; an unknown or refused property is a fatal
            // error raised for the window type.
            if (m_UIPropManager == null || !m_UIPropManager.bTryGetPropriete(eProp, out prop))
            {
                Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE,
                    WDObjet.s_GetNomPropriete(eProp), GARRIRO.MSG.IHMCore.IDS_TYP_FENETRE);
                return null;
            }
            return prop;
        }

        public void SetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
        {
            if (m_UIPropManager == null || !m_UIPropManager.bTrySetPropriete(eProp, newValue))
            {
                Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE,
                    WDObjet.s_GetNomPropriete(eProp), GARRIRO.MSG.IHMCore.IDS_TYP_FENETRE);
            }
        }

        #endregion

        private void UIFenetre_ModificationEvent(object sender, System.EventArgs e)
        {
            m_WDFenetre.Execute(TypePCODE.TRT_MODIFICATION);
        }

        /// <summary>
        /// Déclenche l'événement modification de la fenêtre avec en param de retour le champ déclencheur
        /// </summary>
        /// <param name="champ"></param>
        public void OnModificationChamp(WDElementIHM champ)
        {
            if (ModificationEvent != null)
            {
                ModificationEvent(champ, new EventArgs());
            }
        }

        void UIFenetre_MouseMove(object sender, MouseEventArgs e)
        {
            m_WDFenetre.Execute(TypePCODE.TRT_SURVOL_SOURIS);
        }

        void UIFenetre_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            m_WDFenetre.Execute(TypePCODE.TRT_BOUTON_GAUCHE_RELACHE);
        }

        void UIFenetre_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_WDFenetre.Execute(TypePCODE.TRT_BOUTON_GAUCHE_ENFONCE);
        }

        void UIFenetre_PriseFocus(object sender, RoutedEventArgs e)
        {
            m_WDFenetre.Execute(TypePCODE.TRT_PRISE_FOCUS);
        }

        void UIFenetre_PerteFocus(object sender, RoutedEventArgs e)
        {
            m_WDFenetre.Execute(TypePCODE.TRT_PERTE_FOCUS);
        }

        void UIFenetre_PositionTaille(Double dOffsetX, Double dOffsetY)
        {
            m_WDFenetre.Execute(TypePCODE.TRT_REDIMENSIONNEMENT);
        }

        #region Initialisation Navigation Work

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            //Vérifier si le redémarrage est en cours
            //Dans ce cas là il faut attendre l'arrivée du FenetreDemarrage
            if (WDProjet.Instance.RedemarrageEnCours)
            {
                // During a restart, or while a window close is pending, every page steps back
                // until the welcome page is reached, so no window is bound here.
                NavigationService.GoBack();
                return;
            }
            if (ContexteFenetres.Instance.FenetreEnFermetureDemandee!=null)
            {
                NavigationService.GoBack();
                return;
            }
            // m_WDFenetre is null only before the first display or after release on back
            // navigation. Returning to this page from a forward page keeps the existing fields and
            // does not rebuild them.
            Boolean bPremierAffichageReel = (m_WDFenetre == null);

            __CheckAndGetWDFenetre();

            if (bPremierAffichageReel)
            {
                __InitWDFenetre();
            }

            __UpdateAttributsAffichage();

            ContexteExecution.s_GetContexteExecutionCourant().FenetreEnCours = m_WDFenetre;

            // Handlers are attached on each navigation and detached in RunWorkerCompleted, so
            // repeated visits do not stack them.
            m_WorkerInit.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_WorkerInit_RunWorkerCompleted);
            m_WorkerInit.DoWork += new DoWorkEventHandler(m_WorkerInit_DoWork);
            m_WorkerInit.RunWorkerAsync();
        }


        void m_WorkerInit_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = null;
            try
            {
                //Dans le worker on effectue le lancement de l'initialisation des champs et de la fenêtre
                if (m_WDFenetre!=null && m_bPremierAffichage)
                {
                    m_WDFenetre.ExecuteInitialisationChampsEtFenetre();
                    m_bPremierAffichage = false;
                }
            }
            catch (FermeException)
            {
                // Rien à faire
            }
            catch (global::System.Exception ex)
            {
                e.Result = ex;
            }
        }

        void m_WorkerInit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_WorkerInit.RunWorkerCompleted -= m_WorkerInit_RunWorkerCompleted;
            m_WorkerInit.DoWork -= m_WorkerInit_DoWork;
            // The exception is rethrown on the UI thread after the handlers are detached, so the
            // transition does not start after a failed initialisation.
            if (e.Result!=null && e.Result is Exception)
            {
                throw (Exception)e.Result;
            }

            // Deferred focus needs the frame transition to complete; see
            // RootFrame_TransitionCompleted.
            WDProjet.Instance.FrameTransitionCompleted += new RoutedEventHandler(RootFrame_TransitionCompleted);
            WDProjet.Instance.StartTransition();
        }

        void RootFrame_TransitionCompleted(object sender, RoutedEventArgs e)
        {
            //Dans le cas d'une navigation avant on est obligé de différer les PriseFocus car le fait de le faire au moment de l'affichage
            //empêche le fonctionnement correct de la transition lorsqu'une inputPanel est déplacée (le champ actif) et provoque un ScrollIntoView
            WDProjet.Instance.FrameTransitionCompleted -= RootFrame_TransitionCompleted;
            if (m_WDFenetre!=null)
            {
                if (PriseFocus!=null)
                {
                    PriseFocus(this, new RoutedEventArgs());
                }
            }
        }

        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            // Note: we retrieve the transition back status here and not in OnGoingBack because the NavigationMode is locked
            // in the GoForward case when the GoingBack event is triggered leading to unknown GoingBack type (back ou forward)

            // Ne pas libérer si l'initialisation est en cours (seul le retour arrière libère la fenêtre)
            if (m_WorkerInit.IsBusy && e.NavigationMode == NavigationMode.Back)
            {
                e.Cancel = true;
                return;
            }

            base.OnNavigatingFrom(e);
            if (PerteFocus != null)
            {
                PerteFocus(this, new RoutedEventArgs());
            }
            //On lance la transition le plus tot possible.
            if (e.NavigationMode == NavigationMode.Back)
            {
                // detect which transition is in play: back or forward?
                WDProjet.Instance.SetTransitionBack();
                // Focus, size and change handlers are dropped before the close code runs, so no
                // field events reach the window while it is being released.
                __ReleaseUIFenetre();
                
                if (m_WDFenetre != null)
                {
                    WDObjet valeurRenvoyee = m_WDFenetre.Execute(TypePCODE.TRT_FERMETURE);

                    // WDVoid means the close code returned nothing, and ValeurRenvoyee is left
                    // unchanged. A null result clears it; any other value is stored as the
                    // window's return value.
                    if (!(valeurRenvoyee is WDVoid))
                    {
                        if (valeurRenvoyee != null)
                        {
                            m_WDFenetre.ValeurRenvoyee = valeurRenvoyee.Valeur;
                        }
                        else
                        {
                            m_WDFenetre.ValeurRenvoyee = null;
                        }
                    }
                    //Comme ce onNavigationFrom est appelé pour tous les frames, on risque de le rappeler si on redémarrage à chaud (l'app ne remonte pas ce le welcomPage)
                    if (!WDProjet.Instance.RedemarrageEnCours)
                    {
                        // Skipped during a warm restart, since every frame passes through here and
                        // the context would otherwise be popped again.
                        ContexteFenetres.Instance.DepileFenetreAffichee(m_WDFenetre);
                        ContexteExecution.s_GetContexteExecutionCourant().FenetreEnCours = null;
                    }
                    // Clears the pending close request only when it targets this window, which
                    // lets the pages above step back in OnNavigatedTo.
                    if (ContexteFenetres.Instance.FenetreEnFermetureDemandee != null && m_WDFenetre == ContexteFenetres.Instance.FenetreEnFermetureDemandee)
                    {
                        ContexteFenetres.Instance.FenetreEnFermetureDemandee = null;
                    }

                    // After release the reference is nulled, so a later OnNavigatedTo rebuilds the
                    // page from the navigation query string.
                    m_WDFenetre.Release();
                    m_WDFenetre = null;
                }
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
        }

        #endregion

        /// <summary>
        /// Utilisé à la gestion du changement d'orientation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UIFenetre_OrientationChanged(object sender, OrientationChangedEventArgs e)
        {
            // PageOrientation values are bit flags, so the AND is non-zero when the new
            // orientation is in the same family as the cached one (portrait or landscape).
            // Rotating 180 degrees within a family keeps the useful area, so anchors and sizes are
            // left as they are.
            if ((e.Orientation & m_CacheOrientation) != 0)
            {
                // Il ne faut pas déclencher de réaggrandissement/rétrécissement lors d'une rotation
                //quand l'orientation doesn't change de gaget
                return;
            }

            //Tailles utiles
            Double LargeurPortraitUtile = __dGetLargeurUtile(PageOrientation.Portrait);
            Double HauteurPortraitUtile = __dGetHauteurUtile(PageOrientation.Portrait);
            Double LargeurPaysageUtile = __dGetLargeurUtile(PageOrientation.Landscape);
            Double HauteurPaysageUtile = __dGetHauteurUtile(PageOrientation.Landscape);

            Double OffsetX = 0;
            Double OffsetY = 0;

            PageOrientation NewOrientation = m_CacheOrientation;
            if (Option.bIsTrue((Int32)e.Orientation, (Int32)PageOrientation.Landscape))
            {
                // The offset is the change in useful area from portrait to landscape; the else
                // branch gives the opposite sign, so anchoring applied on every rotation returns
                // to the starting layout after a round trip.
                OffsetX = LargeurPaysageUtile - LargeurPortraitUtile;
                OffsetY = HauteurPaysageUtile - HauteurPortraitUtile;
                NewOrientation = PageOrientation.Landscape;
            }
            else
            {
                OffsetX = LargeurPortraitUtile - LargeurPaysageUtile;
                OffsetY = HauteurPortraitUtile - HauteurPaysageUtile;
                NewOrientation = PageOrientation.Portrait;
            }
            // With automatic scroll bars the vertical overflow is left to the scroll viewer, so
            // vertical anchors are not moved.
            if (m_WDFenetre.GEN_AscenseursAuto)
            {
                OffsetY = 0;
            }

            //Taille totale des controls
            Double dTailleTotaleX, dTailleTotaleY;
            __GetTailleTotale(NewOrientation, out dTailleTotaleX, out dTailleTotaleY);

            if (m_WDFenetre.GEN_AscenseursAuto == false)
            {
                m_ConteneurRacine.Height = dTailleTotaleY;
            }
            m_ConteneurRacine.Width = dTailleTotaleX;

            // Applique les ancrages en avance de phase de façon à éviter d'avoir des positions incorrectes des éléments on OrientationChanged
            m_WDFenetre.vAppliqueAncrage(OffsetX, OffsetY);

            //Gérer l'ascenseur
            //==> CONTENU CHANGE
            __GereAscenseursAuto(m_CacheOrientation, NewOrientation);

            // Lance l'événement Taille
            if (PositionTaille != null)
            {
                PositionTaille(OffsetX, OffsetY);
            }
            // The cache is updated last because __GereAscenseursAuto needs the previous
            // orientation as its source.
            m_CacheOrientation = NewOrientation;
        }

        private Double __dGetHauteurUtile(PageOrientation OrientationCible)
        {
            // In all Windows Phone 7 styles, the host of the elements is the RootFrame/RootVisual.
            Double totalW = ((FrameworkElement)Application.Current.RootVisual).ActualWidth;
            Double totalH = ((FrameworkElement)Application.Current.RootVisual).ActualHeight;
            // An ActualWidth or ActualHeight of zero or less means layout has not run yet, so the
            // portrait screen constants stand in.
            if (totalW <= 0)
            {
                totalW = ConstantesCore.nLARGEUR_ECRAN_PORTRAIT;
            }
            if (totalH <= 0)
            {
                totalH = ConstantesCore.nHAUTEUR_ECRAN_PORTRAIT;
            }
            // Cette surface distingue Portrait-Paysage.
            // Elle est à mesurer par rapport à la prochaine
            // orientation à appliquer et non pas à la courante
            if (Option.bIsTrue((Int32)OrientationCible, (Int32)PageOrientation.Landscape))
            {
                return totalW;
            }
            //Obtenir la barre applicative 
            IApplicationBar barApplicationWD = ApplicationBar != null ? ApplicationBar : m_WDFenetre.MenuPrincipal != null ? m_WDFenetre.MenuPrincipal.MenuSysteme : null;
            // Only an opaque, visible bar takes space: 72 for the application bar and 32 for the
            // system tray in portrait, e.g. 800 - 72 - 32 = 696.
            if (barApplicationWD != null && barApplicationWD.Opacity == 1 && barApplicationWD.IsVisible)
            {
                // Dans le cas du portrait la barre applicative est apparente ==> -72
                totalH -= TaillesSysteme.nAPPLICATION_BAR_HEIGHT;
            }

            // on retire l'emplacement dédié à l'affichage de la barre consigne
            if (m_WDFenetre.AfficheBarreSysteme)
            {
                totalH -= TaillesSysteme.nSYSTEMTRAY_HEIGHT_PORTRAIT;
            }

            return totalH;
        }

        private Double __dGetLargeurUtile(PageOrientation OrientationCible)
        {
            // In all Windows Phone 7 styles, the host of the elements is the RootFrame/RootVisual.
            Double totalW = ((FrameworkElement)Application.Current.RootVisual).ActualWidth;
            Double totalH = ((FrameworkElement)Application.Current.RootVisual).ActualHeight;
            // Unlike the height, only exactly zero falls back to the constants here.
            if (totalW == 0)
            {
                totalW = ConstantesCore.nLARGEUR_ECRAN_PORTRAIT;
            }
            if (totalH == 0)
            {
                totalH = ConstantesCore.nHAUTEUR_ECRAN_PORTRAIT;
            }
            //Obtenir la barre applicative 
            IApplicationBar barApplicationWD = ApplicationBar != null ? ApplicationBar : m_WDFenetre.MenuPrincipal != null ? m_WDFenetre.MenuPrincipal.MenuSysteme : null;
            // Cette surface distingue Portrait-Paysage.
            // Elle est à mesurer par rapport à la prochaine
            // orientation à appliquer et non pas à la courante
            if (Option.bIsTrue((Int32)OrientationCible, (Int32)PageOrientation.Landscape))
            {
                // In landscape the bars sit at the sides, so they reduce the width: the portrait
                // height less 72 for each visible bar, e.g. 800 - 72 - 72 = 656.
                if (barApplicationWD != null && barApplicationWD.Opacity == 1 && barApplicationWD.IsVisible)
                {
                    // Dans le cas du paysage la barre applicative est apparente ==> -72
                    totalH -= TaillesSysteme.nAPPLICATION_BAR_HEIGHT;
                }

                // on retire l'emplacement dédié à l'affichage de la barre consigne
                if (m_WDFenetre.AfficheBarreSysteme)
                {
                    // la barre consigne est visible, dans le cas du paysage on retire 72
                    totalH -= TaillesSysteme.nSYSTEMTRAY_WIDTH_PAYSAGE;
                }

                return totalH;
            }

            return totalW;
        }

        /// <summary>
        /// Retourne la taille totale en fonction des coordonnées et tailles de contrôles
        /// </summary>
        /// <param name="dTailleTotaleX"></param>
        /// <param name="dTailleTotaleY"></param>
        private void __GetTailleTotale(PageOrientation OrientationCible, out Double dTailleTotaleX, out Double dTailleTotaleY)
        {
            // Taille max calculée côté fenêtre à la mise en place des positions initiales des contrôles
            m_WDFenetre.GetTailleTotale(out dTailleTotaleX, out dTailleTotaleY);
            // Window totals are stored for portrait; landscape swaps them, so a 480 by 900 window
            // counts as 900 by 480.
            if (Option.bIsTrue((Int32)OrientationCible, (Int32)PageOrientation.Landscape))
            {
                Double dTemp = dTailleTotaleX;
                dTailleTotaleX = dTailleTotaleY;
                dTailleTotaleY = dTemp;
            }
        }

        private void __GetNeedScroll(PageOrientation OrientationSource, PageOrientation OrientationCible, out Boolean bNeedScrollX, out Boolean bNeedScrollY)
        {
            bNeedScrollX = false;
            bNeedScrollY = false;

            Double HauteurZoneUtile = __dGetHauteurUtile(OrientationCible);
            Double HauteurZoneUtileSource = __dGetHauteurUtile(OrientationSource);
            Double LargeurZoneUtile = __dGetLargeurUtile(OrientationCible);
            Double LargeurZoneUtileSource = __dGetLargeurUtile(OrientationSource);

            //Taille totale
            Double totalX, totalY;
            // Teste si les ascenseurs vont s'afficher dans la zone cible
            __GetTailleTotale(OrientationCible, out totalX, out totalY);
            if (totalX > LargeurZoneUtile)
            {
                bNeedScrollX = true;
            }
            if (totalY > HauteurZoneUtile)
            {
                bNeedScrollY = true;
            }

            //Optimisation
            if (bNeedScrollX && bNeedScrollY)
            {
                return;
            }

            Double BasRelatif;
            Double DroiteRelative;
            foreach (FrameworkElement element in m_ConteneurRacine.Children)
            {
                // Margin.Top plus Height is the bottom edge of the element within the root Canvas.
                // Every child is cast to FrameworkElement, so each champ.UIControl added to the
                // root container has to be one.
                BasRelatif = element.Margin.Top + element.Height;
                DroiteRelative = element.Margin.Left + element.Width;
                // Etendue de la zone source sans l'ascenseur
                // Si le bas du contrôle tient dans la zone source mais pas dans la zone cible
                if (BasRelatif <= HauteurZoneUtileSource && BasRelatif > HauteurZoneUtile)
                {
                    bNeedScrollY = true;
                }
                if (DroiteRelative <= LargeurZoneUtileSource && DroiteRelative > LargeurZoneUtile)
                {
                    bNeedScrollY = true;
                }
                // Optimisation
                if (bNeedScrollX && bNeedScrollY)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Gere l'affichage des ascenseurs en fonction des orientations selon les options auto de la fenêtre WEDEV
        /// </summary>
        /// <param name="orientationSource"></param>
        /// <param name="orientationCible"></param>
        private void __GereAscenseursAuto(PageOrientation orientationSource, PageOrientation orientationCible)
        {
            // Without automatic scroll bars the root Canvas is always shown directly.
            if (!m_WDFenetre.GEN_AscenseursAuto)
            {
                return;
            }
            // La gestion des ascenseurs se déclenche si le panel actif n'est pas à la dimension d'une des orientation
            // Par exemple cas où on est en instru où on est en orientation fixe mais on a des contrôles qui débordent afin d'avoir accès aux contrôles en dehors de la zone visible
            // Cas normal on calcul une taille pour la diagonable ce qui permet d'avoir les ascenseurs en Landscape et Portrait
            // Si tout les contrôles tiennent dans les dimensions possibles pas de scroll sinon mettre les ascenseurs automatiquement

            Boolean bNeedScrollX;
            Boolean bNeedScrollY;

            // Only the target-orientation totals can set horizontal scrolling; the per-element
            // checks in __GetNeedScroll set only bNeedScrollY, so a horizontal overflow that
            // appears only after rotation still shows the scroll viewer, through the vertical
            // flag.
            __GetNeedScroll(orientationSource, orientationCible, out bNeedScrollX, out bNeedScrollY);

            if (!bNeedScrollX && !bNeedScrollY)
            {
                if (m_ScrollViewer != null)
                {
                    m_ScrollViewer.ScrollToVerticalOffset(0);
                    m_ScrollViewer.ScrollToHorizontalOffset(0);
                    //Faire la bascule vers l'affichage du conteneur racine
                    Content = null;
                    m_ScrollViewer.Content = null;
                    m_ScrollViewer = null;
                    Content = m_ConteneurRacine;
                }
            }
            else
            {
                //Création du scrollViwer s'il n'est pas déjà instancié
                if (m_ScrollViewer == null)
                {
                    // Content is cleared first so the root Canvas can be reparented into the new
                    // ScrollViewer.
                    Content = null;
                    m_ScrollViewer = new ScrollViewer();
                    m_ScrollViewer.Content = m_ConteneurRacine;
                    m_ScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                    m_ScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

                    //Faire la bascule vers l'affichage du scrollviewer
                    Content = m_ScrollViewer;
                }
                //La taille du scrollViewer doit être la taille utile de l'orientation demandée
                m_ScrollViewer.Height = __dGetHauteurUtile(orientationCible);
                m_ScrollViewer.Width = __dGetLargeurUtile(orientationCible);
                m_ScrollViewer.InvalidateScrollInfo();
            }
        }
    }
}
