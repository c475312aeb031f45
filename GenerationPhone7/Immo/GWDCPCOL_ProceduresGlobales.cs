using System;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Attributs;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.WL.Chaine;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.WL.Tableau;

namespace GenerationPhone7
{
	/// <summary>
	/// Collection des procédures globales du projet
	/// </summary>
	public class GWDCPCOL_ProceduresGlobales : GARRIRO.Public.Core.WDCollectionProcedure
	{
		/// <summary>
		/// Charge depuis le fichier les dernières recherches effectuées.
		/// </summary>
		public static void  fWD_chargeRecherches()
		{
			// The notifier wraps the body so the runtime sees this procedure under the name
			// "ChargeRecherches" for as long as it runs.
			using (new GEN_AutoNotifieProcedure("ChargeRecherches", typeof(GWDCPCOL_ProceduresGlobales)))
			{
				// Fonction "ChargeRecherches"
				// Charge depuis le fichier les dernières recherches effectuées.
				//
				// Liste des paramètres :
				//
				// Liste des variables locales :
				// - sChaine est une chaîne
				//
				// Description des traitements :
				// // Charge les précédentes recherches
				// sChaine = fChargeTexte(gsFichierRecherches)
				// // Découpe le résultat aux marques de fin de ligne
				// SI sChaine <> "" ALORS
				//     ChaineVersTableau(sChaine, gtabRecherche, RC, Tab)
				// SINON
				//     SupprimeTout(gtabRecherche)
				// FIN
				
				WDChaine vWD_sChaine = new WDChaine() ;
				// The whole file is read as one string, one row per line and one column per tab,
				// matching what SauveRecherches writes.
				vWD_sChaine .SetValeur(APIFichier.GEN_FChargeTexte(GWDPWP7_Immo.vWD_gsFichierRecherches.GetString()));
				// An empty string covers both an empty file and nothing to read. In that case the
				// array is cleared instead of parsed, so searches from an earlier load never stay
				// behind.
				if (vWD_sChaine.OpDiff(""))
				{
					// CRLF separates rows and tab separates members. These separators must stay
					// the same as in SauveRecherches, or a saved file will not reload into the
					// same rows.
					APITableau.GEN_ChaineVersTableau(vWD_sChaine, GWDPWP7_Immo.vWD_gtabRecherche, "\r\n", "\t");
				}
				else
				{
					// Clearing keeps the array consistent with an empty file.
					APITableau.GEN_TableauSupprimeTout(GWDPWP7_Immo.vWD_gtabRecherche);
				}
			}
		}
		
		/// <summary>
		/// Sauvegarde dans un fichier les dernières recherches effectuées.
		/// </summary>
		public static void  fWD_sauveRecherches()
		{
			using (new GEN_AutoNotifieProcedure("SauveRecherches", typeof(GWDCPCOL_ProceduresGlobales)))
			{
				// Fonction "SauveRecherches"
				// Sauvegarde dans un fichier les dernières recherches effectuées.
				//
				// Liste des paramètres :
				//
				// Liste des variables locales :
				// - sTexte est une chaîne
				//
				// Sauvegarde dans le dossier courant
				// sTexte = TableauVersChaine(gtabRecherche, RC, TAB )
				// fSauveTexte(gsFichierRecherches, sTexte)
				WDChaine vWD_sTexte = new WDChaine() ;
				// The separators must stay identical to the ones ChargeRecherches splits on: CRLF
				// between searches, tab between members.
				vWD_sTexte .SetValeur(APITableau.GEN_TableauVersChaine(GWDPWP7_Immo.vWD_gtabRecherche, "\r\n", "\t"));
				// The saved file is overwritten with the current array. An empty array gives an
				// empty text, which ChargeRecherches reads back as a cleared array.
				APIFichier.GEN_FSauveTexte(GWDPWP7_Immo.vWD_gsFichierRecherches.GetString(), vWD_sTexte);
			}
		}
		
		/// <summary>
		/// Retourne l'ID du dernier ID de recherche le plus grand
		/// </summary>
		public static WDObjet fWD_donneIDRecherche()
		{
			using (new GEN_AutoNotifieProcedure("DonneIDRecherche", typeof(GWDCPCOL_ProceduresGlobales)))
			{
				// Fonction "DonneIDRecherche"
				// Retourne l'ID du dernier ID de recherche le plus grand
				//
				// Liste des paramètres :
				//
				// Liste des variables locales :
				// - nReturn est un entier = 1
				// - I est un entier sur 4 octets
				//
				// Determine le plus grand ID de recherche
				
				WDEntier vWD_nReturn = new WDEntier() ;
				// Starting at 1 means the result is never below 2, even when the array is empty or
				// every ID is 0 or negative.
				vWD_nReturn .SetValeur(1);
				WDEntier vWD_I = new WDEntier() ;
				WDEntier vWD_nOccurrence = new WDEntier() ;
				
				// Determine le plus grand ID de recherche
				vWD_nOccurrence.SetValeur(APITableau.GEN_TableauOccurrence(GWDPWP7_Immo.vWD_gtabRecherche));
				// Array indexes run from 1 to the occurrence count inclusive. With zero
				// occurrences the loop does not run.
				vWD_I.SetValeur(1);
				while (vWD_I.OpInfEgal(vWD_nOccurrence))
				{
					// Each element is cast to GWDCSTRecherche, so the array must hold only that
					// structure.
					if (((GWDCSTRecherche) GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement(vWD_I)).mWD_nID.OpSup(vWD_nReturn))
					{
						// Only a strictly greater ID replaces the current maximum. For example,
						// IDs 3, 7 and 5 leave 7 here, and the procedure returns 8.
						vWD_nReturn.SetValeur(((GWDCSTRecherche) GWDPWP7_Immo.vWD_gtabRecherche.GetSousElement(vWD_I)).mWD_nID);
					}
					vWD_I.vOpInc();
				}
				// Retourne l'ID de recherche + 1
				vWD_nReturn.vOpInc();
				// The result is one above the largest ID, so a new search never reuses an existing
				// ID.
				return (vWD_nReturn);
			}
		}
		
		/// <summary>
		/// Charge depuis le fichier les dernières recherches effectuées.
		/// </summary>
		public static void  fWD_chargeFavoris()
		{
			// Same pattern as ChargeRecherches, but this one fills the favourite IDs array from
			// gsFichierFavoris.
			using (new GEN_AutoNotifieProcedure("ChargeFavoris", typeof(GWDCPCOL_ProceduresGlobales)))
			{
				// Fonction "ChargeFavoris"
				// Charge depuis le fichier les dernières recherches effectuées.
				//
				// Liste des paramètres :
				//
				// Liste des variables locales :
				// - sChaine est une chaîne
				//
				// Description des traitements :
				// // Charge les précédentes recherches
				// sChaine = fChargeTexte(gsFichierFavoris)
				// // Découpe le résultat aux marques de fin de ligne
				// SI sChaine <> "" ALORS
				//     ChaineVersTableau(sChaine, gtabIDFavoris, RC, Tab)
				// SINON
				//     SupprimeTout(gtabIDFavoris)
				// FIN
				
				WDChaine vWD_sChaine = new WDChaine() ;
				// Rows are split on CRLF and columns on tab, the same separators SauveFavoris
				// writes.
				vWD_sChaine .SetValeur(APIFichier.GEN_FChargeTexte(GWDPWP7_Immo.vWD_gsFichierFavoris.GetString()));
				// An empty text clears the favourites instead of parsing, so no earlier entries
				// remain.
				if (vWD_sChaine.OpDiff(""))
				{
					// These separators must match the ones used in SauveFavoris.
					APITableau.GEN_ChaineVersTableau(vWD_sChaine, GWDPWP7_Immo.vWD_gtabIDFavoris, "\r\n", "\t");
				}
				else
				{
					// The favourites array is emptied to match an empty or unreadable file.
					APITableau.GEN_TableauSupprimeTout(GWDPWP7_Immo.vWD_gtabIDFavoris);
				}
			}
		}
		
		/// <summary>
		/// Sauvegarde dans un fichier les dernières recherches effectuées.
		/// </summary>
		public static void  fWD_sauveFavoris()
		{
			// Same pattern as SauveRecherches, applied to the favourite IDs.
			using (new GEN_AutoNotifieProcedure("SauveFavoris", typeof(GWDCPCOL_ProceduresGlobales)))
			{
				// Fonction "SauveFavoris"
				// Sauvegarde dans un fichier les dernières recherches effectuées.
				//
				// Liste des paramètres :
				//
				// Liste des variables locales :
				// - sTexte est une chaîne
				//
				// Sauvegarde dans le dossier courant
				// sTexte = TableauVersChaine(gtabIDFavoris, RC, TAB )
				// fSauveTexte(gsFichierFavoris, sTexte)
				WDChaine vWD_sTexte = new WDChaine() ;
				// The separators must stay identical to those in ChargeFavoris.
				vWD_sTexte .SetValeur(APITableau.GEN_TableauVersChaine(GWDPWP7_Immo.vWD_gtabIDFavoris, "\r\n", "\t"));
				// The favourites file is fully overwritten with the current array.
				APIFichier.GEN_FSauveTexte(GWDPWP7_Immo.vWD_gsFichierFavoris.GetString(), vWD_sTexte);
			}
		}
		
		/// <summary>
		/// Retourne le prix formaté pour l'affichage
		/// </summary>
		public static WDObjet fWD_formatePrix(WDObjet vWD_nPrix)
		{
			// The price is turned into text and copied one character at a time from right to left.
			// A space goes in front of every third character. For example, 1234567 gives "1 234
			// 567 €".
			using (new GEN_AutoNotifieProcedure("FormatePrix", typeof(GWDCPCOL_ProceduresGlobales)))
			{
				// Fonction "FormatePrix"
				// Retourne le prix formaté pour l'affichage
				//
				// Liste des paramètres :
				// - nPrix [Type : Réel] :
				//
				// Liste des variables locales :
				// - Prix est une chaîne = ""
				// - sValeur est une chaîne = nPrix
				// - I est un Entier 64 bits
				
				WDChaine vWD_Prix = new WDChaine() ;
				
				// sValeur holds the price as text, and every character in it is counted as a
				// digit.
				WDChaine vWD_sValeur = new WDChaine() ;
				vWD_sValeur .SetValeur(vWD_nPrix);
				WDEntier8 vWD_I = new WDEntier8() ;
				WDEntier8 vWD_nDernier = new WDEntier8() ;
					
				// --------------------------------
				// Creation des points de séparation
				// --------------------------------
				vWD_nDernier.SetValeur(((WDObjet)APIChaine.GEN_Taille(vWD_sValeur)).OpMoins(1));
				vWD_I.SetValeur(0);
				while (vWD_I.OpInfEgal(vWD_nDernier))
				{
					// A space is inserted before the 4th, 7th, 10th and 13th character from the
					// right. Values longer than 15 characters get no further separators.
					if (vWD_I.OpDans(new WDObjet[] { new WDEntier(3), new WDEntier(6), new WDEntier(9), new WDEntier(12) }))
					{
						// Ajoute un espace
						vWD_Prix.SetValeur(new WDChaine(" ").OpPlus(vWD_Prix));
					}
					// Insère les chiffres un par un de la droite vers la gauche
					vWD_Prix.SetValeur(vWD_sValeur.ExtraitChaine(((WDObjet)(APIChaine.GEN_Taille(vWD_sValeur)).OpMoins(vWD_I)).GetInt()).OpPlus(vWD_Prix));
					vWD_I.vOpInc();
				}
				// --------------------------------
				// Ajoute le caractère devise
				// --------------------------------
				vWD_Prix.SetValeur(vWD_Prix.OpPlus(" €"));
				// Retourne le prix reformaté
				return (vWD_Prix);
			}
		}
		
		/// <summary>
		/// Collection des procédures globales du projet
		/// </summary>
		protected override void  GEN_vDeclareProcedures()
		{
			// Each name is mapped to its method name. Both strings must match the procedure name
			// and the C# method exactly, or calls by name will not resolve.
			base.GEN_DeclareProcedure("ChargeRecherches", "fWD_chargeRecherches");
			base.GEN_DeclareProcedure("SauveRecherches", "fWD_sauveRecherches");
			base.GEN_DeclareProcedure("DonneIDRecherche", "fWD_donneIDRecherche");
			base.GEN_DeclareProcedure("ChargeFavoris", "fWD_chargeFavoris");
			base.GEN_DeclareProcedure("SauveFavoris", "fWD_sauveFavoris");
			base.GEN_DeclareProcedure("FormatePrix", "fWD_formatePrix");
		}
	}
}
