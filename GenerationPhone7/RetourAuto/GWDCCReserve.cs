/*
 * Holds one reserve entry: an integer X and Y position, a photo path and a description, each kept
 * as a dynamic WDObjet member that the runtime can reach by name or by index. Sauve and Charge
 * write and read these four fields through the COL_RetourAuto helpers, one field after another. A
 * record written by one can be read back by the other only while both keep the same field order.
 */
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.TypeComplexe.POO;
namespace GenerationPhone7
{
	public class GWDCCReserve: WDClasse
	{
		public WDObjet mWD_m_nPosX = new WDEntier();
		public WDObjet mWD_m_nPosY = new WDEntier();
		public WDObjet mWD_m_sPhoto = new WDChaine();
		public WDObjet mWD_m_sDescription = new WDChaine();
		/// <summary>
		/// Names arrive in lower case, and any name not listed here falls through to the base
		/// class.
		/// </summary>
		protected override WDObjet GEN_vGetMembreByName (string sNomMembre)
		{
			switch (sNomMembre)
			{
				case "m_nposx":
					return mWD_m_nPosX;
				case "m_nposy":
					return mWD_m_nPosY;
				case "m_sphoto":
					return mWD_m_sPhoto;
				case "m_sdescription":
					return mWD_m_sDescription;
				default:
					return base.GEN_vGetMembreByName(sNomMembre);
			}
		}
		/// <summary>
		/// Indices 0 to 3 are this class's members. Higher indices are shifted down by 4 before the
		/// base class resolves them, so adding a member means adding a case and raising this
		/// offset.
		/// </summary>
		protected override bool GEN_vGetMembreByIndex (int nIndice, out WDObjet membre, out string sNomMembre, out bool bMembreStatique)
		{
			switch (nIndice)
			{
				case 0:
					membre = mWD_m_nPosX;
					sNomMembre = "mWD_m_nPosX";
					bMembreStatique = false;
					return true;
				case 1:
					membre = mWD_m_nPosY;
					sNomMembre = "mWD_m_nPosY";
					bMembreStatique = false;
					return true;
				case 2:
					membre = mWD_m_sPhoto;
					sNomMembre = "mWD_m_sPhoto";
					bMembreStatique = false;
					return true;
				case 3:
					membre = mWD_m_sDescription;
					sNomMembre = "mWD_m_sDescription";
					bMembreStatique = false;
					return true;
				default:
					return base.GEN_vGetMembreByIndex(nIndice - 4, out membre, out sNomMembre, out bMembreStatique);
			}
		}
		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("Sauve", "fWD_sauve");
			GEN_DeclareProcedure("Charge", "fWD_charge");
		}
		public GWDCCReserve(){}
		protected void destructeur()
		{
		}
		public void fWD_sauve(WDObjet vWD_nFic)
		{
			GWDCPCOL_RetourAuto.fWD_ecritChaine(vWD_nFic, mWD_m_nPosX);
			GWDCPCOL_RetourAuto.fWD_ecritChaine(vWD_nFic, mWD_m_nPosY);
			GWDCPCOL_RetourAuto.fWD_ecritImage(vWD_nFic, mWD_m_sPhoto);
			GWDCPCOL_RetourAuto.fWD_ecritChaine(vWD_nFic, mWD_m_sDescription);
		}
		/// <summary>
		/// Fields are read in the order fWD_sauve wrote them. litImage also recreates the photo
		/// file and returns its path as the new photo value.
		/// </summary>
		public void fWD_charge(WDObjet vWD_nFic)
		{
			mWD_m_nPosX.SetValeur(GWDCPCOL_RetourAuto.fWD_litChaine(vWD_nFic));
			mWD_m_nPosY.SetValeur(GWDCPCOL_RetourAuto.fWD_litChaine(vWD_nFic));
			mWD_m_sPhoto.SetValeur(GWDCPCOL_RetourAuto.fWD_litImage(vWD_nFic));
			mWD_m_sDescription.SetValeur(GWDCPCOL_RetourAuto.fWD_litChaine(vWD_nFic));
		}
	}
}
