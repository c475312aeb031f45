namespace GenerationPhone7
{
	using System;
	using GARRIRO.Public.Core.Types;
	using GARRIRO.Public.Core.Contexte;
	using GARRIRO.Public.IHM.IHMCore;
	
	public class GWDFFEN_Edition : GARRIRO.Public.IHM.IHMCore.WDFenetre
	{
		
		public GWDFFEN_Edition Racine;
		public GWDFFEN_Edition Parent;
		
		public GWDFFEN_Edition.GWDSAI_Nom mWD_SAI_Nom;
		public GWDFFEN_Edition.GWDSAI_Utilisateur mWD_SAI_Utilisateur;
		public GWDFFEN_Edition.GWDSAI_Mdp mWD_SAI_Mdp;
		public GWDFFEN_Edition.GWDSAI_Description mWD_SAI_Description;
		public GWDFFEN_Edition.GWDIMG_Generer mWD_IMG_Generer;
		public GWDFFEN_Edition.GWDIMG_Generer_l mWD_IMG_Generer_l;
		
		public GWDFFEN_Edition.GWDM_Menu mWD__Menu;
		public WDObjet vWD_gnID;
		
		public GWDFFEN_Edition()
		{
			Racine = this;
			Parent = this;
		}
		
		public void fWD_chargeMdp()
		{
			WDObjet WD_L_Perso = null;
			ContexteExecution.GEN_AutoNotifieProcedure WD_POSTSAUVE_ChargeMdp = new ContexteExecution.GEN_AutoNotifieProcedure("ChargeMdp", this);
			try
			{
				WD_L_Perso = new WDChaine();
				
				WD_L_Perso.SetValeur((WDObjet)GARRIRO.Public.WL.Fichier.APIFichier.GEN_FChargeTexte(GWDCPCOL_ProceduresGlobales.fWD_donneCheminFichierMdp(this.Parent.vWD_gnID).GetString()));
				
				if (WD_L_Perso.OpDiff(""))
				{
					this.Racine.mWD_SAI_Nom.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_donneNom(WD_L_Perso));
					this.Racine.mWD_SAI_Mdp.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_donneMdp(WD_L_Perso));
					this.Racine.mWD_SAI_Utilisateur.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_donneUtilisateur(WD_L_Perso));
					this.Racine.mWD_SAI_Description.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_donneDescription(WD_L_Perso));
				}
			}
			finally
			{
				if (WD_POSTSAUVE_ChargeMdp != null)
				{
					WD_POSTSAUVE_ChargeMdp.Dispose();
				}
			}
		}
		
		public void fWD_sauveMdp()
		{
			
			
			
		#pragma warning disable 0219
			WDObjet WD_L_Perso = null;
		#pragma warning restore 0219
			ContexteExecution.GEN_AutoNotifieProcedure WD_POSTSAUVE_SauveMdp = new ContexteExecution.GEN_AutoNotifieProcedure("SauveMdp", this);
			try
			{
				WD_L_Perso = new WDChaine();
				
				if (Parent.vWD_gnID.OpEgal(0))
				{
					this.Parent.vWD_gnID.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_iDDisponible());
				}
				
				if (this.Parent.vWD_gnID.OpDiff(- 1))
				{
					WD_L_Perso.SetValeur((((((this.Racine.mWD_SAI_Nom).OpPlus(GWDPWP7_MotDePasse.vWD_gsSep)).OpPlus(this.Racine.mWD_SAI_Mdp)).OpPlus(GWDPWP7_MotDePasse.vWD_gsSep)).OpPlus(this.Racine.mWD_SAI_Utilisateur)).OpPlus(GWDPWP7_MotDePasse.vWD_gsSep).OpPlus(this.Racine.mWD_SAI_Description));

					
					if (((WDObjet)GARRIRO.Public.WL.Fichier.APIFichier.GEN_FSauveTexte(GWDCPCOL_ProceduresGlobales.fWD_donneCheminFichierMdp(Parent.vWD_gnID).GetString(), WD_L_Perso)).OpEgal(false))
					{
						GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_MessageBoxErreur("Impossible de sauver le mot de passe");
					}
				}
				else
				{
					GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_MessageBoxErreur("Impossible de sauver le mot de passe");
				}
			}
			finally
			{
				if (WD_POSTSAUVE_SauveMdp != null)
				{
					WD_POSTSAUVE_SauveMdp.Dispose();
				}
			}
		}
		
		public WDObjet fWD_genere()
		{
			
			WDObjet WD_POSTSAUVE_fWD_genere = null;
			
		#pragma warning disable 0219
			WDObjet WD_LOCALE_alphabet = null;
		#pragma warning restore 0219
			
		#pragma warning disable 0219
			WDObjet WD_LOCALE_alphabetPlusCaracteresSpec = null;
		#pragma warning restore 0219
			
		#pragma warning disable 0219
			WDObjet WD_LOCALE_motDePasse = null;
		#pragma warning restore 0219
			
		#pragma warning disable 0219
			WDObjet WD_LOCALE_nbPossibilitesAlphabet = null;
		#pragma warning restore 0219
			
		#pragma warning disable 0219
			WDObjet WD_LOCALE_caracteresEtendus = null;
		#pragma warning restore 0219
			
		#pragma warning disable 0219
			WDObjet WD_LOCALE_nb = null;
		#pragma warning restore 0219
			
		#pragma warning disable 0219
			WDObjet WD_LOCALE_i = null;
		#pragma warning restore 0219
			ContexteExecution.GEN_AutoNotifieProcedure WD_POSTSAUVE_Genere = new ContexteExecution.GEN_AutoNotifieProcedure("Genere", this);
			try
			{
				
				WD_LOCALE_alphabet = new WDChaine();
				WD_LOCALE_alphabetPlusCaracteresSpec = new WDChaine();
				WD_LOCALE_motDePasse = new WDChaine();
				WD_LOCALE_nb = new WDEntier();

				WD_LOCALE_caracteresEtendus = new WDBooleen();
				
				/* Cet alphabet sera utile dans le cas ou l'utilisateur ne souhaite pas utiliser les caracteres spéciaux */
				WD_LOCALE_alphabet.SetValeur("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789");
				
				/* Alphabet constitué de caracteres spéciaux + les lettres de l'alpahbet */
				WD_LOCALE_alphabetPlusCaracteresSpec.SetValeur(new WDChaine("&#{([-|_\\@)]+=}$£*%!:/;.,?<>").OpPlus(WD_LOCALE_alphabet));
				
				/* On va utiliser la variable motDePasse pour construire le mot de passe */
				WD_LOCALE_motDePasse.SetValeur("");

				
				/* Préférences de l'application */
				WD_LOCALE_nb.SetValeur((WDObjet)GARRIRO.Public.WL.INI.APIINI.GEN_INILit("GENERATION", "NB", "8", GWDPWP7_MotDePasse.vWD_gsFichierPreferences.GetString()));
				WD_LOCALE_caracteresEtendus.SetValeur((WDObjet)GARRIRO.Public.WL.INI.APIINI.GEN_INILit("GENERATION", "ETENDUS", "0", GWDPWP7_MotDePasse.vWD_gsFichierPreferences.GetString()));
				
				/* Boucle qui va servir a la génération du mot de passe */
				WD_LOCALE_nbPossibilitesAlphabet = new WDEntier(WD_LOCALE_nb);
				WD_LOCALE_i = new WDEntier(1);
				
				while (WD_LOCALE_i.OpInfEgal(WD_LOCALE_nbPossibilitesAlphabet))
				{
					/* On ajoute un caractere aléatoire à chaque tour
					 * si "Etendus = 1", le caractère est tiré dans l'alphabet avec caractères spéciaux, sinon dans l'alphabet
					 * */
					if (WD_LOCALE_caracteresEtendus.GetBool())
					{
						WD_LOCALE_motDePasse.SetValeur(WD_LOCALE_motDePasse.OpPlus(WD_LOCALE_alphabetPlusCaracteresSpec.ExtraitChaine(TirageSecurise(90))));
					}
					else
					{
						WD_LOCALE_motDePasse.SetValeur(WD_LOCALE_motDePasse.OpPlus(WD_LOCALE_alphabet.ExtraitChaine(TirageSecurise(62))));
					}
					
					WD_LOCALE_i.vOpInc();
				} 
				
				WD_POSTSAUVE_fWD_genere = WD_LOCALE_motDePasse;
			}
			finally
			{
				if (WD_POSTSAUVE_Genere != null)
				{
					WD_POSTSAUVE_Genere.Dispose();
				}
			}
			return WD_POSTSAUVE_fWD_genere;
		}
		
		private static int TirageSecurise(int nMax)
		{
			byte[] tabOctets = new byte[4];
			uint nLimite = uint.MaxValue - (uint.MaxValue % (uint)nMax);
			uint nValeur;
			using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
			{
				do
				{
					rng.GetBytes(tabOctets);
					nValeur = BitConverter.ToUInt32(tabOctets, 0);
				}
				while (nValeur >= nLimite);
			}
			return (int)(nValeur % (uint)nMax) + 1;
		}
		
		public void fWD_changerTheme()
		{
			using (ContexteExecution.GEN_AutoNotifieProcedure WD_POSTSAUVE_ChangerTheme = new ContexteExecution.GEN_AutoNotifieProcedure("ChangerThème", this))
			{
				if ((GARRIRO.Public.WL.Couleur.APICouleur.GEN_SysTheme()).OpEgal(2))
				{
					this.Racine.mWD_IMG_Generer.SetValeur(this.Racine.mWD_IMG_Generer_l);
				}
			}
		}
		
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Edition";
			base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
			int WD_nNbrParam;
			WD_nNbrParam = 0;
			
			if (WD_tabParam!=null) {
				WD_nNbrParam = WD_tabParam.Length;
			}
			
			if (0 < WD_nNbrParam)
			{
				this.vWD_gnID = WD_tabParam[0];
			}
			else
			{
				this.vWD_gnID = null;
			}
			
			base.GEN_AjouteVariableGlobale("gnID", this.vWD_gnID);
			this.Racine.fWD_changerTheme();
			
			if (this.Parent.vWD_gnID.OpDiff(0))
			{
				this.Racine.fWD_chargeMdp();
			}
			
			return new WDVoid("");
		}
		
		protected override void GEN_vDeclareProcedures()
		{
			base.GEN_DeclareProcedure("ChargeMdp", "fWD_chargeMdp");
			base.GEN_DeclareProcedure("SauveMdp", "fWD_sauveMdp");
			base.GEN_DeclareProcedure("Genere", "fWD_genere");
			base.GEN_DeclareProcedure("ChangerThème", "fWD_changerTheme");
		}
		
		protected void _ActiveEcoute()
		{
		}
		
		protected override void GEN_vCreeChamp()
		{
			mWD_SAI_Nom = new GWDFFEN_Edition.GWDSAI_Nom();
			mWD_SAI_Utilisateur = new GWDFFEN_Edition.GWDSAI_Utilisateur();
			mWD_SAI_Mdp = new GWDFFEN_Edition.GWDSAI_Mdp();
			mWD_SAI_Description = new GWDFFEN_Edition.GWDSAI_Description();
			mWD_IMG_Generer = new GWDFFEN_Edition.GWDIMG_Generer();
			mWD_IMG_Generer_l = new GWDFFEN_Edition.GWDIMG_Generer_l();
			mWD__Menu = new GWDFFEN_Edition.GWDM_Menu();
		}
		
		protected override void GEN_vInitialiserObjet()
		{
			GEN_QUID = 5437624764L;
			GEN_CheckSum = "818073098";
			GEN_Nom = "FEN_Edition";
			GEN_Type = 1;
			SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			
			GEN_OrientationSupportee = 0;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture(3);
			
			GEN_SetTailleTotale(320, 533);
			
			
			_ActiveEcoute();
			
			mWD_SAI_Nom.Racine = Racine;
			mWD_SAI_Nom.Parent = this;
			mWD_SAI_Nom.GEN_Parent = this;
			GEN_AjouteChamp(mWD_SAI_Nom);
			
			mWD_SAI_Utilisateur.Racine = Racine;
			mWD_SAI_Utilisateur.Parent = this;
			mWD_SAI_Utilisateur.GEN_Parent = this;
			GEN_AjouteChamp(mWD_SAI_Utilisateur);
			
			mWD_SAI_Mdp.Racine = Racine;
			mWD_SAI_Mdp.Parent = this;
			mWD_SAI_Mdp.GEN_Parent = this;
			GEN_AjouteChamp(mWD_SAI_Mdp);
			
			mWD_SAI_Description.Racine = Racine;
			mWD_SAI_Description.Parent = this;
			mWD_SAI_Description.GEN_Parent = this;
			GEN_AjouteChamp(mWD_SAI_Description);
			
			mWD_IMG_Generer.Racine = Racine;
			mWD_IMG_Generer.Parent = this;
			mWD_IMG_Generer.GEN_Parent = this;
			GEN_AjouteChamp(mWD_IMG_Generer);
			
			mWD_IMG_Generer_l.Racine = Racine;
			mWD_IMG_Generer_l.Parent = this;
			mWD_IMG_Generer_l.GEN_Parent = this;
			GEN_AjouteChamp(mWD_IMG_Generer_l);
			
			mWD__Menu.Racine = Parent.Racine;
			mWD__Menu.Parent = this;
			mWD__Menu.GEN_Parent = this;
			GEN_AjouteMenuPrincipal(mWD__Menu);
		}
		
		public class GWDSAI_Nom:GARRIRO.Public.IHM.ChampSaisie.WDSaisie
		{
			
			public GWDFFEN_Edition Racine;
			public GWDFFEN_Edition Parent;
			
			
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 1549941064L;
				GEN_CheckSum = "773560913";
				GEN_Nom = "SAI_Nom";
				GEN_Type = 20001;
				SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(14, 15);
				GEN_SetTailleInitiale(293, 74);
				
				SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(1));
				
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				GEN_TypeSaisie = 0;
				SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Nom : ") );
				
				GEN_SetStyleLibelle("Segoe WP",-11,4278190081,false,false,false,3,0,0);
				GEN_SetStyleSaisie("Segoe WP",-11,4278190081,false,false);
				
				GEN_PositionZoneSaisie = 14;
				GEN_LargeurZoneSaisie = 293;
				
				SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				SetPropriete(WDObjet.EPROPRIETE.PropMultiligne, new WDBooleen(false));
				SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(12566463));
				_ActiveEcoute();
			}
			
			protected void _ActiveEcoute()
			{
			}
		}
		
		public class GWDSAI_Utilisateur:GARRIRO.Public.IHM.ChampSaisie.WDSaisie
		{
			
			public GWDFFEN_Edition Racine;
			public GWDFFEN_Edition Parent;
			
			
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 1718208364L;
				GEN_CheckSum = "775243630";
				GEN_Nom = "SAI_Utilisateur";
				GEN_Type = 20001;
				SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(14, 199);
				GEN_SetTailleInitiale(293, 74);
				
				SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(2));
				
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				GEN_TypeSaisie = 0;
				SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Utilisateur : ") );
				
				GEN_SetStyleLibelle("Segoe WP",-11,4278190081,false,false,false,3,0,0);
				GEN_SetStyleSaisie("Segoe WP",-11,4278190081,false,false);
				
				GEN_PositionZoneSaisie = 14;
				GEN_LargeurZoneSaisie = 293;
				
				SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				SetPropriete(WDObjet.EPROPRIETE.PropMultiligne, new WDBooleen(false));
				SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(12566463));
				_ActiveEcoute();
			}
			
			protected void _ActiveEcoute()
			{
			}
		}
		
		public class GWDSAI_Mdp:GARRIRO.Public.IHM.ChampSaisie.WDSaisie
		{
			
			public GWDFFEN_Edition Racine;
			public GWDFFEN_Edition Parent;
			
			
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 1792313564L;
				GEN_CheckSum = "775984702";
				GEN_Nom = "SAI_Mdp";
				GEN_Type = 20001;
				SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(14, 107);
				GEN_SetTailleInitiale(241, 74);
				
				SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(3));
				
				GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
				GEN_TypeSaisie = 0;
				SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Mot de passe : ") );
				
				GEN_SetStyleLibelle("Segoe WP",-11,4278190081,false,false,false,3,0,0);
				GEN_SetStyleSaisie("Segoe WP",-11,4278190081,false,false);
				
				GEN_PositionZoneSaisie = 14;
				GEN_LargeurZoneSaisie = 241;
				
				SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				SetPropriete(WDObjet.EPROPRIETE.PropMultiligne, new WDBooleen(false));
				SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(12566463));
				_ActiveEcoute();
			}
			
			protected void _ActiveEcoute()
			{
			}
		}
		
		public class GWDSAI_Description:GARRIRO.Public.IHM.ChampSaisie.WDSaisie
		{
			
			public GWDFFEN_Edition Racine;
			public GWDFFEN_Edition Parent;
			
			
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 2041840164L;
				GEN_CheckSum = "778488290";
				GEN_Nom = "SAI_Description";
				GEN_Type = 20001;
				SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(14, 291);
				GEN_SetTailleInitiale(293, 144);
				
				SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(4));
				
				GEN_SetAncrage(1000, 1000, 1000, 1000, 10);
				GEN_TypeSaisie = 0;
				SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Description : ") );
				
				GEN_SetStyleLibelle("Segoe WP",-11,4278190081,false,false,false,3,0,0);
				GEN_SetStyleSaisie("Segoe WP",-11,4278190081,false,false);
				
				GEN_PositionZoneSaisie = 14;
				GEN_LargeurZoneSaisie = 293;
				
				SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
				SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
				SetPropriete(WDObjet.EPROPRIETE.PropMultiligne, new WDBooleen(true));
				SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(12566463));
				_ActiveEcoute();
			}
			
			protected void _ActiveEcoute()
			{
			}
		}
		
		public class GWDIMG_Generer:GARRIRO.Public.IHM.ChampImage.WDImage
		{
			
			public GWDFFEN_Edition Racine;
			public GWDFFEN_Edition Parent;
			
			
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 4506117764L;
				GEN_CheckSum = "803207898";
				GEN_Nom = "IMG_Générer";
				GEN_Type = 30001;
				SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(267, 138);
				GEN_SetTailleInitiale(40, 40);
				
				SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(5));
				
				GEN_SetAncrage(1000, 1000, 1000, 1000, 4);
				SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("") );
				
				GEN_SetStyleLibelle("Segoe WP",-11,4278190081,false,false,false,-1,0,0);
				GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\images\\dark\\refresh.png");
				
				SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(6));
				SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				_ActiveEcoute();
			}
			
			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				pcode.GEN_Libelle = "Clic sur IMG_Générer";
				base.GEN_vPCODE_Clic(pcode);
				
				this.Parent.mWD_SAI_Mdp.SetValeur(Racine.fWD_genere());
				
				return new WDVoid("GEN_vPCODE_Clic");
			}

			protected void _ActiveEcoute()
			{
				GEN_ActiveEvenement_Clic();
			}
		}
		
		public class GWDIMG_Generer_l:GARRIRO.Public.IHM.ChampImage.WDImage
		{
			
			public GWDFFEN_Edition Racine;
			public GWDFFEN_Edition Parent;
			
			
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 5248153664L;
				GEN_CheckSum = "811756542";
				GEN_Nom = "IMG_Générer_l";
				GEN_Type = 30001;
				SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
				SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(5, - 56);
				GEN_SetTailleInitiale(40, 40);
				
				SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(6));
				
				GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
				SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("") );
				
				GEN_SetStyleLibelle("Segoe WP",-11,4278190081,false,false,false,-1,0,0);
				GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\images\\light\\refresh.png");
				
				SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(6));
				SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
				_ActiveEcoute();
			}
			
			protected void _ActiveEcoute()
			{
			}
		}
		
		public class GWDM_Menu:GARRIRO.Public.IHM.Menu.WDMenuPrincipal
		{
			
			public GWDFFEN_Edition Racine;
			public GWDFFEN_Edition Parent;
			public GWDFFEN_Edition.GWDM_Menu.GWDMOPT_Enregistrer mWD_OPT_Enregistrer = new GWDFFEN_Edition.GWDM_Menu.GWDMOPT_Enregistrer();
			public GWDFFEN_Edition.GWDM_Menu.GWDMOPT_Fermer mWD_OPT_Fermer = new GWDFFEN_Edition.GWDM_Menu.GWDMOPT_Fermer();
			
			protected override void GEN_vInitialiserSousObjets()
			{
				mWD_OPT_Enregistrer.Racine = Parent.Racine;
				mWD_OPT_Enregistrer.Parent = this;
				mWD_OPT_Enregistrer.GEN_Parent = this;
				GEN_AjouteOption(mWD_OPT_Enregistrer);
				
				mWD_OPT_Fermer.Racine = Parent.Racine;
				mWD_OPT_Fermer.Parent = this;
				mWD_OPT_Fermer.GEN_Parent = this;
				GEN_AjouteOption(mWD_OPT_Fermer);
			}
			
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_QUID = 442672864L;
				GEN_Nom = "_Menu";
				GEN_Type = 40001;
				GEN_VisibleInitial = true;
			}
			
			public class GWDMOPT_Enregistrer:GARRIRO.Public.IHM.Menu.WDOptionMenuBouton
			{
				
				public GWDFFEN_Edition Racine;
				public GWDFFEN_Edition.GWDM_Menu Parent;
				
				
				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					GEN_QUID = 4099173464L;
					GEN_Nom = "OPT_Enregistrer";
					GEN_Type = 40001;
					SetPropriete(WDObjet.EPROPRIETE.PropImage, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\enregistrer.png")) ;
					SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Enregistrer") );
					
					GEN_EtatInitial = 0;
				}
				
				protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
				{
					pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Enregistrer";
					base.GEN_vPCODE_SelectionMenu(pcode);
					
					if ((this.Racine.mWD_SAI_Nom).OpEgal(""))
					{
						GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_MessageBoxErreur("Vous devez saisir un nom.");
						GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_RepriseSaisie(this.Racine.mWD_SAI_Nom);
					}
					
					if ((this.Racine.mWD_SAI_Mdp).OpEgal(""))
					{
						GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_MessageBoxErreur("Vous devez saisir un mot de passe.");
						GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_RepriseSaisie(this.Racine.mWD_SAI_Mdp);
					}
					
					GWDPWP7_MotDePasse.ms_Project.GetGWDFFEN_Edition().fWD_sauveMdp();
					GWDPWP7_MotDePasse.ms_Project.GetGWDFFEN_MotsDePasse().fWD_chargeMdp();
					
					GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
					
					return new WDVoid("GEN_vPCODE_SelectionMenu");
				}
			}
			
			public class GWDMOPT_Fermer:GARRIRO.Public.IHM.Menu.WDOptionMenuBouton
			{
				
				public GWDFFEN_Edition Racine;
				public GWDFFEN_Edition.GWDM_Menu Parent;
				
				
				protected override void GEN_vInitialiserObjet()
				{
					GEN_Fenetre = Racine;
					GEN_QUID = 4291344764L;
					GEN_Nom = "OPT_Fermer";
					GEN_Type = 40001;
					SetPropriete(WDObjet.EPROPRIETE.PropImage, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\fermer.png")) ;
					SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Fermer") );
					
					GEN_EtatInitial = 0;
				}
				
				protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
				{
					pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Fermer";
					base.GEN_vPCODE_SelectionMenu(pcode);
					
					GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
					
					return new WDVoid("GEN_vPCODE_SelectionMenu");
				}
			}
		}
	}
}
