/*
 * Describes one car: a name, a photo path, an exit date, an exit flag, a count of reserves, the
 * list of their numbers and an observation, all kept as dynamic WDObjet members reachable by name
 * or by index. AjouteReserve keeps the count and the list in step. Sauve and Charge move the seven
 * fields through the COL_RetourAuto helpers in one fixed order: the photo as an image block, and
 * every other field as a single line.
 */
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.TypeComplexe.POO;
namespace GenerationPhone7
{
	public class GWDCCVoiture: WDClasse
	{
		public WDObjet mWD_m_sNomVoiture = new WDChaine();
		public WDObjet mWD_m_sPhotoVoiture = new WDChaine();
		public WDObjet mWD_m_dhDateSortie = new WDDate();
		public WDObjet mWD_m_bSortie = new WDBooleen();
		public WDObjet mWD_m_nNbReserve = new WDEntier();
		public WDObjet mWD_m_sListeReserve = new WDChaine();
		public WDObjet mWD_m_sObservation = new WDChaine();
		protected override WDObjet GEN_vGetMembreByName (string sNomMembre)
		{
			switch (sNomMembre)
			{
				case "m_snomvoiture":
					return mWD_m_sNomVoiture;
				case "m_sphotovoiture":
					return mWD_m_sPhotoVoiture;
				case "m_dhdatesortie":
					return mWD_m_dhDateSortie;
				case "m_bsortie":
					return mWD_m_bSortie;
				case "m_nnbreserve":
					return mWD_m_nNbReserve;
				case "m_slistereserve":
					return mWD_m_sListeReserve;
				case "m_sobservation":
					return mWD_m_sObservation;
				default:
					return base.GEN_vGetMembreByName(sNomMembre);
			}
		}
		/// <summary>
		/// Indices 0 to 6 are this class's members, and anything beyond them is passed to the base
		/// class reduced by 7.
		/// </summary>
		protected override bool GEN_vGetMembreByIndex (int nIndice, out WDObjet membre, out string sNomMembre, out bool bMembreStatique)
		{
			switch (nIndice)
			{
				case 0:
					membre = mWD_m_sNomVoiture;
					sNomMembre = "mWD_m_sNomVoiture";
					bMembreStatique = false;
					return true;
				case 1:
					membre = mWD_m_sPhotoVoiture;
					sNomMembre = "mWD_m_sPhotoVoiture";
					bMembreStatique = false;
					return true;
				case 2:
					membre = mWD_m_dhDateSortie;
					sNomMembre = "mWD_m_dhDateSortie";
					bMembreStatique = false;
					return true;
				case 3:
					membre = mWD_m_bSortie;
					sNomMembre = "mWD_m_bSortie";
					bMembreStatique = false;
					return true;
				case 4:
					membre = mWD_m_nNbReserve;
					sNomMembre = "mWD_m_nNbReserve";
					bMembreStatique = false;
					return true;
				case 5:
					membre = mWD_m_sListeReserve;
					sNomMembre = "mWD_m_sListeReserve";
					bMembreStatique = false;
					return true;
				case 6:
					membre = mWD_m_sObservation;
					sNomMembre = "mWD_m_sObservation";
					bMembreStatique = false;
					return true;
				default:
					return base.GEN_vGetMembreByIndex(nIndice - 7, out membre, out sNomMembre, out bMembreStatique);
			}
		}
		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("AjouteReserve", "fWD_ajouteReserve");
			GEN_DeclareProcedure("Sauve", "fWD_sauve");
			GEN_DeclareProcedure("Charge", "fWD_charge");
		}
		public GWDCCVoiture(){}
		protected void destructeur()
		{
		}
		/// <summary>
		/// The counter and the list must change together. Each number is appended with a trailing
		/// CRLF, so adding reserves 3 then 5 to an empty list gives "3\r\n5\r\n" and raises the
		/// count by 2.
		/// </summary>
		public void fWD_ajouteReserve(WDObjet vWD_nIDReserve)
		{
			mWD_m_nNbReserve.vOpInc();
			mWD_m_sListeReserve.SetValeur((WDObjet)mWD_m_sListeReserve.OpPlus((WDObjet)vWD_nIDReserve.OpPlus("\r\n")));
		}
		/// <summary>
		/// The list's line breaks are turned into markers by ecritChaine, which keeps each field on
		/// one line of the file. fWD_charge must read the fields back in exactly this order.
		/// </summary>
		public void fWD_sauve(WDObjet vWD_nFic)
		{
			GWDCPCOL_RetourAuto.fWD_ecritChaine(vWD_nFic, mWD_m_sNomVoiture);
			GWDCPCOL_RetourAuto.fWD_ecritImage(vWD_nFic, mWD_m_sPhotoVoiture);
			GWDCPCOL_RetourAuto.fWD_ecritChaine(vWD_nFic, mWD_m_dhDateSortie);
			GWDCPCOL_RetourAuto.fWD_ecritChaine(vWD_nFic, mWD_m_bSortie);
			GWDCPCOL_RetourAuto.fWD_ecritChaine(vWD_nFic, mWD_m_nNbReserve);
			GWDCPCOL_RetourAuto.fWD_ecritChaine(vWD_nFic, mWD_m_sListeReserve);
			GWDCPCOL_RetourAuto.fWD_ecritChaine(vWD_nFic, mWD_m_sObservation);
		}
		/// <summary>
		/// Mirrors fWD_sauve field by field. The reserve list gets its CRLF separators back through
		/// litChaine, and the photo field receives the path of the file that litImage rewrites.
		/// </summary>
		public void fWD_charge(WDObjet vWD_nFic)
		{
			mWD_m_sNomVoiture.SetValeur(GWDCPCOL_RetourAuto.fWD_litChaine(vWD_nFic));
			mWD_m_sPhotoVoiture.SetValeur(GWDCPCOL_RetourAuto.fWD_litImage(vWD_nFic));
			mWD_m_dhDateSortie.SetValeur(GWDCPCOL_RetourAuto.fWD_litChaine(vWD_nFic));
			mWD_m_bSortie.SetValeur(GWDCPCOL_RetourAuto.fWD_litChaine(vWD_nFic));
			mWD_m_nNbReserve.SetValeur(GWDCPCOL_RetourAuto.fWD_litChaine(vWD_nFic));
			mWD_m_sListeReserve.SetValeur(GWDCPCOL_RetourAuto.fWD_litChaine(vWD_nFic));
			mWD_m_sObservation.SetValeur(GWDCPCOL_RetourAuto.fWD_litChaine(vWD_nFic));
		}
	}
}
