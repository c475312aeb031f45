/*
 * Runs a stopwatch window. An image shows analog hour, minute and second hands, and a text field
 * shows the elapsed time as HH:MM:SS; Start, Pause and Stop buttons drive both. Four shared
 * variables, created in GEN_vPCODE_DeclarationGlobales, carry the state between handlers: a
 * started flag, a pause flag, the accumulated paused duration and the system timer number. Start
 * launches chronometer 1 and a system timer that calls the procedure registered as Durée, which is
 * fWD_duree; each tick redraws the dial from chronometer 1 minus the paused time, unless the pause
 * flag is set. Pause starts chronometer 2, and the next Start adds its value to the paused total.
 * Stop ends the timer, clears all state and redraws the hands through fWD_initialiseAiguilles,
 * which the window also calls when it opens.
 */
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampSaisie;
using GARRIRO.Public.IHM.ChampBouton;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.WL.DiversSTD;
using GARRIRO.Public.WL.Dessin;
using GARRIRO.Public.WL.DateHeure;
using GARRIRO.Public.WL.Mathematique;
using GARRIRO.Public.WL.VM;
namespace GenerationPhone7 {
	/// <summary>
	/// The window class owns the five controls as nested classes and holds the shared chronometer
	/// state; each nested control receives a link back to it.
	/// </summary>
	public class GWDFFEN_Chrono:WDFenetre {
		/// <summary>
		/// Image control the hands are drawn on. fWD_duree and fWD_initialiseAiguilles read its
		/// name and resolve it through WDIndirection, so its size sets the dial centre and the hand
		/// lengths.
		/// </summary>
		public class GWDIMG_Heure:WDImage {
			public GWDFFEN_Chrono Racine;
			public GWDFFEN_Chrono Parent;
			protected override void GEN_vInitialiserObjet() {
				GEN_Fenetre=Racine;
				GEN_QUID=3714212864ul;
				GEN_CheckSum="698252255";
				GEN_Nom="IMG_Heure";
				GEN_Type=30001;
				SetPropriete(EPROPRIETE.PropNote,new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote,new WDChaine(""));
				GEN_EtatInitial=0;
				GEN_VisibleInitial=true;
				GEN_SetPositionInitiale(75,117);
				// At this initial 170 by 221 size the dial centre is about (85, 110) and the
				// minute and second hands are 55 pixels long; the drawing code re-reads the size
				// on every call.
				GEN_SetTailleInitiale(170, 221);
				SetPropriete(EPROPRIETE.PropAltitude,new WDEntier(1));
				GEN_SetAncrage(500,500,1000,1000,5);
				SetPropriete(EPROPRIETE.PropLibelle,new WDChaine(""));
				GEN_SetStyleLibelle("Segoe WP",-11,4278190081u,false,false,false,-1,0,0);
				// The initial value names the picture file shown behind the hands.
				GEN_ValeurInitiale=new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Chrono\\Chrono.png");
				SetPropriete(EPROPRIETE.PropImageMode,new WDEntier(2));
				SetPropriete(EPROPRIETE.PropCouleurFond,new WDEntier(-16777216));
				_ActiveEcoute();
			}
			protected  void _ActiveEcoute() {
			}
		}
		/// <summary>
		/// Text field that shows the elapsed time: fWD_duree writes it in HH:MM:SS format and Stop
		/// writes 00:00:00 back.
		/// </summary>
		public class GWDSAI_Duree:WDSaisie {
			public GWDFFEN_Chrono Racine;
			public GWDFFEN_Chrono Parent;
			protected override void GEN_vInitialiserObjet() {
				GEN_Fenetre=Racine;
				GEN_QUID=3724599364ul;
				GEN_CheckSum="698353488";
				GEN_Nom="SAI_Durée";
				GEN_Type=20001;
				SetPropriete(EPROPRIETE.PropNote,new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote,new WDChaine("Durée communication"));
				GEN_EtatInitial=1;
				GEN_VisibleInitial=true;
				GEN_SetPositionInitiale(47,368);
				GEN_SetTailleInitiale(226, 44);
				SetPropriete(EPROPRIETE.PropAltitude,new WDEntier(2));
				GEN_SetAncrage(1000,1000,1000,1000,9);
				GEN_TypeSaisie=0;
				SetPropriete(EPROPRIETE.PropLibelle,new WDChaine(""));
				GEN_SetStyleLibelle("Segoe WP",-11,4278190081u,false,false,false,4,0,1);
				GEN_SetStyleSaisie("Segoe WP",-11,4278190081u,false,false);
				GEN_PositionZoneSaisie=49;
				GEN_LargeurZoneSaisie=224;
				SetPropriete(EPROPRIETE.PropCadrageHorizontal,new WDEntier(1));
				SetPropriete(EPROPRIETE.PropMasqueSaisie,new WDEntier(0));
				SetPropriete(EPROPRIETE.PropMultiligne,new WDBooleen(false));
				// Same text the Stop handler restores, so the display reads the same before the
				// first start and after a reset.
				GEN_ValeurInitiale=new WDChaine("00:00:00");
				SetPropriete(EPROPRIETE.PropCouleurFond,new WDEntier(12566463));
				_ActiveEcoute();
			}
			protected  void _ActiveEcoute() {
			}
		}
		/// <summary>
		/// Start button: it both launches a fresh run and resumes after Pause, and its click
		/// handler chooses between the two by reading the shared pause and started flags.
		/// </summary>
		public class GWDBTN_Demarrer:WDBouton {
			public GWDFFEN_Chrono Racine;
			public GWDFFEN_Chrono Parent;
			protected override void GEN_vInitialiserObjet() {
				GEN_Fenetre=Racine;
				GEN_QUID=14710634164ul;
				GEN_CheckSum="937292556";
				GEN_Nom="BTN_Démarrer";
				GEN_Type=4;
				SetPropriete(EPROPRIETE.PropNote,new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote,new WDChaine(""));
				GEN_EtatInitial=0;
				GEN_VisibleInitial=true;
				GEN_SetPositionInitiale(4,2);
				GEN_SetTailleInitiale(156,48);
				SetPropriete(EPROPRIETE.PropAltitude,new WDEntier(3));
				GEN_SetAncrage(1000,1000,1000,1000,0);
				SetPropriete(EPROPRIETE.PropLibelle,new WDChaine("Démarrer"));
				SetPropriete(EPROPRIETE.PropImage,new WDChaine(""));
				SetPropriete(EPROPRIETE.PropImageEtat,new WDEntier(1));
				SetPropriete(EPROPRIETE.PropImageFond,new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Chrono\\WinPhone 7_Btn_Std.png"));
				SetPropriete(EPROPRIETE.PropImageFondEtat,new WDEntier(5));
				GEN_NbEtapesAnimation=1;
				GEN_PositionLibelle=4;
				SetPropriete(EPROPRIETE.PropCouleur,new WDEntier(-16777215));
				SetPropriete(EPROPRIETE.PropPoliceNom,new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille,new WDEntier(-11));
				SetPropriete(EPROPRIETE.PropPoliceGras,new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique,new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne,new WDBooleen(false));
				GEN_StyleSurvol_PositionLibelle=4;
				GEN_StyleSurvol_Couleur=4278190081u;
				GEN_StyleSurvol_NomPolice="Segoe WP";
				GEN_StyleSurvol_Taille=-11;
				GEN_StyleSurvol_Gras=false;
				GEN_StyleSurvol_Souligne=false;
				GEN_StyleSurvol_Italique=false;
				GEN_StyleEnfonce_PositionLibelle=4;
				GEN_StyleEnfonce_Couleur=4278190081u;
				GEN_StyleEnfonce_NomPolice="Segoe WP";
				GEN_StyleEnfonce_Taille=-11;
				GEN_StyleEnfonce_Gras=false;
				GEN_StyleEnfonce_Souligne=false;
				GEN_StyleEnfonce_Italique=false;
				SetPropriete(EPROPRIETE.PropCouleurFond,new WDEntier(0));
				_ActiveEcoute();
			}
			protected override  WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode) {
				pcode.GEN_Libelle="Clic sur BTN_Démarrer";
				base.GEN_vPCODE_Clic(pcode);
				WDObjet WD_vUnDuree=new WDDuree();
				// Resume case, taken only when a pause is pending on a run already started. If
				// Pause is clicked before any start, gbChronoDemarre is still false, so this Start
				// takes the else branch and begins a new run.
				if(Parent.vWD_gbPause.GetBool() && Parent.vWD_gbChronoDemarre.GetBool()) {
					// Ending chronometer 2 returns the length of the pause just finished, and
					// adding it to gduTempsNonCompte makes fWD_duree subtract it. For example, 10
					// s of pause after 25 s of running keeps the display at 25 s on resume. The
					// system timer is not restarted here because it kept running during the pause.
					WD_vUnDuree.SetValeur((WDObjet)(APIVM.GEN_ChronoFin(2)));
					Parent.vWD_gduTempsNonCompte.SetValeur((WDObjet)(Parent.vWD_gduTempsNonCompte.OpPlus(WD_vUnDuree)));
					Parent.vWD_gbPause.SetValeur(false);
				} else {
					// New run: chronometer 1 measures the total elapsed time from here, and the
					// started flag tells Stop that it must end it.
					APIVM.GEN_ChronoDebut(1);
					Parent.vWD_gbPause.SetValeur(false);
					Parent.vWD_gbChronoDemarre.SetValeur(true);
					// The system timer calls the procedure named FEN_Chrono.Durée with period 50;
					// GEN_vDeclareProcedures maps that name to fWD_duree. The timer number is kept
					// so that Stop and window closing can end it.
					Parent.vWD_gnNumTimer.SetValeur((WDObjet)(APIVM.GEN_TimerSys(new WDChaine("FEN_Chrono.Durée"),50,-1)));
				}
				// Both other buttons return to state 0 whichever branch ran, while Start puts
				// itself in state 4 below, the same state Stop gives to Pause.
				Parent.mWD_BTN_Arreter.SetPropriete(EPROPRIETE.PropEtat,new WDEntier(0));
				Parent.mWD_BTN_Pause.SetPropriete(EPROPRIETE.PropEtat,new WDEntier(0));
				SetPropriete(EPROPRIETE.PropEtat,new WDEntier(4));
				return new WDVoid("GEN_vPCODE_Clic");
			}
			protected  void _ActiveEcoute() {
				GEN_ActiveEvenement_Clic();
			}
		}
		/// <summary>
		/// Pause button: it freezes the display without stopping chronometer 1, by setting the
		/// pause flag that makes fWD_duree return early, and it times the pause with chronometer 2.
		/// </summary>
		public class GWDBTN_Pause:WDBouton {
			public GWDFFEN_Chrono Racine;
			public GWDFFEN_Chrono Parent;
			protected override void GEN_vInitialiserObjet() {
				GEN_Fenetre=Racine;
				GEN_QUID=14811983264ul;
				GEN_CheckSum="938306077";
				GEN_Nom="BTN_Pause";
				GEN_Type=4;
				SetPropriete(EPROPRIETE.PropNote,new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote,new WDChaine(""));
				GEN_EtatInitial=0;
				GEN_VisibleInitial=true;
				GEN_SetPositionInitiale(160,2);
				GEN_SetTailleInitiale(156,48);
				SetPropriete(EPROPRIETE.PropAltitude,new WDEntier(4));
				GEN_SetAncrage(1000,1000,1000,1000,0);
				SetPropriete(EPROPRIETE.PropLibelle,new WDChaine("Pause"));
				SetPropriete(EPROPRIETE.PropImage,new WDChaine(""));
				SetPropriete(EPROPRIETE.PropImageEtat,new WDEntier(1));
				SetPropriete(EPROPRIETE.PropImageFond,new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Chrono\\WinPhone 7_Btn_Std.png"));
				SetPropriete(EPROPRIETE.PropImageFondEtat,new WDEntier(5));
				GEN_NbEtapesAnimation=1;
				GEN_PositionLibelle=4;
				SetPropriete(EPROPRIETE.PropCouleur,new WDEntier(-16777215));
				SetPropriete(EPROPRIETE.PropPoliceNom,new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille,new WDEntier(-11));
				SetPropriete(EPROPRIETE.PropPoliceGras,new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique,new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne,new WDBooleen(false));
				GEN_StyleSurvol_PositionLibelle=4;
				GEN_StyleSurvol_Couleur=4278190081u;
				GEN_StyleSurvol_NomPolice="Segoe WP";
				GEN_StyleSurvol_Taille=-11;
				GEN_StyleSurvol_Gras=false;
				GEN_StyleSurvol_Souligne=false;
				GEN_StyleSurvol_Italique=false;
				GEN_StyleEnfonce_PositionLibelle=4;
				GEN_StyleEnfonce_Couleur=4278190081u;
				GEN_StyleEnfonce_NomPolice="Segoe WP";
				GEN_StyleEnfonce_Taille=-11;
				GEN_StyleEnfonce_Gras=false;
				GEN_StyleEnfonce_Souligne=false;
				GEN_StyleEnfonce_Italique=false;
				SetPropriete(EPROPRIETE.PropCouleurFond,new WDEntier(0));
				_ActiveEcoute();
			}
			protected override  WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode) {
				pcode.GEN_Libelle="Clic sur BTN_Pause";
				base.GEN_vPCODE_Clic(pcode);
				// Once this flag is set, every tick of the system timer leaves the dial and the
				// text as they are.
				Parent.vWD_gbPause.SetValeur(true);
				// Chronometer 2 is read back and ended only by the Start handler on resume, and
				// its value is added to gduTempsNonCompte.
				APIVM.GEN_ChronoDebut(2);
				// Pause puts itself in state 4 and Start in state 0, so the next action offered is
				// resume.
				SetPropriete(EPROPRIETE.PropEtat,new WDEntier(4));
				Parent.mWD_BTN_Demarrer.SetPropriete(EPROPRIETE.PropEtat,new WDEntier(0));
				return new WDVoid("GEN_vPCODE_Clic");
			}
			protected  void _ActiveEcoute() {
				GEN_ActiveEvenement_Clic();
			}
		}
		/// <summary>
		/// Stop button: it returns the window to the state it had after opening, whatever state it
		/// was in.
		/// </summary>
		public class GWDBTN_Arreter:WDBouton {
			public GWDFFEN_Chrono Racine;
			public GWDFFEN_Chrono Parent;
			protected override void GEN_vInitialiserObjet() {
				GEN_Fenetre=Racine;
				GEN_QUID=14898970964ul;
				GEN_CheckSum="939175972";
				GEN_Nom="BTN_Arrêter";
				GEN_Type=4;
				SetPropriete(EPROPRIETE.PropNote,new WDChaine(""));
				SetPropriete(EPROPRIETE.PropTitreNote,new WDChaine(""));
				GEN_EtatInitial=0;
				GEN_VisibleInitial=true;
				GEN_SetPositionInitiale(82,461);
				GEN_SetTailleInitiale(156,48);
				SetPropriete(EPROPRIETE.PropAltitude,new WDEntier(5));
				GEN_SetAncrage(500,1000,1000,1000,5);
				SetPropriete(EPROPRIETE.PropLibelle,new WDChaine("Arrêter"));
				SetPropriete(EPROPRIETE.PropImage,new WDChaine(""));
				SetPropriete(EPROPRIETE.PropImageEtat,new WDEntier(1));
				SetPropriete(EPROPRIETE.PropImageFond,new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Chrono\\WinPhone 7_Btn_Std.png"));
				SetPropriete(EPROPRIETE.PropImageFondEtat,new WDEntier(5));
				GEN_NbEtapesAnimation=1;
				GEN_PositionLibelle=4;
				SetPropriete(EPROPRIETE.PropCouleur,new WDEntier(-16777215));
				SetPropriete(EPROPRIETE.PropPoliceNom,new WDChaine("Segoe WP"));
				SetPropriete(EPROPRIETE.PropPoliceTaille,new WDEntier(-11));
				SetPropriete(EPROPRIETE.PropPoliceGras,new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceItalique,new WDBooleen(false));
				SetPropriete(EPROPRIETE.PropPoliceSouligne,new WDBooleen(false));
				GEN_StyleSurvol_PositionLibelle=4;
				GEN_StyleSurvol_Couleur=4278190081u;
				GEN_StyleSurvol_NomPolice="Segoe WP";
				GEN_StyleSurvol_Taille=-11;
				GEN_StyleSurvol_Gras=false;
				GEN_StyleSurvol_Souligne=false;
				GEN_StyleSurvol_Italique=false;
				GEN_StyleEnfonce_PositionLibelle=4;
				GEN_StyleEnfonce_Couleur=4278190081u;
				GEN_StyleEnfonce_NomPolice="Segoe WP";
				GEN_StyleEnfonce_Taille=-11;
				GEN_StyleEnfonce_Gras=false;
				GEN_StyleEnfonce_Souligne=false;
				GEN_StyleEnfonce_Italique=false;
				SetPropriete(EPROPRIETE.PropCouleurFond,new WDEntier(0));
				_ActiveEcoute();
			}
			protected override  WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode) {
				pcode.GEN_Libelle="Clic sur BTN_Arrêter";
				base.GEN_vPCODE_Clic(pcode);
				// The timer is ended first, so no later tick of fWD_duree redraws the hands after
				// the reset below.
				APIVM.GEN_FinTimerSys(Parent.vWD_gnNumTimer.GetInt());
				// Chronometer 1 is ended only if a new-run Start began it, which the started flag
				// records.
				if(Parent.vWD_gbChronoDemarre.OpEgal(true)) {
					APIVM.GEN_ChronoFin(1);
					Parent.vWD_gbChronoDemarre.SetValeur(false);
				}
				// Clearing the paused total and the pause flag makes the next Start take the
				// new-run branch, with no time carried over.
				Parent.vWD_gduTempsNonCompte.SetValeur(0);
				Parent.vWD_gbPause.SetValeur(false);
				Parent.mWD_SAI_Duree.SetValeur("00:00:00");
				// Redraws the hands in their rest position, to go with the 00:00:00 text just
				// written.
				Racine.fWD_initialiseAiguilles();
				// Stop and Pause go to state 4 and Start to state 0, so only Start is offered
				// after a reset.
				SetPropriete(EPROPRIETE.PropEtat,new WDEntier(4));
				Parent.mWD_BTN_Pause.SetPropriete(EPROPRIETE.PropEtat,new WDEntier(4));
				Parent.mWD_BTN_Demarrer.SetPropriete(EPROPRIETE.PropEtat,new WDEntier(0));
				return new WDVoid("GEN_vPCODE_Clic");
			}
			protected  void _ActiveEcoute() {
				GEN_ActiveEvenement_Clic();
			}
		}
		/// <summary>
		/// The constructor sets both to this window. The controls' handlers reach the shared
		/// variables through Parent and call the drawing procedures through Racine, which are the
		/// same object here.
		/// </summary>
		public GWDFFEN_Chrono Racine;
		public GWDFFEN_Chrono Parent;
		public GWDFFEN_Chrono.GWDIMG_Heure mWD_IMG_Heure;
		public GWDFFEN_Chrono.GWDSAI_Duree mWD_SAI_Duree;
		public GWDFFEN_Chrono.GWDBTN_Demarrer mWD_BTN_Demarrer;
		public GWDFFEN_Chrono.GWDBTN_Pause mWD_BTN_Pause;
		public GWDFFEN_Chrono.GWDBTN_Arreter mWD_BTN_Arreter;
		/// <summary>
		/// Total time spent paused since the last new-run Start. It is subtracted from chronometer
		/// 1 on every tick and reset to 0 by Stop.
		/// </summary>
		public WDObjet vWD_gduTempsNonCompte;
		/// <summary>
		/// True between a Pause click and the next Start or Stop; while it is true, fWD_duree
		/// returns without drawing.
		/// </summary>
		public WDObjet vWD_gbPause;
		/// <summary>
		/// Number returned when the system timer is launched, used by Stop and by window closing to
		/// end that timer.
		/// </summary>
		public WDObjet vWD_gnNumTimer;
		/// <summary>
		/// True from a new-run Start until Stop. It tells resume apart from a fresh start and tells
		/// Stop whether chronometer 1 needs ending.
		/// </summary>
		public WDObjet vWD_gbChronoDemarre;
		public GWDFFEN_Chrono() {
			Racine=this;
			Parent=this;
		}
		/// <summary>
		/// Timer callback that redraws the dial and the text from the elapsed time, excluding
		/// paused time. It reads the image's current size on each call: WD_dureeFinale and
		/// WD_tempsRest get its half width and half height (the dial centre), and WD_diametreAnalog
		/// gets the minute and second hand length.
		/// </summary>
		public void fWD_duree() {
			using(ContexteExecution.GEN_AutoNotifieProcedure WD_AutoNotif=new ContexteExecution.GEN_AutoNotifieProcedure("Durée", this)) {
				WDObjet WD_dureeFinale=new WDEntier();
				WDObjet WD_tempsRest=new WDEntier();
				WDObjet WD_chaineVisu=new WDChaine();
				WDObjet WD_diametreAnalog=new WDEntier();
				WDObjet WD_unDuree=new WDDuree();
				WD_chaineVisu.SetValeur(Racine.mWD_IMG_Heure.GetPropriete(EPROPRIETE.PropNom));
				// While paused nothing is drawn, so the dial and text keep the values they showed
				// at the moment of Pause.
				if(Parent.vWD_gbPause.GetBool()) {
					return;
				} else {
					WD_dureeFinale.SetValeur((WDObjet)(WDIndirection.GEN_Get(WD_chaineVisu.GetString(),4).GetPropriete(EPROPRIETE.PropLargeur).OpDiv(2)));
					WD_tempsRest.SetValeur((WDObjet)(WDIndirection.GEN_Get(WD_chaineVisu.GetString(),4).GetPropriete(EPROPRIETE.PropHauteur).OpDiv(2)));
					// Hand length is the smaller half dimension minus 30, which leaves a margin
					// inside the image; at 170 by 221 that is min(85, about 110) - 30 = 55.
					WD_diametreAnalog.SetValeur((WDObjet)(APIDiversSTD.GEN_Min((WDIndirection.GEN_Get(WD_chaineVisu.GetString(),4).GetPropriete(EPROPRIETE.PropLargeur).OpDiv(2)),(WDIndirection.GEN_Get(WD_chaineVisu.GetString(),4).GetPropriete(EPROPRIETE.PropHauteur).OpDiv(2)))).OpMoins(30));
					// Drawing on the image is opened before the three hands are drawn onto it.
					APIDessin.GEN_DDebutDessin(WD_chaineVisu,0);
					WD_unDuree.SetValeur((WDObjet)APIVM.GEN_ChronoValeur(1));
					// Elapsed running time is chronometer 1 minus the accumulated paused time: 90
					// s since start with 20 s paused gives 70 s, drawn as 1 minute and 10 seconds.
					WD_unDuree.SetValeur((WDObjet)WD_unDuree.OpMoins(Parent.vWD_gduTempsNonCompte));
					Racine.fWD_dessineHeures(WD_unDuree,WD_diametreAnalog,WD_dureeFinale,WD_tempsRest);
					Racine.fWD_dessineMinutes(WD_unDuree,WD_diametreAnalog,WD_dureeFinale,WD_tempsRest);
					Racine.fWD_dessineSecondes(WD_unDuree,WD_diametreAnalog,WD_dureeFinale,WD_tempsRest);
					// Uses the same HH:MM:SS format as the field's initial 00:00:00.
					Racine.mWD_SAI_Duree.SetValeur((WDObjet)(APIDateHeure.GEN_DureeVersChaine(WD_unDuree,new WDChaine("HH:MM:SS"))));
				}
			}
		}
		/// <summary>
		/// Draws the hour hand from the centre (vWD_nXCentre, vWD_nYCentre), 20 pixels shorter than
		/// the length passed in. The end point is the centre minus length times the cos and sin of
		/// the angle, and on screen y grows downward, so a 90° angle points up.
		/// </summary>
		public void fWD_dessineHeures(WDObjet vWD_duDuree,WDObjet vWD_nLongueurAiguilleMinutes,WDObjet vWD_nXCentre,WDObjet vWD_nYCentre) {
			using(ContexteExecution.GEN_AutoNotifieProcedure WD_AutoNotif=new ContexteExecution.GEN_AutoNotifieProcedure("DessineHeures", this)) {
				WDObjet WD_angle=new WDReel();
				WDObjet WD_longueurAiguille=new WDEntier();
				WDObjet WD_coordALongueurCentre=new WDReel();
				WDObjet WD_coordBLongueurCentre=new WDReel();
				// Cosinus and Sinus receive this value in degrees: (hours mod 12) * 30 + 90. 0 h
				// gives 90, so cos is 0, sin is 1 and the hand points straight up. 3 h gives 180,
				// so the end point lies length pixels to the right of the centre. Only the hour
				// property is used, so the hand moves in whole-hour steps.
				WD_angle.SetValeur((WDObjet)(((WDObjet)(((WDObjet)(((WDObjet)(vWD_duDuree.GetPropriete(EPROPRIETE.PropHeure)).OpModulo(12))).OpMult(360))).OpDiv(12))).OpPlus(90));
				// With the 55-pixel length from fWD_duree, the hour hand is 35 pixels long.
				WD_longueurAiguille.SetValeur((WDObjet)(vWD_nLongueurAiguilleMinutes.OpMoins(20)));
				WD_coordALongueurCentre.SetValeur((WDObjet)(WD_longueurAiguille.OpMult((WDObjet)(APIMath.GEN_Cosinus(WD_angle.GetDouble())))));
				WD_coordBLongueurCentre.SetValeur((WDObjet)(WD_longueurAiguille.OpMult((WDObjet)(APIMath.GEN_Sinus(WD_angle.GetDouble())))));
				// dLigne takes the colour, then the width in pixels: a fine black hand.
				APIDessin.GEN_DLigne(vWD_nXCentre.GetInt(),vWD_nYCentre.GetInt(),(vWD_nXCentre.OpMoins(WD_coordALongueurCentre)).GetInt(),(vWD_nYCentre.OpMoins(WD_coordBLongueurCentre)).GetInt(),0,1);
			}
		}
		/// <summary>
		/// Draws the minute hand at the full length passed in, using the same angle convention as
		/// the hour hand.
		/// </summary>
		public void fWD_dessineMinutes(WDObjet vWD_duDuree,WDObjet vWD_nLongueurAiguilleMinutes,WDObjet vWD_nXCentre,WDObjet vWD_nYCentre) {
			using(ContexteExecution.GEN_AutoNotifieProcedure WD_AutoNotif=new ContexteExecution.GEN_AutoNotifieProcedure("DessineMinutes", this)) {
				WDObjet WD_angle=new WDReel();
				WDObjet WD_longueurAiguille=new WDReel();
				WDObjet WD_coordALongueurCentre=new WDReel();
				// 6 degrees per minute plus 90: 15 minutes gives 180 and points right, and 30
				// minutes gives 270, where sin is -1 and the hand points straight down.
				WD_angle.SetValeur((WDObjet)(((WDObjet)(((WDObjet)(vWD_duDuree.GetPropriete(EPROPRIETE.PropMinute)).OpMult(360))).OpDiv(60))).OpPlus(90));
				WD_coordALongueurCentre.SetValeur((WDObjet)(vWD_nLongueurAiguilleMinutes.OpMult((WDObjet)(APIMath.GEN_Cosinus(WD_angle.GetDouble())))));
				// WD_longueurAiguille holds the vertical offset here, and WD_coordALongueurCentre
				// the horizontal one.
				WD_longueurAiguille.SetValeur((WDObjet)(vWD_nLongueurAiguilleMinutes.OpMult((WDObjet)(APIMath.GEN_Sinus(WD_angle.GetDouble())))));
				// A standard black hand, 2 pixels wide.
				APIDessin.GEN_DLigne(vWD_nXCentre.GetInt(),vWD_nYCentre.GetInt(),(vWD_nXCentre.OpMoins(WD_coordALongueurCentre)).GetInt(),(vWD_nYCentre.OpMoins(WD_longueurAiguille)).GetInt(),0,2);
			}
		}
		/// <summary>
		/// Draws the second hand the same way as the minute hand, at the same length, from the
		/// seconds of the duration, so it moves in whole-second steps.
		/// </summary>
		public void fWD_dessineSecondes(WDObjet vWD_duDuree,WDObjet vWD_nLongueurAiguilleMinutes,WDObjet vWD_nXCentre,WDObjet vWD_nYCentre) {
			using(ContexteExecution.GEN_AutoNotifieProcedure WD_AutoNotif=new ContexteExecution.GEN_AutoNotifieProcedure("DessineSecondes", this)) {
				WDObjet WD_angle=new WDReel();
				WDObjet WD_longueurAiguille=new WDReel();
				WDObjet WD_coordALongueurCentre=new WDReel();
				// At 45 seconds the angle is 45 * 6 + 90 = 360, where cos is 1 and sin is 0, so
				// the hand points left.
				WD_angle.SetValeur((WDObjet)(((WDObjet)(((WDObjet)(vWD_duDuree.GetPropriete(EPROPRIETE.PropSeconde)).OpMult(360))).OpDiv(60))).OpPlus(90));
				WD_coordALongueurCentre.SetValeur((WDObjet)(vWD_nLongueurAiguilleMinutes.OpMult((WDObjet)(APIMath.GEN_Cosinus(WD_angle.GetDouble())))));
				WD_longueurAiguille.SetValeur((WDObjet)(vWD_nLongueurAiguilleMinutes.OpMult((WDObjet)(APIMath.GEN_Sinus(WD_angle.GetDouble())))));
				// A grey hand (RGB 128,128,128), 1 pixel wide.
				APIDessin.GEN_DLigne(vWD_nXCentre.GetInt(),vWD_nYCentre.GetInt(),(vWD_nXCentre.OpMoins(WD_coordALongueurCentre)).GetInt(),(vWD_nYCentre.OpMoins(WD_longueurAiguille)).GetInt(),8421504,1);
			}
		}
		/// <summary>
		/// Draws all three hands from a duration that is never assigned, giving the rest position
		/// shown when the window opens and after Stop. It repeats fWD_duree's geometry, with
		/// WD_postEffaceTout as the half width (centre x) and WD_tempsRest as the half height. It
		/// does not read the chronometers or the pause flag, so it works before any run.
		/// </summary>
		public void fWD_initialiseAiguilles() {
			using(ContexteExecution.GEN_AutoNotifieProcedure WD_AutoNotif=new ContexteExecution.GEN_AutoNotifieProcedure("InitialiseAiguilles", this)) {
				WDObjet WD_diametreAnalog=new WDEntier();
				WDObjet WD_tempsRest=new WDEntier();
				WDObjet WD_chaineVisu=new WDChaine();
				WDObjet WD_postEffaceTout=new WDEntier();
				WDObjet WD_unDuree=new WDDuree();
				WD_chaineVisu.SetValeur(Racine.mWD_IMG_Heure.GetPropriete(EPROPRIETE.PropNom));
				WD_postEffaceTout.SetValeur((WDObjet)(WDIndirection.GEN_Get(WD_chaineVisu.GetString(),4).GetPropriete(EPROPRIETE.PropLargeur).OpDiv(2)));
				WD_tempsRest.SetValeur((WDObjet)(WDIndirection.GEN_Get(WD_chaineVisu.GetString(),4).GetPropriete(EPROPRIETE.PropHauteur).OpDiv(2)));
				WD_diametreAnalog.SetValeur((WDObjet)(APIDiversSTD.GEN_Min((WDIndirection.GEN_Get(WD_chaineVisu.GetString(),4).GetPropriete(EPROPRIETE.PropLargeur).OpDiv(2)),(WDIndirection.GEN_Get(WD_chaineVisu.GetString(),4).GetPropriete(EPROPRIETE.PropHauteur).OpDiv(2)))).OpMoins(30));
				APIDessin.GEN_DDebutDessin(WD_chaineVisu,0);
				// All three hands get the same freshly created WDDuree, so they are drawn from the
				// same value.
				Racine.fWD_dessineHeures(WD_unDuree,WD_diametreAnalog,WD_postEffaceTout,WD_tempsRest);
				Racine.fWD_dessineMinutes(WD_unDuree,WD_diametreAnalog,WD_postEffaceTout,WD_tempsRest);
				Racine.fWD_dessineSecondes(WD_unDuree,WD_diametreAnalog,WD_postEffaceTout,WD_tempsRest);
			}
		}
		/// <summary>
		/// Creates the four shared variables and registers each under its name. They must exist
		/// before any button handler or fWD_duree runs, since all of them read these fields through
		/// Parent.
		/// </summary>
		protected override  WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode,WDObjet[] WD_tabParam) {
			pcode.GEN_Libelle="Déclarations globales de FEN_Chrono";
			vWD_gduTempsNonCompte=new WDDuree();
			GEN_AjouteVariableGlobale("gduTempsNonCompté",vWD_gduTempsNonCompte);
			vWD_gbPause=new WDBooleen();
			GEN_AjouteVariableGlobale("gbPause",vWD_gbPause);
			vWD_gnNumTimer=new WDEntier();
			GEN_AjouteVariableGlobale("gnNumTimer",vWD_gnNumTimer);
			vWD_gbChronoDemarre=new WDBooleen();
			GEN_AjouteVariableGlobale("gbChronoDémarré",vWD_gbChronoDemarre);
			return new WDVoid("");
		}
		/// <summary>
		/// Draws the rest position as soon as the window opens, before any Start.
		/// </summary>
		protected override  WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode) {
			pcode.GEN_Libelle="Initialisation de FEN_Chrono";
			base.GEN_vPCODE_Initialisation(pcode);
			Racine.fWD_initialiseAiguilles();
			return new WDVoid("GEN_vPCODE_Initialisation");
		}
		/// <summary>
		/// Ends the system timer so that fWD_duree is not called after the window closes; if Start
		/// was never clicked, gnNumTimer still holds its initial value.
		/// </summary>
		protected override  WDObjet GEN_vPCODE_Fermeture(PCodeEnCours pcode) {
			pcode.GEN_Libelle="Fermeture de FEN_Chrono";
			base.GEN_vPCODE_Fermeture(pcode);
			APIVM.GEN_FinTimerSys(Parent.vWD_gnNumTimer.GetInt());
			return new WDVoid("GEN_vPCODE_Fermeture");
		}
		/// <summary>
		/// Registers each procedure under the name used to call it. The Durée entry is what lets
		/// the system timer started by BTN_Demarrer reach fWD_duree through the name
		/// FEN_Chrono.Durée.
		/// </summary>
		protected override  void GEN_vDeclareProcedures() {
			GEN_DeclareProcedure("Durée","fWD_duree");
			GEN_DeclareProcedure("DessineHeures","fWD_dessineHeures");
			GEN_DeclareProcedure("DessineMinutes","fWD_dessineMinutes");
			GEN_DeclareProcedure("DessineSecondes","fWD_dessineSecondes");
			GEN_DeclareProcedure("InitialiseAiguilles","fWD_initialiseAiguilles");
		}
		protected  void _ActiveEcoute() {
		}
		/// <summary>
		/// Only creates the five control objects. GEN_vInitialiserObjet links them to the window
		/// and adds them, so it needs these fields to be set first.
		/// </summary>
		protected override  void GEN_vCreeChamp() {
			mWD_IMG_Heure=new GWDFFEN_Chrono.GWDIMG_Heure();
			mWD_SAI_Duree=new GWDFFEN_Chrono.GWDSAI_Duree();
			mWD_BTN_Demarrer=new GWDFFEN_Chrono.GWDBTN_Demarrer();
			mWD_BTN_Pause=new GWDFFEN_Chrono.GWDBTN_Pause();
			mWD_BTN_Arreter=new GWDFFEN_Chrono.GWDBTN_Arreter();
		}
		protected override  void GEN_vInitialiserObjet() {
			GEN_QUID=3694552064ul;
			GEN_CheckSum="703472008";
			GEN_Nom="FEN_Chrono";
			GEN_Type=1;
			SetPropriete(EPROPRIETE.PropNote,new WDChaine(""));
			SetPropriete(EPROPRIETE.PropTitreNote,new WDChaine(""));
			GEN_OrientationSupportee=0;
			GEN_AscenseursAuto=false;
			GEN_SetModeOuverture(2);
			// The 320 by 510 size holds every control at its initial position; for example, Stop
			// at y 461 with height 48 ends at 509.
			GEN_SetTailleTotale(320, 510);
			_ActiveEcoute();
			// Racine and Parent are set before each control is added: the control's
			// GEN_vInitialiserObjet copies Racine into GEN_Fenetre, and the click handlers use
			// both Parent and Racine.
			mWD_IMG_Heure.Racine=Racine;mWD_IMG_Heure.Parent=this;mWD_IMG_Heure.GEN_Parent=this;
			GEN_AjouteChamp(mWD_IMG_Heure);
			mWD_SAI_Duree.Racine=Racine;mWD_SAI_Duree.Parent=this;mWD_SAI_Duree.GEN_Parent=this;
			GEN_AjouteChamp(mWD_SAI_Duree);
			mWD_BTN_Demarrer.Racine=Racine;mWD_BTN_Demarrer.Parent=this;mWD_BTN_Demarrer.GEN_Parent=this;
			GEN_AjouteChamp(mWD_BTN_Demarrer);
			mWD_BTN_Pause.Racine=Racine;mWD_BTN_Pause.Parent=this;mWD_BTN_Pause.GEN_Parent=this;
			GEN_AjouteChamp(mWD_BTN_Pause);
			mWD_BTN_Arreter.Racine=Racine;mWD_BTN_Arreter.Parent=this;mWD_BTN_Arreter.GEN_Parent=this;
			GEN_AjouteChamp(mWD_BTN_Arreter);
		}
	}
}
