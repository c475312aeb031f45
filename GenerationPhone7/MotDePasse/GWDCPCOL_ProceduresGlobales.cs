#pragma warning disable
namespace GenerationPhone7
{
	using System.Text;
	using GARRIRO.Public.Core.Types;
	using static GARRIRO.Public.Core.Contexte.ContexteExecution;
	using GARRIRO.Public.WL.Fichier;
	using System.Windows;
	using GARRIRO.Public.WL.Chaine;
	public class GWDCPCOL_ProceduresGlobales : GARRIRO.Public.Core.WDCollectionProcedure
	{				// CP7
		public static new GARRIRO.Public.Core.Types.WDObjet fWD_controleMotDePasseGlobal(GARRIRO.Public.Core.Types.WDObjet vWD_sMotDePasseSaisie)
		{
			GARRIRO.Public.Core.Types.WDObjet vWD_RETOUR = null;
			GEN_AutoNotifieProcedure pNotifProc = new GEN_AutoNotifieProcedure("ControleMotDePasseGlobal", typeof(GWDCPCOL_ProceduresGlobales));
			try
			{
			#pragma warning disable 162
			#pragma warning restore 162
				GARRIRO.Public.Core.Types.WDObjet LOCAL_vWD_sMDP = new GARRIRO.Public.Core.Types.WDChaine();
				// POUR LE MOT DE PASSE GLOBAL, ON VA LIRE LE CONTENU DU FICHIER DES MOTS DE PASSE
				LOCAL_vWD_sMDP.SetValeur((GARRIRO.Public.Core.Types.WDObjet)(((GARRIRO.Public.Core.Types.WDChaine)(APIFichier.GEN_FChargeTexte(GWDPWP7_MotDePasse.vWD_gsFichierMotDePasseGlobal.GetString()))))); // fichier texte du mot de passe global
				// SI IL N'Y A PAS ENCORE DE MOT DE PASSE GLOBAL, ON LE CREE
				// The file keeps only a salted hash of it; one written in clear by an earlier version
				// is checked as it is and then replaced by its hash.
				if (LOCAL_vWD_sMDP.OpEgal((""))){
					APIFichier.GEN_FSauveTexte(GWDPWP7_MotDePasse.vWD_gsFichierMotDePasseGlobal.GetString(), new GARRIRO.Public.Core.Types.WDChaine(__sEmpreinte(vWD_sMotDePasseSaisie.GetString(), null)));
					vWD_RETOUR = new GARRIRO.Public.Core.Types.WDBooleen(true);
				}else{
					// SI LE MOT DE PASSE EXISTE, ON VERIFIE QU'ON A LE BON MDP
					string sStocke = LOCAL_vWD_sMDP.GetString();
					bool bEmpreinte = sStocke.StartsWith(PREFIXE_EMPREINTE);
					if (bEmpreinte ? __sEmpreinte(vWD_sMotDePasseSaisie.GetString(), sStocke) == sStocke : LOCAL_vWD_sMDP.OpEgal((vWD_sMotDePasseSaisie))){
						if (!bEmpreinte)
							APIFichier.GEN_FSauveTexte(GWDPWP7_MotDePasse.vWD_gsFichierMotDePasseGlobal.GetString(), new GARRIRO.Public.Core.Types.WDChaine(__sEmpreinte(vWD_sMotDePasseSaisie.GetString(), null)));
						vWD_RETOUR = new GARRIRO.Public.Core.Types.WDBooleen(true);
					}else{
						vWD_RETOUR = new GARRIRO.Public.Core.Types.WDBooleen(false);
					}
				}			}
			finally
			{
				if (pNotifProc != null)
					pNotifProc.Dispose();
			}
			return vWD_RETOUR;
		} // fWD_controleMotDePasseGlobal

		const string PREFIXE_EMPREINTE = "PBKDF2$";

		/// <summary>
		/// "PBKDF2$salt$hash" in base 64: the salt is read from sStocke, or drawn anew when it is null.
		/// </summary>
		static string __sEmpreinte(string sMotDePasse, string sStocke)
		{
			byte[] tabSel = new byte[16];
			if (sStocke == null)
				using (System.Security.Cryptography.RandomNumberGenerator alea = System.Security.Cryptography.RandomNumberGenerator.Create())
					alea.GetBytes(tabSel);
			else
				tabSel = System.Convert.FromBase64String(sStocke.Split('$')[1]);
			using (System.Security.Cryptography.Rfc2898DeriveBytes derive = new System.Security.Cryptography.Rfc2898DeriveBytes(sMotDePasse, tabSel, 10000))
				return PREFIXE_EMPREINTE + System.Convert.ToBase64String(tabSel) + "$" + System.Convert.ToBase64String(derive.GetBytes(32));
		}

		public static new GARRIRO.Public.Core.Types.WDObjet fWD_iDDisponible()
		{
			GARRIRO.Public.Core.Types.WDObjet vWD_RETOUR = null;
			GEN_AutoNotifieProcedure pNotifProc = new GEN_AutoNotifieProcedure("IDDisponible", typeof(GWDCPCOL_ProceduresGlobales));
			try
			{
			#pragma warning disable 162
			#pragma warning restore 162
				// POUR TROUVER L'ID DISPONIBLE, ON RECHERCHE LE PREMIER NON UTILISEE
				// BOUCLE POUR TROUVER L'ID
				GARRIRO.Public.Core.Types.WDObjet LOCAL_vWD_bUtilise = new GARRIRO.Public.Core.Types.WDBooleen();
				GARRIRO.Public.Core.Types.WDObjet LOCAL_vWD_i = new GARRIRO.Public.Core.Types.WDEntier();
				GARRIRO.Public.Core.Types.WDObjet LOCAL_vWD_nIdDispo = new GARRIRO.Public.Core.Types.WDEntier();
				LOCAL_vWD_bUtilise.SetValeur((false));
				LOCAL_vWD_i.SetValeur((1));
				LOCAL_vWD_nIdDispo.SetValeur((-1));
				while (LOCAL_vWD_bUtilise.OpEgal((false))){
					if (((bool)(((GARRIRO.Public.Core.Types.WDObjet)(APIFichier.GEN_FFichierExiste(fWD_donneCheminFichierMdp(LOCAL_vWD_i).GetString()))).OpEgal((false))))) {
						LOCAL_vWD_nIdDispo.SetValeur((LOCAL_vWD_i));
						LOCAL_vWD_bUtilise.SetValeur((true));
					}else{
						LOCAL_vWD_i.vOpInc();
					}
				}
				vWD_RETOUR = LOCAL_vWD_nIdDispo;			}
			finally
			{
				if (pNotifProc != null)
					pNotifProc.Dispose();
			}
			return vWD_RETOUR;
		} // fWD_iDDisponible

		public static new GARRIRO.Public.Core.Types.WDObjet fWD_donneCheminFichierMdp(GARRIRO.Public.Core.Types.WDObjet vWD_nID)
		{
			GARRIRO.Public.Core.Types.WDObjet vWD_RETOUR = null;
			using(new GEN_AutoNotifieProcedure("DonneCheminFichierMdp", typeof(GWDCPCOL_ProceduresGlobales)))
			{
			#pragma warning disable 162
			#pragma warning restore 162
				vWD_RETOUR = ((GARRIRO.Public.Core.Types.WDObjet)(((GARRIRO.Public.Core.Types.WDObjet)(((GARRIRO.Public.Core.Types.WDObjet)(GWDPWP7_MotDePasse.vWD_gsRepMotsDePasse)).OpPlus(("/")))).OpPlus(vWD_nID)));
				vWD_RETOUR = ((GARRIRO.Public.Core.Types.WDObjet)(vWD_RETOUR.OpPlus((".txt"))));			}
			return vWD_RETOUR;
		} // fWD_donneCheminFichierMdp

		public static new GARRIRO.Public.Core.Types.WDObjet fWD_donneNom(GARRIRO.Public.Core.Types.WDObjet vWD_sMdp)
		{
			GARRIRO.Public.Core.Types.WDObjet vWD_RETOUR = null;
			using(new GEN_AutoNotifieProcedure("DonneNom", typeof(GWDCPCOL_ProceduresGlobales)))
			{
			#pragma warning disable 162
			#pragma warning restore 162
				vWD_RETOUR = APIChaine.GEN_ExtraitChaine(vWD_sMdp, (1), GWDPWP7_MotDePasse.vWD_gsSep, (0));
			}return vWD_RETOUR;
		} // fWD_donneNom

		public static new GARRIRO.Public.Core.Types.WDObjet fWD_supprimeMdp(GARRIRO.Public.Core.Types.WDObjet vWD_nIDMdp)
		{
			GARRIRO.Public.Core.Types.WDObjet vWD_RETOUR = null;
			using(new GEN_AutoNotifieProcedure("SupprimeMdp", typeof(GWDCPCOL_ProceduresGlobales)))
			{
			#pragma warning disable 162
			#pragma warning restore 162
				vWD_RETOUR = ((GARRIRO.Public.Core.Types.WDBooleen)(APIFichier.GEN_FSupprime(fWD_donneCheminFichierMdp(vWD_nIDMdp).GetString())));
			}return vWD_RETOUR;
		} // fWD_supprimeMdp

		public static new GARRIRO.Public.Core.Types.WDObjet fWD_donneMdp(GARRIRO.Public.Core.Types.WDObjet vWD_sMdp)
		{
			GARRIRO.Public.Core.Types.WDObjet vWD_RETOUR = null;
			using(new GEN_AutoNotifieProcedure("DonneMdp", typeof(GWDCPCOL_ProceduresGlobales)))
			{
			#pragma warning disable 162
			#pragma warning restore 162
				vWD_RETOUR = APIChaine.GEN_ExtraitChaine(vWD_sMdp, (2), GWDPWP7_MotDePasse.vWD_gsSep, (0));
			}return vWD_RETOUR;
		} // fWD_donneMdp

		public static new GARRIRO.Public.Core.Types.WDObjet fWD_donneDescription(GARRIRO.Public.Core.Types.WDObjet vWD_sMdp)
		{
			GARRIRO.Public.Core.Types.WDObjet vWD_RETOUR = null;
			using(new GEN_AutoNotifieProcedure("DonneDescription", typeof(GWDCPCOL_ProceduresGlobales)))
			{
			#pragma warning disable 162
			#pragma warning restore 162
				vWD_RETOUR = APIChaine.GEN_ExtraitChaine(vWD_sMdp, (4), GWDPWP7_MotDePasse.vWD_gsSep, (0));
			}return vWD_RETOUR;
		} // fWD_donneDescription

		public static new GARRIRO.Public.Core.Types.WDObjet fWD_donneUtilisateur(GARRIRO.Public.Core.Types.WDObjet vWD_sMdp)
		{
			GARRIRO.Public.Core.Types.WDObjet vWD_RETOUR = null;
			using(new GEN_AutoNotifieProcedure("DonneUtilisateur", typeof(GWDCPCOL_ProceduresGlobales)))
			{
			#pragma warning disable 162
			#pragma warning restore 162
				vWD_RETOUR = APIChaine.GEN_ExtraitChaine(vWD_sMdp, (3), GWDPWP7_MotDePasse.vWD_gsSep, (0));
			}return vWD_RETOUR;
		} // fWD_donneUtilisateur

		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("ControleMotDePasseGlobal", "fWD_controleMotDePasseGlobal");
			GEN_DeclareProcedure("IDDisponible", "fWD_iDDisponible");
			GEN_DeclareProcedure("DonneCheminFichierMdp", "fWD_donneCheminFichierMdp");
			GEN_DeclareProcedure("DonneNom", "fWD_donneNom");
			GEN_DeclareProcedure("SupprimeMdp", "fWD_supprimeMdp");
			GEN_DeclareProcedure("DonneMdp", "fWD_donneMdp");
			GEN_DeclareProcedure("DonneDescription", "fWD_donneDescription");
			GEN_DeclareProcedure("DonneUtilisateur", "fWD_donneUtilisateur");
		}
	}
} // Namespace GenerationPhone7
#pragma warning restore
