/*
 * Keeps two global arrays, one of cars and one of reserves, and persists both to a single text
 * file. Reserves are appended to gtabReserve, and each car records a reserve by its position
 * there, so the two arrays are saved and loaded together. The file holds the car count, each car's
 * record, the reserve count and each reserve's record. Strings are written one per line with their
 * line breaks replaced by a marker, and images are written as a path line, a line count and hex
 * lines. Loading reads exactly this sequence back, or builds thirty sample cars when no file
 * exists.
 */
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.TypeComplexe.Tableau;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.WL.DateHeure;
using GARRIRO.Public.WL.Hasard;
using GARRIRO.Public.WL.Tableau;
using GARRIRO.Public.WL.Chaine;
using GARRIRO.Public.WL.DiversSTD;
namespace GenerationPhone7
{
	public class GWDCPCOL_RetourAuto: WDCollectionProcedure
	{
		public static WDObjet vWD_gtabVoitures;
		public static WDObjet vWD_gtabReserve;
		/// <summary>
		/// Runs when the collection is declared. Both arrays start empty, with one dimension each
		/// and typed to their class, and are registered under the names the rest of the project
		/// uses.
		/// </summary>
		protected override WDObjet GEN_vPCODE_Initialisation (PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "Déclaration de COL_RetourAuto";
			base.GEN_vPCODE_Initialisation(pcode);
			vWD_gtabVoitures = new WDTableauSimple(1, new int[]{0}, 0, 37, typeof(GWDCCVoiture), false, null);
			GEN_AjouteVariableGlobale("gtabVoitures", vWD_gtabVoitures);
			vWD_gtabReserve = new WDTableauSimple(1, new int[]{0}, 0, 37, typeof(GWDCCReserve), false, null);
			GEN_AjouteVariableGlobale("gtabReserve", vWD_gtabReserve);
			return new WDVoid("GEN_vPCODE_Initialisation");
		}
		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("InitTableauVoiture", "fWD_initTableauVoiture");
			GEN_DeclareProcedure("AjouteReserve", "fWD_ajouteReserve");
			GEN_DeclareProcedure("InfoVoiture", "fWD_infoVoiture");
			GEN_DeclareProcedure("SauveTableauVoiture", "fWD_sauveTableauVoiture");
			GEN_DeclareProcedure("EcritChaine", "fWD_ecritChaine");
			GEN_DeclareProcedure("EcritImage", "fWD_ecritImage");
			GEN_DeclareProcedure("ChargeTableauVoiture", "fWD_chargeTableauVoiture");
			GEN_DeclareProcedure("LitChaine", "fWD_litChaine");
			GEN_DeclareProcedure("LitImage", "fWD_litImage");
		}
		public GWDCPCOL_RetourAuto(){}
		static GWDCPCOL_RetourAuto(){}
		public static void fWD_initTableauVoiture()
		{
			using (var _x = new ContexteExecution.GEN_AutoNotifieProcedure("InitTableauVoiture", typeof(GWDCPCOL_RetourAuto)))
			{
				// Extracts the imgvoiture.png resource, which is the photo path given to every
				// sample car below.
				APIFichier.GEN_FExtraitRessource("imgvoiture.png", null);
				WDObjet vWD_oVoiture = null;
				vWD_oVoiture = new WDInstance(new GWDCCVoiture());
				WDObjet vWD_i = new WDEntier(1);

				// Builds cars 1 to 30, named "Voiture 1" to "Voiture 30". Each exit date is today
				// moved back by a random 1 to 7 days, and every car is marked as out.
				while (vWD_i.OpInfEgal(30))
				{
					((GWDCCVoiture) vWD_oVoiture.GetValeur()).mWD_m_sNomVoiture.SetValeur((WDObjet)(new WDChaine("Voiture ")).OpPlus(vWD_i));
					((GWDCCVoiture) vWD_oVoiture.GetValeur()).mWD_m_sPhotoVoiture.SetValeur("imgvoiture.png");
					((GWDCCVoiture) vWD_oVoiture.GetValeur()).mWD_m_dhDateSortie.SetValeur(APIDateHeure.GEN_DateDuJour());
					((GWDCCVoiture) vWD_oVoiture.GetValeur()).mWD_m_dhDateSortie.vOpDecPropriete(WDObjet.EPROPRIETE.PropJour, APIHasard.GEN_Hasard(1, 7));
					((GWDCCVoiture) vWD_oVoiture.GetValeur()).mWD_m_bSortie.SetValeur(true);
					APITableau.GEN_Ajoute(vWD_gtabVoitures, vWD_oVoiture);
					vWD_i.vOpInc();
				}
			}
		}
		/// <summary>
		/// The reserve is appended first so that the occurrence count then equals its 1-based
		/// position. With 2 reserves already stored, the new one is number 3, and car nVoiture
		/// records "3".
		/// </summary>
		public static void fWD_ajouteReserve(WDObjet vWD_nVoiture, WDObjet vWD_clReserve)
		{
			using (var _x = new ContexteExecution.GEN_AutoNotifieProcedure("AjouteReserve", typeof(GWDCPCOL_RetourAuto)))
			{
				APITableau.GEN_Ajoute(vWD_gtabReserve, vWD_clReserve);
				((GWDCCVoiture) vWD_gtabVoitures.GetSousElement(vWD_nVoiture).GetValeur()).fWD_ajouteReserve(vWD_gtabReserve.GetPropriete(WDObjet.EPROPRIETE.PropOccurrence));
			}
		}
		/// <summary>
		/// Looks the car up by its index in gtabVoitures, which is 1-based, as the save and load
		/// loops show.
		/// </summary>
		public static WDObjet fWD_infoVoiture(WDObjet vWD_nIDCar)
		{
			WDObjet retour;
			using (var _x = new ContexteExecution.GEN_AutoNotifieProcedure("InfoVoiture", typeof(GWDCPCOL_RetourAuto)))
			{
				retour = vWD_gtabVoitures.GetSousElement(vWD_nIDCar);
			}
			return retour;
		}
		public static void fWD_sauveTableauVoiture()
		{
			using (var _x = new ContexteExecution.GEN_AutoNotifieProcedure("SauveTableauVoiture", typeof(GWDCPCOL_RetourAuto)))
			{
				WDObjet vWD_nFic = new WDEntier();
				vWD_nFic.SetValeur(APIFichier.GEN_FCree("voitures.txt", 0));
				// The count line comes first so that the loader knows how many car records to read
				// before the reserve section starts.
				APIFichier.GEN_FEcritLigne(vWD_nFic.GetInt(), vWD_gtabVoitures.GetPropriete(WDObjet.EPROPRIETE.PropOccurrence));
				WDObjet vWD_nNb = new WDEntier(vWD_gtabVoitures.GetPropriete(WDObjet.EPROPRIETE.PropOccurrence));
				WDObjet vWD_i = new WDEntier(1);

				while (vWD_i.OpInfEgal(vWD_nNb))
				{
					((GWDCCVoiture) vWD_gtabVoitures.GetSousElement(vWD_i).GetValeur()).fWD_sauve(vWD_nFic);
					vWD_i.vOpInc();
				}

				// Reserves are written in array order. Read back in the same order, each one keeps
				// the position that the cars' reserve lists point to.
				APIFichier.GEN_FEcritLigne(vWD_nFic.GetInt(), vWD_gtabReserve.GetPropriete(WDObjet.EPROPRIETE.PropOccurrence));
				WDObjet vWD_nNbReserve = new WDEntier(vWD_gtabReserve.GetPropriete(WDObjet.EPROPRIETE.PropOccurrence));
				WDObjet vWD_j = new WDEntier(1);

				while (vWD_j.OpInfEgal(vWD_nNbReserve))
				{
					((GWDCCReserve) vWD_gtabReserve.GetSousElement(vWD_j).GetValeur()).fWD_sauve(vWD_nFic);
					vWD_j.vOpInc();
				}

				APIFichier.GEN_FFerme(vWD_nFic.GetInt());
			}
		}
		public static void fWD_ecritChaine(WDObjet vWD_nFic, WDObjet vWD_sChaine)
		{
			using (var _x = new ContexteExecution.GEN_AutoNotifieProcedure("EcritChaine", typeof(GWDCPCOL_RetourAuto)))
			{
				WDObjet vWD_sInsertChaine = new WDChaine();
				// Replacing CRLF with <RC> keeps a multi-line value, such as a car's reserve list,
				// on one line. litChaine reverses the replacement.
				vWD_sInsertChaine.SetValeur(APIChaine.GEN_Remplace(vWD_sChaine, new WDChaine("\r\n"), new WDChaine("<RC>"), 0));
				APIFichier.GEN_FEcritLigne(vWD_nFic.GetInt(), vWD_sInsertChaine);
			}
		}
		public static void fWD_ecritImage(WDObjet vWD_nFic, WDObjet vWD_sCheminImage)
		{
			using (var _x = new ContexteExecution.GEN_AutoNotifieProcedure("EcritImage", typeof(GWDCPCOL_RetourAuto)))
			{
				WDObjet vWD_bBuffer = new WDBuffer();
				vWD_bBuffer.SetValeur(APIFichier.GEN_FChargeBuffer(vWD_sCheminImage.GetString()));
				// The first line of the block is the path returned by FExtraitChemin, and litImage
				// later saves the decoded bytes back to that path.
				APIFichier.GEN_FEcritLigne(vWD_nFic.GetInt(), APIFichier.GEN_FExtraitChemin(vWD_sCheminImage.GetString(), 12));
				WDObjet vWD_sHexa = new WDChaine();
				// The image is converted to hex with line breaks between its lines (none after the
				// last one): the lines written are the breaks plus one, none for an empty image.
				vWD_sHexa.SetValeur(APIDiversSTD.GEN_BufferVersHexa(vWD_bBuffer, 1, 256));
				WDObjet vWD_nNbLignes = new WDEntier();
				vWD_nNbLignes.SetValeur(APIChaine.GEN_ChaineOccurence(vWD_sHexa, new WDChaine("\r\n"), 0));
				if (vWD_sHexa.OpDiff("")) vWD_nNbLignes.vOpInc();
				APIFichier.GEN_FEcritLigne(vWD_nFic.GetInt(), vWD_nNbLignes);
				WDObjet vWD_nNb = new WDEntier(vWD_nNbLignes);
				WDObjet vWD_i = new WDEntier(1);

				// Each hex line is written by its 1-based position in the CRLF-separated string,
				// so the count line above tells litImage how many lines follow.
				while (vWD_i.OpInfEgal(vWD_nNb))
				{
					APIFichier.GEN_FEcritLigne(vWD_nFic.GetInt(), APIChaine.GEN_ExtraitChaine(vWD_sHexa, vWD_i.GetInt(), new WDChaine("\r\n"), 0));
					vWD_i.vOpInc();
				}
			}
		}
		public static void fWD_chargeTableauVoiture()
		{
			using (var _x = new ContexteExecution.GEN_AutoNotifieProcedure("ChargeTableauVoiture", typeof(GWDCPCOL_RetourAuto)))
			{
				// Without a save file, only the sample cars are generated and nothing is read, so
				// no reserves exist after this path.
				if (APIFichier.GEN_FFichierExiste("voitures.txt").OpEgal(false))
				{
					GWDCPCOL_RetourAuto.fWD_initTableauVoiture();
					return;
				}
				WDObjet vWD_nFic = new WDEntier();
				vWD_nFic.SetValeur(APIFichier.GEN_FOuvre("voitures.txt", 3));
				WDObjet vWD_nNb = new WDEntier();
				vWD_nNb.SetValeur(APIChaine.GEN_Val(APIFichier.GEN_FLitLigne(vWD_nFic.GetInt())));
				WDObjet vWD_oItem = null;
				// A single instance is filled by fWD_charge and added on each pass. Records are
				// appended after whatever the arrays already hold.
				vWD_oItem = new WDInstance(new GWDCCVoiture());
				WDObjet vWD_i = new WDEntier(vWD_nNb);
				WDObjet vWD_iT = new WDEntier(1);

				while (vWD_iT.OpInfEgal(vWD_i))
				{
					((GWDCCVoiture) vWD_oItem.GetValeur()).fWD_charge(vWD_nFic);
					APITableau.GEN_Ajoute(vWD_gtabVoitures, vWD_oItem);
					vWD_iT.vOpInc();
				}

				WDObjet vWD_nNbReserve = new WDEntier();
				// The reserve count line comes right after the last car record, so any change to
				// the car record layout moves the point where this count is read.
				vWD_nNbReserve.SetValeur(APIChaine.GEN_Val(APIFichier.GEN_FLitLigne(vWD_nFic.GetInt())));
				WDObjet vWD_oReserve = null;
				vWD_oReserve = new WDInstance(new GWDCCReserve());
				WDObjet vWD_j = new WDEntier(vWD_nNbReserve);
				WDObjet vWD_k = new WDEntier(1);

				while (vWD_k.OpInfEgal(vWD_j))
				{
					((GWDCCReserve) vWD_oReserve.GetValeur()).fWD_charge(vWD_nFic);
					APITableau.GEN_Ajoute(vWD_gtabReserve, vWD_oReserve);
					vWD_k.vOpInc();
				}

				APIFichier.GEN_FFerme(vWD_nFic.GetInt());
			}
		}
		public static WDObjet fWD_litChaine(WDObjet vWD_nFic)
		{
			WDObjet retour;
			using (var _x = new ContexteExecution.GEN_AutoNotifieProcedure("LitChaine", typeof(GWDCPCOL_RetourAuto)))
			{
				WDObjet vWD_sChaine = new WDChaine();
				vWD_sChaine.SetValeur(APIChaine.GEN_Remplace(APIFichier.GEN_FLitLigne(vWD_nFic.GetInt()), new WDChaine("<RC>"), new WDChaine("\r\n"), 0));
				retour = vWD_sChaine;
			}
			return retour;
		}
		/// <summary>
		/// Reads the block written by ecritImage: a path, a line count, then that many hex lines.
		/// </summary>
		public static WDObjet fWD_litImage(WDObjet vWD_nFic)
		{
			WDObjet retour;
			using (var _x = new ContexteExecution.GEN_AutoNotifieProcedure("LitImage", typeof(GWDCPCOL_RetourAuto)))
			{
				WDObjet vWD_sCheminImage = new WDChaine();
				vWD_sCheminImage.SetValeur(APIFichier.GEN_FLitLigne(vWD_nFic.GetInt()));
				WDObjet vWD_sHexa = new WDChaine();
				WDObjet vWD_nTaille = new WDEntier();
				vWD_nTaille.SetValeur(APIChaine.GEN_Val(APIFichier.GEN_FLitLigne(vWD_nFic.GetInt())));
				WDObjet vWD_nNb = new WDEntier(vWD_nTaille);
				WDObjet vWD_i = new WDEntier(1);

				while (vWD_i.OpInfEgal(vWD_nNb))
				{
					// Each hex line is rejoined with CRLF, restoring the line breaks that
					// separated the lines when they were written one by one.
					vWD_sHexa.SetValeur(vWD_sHexa.OpPlus(APIFichier.GEN_FLitLigne(vWD_nFic.GetInt()).OpPlus("\r\n")));
					vWD_i.vOpInc();
				}

				WDObjet vWD_bBuffer = new WDBuffer();
				vWD_bBuffer.SetValeur(APIDiversSTD.GEN_HexaVersBuffer(vWD_sHexa.GetString(), 1));
				// The decoded bytes are written to the stored path, and that path is returned as
				// the photo field's value.
				APIFichier.GEN_FSauveBuffer(vWD_sCheminImage.GetString(), vWD_bBuffer);
				retour = vWD_sCheminImage;
			}
			return retour;
		}
	}
}
