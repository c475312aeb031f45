using System;
using System.Text;

using GARRIRO.Public.Core.Attributs;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.TypeComplexe.Tableau;
using GARRIRO.Public.IHM;


namespace GenerationPhone7
{
	/// <summary>
	/// Child window that sets the search area. The department and town come either from the child
	/// windows opened by the two images or from the GPS lookup, and both paths write into the
	/// shared gstRecherche structure.
	/// </summary>
	public class GWDFFEN_Localisation : GARRIRO.Public.IHM.IHMCore.WDFenetre
	{
		public GWDFFEN_Localisation Racine;
		public GWDFFEN_Localisation Parent;

		public GWDFFEN_Localisation.GWDSAI_Departement mWD_SAI_Departement;
		public GWDFFEN_Localisation.GWDSAI_Ville mWD_SAI_Ville;
		public GWDFFEN_Localisation.GWDIMG_SansNom2 mWD_IMG_SansNom2;
		public GWDFFEN_Localisation.GWDIMG_SansNom3 mWD_IMG_SansNom3;
		public GWDFFEN_Localisation.GWDBTN_Autour_de_moi mWD_BTN_Autour_de_moi;
		public GWDFFEN_Localisation.GWDM_Menu mWD__Menu;
		
		//liste des variables globales
		public WDObjet vWD_gstRecherche;
		public System.Device.Location.GeoCoordinateWatcher vWD_gps;

		/// <summary>
		/// Racine and Parent are the window itself. The inner controls reach the window and its
		/// globals through them.
		/// </summary>
		public GWDFFEN_Localisation()
		{
			Racine = this;
			Parent = this;
		}

		/// <summary>
		/// Shows the search area from gstRecherche. An empty department or town shows
		/// "&lt;Indifférent&gt;". A town is shown as "postal code - town", for example "75001 -
		/// Paris". This casts gstRecherche to GWDCSTRecherche, so it needs the window parameter to
		/// have been passed.
		/// </summary>
		public void fWD_rafraichitChamps()
		{
			using (new ContexteExecution.GEN_AutoNotifieProcedure("RafraichitChamps", this))
			{
				#region Rafraichir
				
				// Only the department name is tested here. A department number set without a name
				// still shows "<Indifférent>".
				if(((GWDCSTRecherche)this.Parent.vWD_gstRecherche).mWD_sDepartement.OpEgal(""))
				{
					//sDepartement est vide
					this.Racine.mWD_SAI_Departement.SetValeur("<Indifférent>");
				}
				else
				{
					//sDepartement n'est pas vide
					this.Racine.mWD_SAI_Departement.SetValeur(((GWDCSTRecherche)Parent.vWD_gstRecherche).mWD_sDepartement);
				}
				
				//Rafraichit le champ contenant le titre de la ville
				if(((GWDCSTRecherche)this.Parent.vWD_gstRecherche).mWD_sVille.OpEgal(""))
				{
					//sVille est vide
					this.Racine.mWD_SAI_Ville.SetValeur("<Indifférent>");
				}
				else
				{
					//sVille n'est pas vide
					this.Racine.mWD_SAI_Ville.SetValeur((((GWDCSTRecherche)this.Parent.vWD_gstRecherche).mWD_sCodePostal).OpPlus(" - ").OpPlus(((GWDCSTRecherche)this.Parent.vWD_gstRecherche).mWD_sVille));
				}
				#endregion
			}
		}

		/// <summary>
		/// Looks up the town for the current GPS position and copies the first result line that has
		/// a town into gstRecherche. Every failure path shows an error message box. The method is
		/// called by name through the thread started on "Autour de moi", so the name registered in
		/// GEN_vDeclareProcedures must stay "RécupèreLocalisation".
		/// </summary>
		public void fWD_recupereLocalisation()
		{
			using (new ContexteExecution.GEN_AutoNotifieProcedure("RécupèreLocalisation", this))
			{
				#region Récupérer Localisation
				WDBuffer vID_result = new WDBuffer();
				WDTableauSimple vID_TAB_Adresse = null;
				WDReel vID_REE_Latitude = new WDReel();
				WDReel vID_REE_Longitude = new WDReel();
				

				#region TAB_Adresse
				int[] LOC_i = new int[1];
				// Empty one-dimension array of GWDCSTLocalisation with no initial rows.
				// ChaineVersTableau sizes it to the number of lines in the response.
				vID_TAB_Adresse = new WDTableauSimple(1,LOC_i,0,36,typeof(GWDCSTLocalisation),false,null);
				#endregion
				
				// The position is read once, when the thread runs. The watcher was started when
				// the window's globals were declared. If no fix has come in yet, the values here
				// are the ones the guard below rejects.
				vID_REE_Latitude.SetValeur(this.Parent.vWD_gps.Position.Location.Latitude);
				vID_REE_Longitude.SetValeur(this.Parent.vWD_gps.Position.Location.Longitude);
				
				// on vérifie que la localisation soit récupérée
				if(vID_REE_Latitude.OpDiff(0) || vID_REE_Longitude.OpDiff(0))
				{
					// Only reached when at least one coordinate is nonzero; a fix sitting exactly
					// at 0,0 is treated as no fix. The check against the text "NaN" catches a
					// watcher that has no position yet.
					if(vID_REE_Latitude.OpDiff("NaN") && vID_REE_Longitude.OpDiff("NaN"))
					{
						//avec les latitude et longitude on interroge le serveur de localisation pour récupèrer l'adresse
						if(GARRIRO.Public.WL.HTTP.APIHTTP.GEN_HTTPRequete(GWDPWP7_Immo.vWD_gsURLLocalisation.OpPlus("?lat=").OpPlus(vID_REE_Latitude).OpPlus("&lon=").OpPlus(vID_REE_Longitude).GetString()).GetBool())
						{
							// on teste dans le cas où la réponse du serveur est 200
							vID_result.SetValeur(GARRIRO.Public.WL.HTTP.APIHTTP.GEN_HTTPDonneResultat(2));
						}
						else
						{
							// pas de connexion 2G/3G/4G/Wifi
							GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_MessageBoxErreur("Le serveur distant est inaccessible.",new WDChaine("Vérifiez votre connexion internet."), GWDPWP7_Immo.vWD_gsURLLocalisation);
						}
						
						// vérifie si le résultat n'est pas vide
						if(vID_result.OpDiff(""))
						{
							// The server answer is read as UTF-8 text with one record per "\r\n"
							// line and tab-separated fields. The fields fill GWDCSTLocalisation in
							// the order of its members, so a change in the server's column order
							// puts values in the wrong members.
							GARRIRO.Public.WL.Tableau.APITableau.GEN_ChaineVersTableau(GARRIRO.Public.WL.Chaine.APIChaine.GEN_UTF8VersChaine(vID_result),vID_TAB_Adresse, "\r\n", "\t");
							//vérifie que le nombre d'occurrences du tableau soit supérieure à 0
							if(GARRIRO.Public.WL.Tableau.APITableau.GEN_TableauOccurrence(vID_TAB_Adresse).OpSup(0))
							{
								// &Nb; == Nombre d'occurrences
								WDEntier vID_Nb = new WDEntier(GARRIRO.Public.WL.Tableau.APITableau.GEN_TableauOccurrence(vID_TAB_Adresse));
								// i == index (commence à 1)
								WDEntier vID_i = new WDEntier(1);
								// boucle sur le nombre d'occurrences
								while(vID_i.OpInfEgal(vID_Nb))
								{
									//Vérifie que la ville de l'index (1 ==> Nb) soit différente de vide
									//Si différent de vide alors c'est le plus préécis, donc on a trouvé notre ville
									if(((GWDCSTLocalisation)vID_TAB_Adresse.GetSousElement(vID_i)).mWD_sVille.OpDiff(""))
									{
										//Place le résutat sur les variables globales pour les rafraichir (via méthode d'installation)
										((GWDCSTRecherche)this.Parent.vWD_gstRecherche).mWD_sCodePostal.SetValeur(((GWDCSTLocalisation)vID_TAB_Adresse.GetSousElement(vID_i)).mWD_sCodePostal);
										((GWDCSTRecherche)this.Parent.vWD_gstRecherche).mWD_sVille.SetValeur(((GWDCSTLocalisation)vID_TAB_Adresse.GetSousElement(vID_i)).mWD_sVille);
										((GWDCSTRecherche)this.Parent.vWD_gstRecherche).mWD_sNumDepartement.SetValeur(((GWDCSTLocalisation)vID_TAB_Adresse.GetSousElement(vID_i)).mWD_sNumDepartement);
										((GWDCSTRecherche)this.Parent.vWD_gstRecherche).mWD_sDepartement.SetValeur(((GWDCSTLocalisation)vID_TAB_Adresse.GetSousElement(vID_i)).mWD_sDepartement);
										// Runs on the thread started by BTN_Autour_de_moi, not on
										// the UI thread. The search values are written before the
										// refresh because fWD_rafraichitChamps reads them back
										// from gstRecherche.
										this.Racine.fWD_rafraichitChamps();
										//On sort de la boucle et donc on retourne à la page de recherche où les resultats trouvés sont remplis
										return;
									}
									// Lines with an empty town are skipped. If no line has a town,
									// the loop ends without a message and the search is left
									// unchanged.
									vID_i.vOpInc();
								}
							}
							else
							{
								//Message box d'erreur : votre adresse n'a pas pu être trouvée
								GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_MessageBoxErreur("Impossible de récupérer votre l'adresse correspondante à votre localisation.");
							}
						}
						else
						{
							//Message box d'erreur : résultat vide
							GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_MessageBoxErreur("Erreur avec le serveur de localisation.");
						}
					}
					else
					{
						//Message box d'erreur : impossible de récupérer la latitude et longitude
						GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_MessageBoxErreur("Impossible de vous localiser.");
					}
				}
				else
				{
					//Message box d'erreur : impossible de récupérer la latitude et longitude
					GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_MessageBoxErreur("Impossible de vous localiser.");
				}
				#endregion
			}
		}

		#region Globales
		// Déclaration des variables globales et locales
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Localisation";
			// Exécute le code de la classe parent
			base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
			
			// Nombre de paramètres passés
			int WD_nCountParam = 0;
			if (WD_tabParam != null) 
			{
				WD_nCountParam = WD_tabParam.Length;
			}
			
			// --Paramètres - Variables globales--
			if (0 < WD_nCountParam)
				this.vWD_gstRecherche = WD_tabParam[0];
			else
				this.vWD_gstRecherche = null;
			
			// Registers the parameter under "gstRecherche" so runtime code can find it by name.
			// Child windows receive this same object and fill it in.
			base.GEN_AjouteVariableGlobale("gstRecherche", this.vWD_gstRecherche);

			this.vWD_gps = new System.Device.Location.GeoCoordinateWatcher();
			// The watcher must exist and be started before the first position read in
			// fWD_recupereLocalisation. Parent is this window, so this starts the watcher created
			// on the line above. It is stopped when OPT_Valider is selected, and released when the
			// window closes, however it is left.
			this.Parent.vWD_gps.Start();
			return new WDVoid("");
		}
		#endregion

		/// <summary>
		/// Fills the two fields from gstRecherche when the window opens. The globals have already
		/// been declared by then, so vWD_gstRecherche is set.
		/// </summary>
		protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
		{
			//Démarrage de la fenêtre
			this.Racine.fWD_rafraichitChamps();
			return new WDVoid("GEN_vPCODE_Initialisation");
		}

		/// <summary>
		/// The back key closes the window too: the watcher is released here, so the GPS does not
		/// keep running after the window is gone.
		/// </summary>
		protected override WDObjet GEN_vPCODE_Fermeture(PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "Fermeture de FEN_Localisation";
			base.GEN_vPCODE_Fermeture(pcode);
			this.Parent.vWD_gps.Dispose();
			return new WDVoid("GEN_vPCODE_Fermeture");
		}

		/// <summary>
		/// Maps the runtime procedure names to methods. The thread call looks up
		/// "FEN_Localisation.RécupèreLocalisation" through this table.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			this.GEN_DeclareProcedure("RafraichitChamps", "fWD_rafraichitChamps");
			this.GEN_DeclareProcedure("RécupèreLocalisation", "fWD_recupereLocalisation");
		}


		protected void _ActiveEcoute()
		{
		}

		#region createur
		#region flags
		#endregion
		#region parametres
		#endregion
		#region icones
		#endregion
		#region libelle
		#endregion
		protected override void GEN_vCreeChamp()
		{
			// Les champs
			this.mWD_SAI_Departement = new GWDFFEN_Localisation.GWDSAI_Departement();
			this.mWD_SAI_Ville = new GWDFFEN_Localisation.GWDSAI_Ville();
			this.mWD_IMG_SansNom2 = new GWDFFEN_Localisation.GWDIMG_SansNom2();
			this.mWD_IMG_SansNom3 = new GWDFFEN_Localisation.GWDIMG_SansNom3();
			this.mWD_BTN_Autour_de_moi = new GWDFFEN_Localisation.GWDBTN_Autour_de_moi();
			this.mWD__Menu = new GWDFFEN_Localisation.GWDM_Menu();
		}

		/// <summary>
		/// Each control gets Racine, Parent and GEN_Parent before GEN_AjouteChamp. Their own
		/// GEN_vInitialiserObjet reads Racine to set GEN_Fenetre, so these assignments must come
		/// first.
		/// </summary>
		protected override void GEN_vInitialiserObjet()
		{
			//Identification de la fenêtre
			this.GEN_QUID = 3144601864;
			this.GEN_CheckSum = "798248704";
			this.GEN_Nom = "FEN_Localisation";
			this.GEN_Type = 1 ;
			
			// Titre pour la tablette
			this.SetPropriete(WDObjet.EPROPRIETE.PropNote,new WDChaine(""));
			// Titre pour le téléphone
			this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote,new WDChaine(""));
			
			// taille en largeur, hauteur que ce soit en pixel ou en proportionnelle
			this.GEN_OrientationSupportee = 0 ;
			this.GEN_AscenseursAuto = true;
			
			//Modalité d'ouverture de la fenêtre
			this.GEN_SetModeOuverture(3);
			this._ActiveEcoute();

			//Initialisation des champs
			this.mWD_SAI_Departement.Racine = Racine;
			this.mWD_SAI_Departement.Parent = this;
			this.mWD_SAI_Departement.GEN_Parent = this;

			this.GEN_AjouteChamp(mWD_SAI_Departement);
			this.mWD_SAI_Ville.Racine = Racine;
			this.mWD_SAI_Ville.Parent = this;
			this.mWD_SAI_Ville.GEN_Parent = this;

			this.GEN_AjouteChamp(mWD_SAI_Ville);
			this.mWD_IMG_SansNom2.Racine = Racine;
			this.mWD_IMG_SansNom2.Parent = this;
			this.mWD_IMG_SansNom2.GEN_Parent = this;

			this.GEN_AjouteChamp(mWD_IMG_SansNom2);
			this.mWD_IMG_SansNom3.Racine = Racine;
			this.mWD_IMG_SansNom3.Parent = this;
			this.mWD_IMG_SansNom3.GEN_Parent = this;

			this.GEN_AjouteChamp(mWD_IMG_SansNom3);
			this.mWD_BTN_Autour_de_moi.Racine = Racine;
			this.mWD_BTN_Autour_de_moi.Parent = this;
			this.mWD_BTN_Autour_de_moi.GEN_Parent = this;

			this.GEN_AjouteChamp(mWD_BTN_Autour_de_moi);
			// Parent is this window, so the menu gets the window as its Racine. OPT_Valider later
			// gets the same value through Menu.Parent.Racine.
			this.mWD__Menu.Racine = this.Parent.Racine;
			this.mWD__Menu.Parent = this;
			this.mWD__Menu.GEN_Parent = this;

			this.GEN_AjouteMenuPrincipal(mWD__Menu);
		}
		#endregion

		#region codeur
		public class GWDSAI_Departement : GARRIRO.Public.IHM.ChampSaisie.WDSaisie
		{
			public GWDFFEN_Localisation Racine;
			public GWDFFEN_Localisation Parent;
			
			public GWDSAI_Departement(){}
			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = Racine;
				
				// Initialisation des propriétés
				this.GEN_QUID = 26239410964;
				this.GEN_CheckSum = "1023571094";
				this.GEN_Nom = "SAI_Département";
				this.GEN_Type = 20001 ;

				//Titre de l'aide contextuelle du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));

				//Titre du menu contextuel du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));

				// Etat initial : actif ou inactif
				this.GEN_EtatInitial = 0;
				// Visibilité
				this.GEN_VisibleInitial = true;

				// Origine et dimensions du champ en pixels
				this.GEN_SetPositionInitiale(26,194);
				this.GEN_SetTailleInitiale(268,74);
				
				// Priorité dans l'enchaînement de la saisie
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(1));
				// Ancrage du champ sur les côtés de la fenêtre
				this.GEN_SetAncrage(1000,1000,1000,1000,8);

				// Type de la saisie (Texte, chiffre...)
				this.GEN_TypeSaisie = 0;

				// Libellé
				this.SetPropriete(WDObjet.EPROPRIETE.PropLibelle,new WDChaine("Département : "));
				// Style du libellé : typeface, taille et poids des caractères et la couleur du texte
				this.GEN_SetStyleLibelle("Segoe WP",-11,0xFF000001,false,false,false,3,0,0);
				// Style de la saisie : typeface, taille et poids des caractères et la couleur du texte
				this.GEN_SetStyleSaisie("Trebuchet MS",-11,0xFF000001,false,false);
				
				// Position depuis le bord gauche de la fenêtre de la zone de saisie
				// La taille de cette zone est calculée automatiquement
				this.GEN_PositionZoneSaisie = 26;
				// Largeur de la zone dediée à la zone de Saisie (libellé + champ de saisie)
				this.GEN_LargeurZoneSaisie = 268 ;
				
				// Type d'affichage le libellé au début du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie,new WDEntier(0));
				// Entoure le champ d'une bordure
				this.SetPropriete(WDObjet.EPROPRIETE.PropMultiligne,new WDBooleen(false));
				_ActiveEcoute();
			}

			protected void _ActiveEcoute() {}
		}

		public class GWDSAI_Ville : GARRIRO.Public.IHM.ChampSaisie.WDSaisie
		{
			public GWDFFEN_Localisation Racine;
			public GWDFFEN_Localisation Parent;
			
			public GWDSAI_Ville(){}
			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = Racine;
				
				// Initialisation des propriétés
				this.GEN_QUID = 26305152864;
				this.GEN_CheckSum = "1024228580";
				this.GEN_Nom = "SAI_Ville";
				this.GEN_Type = 20001 ;

				//Titre de l'aide contextuelle du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));

				//Titre du menu contextuel du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));

				// Etat initial : actif ou inactif
				this.GEN_EtatInitial = 0;
				// Visibilité
				this.GEN_VisibleInitial = true;

				// Origine et dimensions du champ en pixels
				this.GEN_SetPositionInitiale(26,311);
				this.GEN_SetTailleInitiale(268,74);
				
				// Priorité dans l'enchaînement de la saisie
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(2));
				// Ancrage du champ sur les côtés de la fenêtre
				this.GEN_SetAncrage(1000,1000,1000,1000,8);

				// Type de la saisie (Texte, chiffre...)
				this.GEN_TypeSaisie = 0;

				// Libellé
				this.SetPropriete(WDObjet.EPROPRIETE.PropLibelle,new WDChaine("Ville : "));
				// Style du libellé : typeface, taille et poids des caractères et la couleur du texte
				this.GEN_SetStyleLibelle("Segoe WP",-11,0xFF000001,false,false,false,3,0,0);
				// Style de la saisie : typeface, taille et poids des caractères et la couleur du texte
				this.GEN_SetStyleSaisie("Trebuchet MS",-11,0xFF000001,false,false);
				
				// Position depuis le bord gauche de la fenêtre de la zone de saisie
				// La taille de cette zone est calculée automatiquement
				this.GEN_PositionZoneSaisie = 26;
				// Largeur de la zone dediée à la zone de Saisie (libellé + champ de saisie)
				this.GEN_LargeurZoneSaisie = 268 ;
				
				// Type d'affichage le libellé au début du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie,new WDEntier(0));
				// Entoure le champ d'une bordure
				this.SetPropriete(WDObjet.EPROPRIETE.PropMultiligne,new WDBooleen(false));
				_ActiveEcoute();
			}

			protected void _ActiveEcoute() {}
		}

		public class GWDIMG_SansNom2 : GARRIRO.Public.IHM.ChampImage.WDImage
		{
			public GWDFFEN_Localisation Racine;
			public GWDFFEN_Localisation Parent;
			
			public GWDIMG_SansNom2(){}
			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = Racine;
				
				// Initialisation des propriétés
				this.GEN_QUID = 17431746864;
				this.GEN_CheckSum = "936358212";
				this.GEN_Nom = "IMG_SansNom2";
				this.GEN_Type = 30001 ;

				//Titre de l'aide contextuelle du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));

				//Titre du menu contextuel du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));

				// Etat initial : actif ou inactif
				this.GEN_EtatInitial = 0 ;
				// Visibilité
				this.GEN_VisibleInitial = true;

				// Origine et dimensions du champ en pixels
				this.GEN_SetPositionInitiale(2,218);
				this.GEN_SetTailleInitiale(316,57);
				
				// Priorité dans l'enchaînement de la saisie
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(3));
				// Ancrage du champ sur les côtés de la fenêtre
				this.GEN_SetAncrage(1000,1000,1000,1000,8);

				// Image à afficher
				this.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\bg_clic.png");

				// Options d'affichage et d'interaction sur l'image
				this.SetPropriete(WDObjet.EPROPRIETE.PropImageMode,new WDEntier(3));
				// Couleur de fond de l'image
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(-16777216));
				_ActiveEcoute();
			}

			/// <summary>
			/// Opens the department picker with the same gstRecherche object, so the department the
			/// user picks is written straight into this window's search.
			/// </summary>
			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				// Initialisations et déclarations - Début
				pcode.GEN_Libelle = "Clic sur IMG_SansNom2";
				base.GEN_vPCODE_Clic(pcode);
				// Initialisations et déclarations - Fin

				GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_OuvreFille("FEN_Départements",this.Parent.vWD_gstRecherche);
				
				// sortie normale
				return new WDVoid("GEN_vPCODE_Clic");
			}
			protected void _ActiveEcoute()
			{
				this.GEN_ActiveEvenement_Clic();
			}

		}

		public class GWDIMG_SansNom3 : GARRIRO.Public.IHM.ChampImage.WDImage
		{
			public GWDFFEN_Localisation Racine;
			public GWDFFEN_Localisation Parent;
			
			public GWDIMG_SansNom3(){}
			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = Racine;
				
				// Initialisation des propriétés
				this.GEN_QUID = 17505547764;
				this.GEN_CheckSum = "937096238";
				this.GEN_Nom = "IMG_SansNom3";
				this.GEN_Type = 30001 ;

				//Titre de l'aide contextuelle du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));

				//Titre du menu contextuel du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));

				// Etat initial : actif ou inactif
				this.GEN_EtatInitial = 0 ;
				// Visibilité
				this.GEN_VisibleInitial = true;

				// Origine et dimensions du champ en pixels
				this.GEN_SetPositionInitiale(2,335);
				this.GEN_SetTailleInitiale(316,57);
				
				// Priorité dans l'enchaînement de la saisie
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(4));
				// Ancrage du champ sur les côtés de la fenêtre
				this.GEN_SetAncrage(1000,1000,1000,1000,8);

				// Image à afficher
				this.GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\bg_clic.png");

				// Options d'affichage et d'interaction sur l'image
				this.SetPropriete(WDObjet.EPROPRIETE.PropImageMode,new WDEntier(3));
				// Couleur de fond de l'image
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(-16777216));
				_ActiveEcoute();
			}

			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				// Initialisations et déclarations - Début
				pcode.GEN_Libelle = "Clic sur IMG_SansNom3";
				base.GEN_vPCODE_Clic(pcode);
				// Initialisations et déclarations - Fin

				//Vérifie que le département soit différent de 'vide'
				if(((GWDCSTRecherche)this.Parent.vWD_gstRecherche).mWD_sDepartement.OpDiff(""))
				{
					//Changement de page
					GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_OuvreFille("FEN_Villes",this.Parent.vWD_gstRecherche);
				}
				
				// sortie normale
				return new WDVoid("GEN_vPCODE_Clic");
			}
			protected void _ActiveEcoute()
			{
				this.GEN_ActiveEvenement_Clic();
			}

		}

		public class GWDBTN_Autour_de_moi : GARRIRO.Public.IHM.ChampBouton.WDBouton
		{
			public GWDFFEN_Localisation Racine;
			public GWDFFEN_Localisation Parent;
			
			public GWDBTN_Autour_de_moi(){}
			protected override void GEN_vInitialiserObjet()
			{
				this.GEN_Fenetre = Racine;
				
				// Initialisation des propriétés
				this.GEN_QUID = 26078421264;
				this.GEN_CheckSum = "1023780665";
				this.GEN_Nom = "BTN_Autour_de_moi";
				this.GEN_Type = 4 ;

				//Titre de l'aide contextuelle du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));

				//Titre du menu contextuel du champ
				this.SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));

				// Etat initial : actif ou inactif
				this.GEN_EtatInitial = 0 ;
				// Visibilité
				this.GEN_VisibleInitial = true;

				// Origine et dimensions du champ en pixels
				this.GEN_SetPositionInitiale(46,69);
				this.GEN_SetTailleInitiale(229,64);
				
				// Priorité dans l'enchaînement de la saisie
				this.SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(5));
				// Ancrage du champ sur les côtés de la fenêtre
				this.GEN_SetAncrage(1000,1000,1000,1000,8);

				// Légende sur le bouton
				this.SetPropriete(WDObjet.EPROPRIETE.PropLibelle,new WDChaine("Autour de moi"));
				// Couleur du texte à l'état normal
				this.SetPropriete(WDObjet.EPROPRIETE.PropCouleur,new WDEntier(-16777215));
				// Typeface utilisée pour le texte du bouton
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom,new WDChaine("Segoe WP"));
				// Taille de la police utilisée pour le texte du bouton
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille,new WDEntier(-11));
				// Application des styles spécifiques au bouton
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras,new WDBooleen(false));
				// Application des images spécifiques au bouton
				this.SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique,new WDBooleen(false));
				_ActiveEcoute();
			}

			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				// Initialisations et déclarations - Début
				pcode.GEN_Libelle = "Clic sur BTN_Autour_de_moi";
				base.GEN_vPCODE_Clic(pcode);
				// Initialisations et déclarations - Fin

				//Lance un thread pour récupérer la localisation en parallèle du UI (asynchrone) afin que l'utilisateur ne soit pas 'bloqué'
				GARRIRO.Public.WL.VM.APIThread.GEN_ThreadExecute("localisation",0,new WDChaine("FEN_Localisation.RécupèreLocalisation").GetString());
				
				// sortie normale
				return new WDVoid("GEN_vPCODE_Clic");
			}
			protected void _ActiveEcoute()
			{
				this.GEN_ActiveEvenement_Clic();
			}

		}

		public class GWDM_Menu : GARRIRO.Public.IHM.Menu.WDMenuPrincipal
		{
			public GWDFFEN_Localisation Racine;
			public GWDFFEN_Localisation Parent;

			public GWDFFEN_Localisation.GWDM_Menu.GWDMOPT_Valider mWD_OPT_Valider = new GWDFFEN_Localisation.GWDM_Menu.GWDMOPT_Valider();
			
			public GWDM_Menu(){}
			/// <summary>
			/// Runs after the menu's own Racine and Parent are set, because it reads Parent.Racine.
			/// </summary>
			protected override void GEN_vInitialiserSousObjets()
			{
				this.mWD_OPT_Valider.Racine = this.Parent.Racine;
				this.mWD_OPT_Valider.Parent = this;
				this.mWD_OPT_Valider.GEN_Parent = this;

				this.GEN_AjouteOption(mWD_OPT_Valider);
			}
			protected override void GEN_vInitialiserObjet()
			{
				// Initialisation des propriétés
				this.GEN_Fenetre = Racine;
				// Identifiant unique du menu
				this.GEN_QUID = 442672864;
				this.GEN_Nom = "_Menu";
				this.GEN_Type = 40001;
				this.GEN_VisibleInitial = true;
			}


			public class GWDMOPT_Valider : GARRIRO.Public.IHM.Menu.WDOptionMenuBouton
			{
				public GWDFFEN_Localisation Racine;
				public GWDFFEN_Localisation.GWDM_Menu Parent;
				
				public GWDMOPT_Valider(){}
				protected override void GEN_vInitialiserObjet()
				{
					this.GEN_Fenetre = Racine;
					this.GEN_QUID = 15655493764;
					this.GEN_Nom = "OPT_Valider";
					this.GEN_Type = 40001 ;
					this.SetPropriete(WDObjet.EPROPRIETE.PropImage,new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\valider.png"));
					this.SetPropriete(WDObjet.EPROPRIETE.PropLibelle,new WDChaine("Valider"));
					this.GEN_EtatInitial = 0;
				}

				/// <summary>
				/// Refreshes the FEN_EditerRecherche window from the shared search before closing
				/// this one, and stops the watcher so the GPS does not keep running after this
				/// window is gone.
				/// </summary>
				protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
				{
					// Initialisations et déclarations - Début
					pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Valider";
					base.GEN_vPCODE_SelectionMenu(pcode);
					// Initialisations et déclarations - Fin

					//Rafraichie les champs
					GWDPWP7_Immo.ms_Project.GetGWDFFEN_EditerRecherche().fWD_rafraichitChamps();
					//Stop le gps
					this.Racine.vWD_gps.Stop();
					//Fermeture de la page, retour à la page FEN_Editer_Recherche en place sur l'historique
					GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
					
					// sortie normale
					return new WDVoid("GEN_vPCODE_SelectionMenu");
				}
			}
		}
		#endregion
	}
} // namespace GenerationPhone7
