/*
 * Runs a five-card draw game in one window. GEN_vCreeChamp builds the seventeen field objects, and
 * GEN_vInitialiserObjet then links each field's Racine and Parent back to the window before adding
 * it. GEN_vPCODE_DeclarationGlobales creates the shared game object kept in vWD_gclPoker. Credits
 * move between three numeric fields: SAI_RESTE starts at 100, the betting buttons move credits
 * from it into SAI_MISE through fWD_miseJeu, and BTN_CHANGE pays SAI_MISE times the value from
 * fWD_analyse back into SAI_RESTE and SAI_GAIN. Play switches between two button groups by setting
 * PropEtat to 0 or 4, and the card work is handed to methods of the object in vWD_gclPoker.
 */
#define PC_PLUGIN_PCS
namespace GenerationPhone7
{
	using GARRIRO.Public.Core;
	using GARRIRO.Public.Core.Types;
	using GARRIRO.Public.Core.Contexte;
	using GARRIRO.Public.WL;
	using GARRIRO.Public.IHM;
	using GARRIRO.Public.IHM.IHMCore;
	using GARRIRO.Public.IHM.ChampImage;
	using GARRIRO.Public.IHM.ChampLibelle;
	using GARRIRO.Public.IHM.ChampBouton;
	using GARRIRO.Public.IHM.ChampSaisie;
	using IHM = GARRIRO.Public.IHM;
	using WL = GARRIRO.Public.WL;
	
	/// <summary>
	/// Description de document
	/// <UL>
	/// <LI>Transposition du composant précompilé: fichier: FEN_Principale
	/// </UL>
	/// </summary>
    public class GWDFFEN_Principale : IHM.IHMCore.WDFenetre
	{

      #region "Variables locales de la transposition"
      /// <summary>
      /// Root window reference. The constructor points it at this instance, and
      /// GEN_vInitialiserObjet copies it into every field's own Racine, so field code can reach
      /// fWD_miseJeu and the sibling fields.
      /// </summary>
      public GWDFFEN_Principale Racine;
      /// <summary>
      /// The constructor also sets this to this instance, and each field gets this window as its
      /// Parent. After construction Racine and Parent name the same object, so the handlers below
      /// use them interchangeably.
      /// </summary>
      public GWDFFEN_Principale Parent;

      /// <summary>
      /// One reference per control. They stay null until GEN_vCreeChamp fills them, and the
      /// handlers reach sibling fields through them, for example Parent.mWD_BTN_JOUER.
      /// </summary>
      public GWDIMG_NavBar mWD_IMG_NavBar;
      public GWDLIB_TITRE mWD_LIB_TITRE;
      public GWDLIB_EXPLICATION mWD_LIB_EXPLICATION;
      public GWDIMG_Image1 mWD_IMG_Image1;
      public GWDIMG_Image2 mWD_IMG_Image2;
      public GWDIMG_Image3 mWD_IMG_Image3;
      public GWDIMG_Image4 mWD_IMG_Image4;
      public GWDIMG_Image5 mWD_IMG_Image5;
      public GWDBTN_MISE1 mWD_BTN_MISE1;
      public GWDBTN_MISE10 mWD_BTN_MISE10;
      public GWDBTN_MISE50 mWD_BTN_MISE50;
      public GWDBTN_JOUER mWD_BTN_JOUER;
      public GWDBTN_CHANGE mWD_BTN_CHANGE;
      public GWDBTN_TOUTCHANGER mWD_BTN_TOUTCHANGER;
      /// <summary>
      /// Credit counters: SAI_RESTE holds the remaining balance, SAI_MISE the current stake and
      /// SAI_GAIN the running total of payouts. fWD_miseJeu and the BTN_CHANGE click handler are
      /// what update them.
      /// </summary>
      public GWDSAI_RESTE mWD_SAI_RESTE;
      public GWDSAI_MISE mWD_SAI_MISE;
      public GWDSAI_GAIN mWD_SAI_GAIN;

      #endregion

        #region "Define de la transposition"
      /// <summary>
      /// Holds the game object inside a WDInstance wrapper. Every card handler unwraps it with
      /// GetValeur and casts it, so a click that arrives before GEN_vPCODE_DeclarationGlobales has
      /// filled this field would dereference null.
      /// </summary>
      public WDObjet vWD_gclPoker;
        #endregion

        #region "Constructeur de la transposition"
      ///<summary>Initialisations communes au constructeur de la fenêtre</summary>
      public GWDFFEN_Principale()
      {
          // Both roots point at the window itself. GEN_vInitialiserObjet copies Racine into each
          // field, so this value has to be in place before that wiring.
          Racine = this;
          Parent = this;
      }
        #endregion

        #region "Procedures locales de la fenêtre"
      /// <summary>
      /// miseJeu
      /// </summary>
      public void fWD_miseJeu(WDObjet vWD__Val)
      {
        // The using block scopes a notifier named after the registered procedure MiseJeu. Its
        // Dispose runs when the method leaves, whether by return or by exception.
        using (new ContexteExecution.GEN_AutoNotifieProcedure("MiseJeu", this)) {
          // The stake is subtracted first and the result tested afterwards, so a bet that would
          // overdraw is undone below rather than refused in advance. Example: a balance of 100 and
          // a stake of 10 give 90.
          Racine.mWD_SAI_RESTE.SetValeur((Racine.mWD_SAI_RESTE.OpMoins(vWD__Val)));
          // The test is strict less-than, so a bet that brings the balance to exactly 0 is
          // accepted. Example: balance 5 with stake 10 gives -5, which is refused. Balance 10 with
          // stake 10 gives 0, which passes.
          if ((Racine.mWD_SAI_RESTE.OpInf(0))) {
            // GEN_Info shows the message with an empty argument array, and execution then goes on
            // to restore the balance.
            WL.IHMCore.APIIHMCore.GEN_Info("Il n\'y a plus assez de crédits", new object[0]);
            // Adding the stake back returns SAI_RESTE to its value on entry, so a refused bet
            // leaves both counters exactly as they were.
            Racine.mWD_SAI_RESTE.SetValeur((Racine.mWD_SAI_RESTE.OpPlus(vWD__Val)));
          }
          else {
            // Only an accepted debit raises the stake, so SAI_RESTE plus SAI_MISE stays equal to
            // the balance on entry. Example: clicking 1 and then 10 from 100 leaves 89 and 11.
            Racine.mWD_SAI_MISE.SetValeur((Racine.mWD_SAI_MISE.OpPlus(vWD__Val)));
          }
        }
      }

        #endregion

        #region DECLARATIONS DE PROCEDURES
        /// <summary>
        /// Creates the shared game object: a GWDCcPoker given the window name, the prefix IMG_Image
        /// and a directory from GEN_CompleteRep. The prefix is the same one BTN_TOUTCHANGER uses to
        /// build the names IMG_Image1 to IMG_Image5.
        /// </summary>
        protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
        {
          // GEN_Libelle names the code block being run. Every event handler below sets it first in
          // the same way.
          pcode.GEN_Libelle = "Déclarations globales de FEN_Principale";
          // The WDInstance wrapper lets handlers recover the object with GetValeur. Handlers cast
          // it to GWDCcDistrib and, in BTN_CHANGE, to GWDCcPoker, so this instance must be usable
          // as both types.
          vWD_gclPoker = new WDInstance(new GWDCcPoker(new WDChaine("FEN_Principale"), new WDChaine("IMG_Image"), WL.Fichier.APIFichier.GEN_CompleteRep(new WDChaine().GetString())));
          // Publishes the same object as the global named gclPoker, alongside the typed field
          // vWD_gclPoker.
          GEN_AjouteVariableGlobale("gclPoker",vWD_gclPoker);
          // Produces no value; WDVoid is the same return convention the click handlers use.
          return new WDVoid("");
        }

        /// <summary>
        /// Maps the procedure name MiseJeu to the C# method name fWD_miseJeu, given as a string.
        /// Renaming the method needs the same change here.
        /// </summary>
        protected override void GEN_vDeclareProcedures()
        {
					//Procédures gérées par cette fenêtre
          GEN_DeclareProcedure("MiseJeu", "fWD_miseJeu");
          
        }

        /// <summary>
        /// Empty for the window, so no window-level events are switched on. By contrast, the image
        /// and button fields' versions call GEN_ActiveEvenement_Clic.
        /// </summary>
        protected void _ActiveEcoute()
        {

        }

        /// <summary>
        /// Only constructs one object per control. The Racine and Parent wiring and the property
        /// setup happen in GEN_vInitialiserObjet, which dereferences every one of these fields and
        /// so needs this method to have run first.
        /// </summary>
        protected override void GEN_vCreeChamp()
        {
          mWD_IMG_NavBar = new GWDIMG_NavBar();
          mWD_LIB_TITRE = new GWDLIB_TITRE();
          mWD_LIB_EXPLICATION = new GWDLIB_EXPLICATION();
          mWD_IMG_Image1 = new GWDIMG_Image1();
          mWD_IMG_Image2 = new GWDIMG_Image2();
          mWD_IMG_Image3 = new GWDIMG_Image3();
          mWD_IMG_Image4 = new GWDIMG_Image4();
          mWD_IMG_Image5 = new GWDIMG_Image5();
          mWD_BTN_MISE1 = new GWDBTN_MISE1();
          mWD_BTN_MISE10 = new GWDBTN_MISE10();
          mWD_BTN_MISE50 = new GWDBTN_MISE50();
          mWD_BTN_JOUER = new GWDBTN_JOUER();
          mWD_BTN_CHANGE = new GWDBTN_CHANGE();
          mWD_BTN_TOUTCHANGER = new GWDBTN_TOUTCHANGER();
          mWD_SAI_RESTE = new GWDSAI_RESTE();
          mWD_SAI_MISE = new GWDSAI_MISE();
          mWD_SAI_GAIN = new GWDSAI_GAIN();
        }

        /// <summary>
        /// Sets the window properties, then links and adds the fields in a fixed order. Every field
        /// must already exist from GEN_vCreeChamp.
        /// </summary>
        protected override void GEN_vInitialiserObjet()
        {
            // GEN_Nom must stay FEN_Principale, the same name passed to the GWDCcPoker
            // constructor.
            GEN_QUID = 5081168664; //UUID=E,FEN_Principale
            GEN_CheckSum = "842884131";
          GEN_Nom = "FEN_Principale";
          GEN_Type = 1;
          this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
          this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
					GEN_OrientationSupportee=2;
					GEN_AscenseursAuto=true;
					GEN_SetModeOuverture(2);
					// The window's total area is 320 by 458, and the field coordinates below are
					// measured within it.
					GEN_SetTailleTotale(320, 458);

					// Called before any field is added. For this window it does nothing.
					_ActiveEcoute();

          //Instanciation des champs de la fenêtre :
          mWD_IMG_NavBar.Racine = Racine; mWD_IMG_NavBar.Parent  = this;
          // Each field receives Racine, Parent and GEN_Parent before GEN_AjouteChamp. The field's
          // own GEN_vInitialiserObjet copies Racine into GEN_Fenetre, and its handlers reach
          // siblings through Parent, so adding a field without these assignments would leave both
          // null.
          mWD_IMG_NavBar.GEN_Parent = this ;
          // Fields are added in declaration order, which matches their PropAltitude values rising
          // from 1 for the bar to 17 for SAI_GAIN.
          GEN_AjouteChamp(mWD_IMG_NavBar);
          mWD_LIB_TITRE.Racine = Racine; mWD_LIB_TITRE.Parent  = this;
          mWD_LIB_TITRE.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_LIB_TITRE);
          mWD_LIB_EXPLICATION.Racine = Racine; mWD_LIB_EXPLICATION.Parent  = this;
          mWD_LIB_EXPLICATION.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_LIB_EXPLICATION);
          // The five card images are added one after another. BTN_TOUTCHANGER rebuilds their
          // names, IMG_Image1 to IMG_Image5, by string.
          mWD_IMG_Image1.Racine = Racine; mWD_IMG_Image1.Parent  = this;
          mWD_IMG_Image1.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_IMG_Image1);
          mWD_IMG_Image2.Racine = Racine; mWD_IMG_Image2.Parent  = this;
          mWD_IMG_Image2.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_IMG_Image2);
          mWD_IMG_Image3.Racine = Racine; mWD_IMG_Image3.Parent  = this;
          mWD_IMG_Image3.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_IMG_Image3);
          mWD_IMG_Image4.Racine = Racine; mWD_IMG_Image4.Parent  = this;
          mWD_IMG_Image4.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_IMG_Image4);
          mWD_IMG_Image5.Racine = Racine; mWD_IMG_Image5.Parent  = this;
          mWD_IMG_Image5.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_IMG_Image5);
          // The betting buttons come next. Their click handlers call Racine.fWD_miseJeu, which
          // reads SAI_RESTE and SAI_MISE, so those fields must be in place before any click.
          mWD_BTN_MISE1.Racine = Racine; mWD_BTN_MISE1.Parent  = this;
          mWD_BTN_MISE1.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_BTN_MISE1);
          mWD_BTN_MISE10.Racine = Racine; mWD_BTN_MISE10.Parent  = this;
          mWD_BTN_MISE10.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_BTN_MISE10);
          mWD_BTN_MISE50.Racine = Racine; mWD_BTN_MISE50.Parent  = this;
          mWD_BTN_MISE50.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_BTN_MISE50);
          mWD_BTN_JOUER.Racine = Racine; mWD_BTN_JOUER.Parent  = this;
          mWD_BTN_JOUER.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_BTN_JOUER);
          mWD_BTN_CHANGE.Racine = Racine; mWD_BTN_CHANGE.Parent  = this;
          mWD_BTN_CHANGE.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_BTN_CHANGE);
          mWD_BTN_TOUTCHANGER.Racine = Racine; mWD_BTN_TOUTCHANGER.Parent  = this;
          mWD_BTN_TOUTCHANGER.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_BTN_TOUTCHANGER);
          // The three counters are added last. SAI_RESTE takes its starting value from its own
          // initialization handler, not from here.
          mWD_SAI_RESTE.Racine = Racine; mWD_SAI_RESTE.Parent  = this;
          mWD_SAI_RESTE.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_SAI_RESTE);
          mWD_SAI_MISE.Racine = Racine; mWD_SAI_MISE.Parent  = this;
          mWD_SAI_MISE.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_SAI_MISE);
          mWD_SAI_GAIN.Racine = Racine; mWD_SAI_GAIN.Parent  = this;
          mWD_SAI_GAIN.GEN_Parent = this ;
          GEN_AjouteChamp(mWD_SAI_GAIN);
        }
        #endregion

		#region SOUS-CLASSES DE LA FENETRE
		#region CHAMPS

		#region mWD_IMG_NavBar
		/// <summary> 
		///<br />
		///Type : image<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDIMG_NavBar : IHM.ChampImage.WDImage
		{
			/// <summary>
			/// Back-references filled by the window before the field is added. This field's code
			/// reads only Racine, copying it into GEN_Fenetre.
			/// </summary>
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDIMG_NavBar()
			  : base()
			{
			}
            /// <summary>
            /// Sets only the fixed appearance: a 320 by 44 strip at the top-left corner, with an
            /// image value and no click handling.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                // Racine must already be set by the window. Otherwise GEN_Fenetre receives null.
                GEN_Fenetre = Racine;
                GEN_QUID = 5087722264; //UUID=E,IMG_NavBar
                GEN_CheckSum = "838053306";
            	GEN_Nom = "IMG_NavBar";
            	GEN_Type = 30001;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(0, 0);
              GEN_SetTailleInitiale(320, 44);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
              GEN_SetStyleLibelle("Segoe WP", -11.000000, 4278190081, false, false, false, -1, 0, 0);
              GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\Top-Bar.png");
            	this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(2097155));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

				// Its _ActiveEcoute is empty, so no events are enabled for this strip.
				_ActiveEcoute();
            }

            protected void _ActiveEcoute()
            {
            }
		} //fin sous-classe: GWDIMG_NavBar
		#endregion

		#region mWD_LIB_TITRE
		/// <summary> 
		///<br />
		///Type : libellé<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDLIB_TITRE : IHM.ChampLibelle.WDLibelle
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDLIB_TITRE()
			  : base()
			{
			}
            /// <summary>
            /// Configures a fixed caption label, 246 by 29 at (37, 5), with the title text as its
            /// value. Nothing in this window changes that value later.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 5449201364; //UUID=E,LIB_TITRE
                GEN_CheckSum = "841665827";
            	GEN_Nom = "LIB_TITRE";
            	GEN_Type = 3;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(37, 5);
              GEN_SetTailleInitiale(246, 29);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
              GEN_SetAncrage(500, 1000, 1000, 1000, 4);
            	this.Valeur = (new WDChaine("Windows Phone 7 Poker"));
            	this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
            	this.SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
              GEN_TypeSaisie = 0 ; //Texte
            	this.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
            	this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
            	this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
            	this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
            	this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));

				// No events are enabled for the title label.
				_ActiveEcoute();
            }

            protected void _ActiveEcoute()
            {
            }
		} //fin sous-classe: GWDLIB_TITRE
		#endregion

		#region mWD_LIB_EXPLICATION
		/// <summary> 
		///<br />
		///Type : libellé<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDLIB_EXPLICATION : IHM.ChampLibelle.WDLibelle
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDLIB_EXPLICATION()
			  : base()
			{
			}
            /// <summary>
            /// Sets up the status label below the top strip. BTN_JOUER and BTN_CHANGE rewrite its
            /// PropValeur to prompt the player and to report the result of each hand.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 5884302064; //UUID=E,LIB_EXPLICATION
                GEN_CheckSum = "846016860";
            	GEN_Nom = "LIB_EXPLICATION";
            	GEN_Type = 3;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(2, 48);
              GEN_SetTailleInitiale(316, 61);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(3));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	// Starting prompt, shown until the first deal replaces it.
            	this.Valeur = (new WDChaine("Cliquez sur mise 1 ou 10 pour démarrer"));
            	this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(1));
            	this.SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
              GEN_TypeSaisie = 0 ; //Texte
            	this.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
            	this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
            	this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
            	this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
            	this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));

				_ActiveEcoute();
            }

            protected void _ActiveEcoute()
            {
            }
		} //fin sous-classe: GWDLIB_EXPLICATION
		#endregion

		#region mWD_IMG_Image1
		/// <summary> 
		///<br />
		///Type : image<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDIMG_Image1 : IHM.ChampImage.WDImage
		{
			/// <summary>
			/// Parent is the route the click handler uses to reach vWD_gclPoker on the window.
			/// </summary>
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDIMG_Image1()
			  : base()
			{
			}
            /// <summary>
            /// Card slot 1 of 5. All five image fields share the size 63 by 92 and y = 121, and
            /// differ only in x, altitude and the index passed on click.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 6568338164; //UUID=E,IMG_Image1
                GEN_CheckSum = "852859657";
            	GEN_Nom = "IMG_Image1";
            	GEN_Type = 30001;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(-2, 121);
              GEN_SetTailleInitiale(63, 92);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(4));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
              GEN_SetStyleLibelle("Segoe WP", -11.000000, 4278190081, false, false, false, -1, 0, 0);
              GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\Exe\\Dos.png");
            	this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(2097162));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

				_ActiveEcoute();
            }

            /// <summary>
            /// A tap passes this slot's index, 1, to fWD_redonne on the game object. Image2 to
            /// Image5 pass 2 to 5, so the index comes from the class, not from the x position.
            /// </summary>
            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur IMG_Image1";
                // The base click code runs before the game call.
                base.GEN_vPCODE_Clic(pcode);
                // Casts the shared object to GWDCcDistrib. If the global declarations have not
                // run, vWD_gclPoker is still null and this line throws.
                GWDCcDistrib vWDLocal0 = (GWDCcDistrib)Parent.vWD_gclPoker.GetValeur();
                vWDLocal0.fWD_redonne(new WDEntier(1));
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              // Enables click dispatch for this field. The classes that override GEN_vPCODE_Clic
              // are exactly the ones whose _ActiveEcoute makes this call, so the two must be kept
              // together.
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDIMG_Image1
		#endregion

		#region mWD_IMG_Image2
		/// <summary> 
		///<br />
		///Type : image<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDIMG_Image2 : IHM.ChampImage.WDImage
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDIMG_Image2()
			  : base()
			{
			}
            /// <summary>
            /// Second slot at x 63, 65 pixels right of slot 1; the same gap separates every pair of
            /// slots.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 6710211764; //UUID=E,IMG_Image2
                GEN_CheckSum = "854278435";
            	GEN_Nom = "IMG_Image2";
            	GEN_Type = 30001;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(63, 121);
              GEN_SetTailleInitiale(63, 92);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(5));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
              GEN_SetStyleLibelle("Segoe WP", -11.000000, 4278190081, false, false, false, -1, 0, 0);
              GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\Exe\\Dos.png");
            	this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(2097162));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

				_ActiveEcoute();
            }

            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur IMG_Image2";
                base.GEN_vPCODE_Clic(pcode);
                GWDCcDistrib vWDLocal0 = (GWDCcDistrib)Parent.vWD_gclPoker.GetValeur();
                // Index 2 identifies this slot to fWD_redonne.
                vWDLocal0.fWD_redonne(new WDEntier(2));
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDIMG_Image2
		#endregion

		#region mWD_IMG_Image3
		/// <summary> 
		///<br />
		///Type : image<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDIMG_Image3 : IHM.ChampImage.WDImage
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDIMG_Image3()
			  : base()
			{
			}
            /// <summary>
            /// Middle slot at x 128, with the same card back value as the other slots.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 6749654964; //UUID=E,IMG_Image3
                GEN_CheckSum = "854672868";
            	GEN_Nom = "IMG_Image3";
            	GEN_Type = 30001;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(128, 121);
              GEN_SetTailleInitiale(63, 92);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(6));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
              GEN_SetStyleLibelle("Segoe WP", -11.000000, 4278190081, false, false, false, -1, 0, 0);
              GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\Exe\\Dos.png");
            	this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(2097162));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

				_ActiveEcoute();
            }

            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur IMG_Image3";
                base.GEN_vPCODE_Clic(pcode);
                GWDCcDistrib vWDLocal0 = (GWDCcDistrib)Parent.vWD_gclPoker.GetValeur();
                // Index 3 identifies this slot to fWD_redonne.
                vWDLocal0.fWD_redonne(new WDEntier(3));
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDIMG_Image3
		#endregion

		#region mWD_IMG_Image4
		/// <summary> 
		///<br />
		///Type : image<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDIMG_Image4 : IHM.ChampImage.WDImage
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDIMG_Image4()
			  : base()
			{
			}
            /// <summary>
            /// Fourth slot at x 193.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 6789413364; //UUID=E,IMG_Image4
                GEN_CheckSum = "855070457";
            	GEN_Nom = "IMG_Image4";
            	GEN_Type = 30001;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(193, 121);
              GEN_SetTailleInitiale(63, 92);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(7));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
              GEN_SetStyleLibelle("Segoe WP", -11.000000, 4278190081, false, false, false, -1, 0, 0);
              GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\Exe\\Dos.png");
            	this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(2097162));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

				_ActiveEcoute();
            }

            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur IMG_Image4";
                base.GEN_vPCODE_Clic(pcode);
                GWDCcDistrib vWDLocal0 = (GWDCcDistrib)Parent.vWD_gclPoker.GetValeur();
                // Index 4 identifies this slot to fWD_redonne.
                vWDLocal0.fWD_redonne(new WDEntier(4));
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDIMG_Image4
		#endregion

		#region mWD_IMG_Image5
		/// <summary> 
		///<br />
		///Type : image<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDIMG_Image5 : IHM.ChampImage.WDImage
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDIMG_Image5()
			  : base()
			{
			}
            /// <summary>
            /// Rightmost slot at x 258.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 6825132964; //UUID=E,IMG_Image5
                GEN_CheckSum = "855427682";
            	GEN_Nom = "IMG_Image5";
            	GEN_Type = 30001;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(258, 121);
              GEN_SetTailleInitiale(63, 92);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(8));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
              GEN_SetStyleLibelle("Segoe WP", -11.000000, 4278190081, false, false, false, -1, 0, 0);
              GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\Exe\\Dos.png");
            	this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(2097162));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

				_ActiveEcoute();
            }

            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur IMG_Image5";
                base.GEN_vPCODE_Clic(pcode);
                GWDCcDistrib vWDLocal0 = (GWDCcDistrib)Parent.vWD_gclPoker.GetValeur();
                // Index 5 is the last value fWD_redonne receives from a card slot, matching the
                // upper bound of the loops in BTN_JOUER and BTN_TOUTCHANGER.
                vWDLocal0.fWD_redonne(new WDEntier(5));
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDIMG_Image5
		#endregion

		#region mWD_BTN_MISE1
		/// <summary> 
		///<br />
		///Type : bouton<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDBTN_MISE1 : IHM.ChampBouton.WDBouton
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDBTN_MISE1()
			  : base()
			{
			}
            /// <summary>
            /// Betting button labelled 1, at (2, 238). BTN_MISE10 and BTN_MISE50 sit to its right
            /// at x 45 and 88.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 7148051764; //UUID=E,BTN_MISE1
                GEN_CheckSum = "858655064";
            	GEN_Nom = "BTN_MISE1";
            	GEN_Type = 4;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(2, 238);
              GEN_SetTailleInitiale(45, 40);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(9));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("1"));
            	this.SetPropriete(EPROPRIETE.PropImage, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropImageEtat, new WDEntier(1));
            	this.SetPropriete(EPROPRIETE.PropImageFond, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\WinPhone 7_Btn_Std.png"));
            	this.SetPropriete(EPROPRIETE.PropImageFondEtat, new WDEntier(5));
              GEN_NbEtapesAnimation = 1;
              GEN_PositionLibelle = 4 ; //En bas
            	this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
            	this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
            	this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
            	this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
              GEN_StyleSurvol_PositionLibelle = 4 ; //En bas
              GEN_StyleSurvol_Couleur = 4278190081;
              GEN_StyleSurvol_NomPolice = "Segoe WP";
              GEN_StyleSurvol_Taille = -11.000000;
              GEN_StyleSurvol_Gras = false;
              GEN_StyleSurvol_Souligne = false;
              GEN_StyleSurvol_Italique = false;
              GEN_StyleEnfonce_PositionLibelle = 4 ; //En bas
              GEN_StyleEnfonce_Couleur = 4278190081;
              GEN_StyleEnfonce_NomPolice = "Segoe WP";
              GEN_StyleEnfonce_Taille = -11.000000;
              GEN_StyleEnfonce_Gras = false;
              GEN_StyleEnfonce_Souligne = false;
              GEN_StyleEnfonce_Italique = false;
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(0));

				_ActiveEcoute();

            }

            /// <summary>
            /// Adds 1 to the stake through fWD_miseJeu, then sets BTN_JOUER's state. fWD_miseJeu
            /// returns nothing, so that state change happens whether or not the bet was accepted.
            /// </summary>
            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur BTN_MISE1";
                base.GEN_vPCODE_Clic(pcode);
                // Racine and Parent are the same window here, so this call reaches the same
                // fWD_miseJeu either way.
                Racine.fWD_miseJeu(new WDEntier(1));
                // Moves BTN_JOUER from its starting state 4 to 0, the state the betting buttons
                // start in.
                Parent.mWD_BTN_JOUER.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDBTN_MISE1
		#endregion

		#region mWD_BTN_MISE10
		/// <summary> 
		///<br />
		///Type : bouton<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDBTN_MISE10 : IHM.ChampBouton.WDBouton
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDBTN_MISE10()
			  : base()
			{
			}
            /// <summary>
            /// Betting button labelled 10; its setup matches BTN_MISE1 apart from position, width,
            /// altitude and caption.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 7188484164; //UUID=E,BTN_MISE10
                GEN_CheckSum = "859059399";
            	GEN_Nom = "BTN_MISE10";
            	GEN_Type = 4;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(45, 238);
              GEN_SetTailleInitiale(48, 40);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(10));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("10"));
            	this.SetPropriete(EPROPRIETE.PropImage, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropImageEtat, new WDEntier(1));
            	this.SetPropriete(EPROPRIETE.PropImageFond, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\WinPhone 7_Btn_Std.png"));
            	this.SetPropriete(EPROPRIETE.PropImageFondEtat, new WDEntier(5));
              GEN_NbEtapesAnimation = 1;
              GEN_PositionLibelle = 4 ; //En bas
            	this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
            	this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
            	this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
            	this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
              GEN_StyleSurvol_PositionLibelle = 4 ; //En bas
              GEN_StyleSurvol_Couleur = 4278190081;
              GEN_StyleSurvol_NomPolice = "Segoe WP";
              GEN_StyleSurvol_Taille = -11.000000;
              GEN_StyleSurvol_Gras = false;
              GEN_StyleSurvol_Souligne = false;
              GEN_StyleSurvol_Italique = false;
              GEN_StyleEnfonce_PositionLibelle = 4 ; //En bas
              GEN_StyleEnfonce_Couleur = 4278190081;
              GEN_StyleEnfonce_NomPolice = "Segoe WP";
              GEN_StyleEnfonce_Taille = -11.000000;
              GEN_StyleEnfonce_Gras = false;
              GEN_StyleEnfonce_Souligne = false;
              GEN_StyleEnfonce_Italique = false;
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(0));

				_ActiveEcoute();

            }

            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur BTN_MISE10";
                base.GEN_vPCODE_Clic(pcode);
                // Same flow as BTN_MISE1 with a stake of 10. From a balance of 5 the debit gives
                // -5, fWD_miseJeu refuses it, and the state change below still runs.
                Racine.fWD_miseJeu(new WDEntier(10));
                Parent.mWD_BTN_JOUER.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDBTN_MISE10
		#endregion

		#region mWD_BTN_MISE50
		/// <summary> 
		///<br />
		///Type : bouton<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDBTN_MISE50 : IHM.ChampBouton.WDBouton
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDBTN_MISE50()
			  : base()
			{
			}
            /// <summary>
            /// Betting button labelled 50, the widest of the three at 50 pixels.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 7214782764; //UUID=E,BTN_MISE50
                GEN_CheckSum = "859322386";
            	GEN_Nom = "BTN_MISE50";
            	GEN_Type = 4;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 0 ; //GEN_PasInitialise
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(88, 238);
              GEN_SetTailleInitiale(50, 40);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(11));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("50"));
            	this.SetPropriete(EPROPRIETE.PropImage, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropImageEtat, new WDEntier(1));
            	this.SetPropriete(EPROPRIETE.PropImageFond, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\WinPhone 7_Btn_Std.png"));
            	this.SetPropriete(EPROPRIETE.PropImageFondEtat, new WDEntier(5));
              GEN_NbEtapesAnimation = 1;
              GEN_PositionLibelle = 4 ; //En bas
            	this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
            	this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
            	this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
            	this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
              GEN_StyleSurvol_PositionLibelle = 4 ; //En bas
              GEN_StyleSurvol_Couleur = 4278190081;
              GEN_StyleSurvol_NomPolice = "Segoe WP";
              GEN_StyleSurvol_Taille = -11.000000;
              GEN_StyleSurvol_Gras = false;
              GEN_StyleSurvol_Souligne = false;
              GEN_StyleSurvol_Italique = false;
              GEN_StyleEnfonce_PositionLibelle = 4 ; //En bas
              GEN_StyleEnfonce_Couleur = 4278190081;
              GEN_StyleEnfonce_NomPolice = "Segoe WP";
              GEN_StyleEnfonce_Taille = -11.000000;
              GEN_StyleEnfonce_Gras = false;
              GEN_StyleEnfonce_Souligne = false;
              GEN_StyleEnfonce_Italique = false;
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(0));

				_ActiveEcoute();

            }

            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur BTN_MISE50";
                base.GEN_vPCODE_Clic(pcode);
                // Stake of 50. From the starting balance of 100, two clicks are accepted, leaving
                // 50 and then 0, and a third is refused with the message.
                Racine.fWD_miseJeu(new WDEntier(50));
                Parent.mWD_BTN_JOUER.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDBTN_MISE50
		#endregion

		#region mWD_BTN_JOUER
		/// <summary> 
		///<br />
		///Type : bouton<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDBTN_JOUER : IHM.ChampBouton.WDBouton
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDBTN_JOUER()
			  : base()
			{
			}
            /// <summary>
            /// Deal button, starting in state 4 like BTN_CHANGE and BTN_TOUTCHANGER. A bet, or the
            /// end of a BTN_CHANGE round with credits left, moves it to 0.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 8036801664; //UUID=E,BTN_JOUER
                GEN_CheckSum = "867542603";
            	GEN_Nom = "BTN_JOUER";
            	GEN_Type = 4;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 4 ; //GEN_Invisible
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(2, 297);
              GEN_SetTailleInitiale(127, 50);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(12));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Jouer"));
            	this.SetPropriete(EPROPRIETE.PropImage, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropImageEtat, new WDEntier(1));
            	this.SetPropriete(EPROPRIETE.PropImageFond, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\WinPhone 7_Btn_Std.png"));
            	this.SetPropriete(EPROPRIETE.PropImageFondEtat, new WDEntier(5));
              GEN_NbEtapesAnimation = 1;
              GEN_PositionLibelle = 4 ; //En bas
            	this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
            	this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
            	this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
            	this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
              GEN_StyleSurvol_PositionLibelle = 4 ; //En bas
              GEN_StyleSurvol_Couleur = 4278190081;
              GEN_StyleSurvol_NomPolice = "Segoe WP";
              GEN_StyleSurvol_Taille = -11.000000;
              GEN_StyleSurvol_Gras = false;
              GEN_StyleSurvol_Souligne = false;
              GEN_StyleSurvol_Italique = false;
              GEN_StyleEnfonce_PositionLibelle = 4 ; //En bas
              GEN_StyleEnfonce_Couleur = 4278190081;
              GEN_StyleEnfonce_NomPolice = "Segoe WP";
              GEN_StyleEnfonce_Taille = -11.000000;
              GEN_StyleEnfonce_Gras = false;
              GEN_StyleEnfonce_Souligne = false;
              GEN_StyleEnfonce_Italique = false;
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(0));

				_ActiveEcoute();

            }

            /// <summary>
            /// Deals a hand: it resets the cards on the game object, draws five of them, then
            /// switches which button group is active and prompts for the cards to replace.
            /// </summary>
            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur BTN_JOUER";
                base.GEN_vPCODE_Clic(pcode);
            // Loop counter. The loop below runs with pos from 1 to 5 and nothing else changes pos,
            // so fWD_tireUneCarte is called exactly five times.
            WDObjet vWD_pos = new WDEntier();
            GWDCcDistrib vWDLocal1 = (GWDCcDistrib)Parent.vWD_gclPoker.GetValeur();
            // fWD_initCartes is called once, before any draw.
            vWDLocal1.fWD_initCartes();
            vWD_pos.SetValeur(1);
            while((vWD_pos.OpInfEgal(5)))
            {
              // The stored object is fetched and cast again on each pass.
              GWDCcDistrib vWDLocal2 = (GWDCcDistrib)Parent.vWD_gclPoker.GetValeur();
              vWDLocal2.fWD_tireUneCarte();
            vWD_pos.vOpInc();
            }
            // GEN_MoiMeme is the field whose event is running, here BTN_JOUER itself. It goes to
            // state 4 together with the three betting buttons, while BTN_CHANGE and
            // BTN_TOUTCHANGER go to 0. The BTN_CHANGE and BTN_TOUTCHANGER handlers switch the
            // groups back.
            ContexteExecution.GEN_MoiMeme.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(4));
            Parent.mWD_BTN_MISE1.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(4));
            Parent.mWD_BTN_MISE10.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(4));
            Parent.mWD_BTN_MISE50.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(4));
            Parent.mWD_BTN_CHANGE.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
            Parent.mWD_BTN_TOUTCHANGER.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
            // Replaces the status text with the selection prompt. BTN_CHANGE later overwrites it
            // with the result.
            Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("Choisissez les cartes à changer"));
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDBTN_JOUER
		#endregion

		#region mWD_BTN_CHANGE
		/// <summary> 
		///<br />
		///Type : bouton<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDBTN_CHANGE : IHM.ChampBouton.WDBouton
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDBTN_CHANGE()
			  : base()
			{
			}
            /// <summary>
            /// Draw button at (2, 340), stacked between Jouer and Tout. It starts in state 4 until
            /// a deal switches it to 0.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 8341217264; //UUID=E,BTN_CHANGE
                GEN_CheckSum = "870586789";
            	GEN_Nom = "BTN_CHANGE";
            	GEN_Type = 4;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 4 ; //GEN_Invisible
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(2, 340);
              GEN_SetTailleInitiale(127, 51);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(13));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Change"));
            	this.SetPropriete(EPROPRIETE.PropImage, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropImageEtat, new WDEntier(1));
            	this.SetPropriete(EPROPRIETE.PropImageFond, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\WinPhone 7_Btn_Std.png"));
            	this.SetPropriete(EPROPRIETE.PropImageFondEtat, new WDEntier(5));
              GEN_NbEtapesAnimation = 1;
              GEN_PositionLibelle = 4 ; //En bas
            	this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
            	this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
            	this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
            	this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
              GEN_StyleSurvol_PositionLibelle = 4 ; //En bas
              GEN_StyleSurvol_Couleur = 4278190081;
              GEN_StyleSurvol_NomPolice = "Segoe WP";
              GEN_StyleSurvol_Taille = -11.000000;
              GEN_StyleSurvol_Gras = false;
              GEN_StyleSurvol_Souligne = false;
              GEN_StyleSurvol_Italique = false;
              GEN_StyleEnfonce_PositionLibelle = 4 ; //En bas
              GEN_StyleEnfonce_Couleur = 4278190081;
              GEN_StyleEnfonce_NomPolice = "Segoe WP";
              GEN_StyleEnfonce_Taille = -11.000000;
              GEN_StyleEnfonce_Gras = false;
              GEN_StyleEnfonce_Souligne = false;
              GEN_StyleEnfonce_Italique = false;
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(0));

				_ActiveEcoute();

            }

            /// <summary>
            /// Settles a hand. It asks the game object to replace the chosen cards, restores the
            /// betting state, and turns the value from fWD_analyse into a result text and a payout.
            /// If credits remain, it opens the next round with an automatic bet of 1.
            /// </summary>
            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur BTN_CHANGE";
                base.GEN_vPCODE_Clic(pcode);
            // vWD_pos receives the hand value from fWD_analyse and also serves as the payout
            // multiplier. vWD_gain is the stake times that value.
            WDObjet vWD_pos = new WDEntier();
            WDObjet vWD_gain = new WDEntier();
            GWDCcDistrib vWDLocal3 = (GWDCcDistrib)Parent.vWD_gclPoker.GetValeur();
            // fWD_change runs before fWD_analyse, so the analysis sees the hand after the
            // replacement.
            vWDLocal3.fWD_change();
            // Switches the button groups back: BTN_CHANGE and BTN_TOUTCHANGER go to state 4, and
            // the three betting buttons go to 0.
            ContexteExecution.GEN_MoiMeme.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(4));
            Parent.mWD_BTN_TOUTCHANGER.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(4));
            Parent.mWD_BTN_MISE1.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
            Parent.mWD_BTN_MISE10.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
            Parent.mWD_BTN_MISE50.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
            // Here the same stored object is cast to GWDCcPoker, unlike the GWDCcDistrib casts
            // used elsewhere.
            GWDCcPoker vWDLocal4 = (GWDCcPoker)Parent.vWD_gclPoker.GetValeur();
            // The result is copied into vWD_pos with SetValeur. vWDLocal5 below is a second
            // reference to that same object, not a copy.
            vWD_pos.SetValeur(vWDLocal4.fWD_analyse());
            WDObjet vWDLocal5 = vWD_pos;
            // A value of 0 means no payout: the text is Perdu and the gain computed below is 0.
            if((vWDLocal5.OpEgal(0)))
            {
              Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("Perdu"));
            }
            else if((vWDLocal5.OpEgal(1)))
            {
              // A value of 1 pays back exactly the stake, as the text's X1 says.
              Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("1 Paire de têtes ( X1 )"));
            }
            else if((vWDLocal5.OpEgal(2)))
            {
              Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("2 Paire ( X2 )"));
            }
            else if((vWDLocal5.OpEgal(3)))
            {
              Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("Brelan (X3)"));
            }
            else if((vWDLocal5.OpEgal(4)))
            {
              Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("Suite (X4)"));
            }
            else if((vWDLocal5.OpEgal(5)))
            {
              // The number in each text matches the value used as the multiplier below, for
              // example 5 for Couleur.
              Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("Couleur ( X5 )"));
            }
            else if((vWDLocal5.OpEgal(6)))
            {
              Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("Full ( X6 )"));
            }
            else if((vWDLocal5.OpEgal(7)))
            {
              Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("Carré ( X7 )"));
            }
            else if((vWDLocal5.OpEgal(8)))
            {
              Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("Quinte Flush  ( X8 )"));
            }
            else if((vWDLocal5.OpEgal(10)))
            {
              // The values 0 to 8 and 10 each have a text. For 9 or any other value no branch
              // matches and the label keeps its previous text, but the payout below still uses the
              // value.
              Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, new WDChaine("Quinte Flush Royale ( X10 )"));
            }
            // The payout is stake times value, computed before the stake is cleared. Moving the
            // reset above this line would make every gain 0. Example: stake 10 and value 2 give
            // 20.
            vWD_gain.SetValeur((Parent.mWD_SAI_MISE.OpMult(vWD_pos)));
            // The payout goes back into the balance. The stake was already taken out by
            // fWD_miseJeu, so a value of 1 returns exactly the stake. Example: balance 90, stake
            // 10, value 1 gives 100.
            Parent.mWD_SAI_RESTE.SetValeur((Parent.mWD_SAI_RESTE.OpPlus(vWD_gain)));
            // Clearing the stake ends the round, so the next fWD_miseJeu call builds a new stake
            // from 0.
            Parent.mWD_SAI_MISE.SetValeur(0);
            // SAI_GAIN only ever grows through this line; it accumulates payouts across rounds.
            Parent.mWD_SAI_GAIN.SetValeur((Parent.mWD_SAI_GAIN.OpPlus(vWD_gain)));
            // Appends the gain to the text set just above. The current label value plus " Gain :
            // %1 €" goes through GEN_ChaineConstruit, which replaces %1 with vWD_gain. Example:
            // value 2 with stake 10 gives "2 Paire ( X2 ) Gain : 20 €".
            Parent.mWD_LIB_EXPLICATION.SetPropriete(EPROPRIETE.PropValeur, (WDObjet)WL.Chaine.APIChaine.GEN_ChaineConstruit((Parent.mWD_LIB_EXPLICATION.GetPropriete(EPROPRIETE.PropValeur).OpPlus(" Gain : %1 €")).GetString(), new object[] { vWD_gain }));
            // With a balance other than 0, the next round starts at once with a bet of 1 and
            // BTN_JOUER in state 0. Example: a balance of 90 after losing a stake of 10 becomes
            // 89, with a stake of 1. At exactly 0 nothing is bet and BTN_JOUER stays in state 4.
            if((!(Parent.mWD_SAI_RESTE.OpEgal(0))))
            {
              // Goes through fWD_miseJeu, so the overdraw check and rollback apply. With a balance
              // of at least 1, a stake of 1 passes.
              Racine.fWD_miseJeu(new WDEntier(1));
              Parent.mWD_BTN_JOUER.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
            }
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDBTN_CHANGE
		#endregion

		#region mWD_BTN_TOUTCHANGER
		/// <summary> 
		///<br />
		///Type : bouton<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDBTN_TOUTCHANGER : IHM.ChampBouton.WDBouton
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDBTN_TOUTCHANGER()
			  : base()
			{
			}
            /// <summary>
            /// Button labelled Tout at (2, 385), starting in state 4 like BTN_CHANGE.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 8367534664; //UUID=E,BTN_TOUTCHANGER
                GEN_CheckSum = "870849964";
            	GEN_Nom = "BTN_TOUTCHANGER";
            	GEN_Type = 4;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 4 ; //GEN_Invisible
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(2, 385);
              GEN_SetTailleInitiale(127, 50);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(14));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Tout"));
            	this.SetPropriete(EPROPRIETE.PropImage, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropImageEtat, new WDEntier(1));
            	this.SetPropriete(EPROPRIETE.PropImageFond, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Poker\\WinPhone 7_Btn_Std.png"));
            	this.SetPropriete(EPROPRIETE.PropImageFondEtat, new WDEntier(5));
              GEN_NbEtapesAnimation = 1;
              GEN_PositionLibelle = 4 ; //En bas
            	this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
            	this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
            	this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
            	this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
              GEN_StyleSurvol_PositionLibelle = 4 ; //En bas
              GEN_StyleSurvol_Couleur = 4278190081;
              GEN_StyleSurvol_NomPolice = "Segoe WP";
              GEN_StyleSurvol_Taille = -11.000000;
              GEN_StyleSurvol_Gras = false;
              GEN_StyleSurvol_Souligne = false;
              GEN_StyleSurvol_Italique = false;
              GEN_StyleEnfonce_PositionLibelle = 4 ; //En bas
              GEN_StyleEnfonce_Couleur = 4278190081;
              GEN_StyleEnfonce_NomPolice = "Segoe WP";
              GEN_StyleEnfonce_Taille = -11.000000;
              GEN_StyleEnfonce_Gras = false;
              GEN_StyleEnfonce_Souligne = false;
              GEN_StyleEnfonce_Italique = false;
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(0));

				_ActiveEcoute();

            }

            /// <summary>
            /// Replaces the whole hand in one step. It sets the button states, then runs processing
            /// 18 on each card image by name and finally on BTN_CHANGE.
            /// </summary>
            protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Clic sur BTN_TOUTCHANGER";
                base.GEN_vPCODE_Clic(pcode);
            WDObjet vWD_i = new WDEntier();
            // The button states are set here, before the five image calls and the BTN_CHANGE call
            // below run.
            ContexteExecution.GEN_MoiMeme.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(4));
            Parent.mWD_BTN_CHANGE.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(4));
            Parent.mWD_BTN_MISE1.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
            Parent.mWD_BTN_MISE10.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
            Parent.mWD_BTN_MISE50.SetPropriete(EPROPRIETE.PropEtat, new WDEntier(0));
            // i runs from 1 to 5, matching the five image fields.
            vWD_i.SetValeur(1);
            while((vWD_i.OpInfEgal(5)))
            {
              // The field name is built as the string IMG_Image plus i, giving IMG_Image1 to
              // IMG_Image5. These must match the GEN_Nom values of the image fields, so renaming
              // one of them breaks this lookup.
              WL.VM.APIVM.GEN_ExecuteTraitement(new WDChaine("IMG_Image").OpPlus(vWD_i), 18, new WDObjet[0]);
            vWD_i.vOpInc();
            }
            // BTN_CHANGE is passed as the field object rather than by name, and its call runs
            // after all five image calls.
            WL.VM.APIVM.GEN_ExecuteTraitement(Parent.mWD_BTN_CHANGE, 18, new WDObjet[0]);
              return new WDVoid("GEN_vPCODE_Clic");
            }
            protected void _ActiveEcoute()
            {
              GEN_ActiveEvenement_Clic();
            }
		} //fin sous-classe: GWDBTN_TOUTCHANGER
		#endregion

		#region mWD_SAI_RESTE
		/// <summary> 
		///<br />
		///Type : saisie affichée<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDSAI_RESTE : IHM.ChampSaisie.WDSaisie
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDSAI_RESTE()
			  : base()
			{
			}
            /// <summary>
            /// Numeric field for the remaining balance, labelled Reste, placed beside Jouer at
            /// (131, 305).
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 8630636464; //UUID=E,SAI_RESTE
                GEN_CheckSum = "873526541";
            	GEN_Nom = "SAI_RESTE";
            	GEN_Type = 20005;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 1 ; //Activé
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(131, 305);
              GEN_SetTailleInitiale(187, 42);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(15));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
              GEN_TypeSaisie = 4 ; //Numérique
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Reste"));
              GEN_SetStyleLibelle("Segoe WP", -11.000000, 4278190081, false, false, false, 4, 0, 1);
              GEN_SetStyleSaisie("Segoe WP", -11.000000, 4278190081, false, false);
              GEN_PositionZoneSaisie = 216;
              GEN_LargeurZoneSaisie = 102;
            	this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(2));
            	this.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDChaine("MoneySystemMask$"));
            	this.SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(12566463));

				_ActiveEcoute();
            }

            /// <summary>
            /// Initialization handler that gives the balance its starting value.
            /// </summary>
            protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
            {
              pcode.GEN_Libelle = "Initialisation de SAI_RESTE";
                base.GEN_vPCODE_Initialisation(pcode);
                // GEN_MoiMeme is SAI_RESTE here. 100 is the credit pool that fWD_miseJeu draws on.
                // Example: after bets of 1 and 10 it shows 89.
                ContexteExecution.GEN_MoiMeme.SetValeur(100);
              return new WDVoid("GEN_vPCODE_Initialisation");
            }
            /// <summary>
            /// No events are enabled for this field. Its value changes through fWD_miseJeu and the
            /// BTN_CHANGE handler.
            /// </summary>
            protected void _ActiveEcoute()
            {
            }
		} //fin sous-classe: GWDSAI_RESTE
		#endregion

		#region mWD_SAI_MISE
		/// <summary> 
		///<br />
		///Type : saisie affichée<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDSAI_MISE : IHM.ChampSaisie.WDSaisie
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDSAI_MISE()
			  : base()
			{
			}
            /// <summary>
            /// Numeric field for the current stake, labelled Mise, placed next to BTN_CHANGE at
            /// (131, 349). Unlike SAI_RESTE it has no initialization handler.
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 8905324564; //UUID=E,SAI_MISE
                GEN_CheckSum = "876273481";
            	GEN_Nom = "SAI_MISE";
            	GEN_Type = 20005;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 1 ; //Activé
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(131, 349);
              GEN_SetTailleInitiale(187, 42);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(16));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
              GEN_TypeSaisie = 4 ; //Numérique
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Mise"));
              GEN_SetStyleLibelle("Segoe WP", -11.000000, 4278190081, false, false, false, 4, 0, 1);
              GEN_SetStyleSaisie("Segoe WP", -11.000000, 4278190081, false, false);
              GEN_PositionZoneSaisie = 216;
              GEN_LargeurZoneSaisie = 102;
            	this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(2));
            	this.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDChaine("MoneySystemMask$"));
            	this.SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(12566463));

				_ActiveEcoute();
            }

            /// <summary>
            /// No events are enabled. fWD_miseJeu raises this value and BTN_CHANGE resets it to 0.
            /// </summary>
            protected void _ActiveEcoute()
            {
            }
		} //fin sous-classe: GWDSAI_MISE
		#endregion

		#region mWD_SAI_GAIN
		/// <summary> 
		///<br />
		///Type : saisie affichée<br />
		///Description : <br />
		///Inclus dans la fenêtre (non lié à la classe)
		/// </summary>
		public class GWDSAI_GAIN : IHM.ChampSaisie.WDSaisie
		{
			public GWDFFEN_Principale Racine;
			public GWDFFEN_Principale Parent;
			public GWDSAI_GAIN()
			  : base()
			{
			}
            /// <summary>
            /// Numeric field for the running total of payouts, labelled Gain, placed beside
            /// BTN_TOUTCHANGER at (131, 393).
            /// </summary>
            protected override void GEN_vInitialiserObjet()
            {
                GEN_Fenetre = Racine;
                GEN_QUID = 8931687164; //UUID=E,SAI_GAIN
                GEN_CheckSum = "876537109";
            	GEN_Nom = "SAI_GAIN";
            	GEN_Type = 20005;
            	this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
            	this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
              GEN_EtatInitial = 1 ; //Activé
              GEN_VisibleInitial = true;
              GEN_SetPositionInitiale(131, 393);
              GEN_SetTailleInitiale(187, 42);
            	this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(17));
              GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
              GEN_TypeSaisie = 4 ; //Numérique
            	this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Gain"));
              GEN_SetStyleLibelle("Segoe WP", -11.000000, 4278190081, false, false, false, 4, 0, 1);
              GEN_SetStyleSaisie("Segoe WP", -11.000000, 4278190081, false, false);
              GEN_PositionZoneSaisie = 216;
              GEN_LargeurZoneSaisie = 102;
            	this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(2));
            	this.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDChaine("MoneySystemMask$"));
            	this.SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
            	this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(12566463));

				_ActiveEcoute();
            }

            /// <summary>
            /// No events are enabled. This value is only added to, by the BTN_CHANGE handler.
            /// </summary>
            protected void _ActiveEcoute()
            {
            }
		} //fin sous-classe: GWDSAI_GAIN
		#endregion


		#endregion

		#endregion

    }
}
