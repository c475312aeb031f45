using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Navigation;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Constantes.Core;
using GARRIRO.Interne.Core.Navigation;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Public.Core.Animation;
using GARRIRO.Interne.Util;

namespace GARRIRO.Public.Core {
public partial class WDProjet : Application, IVisitable
{
	/// <summary>
	/// Set once by __InitPhoneApplication so that the frame setup runs at most once per instance.
	/// </summary>
	private bool __m_bPhoneApplicationInitialized;
	/// <summary>
	/// Stays true only while neither Launching nor Activated has run in this instance; Launching
	/// clears it, so a fresh launch never re-forces the static contexts.
	/// </summary>
	private bool m_bIsNewApp = true;
	private Signal m_SignalInitProjet = new Signal(false, false);

	/// <summary>
	/// Throws if Application.Current is not a WDProjet, so callers never get null.
	/// </summary>
	public static WDProjet Instance
	{
		get {
			WDProjet wdprojet = Application.Current as WDProjet;
			Throw.IfNull(wdprojet);
			return wdprojet;
		}
	}//get

	///<summary>
	///	Constructeur du projet [VCW80 Phone]
	///</summary>
	protected WDProjet() {
		//Le constructeur de ContexteExecution "instancie" les classes
		//de contexte. Notre but est de forcer ce constructeur, afin de créer
		//les contextes avant d'en avoir besoin, notamment pour le contexte static.
		ContexteManager.s_ForceInitStatique();
		// Cleared here and again in WDDemarrage; only __Redemarre sets it to true.
		RedemarrageEnCours = false;

		// The service is created before its Launching, Closing, Activated and Deactivated events
		// are subscribed below.
		PhoneApplicationService phoneApplicationService = new PhoneApplicationService();
		
		// Global handler for uncaught exceptions.
		UnhandledException += WDProjet_UnhandledException;
		phoneApplicationService.Launching += WDProjet_Launching;
		phoneApplicationService.Closing += WDProjet_Closing;
		phoneApplicationService.Activated += PhoneAppService_Activated;
		phoneApplicationService.Deactivated += PhoneAppService_Deactivated;
		ApplicationLifetimeObjects.Add(phoneApplicationService);
		__InitPhoneApplication();
	}//WDProjet

	/// <summary>
	/// Releases every execution context when the application object is finalized.
	/// </summary>
	~WDProjet() {
		ContexteManager.s_LibereTousContextes();
	}

	void WDProjet_Launching(object sender, LaunchingEventArgs e) {
		m_bIsNewApp = false;
	}
	void WDProjet_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e) {
		e.Handled = __bHandleException(e.ExceptionObject);
	}
	void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e) {
		e.Handled = __bHandleException(e.Exception);
	}
	/// <summary>
	/// The return value becomes e.Handled. If FermeException.Handle throws, the new exception takes
	/// the place of the original and goes through the checks below.
	/// </summary>
	bool __bHandleException(Exception ex) {
		if(ex is FermeException) {
			try {
				((FermeException)ex).Handle();
				return true;
			}
			catch(Exception ex2) { ex = ex2; };
		}

		// End of program: the closing step runs before the optional message, and false leaves the
		// exception unhandled so the runtime ends the application.
		if(ex is FinProgrammeException) {
			FinProgrammeException ex3 = (FinProgrammeException)ex;
			__OnFermetureApplication(ex3.ExecuteCodeFermeture);
			if(ex3.AfficheMessage) {
				MessageBox.Show(ex.Message);
			}
			return false;
		}
		// Restart is handled in place and the exception is marked as handled.
		if(ex is RedemarreApplicationException) {
			__Redemarre(((RedemarreApplicationException)ex).ExecuteCodeFinProgramme);
			return true;
		}
		// Any other exception shows the error page and is marked handled, so the application keeps
		// running.
		ErreurWL.AfficheErreur(ex);
		//Ferme toutes les tâches pour ne plus en avoir de bloquée
		ContexteManager.s_LibereTousContextes();
		return true;
	}

	///<summary>
	///	Frame qui contient toute l'application.
	///</summary>
	public AnimatingFrame RootFrame { get; private set; }

	public void StartTransition() {
		RootFrame.GEN_StartTransition();
	}
	public void SetTransitionForward() {
		RootFrame.GEN_SetTransitionForward();
	}
	public void SetTransitionBack() {
		RootFrame.GEN_SetTransitionBack();
	}
	public event RoutedEventHandler FrameTransitionCompleted {
		add {
			RootFrame.TransitionCompleted += value;
		}
		remove {
			RootFrame.TransitionCompleted -= value;
		}
	}

	///<summary>
	///	Initialisation de l'application téléphone.
	///</summary>
	private void __InitPhoneApplication() {
		if(__m_bPhoneApplicationInitialized)
			return;

		// Create the frame but don't set it as RootVisual yet; this allows the splash
		// screen to remain active until the application is ready to render.
		AnimatingFrame rootFrame = new AnimatingFrame();
		// The frame gets the portrait screen size before it can be laid out.
		rootFrame.Width = ConstantesCore.nLARGEUR_ECRAN_PORTRAIT;
		rootFrame.Height = ConstantesCore.nHAUTEUR_ECRAN_PORTRAIT;

		RootFrame = rootFrame;
		// Used only once: CompleteInitializePhoneApplication unsubscribes itself on the first
		// navigation.
		RootFrame.Navigated += CompleteInitializePhoneApplication;
		// Handle navigation failures
		RootFrame.NavigationFailed += RootFrame_NavigationFailed;

		RootFrame.UriMapper = new WDURIMapper();

		// On karbonise traite la création de la page suivante beaucoup plus tôt 
		//(dans le CTOR d'AnimatingFrame), ce qui empêche d'effectuer des manipulations DOM juste après la création de la fenêtre.
		//La méthode la plus simple est de forcer l'affectation de rootVisual plus tôt ici 
		//Attention, sous Wp7.1, le navigateur bugue car il prend en compte des propriétés pas encore initialisé (width ,height) 
		//Du coup, on ne l'affecte pas si on est en 7.1 (mais on l'affecte dans le CompleteInitializePhoneApplication)
		//Info : http://social.msdn.microsoft.com/Forums/en-US/wpdev/thread/09eb6115-9b5b-40a0-8864-f9b87660e7db/?prof=required
		if(UtilCore.s_nGetOSVersionMajor() >= 8)
			RootVisual = RootFrame; 

		// Ensure we don't initialize again
		__m_bPhoneApplicationInitialized = true;
	}//__InitPhoneApplication

	///<summary> 
	/// Fonction à compléter pour initialiser l'épllication Silverlight.
	///</summary> 
	private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e) {
		// Set the root visual to allow the application to render
		if(RootVisual != RootFrame)
			RootVisual = RootFrame;

		// Remove this handler since it is no longer needed
		RootFrame.Navigated -= CompleteInitializePhoneApplication;
			
		// On s'abonne tardivement à cet évenement, car lorsu'on affecte l'initialisation globale
		// l'évènement est appeler pour initialiser.
		RootFrame.Navigated += __OnRootFrameNavigated;

		// Subscribed only after the first navigation, so ApresChangementFenetre is raised only for
		// transitions that follow it.
		RootFrame.TransitionCompleted += __OnRootFrameTransitionCompleted;
	}//CompleteInitializePhoneApplication

	///<summary>
	/// S'abonne au pré-changement de fenetre.
	///</summary>
	public event NavigatedEventHandler AvantChangementFenetre;

	///<summary>
	/// S'abonne au post-changement de fenetre.
	///</summary>
	public event RoutedEventHandler ApresChangementFenetre;

	/// <summary>
	/// Raised only when at least one handler is subscribed.
	/// </summary>
	void __OnRootFrameNavigated(object sender, NavigationEventArgs e) {
		if(AvantChangementFenetre != null)
			AvantChangementFenetre(sender, e);
	}//__OnRootFrameNavigated

	void __OnRootFrameTransitionCompleted(object sender, RoutedEventArgs e) {
		if(ApresChangementFenetre != null)
			ApresChangementFenetre(sender, e);
	}//__OnRootFrameTransitionCompleted

	///<summary>
	///	Traitements à réaliser au démarrage de l'application.
	///</summary>
	public void WDDemarrage() {
		// The signal is reset before any initialization step and set only after the initialization
		// PCODE returns, so PhoneAppService_Deactivated waits for the whole startup.
		// It is set even when the initialization fails, so that Deactivated does not wait forever.
		m_SignalInitProjet.bResetSignal();
		try {
			RedemarrageEnCours = false;
			GEN_vOnInit();
			ContexteCollections.Instance.InitialisationCollections();
			__PCODE_InitialisationProjet();
		} finally {
			m_SignalInitProjet.bSignale();
		}
	}//WDDemarrage

	///<summary>
	///	Crée et ouvre la première fenêtre (GEN_FEN) de l'application
	///</summary>
	public void OuvrePremiereFenetre() {
		// Without a declared first window the program ends instead of navigating.
		WDInfoProjet infos = WDInfoProjet.GEN_Instance;
		if(!string.IsNullOrEmpty(infos.GEN_NomPremiereFenetre) && bFenetreExiste(infos.GEN_NomPremiereFenetre))
			OuvreFenetre(infos.GEN_NomPremiereFenetre);
		else
			GARRIRO.Interne.Core.Navigation.Util.FinProgramme(false, null); //En mode bkbk, une fentre peut ne pas exister
	}//OuvrePremiereFenetre


	/// <summary>
	/// Order matters: closing code first, then both tables are cleared so that the generated
	/// declarations can be added again without a duplicate key on Dictionary.Add. The flag is set
	/// before GoBack so that code run during that navigation can see that a restart is under way.
	/// </summary>
	void __Redemarre(bool bExecuteCodeFermeture) {
		__OnFermetureApplication(bExecuteCodeFermeture);
		this.m_Fenetres.Clear();
		this.m_VariablesGlobales.Clear();

		RedemarrageEnCours = true;
		RootFrame.GoBack();
		ContexteManager.s_LibereTousContextes();
	}//__Redemarre

	///<summary>
	///	Indique si l'application est en phase shutdown pour rédamarrer (reset total)
	///</summary>
	public bool RedemarrageEnCours { get; private set; }

	///<summary>
	///	Traitements à réaliser lors de la fermeture de l'application.
	///</summary>
	void WDProjet_Closing(object sender, ClosingEventArgs e) {
		__OnFermetureApplication(true);
	}//WDProjet_Closing

	///<summary>
	/// Traitements à réaliser lors de la fermeture de l'application
	///</summary>
	void __OnFermetureApplication(bool bExecuteCodeFermeture) {
		// The closing PCODE is optional, but the collections are always terminated.
		if(bExecuteCodeFermeture)
			__PCODE_FermetureProjet();
		ContexteCollections.Instance.TerminaisonCollections();
		// The application ends: its contexts are released now, as when the project object goes away.
		ContexteManager.s_LibereTousContextes();
	}

	///<summary>
	/// Exécute le PCODE d'initialisation projet
	///</summary>
	void __PCODE_InitialisationProjet() {
		// The using block disposes the notification even when the initialization PCODE throws.
		using(ContexteExecution.AutoNotifiePCode notification = new ContexteExecution.AutoNotifiePCode(TypePCODE.TRT_OUVERTURE, null)) {
			GEN_vPCODE_InitialisationProjet(notification.PCode);
		}//using
	}//__PCODE_InitialisationProjet

	///<summary>
	/// Exécute le PCODE de fermeture projet
	///</summary>
	void __PCODE_FermetureProjet() {
		using(ContexteExecution.AutoNotifiePCode notification = new ContexteExecution.AutoNotifiePCode(TypePCODE.TRT_FERMETURE_PROJET, null)) {
				GEN_vPCODE_FermetureProjet(notification.PCode);
		}
	}//__PCODE_FermetureProjet

	///<summary>
	/// Traitements à réaliser lors de la désactivation de l'application.
	///</summary>
	void PhoneAppService_Deactivated(object sender, DeactivatedEventArgs e) {
		//Ne bloque pas le thread UI lorsqu'il est en train d'afficher une page d'erreur non récupérable
		if(RootFrame.Content is ErreurWL)
			return;

		// Blocks the UI thread until WDDemarrage has signalled the end of initialization.
		m_SignalInitProjet.bAttend();
	}//PhoneAppService_Deactivated

	///<summary>
	/// Traitements à réaliser lors de l'activation de l'application.
	///</summary>
	void PhoneAppService_Activated(object sender, ActivatedEventArgs e) {
		// True here only when Activated arrives without a prior Launching in this process, so the
		// static contexts are forced again.
		if(m_bIsNewApp)
			ContexteManager.s_ForceInitStatique();

		m_bIsNewApp = false;
	}//PhoneAppService_Activated
}}//namespace GARRIRO.Public.Core.WDProjet
