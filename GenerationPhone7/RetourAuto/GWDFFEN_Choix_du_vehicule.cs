/*
 * Builds a vehicle picker window that lists every car of the global vWD_gtabVoitures array in a
 * repeating zone and lets the user pick one. When the window initialises, fWD_remplirZR rebuilds
 * the rows one per array element, in array order, so row i of ZR_Vehicule lines up with element i
 * of the array. The selection handler relies on that alignment to read the chosen car back from
 * the array: a car whose sortie flag is true opens FEN_Retour_Véhicule, any other shows an
 * information message. SAI_Filtre hides rows whose name label lacks its text and shows its note
 * text as a placeholder while empty. Each control gets the window as Racine before it is added, so
 * its GEN_Fenetre and event code can reach the window.
 */
namespace GenerationPhone7 {
	/// <summary>
	/// The window is its own Racine and Parent; child controls receive it as Racine, and
	/// fWD_remplirZR reaches the repeating zone through Racine.
	/// </summary>
	public class GWDFFEN_Choix_du_vehicule : GARRIRO.Public.IHM.IHMCore.WDFenetre
	{
		public GWDFFEN_Choix_du_vehicule Racine;
		public GWDFFEN_Choix_du_vehicule Parent;

		/// <summary>
		/// These three control fields stay null until GEN_vCreeChamp runs, and
		/// GEN_vInitialiserObjet dereferences them, so creation must come first.
		/// </summary>
		public GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule mWD_ZR_Vehicule;
		public GWDFFEN_Choix_du_vehicule.GWDLIB_Selectionnez_le_vehicule mWD_LIB_Selectionnez_le_vehicule;
		public GWDFFEN_Choix_du_vehicule.GWDSAI_Filtre mWD_SAI_Filtre;
		public  GWDFFEN_Choix_du_vehicule()
		{
			Racine = this;
			Parent = this;
		}
		/// <summary>
		/// Rebuilds the repeating zone from vWD_gtabVoitures while keeping the selected row where
		/// possible; called from the window initialisation and declared under the name "RemplirZR".
		/// </summary>
		public void fWD_remplirZR()
		{
			// The body runs inside a GEN_AutoNotifieProcedure scope named "RemplirZR", which the
			// using statement disposes when the body ends, even if it throws.
			using (new GARRIRO.Public.Core.Contexte.ContexteExecution.GEN_AutoNotifieProcedure("RemplirZR", this))
			{
GARRIRO.Public.Core.Types.WDObjet wd_l;
GARRIRO.Public.Core.Types.WDObjet wd_i;
GARRIRO.Public.Core.Types.WDObjet wd_j;
GARRIRO.Public.Core.Types.WDObjet wd_t;
// wd_l holds the zone's current value, later used as the row position to restore; it is read only
// when the zone has rows, so an empty zone leaves 0, meaning nothing to restore.
wd_l = new GARRIRO.Public.Core.Types.WDEntier();
wd_l.SetValeur(0);
if (Racine.mWD_ZR_Vehicule.GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropOccurrence).OpSup(0)) {
	wd_l.SetValeur(Racine.mWD_ZR_Vehicule);
}
// All rows are removed first so new rows are numbered again from 1; this is why wd_i can address
// both the array element and the row just added.
GARRIRO.Public.WL.ChampZR.APIChampZR.GEN_ZoneRepeteeSupprimeTout(Racine.mWD_ZR_Vehicule);
wd_i = new GARRIRO.Public.Core.Types.WDEntier();
// The element count is read once, so the loop covers the array as it stood on entry; with zero
// elements the body never runs and the zone stays empty.
wd_j = new GARRIRO.Public.Core.Types.WDEntier(GWDCPCOL_RetourAuto.vWD_gtabVoitures.GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropOccurrence));
wd_i.SetValeur(1);
while (wd_i.OpInfEgal(wd_j)) {
	wd_t = null;
	// Each pass wraps a fresh GWDCCVoiture instance and assigns element wd_i to it through
	// SetValeur; all row fields below are then read through wd_t.GetValeur().
	wd_t = new GARRIRO.Public.Core.Types.WDInstance(new GWDCCVoiture());
	wd_t.SetValeur(GWDCPCOL_RetourAuto.vWD_gtabVoitures.GetSousElement(wd_i));
	// The row added here is reached as row wd_i; the names "LIB_Vehicule", "LIB_DateSortie" and
	// "IMG_VOiture" are looked up as strings and must match the GEN_Nom of the row's controls.
	GARRIRO.Public.WL.ChampZR.APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Vehicule);
	Racine.mWD_ZR_Vehicule.GetSousElement(wd_i).GetSousElement("LIB_Vehicule").SetValeur(((GWDCCVoiture)wd_t.GetValeur()).mWD_m_sNomVoiture);
	// The sortie flag takes priority over the reserve count: a car with the flag true shows its
	// formatted exit date whatever its count, a car with the flag false and m_nNbReserve 2 shows
	// "- réparation -", and one with false and 0 shows "- dispo -".
	if (((GWDCCVoiture)wd_t.GetValeur()).mWD_m_bSortie.GetBool()) {
		Racine.mWD_ZR_Vehicule.GetSousElement(wd_i).GetSousElement("LIB_DateSortie").SetValeur(GARRIRO.Public.WL.DateHeure.APIDateHeure.GEN_DateVersChaine(((GWDCCVoiture)wd_t.GetValeur()).mWD_m_dhDateSortie, null));
	}
	else if (((GWDCCVoiture)wd_t.GetValeur()).mWD_m_nNbReserve.OpSup(0)) {
		Racine.mWD_ZR_Vehicule.GetSousElement(wd_i).GetSousElement("LIB_DateSortie").SetValeur("- réparation -");
	}
	else {
		Racine.mWD_ZR_Vehicule.GetSousElement(wd_i).GetSousElement("LIB_DateSortie").SetValeur("- dispo -");
	}
	Racine.mWD_ZR_Vehicule.GetSousElement(wd_i).GetSousElement("IMG_VOiture").SetValeur(((GWDCCVoiture)wd_t.GetValeur()).mWD_m_sPhotoVoiture);
	wd_i.vOpInc();
}
// Restores the saved position only when one was saved; for example, if row 3 was selected before
// the rebuild, row 3 is selected again afterwards.
if (wd_l.OpSup(0)) {
	GARRIRO.Public.WL.ChampZR.APIChampZR.GEN_ZoneRepeteePosition(Racine.mWD_ZR_Vehicule, wd_l.GetInt());
}
			}
		}
		/// <summary>
		/// Sets only the label of the running code and declares no globals.
		/// </summary>
		protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_DeclarationGlobales(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode, GARRIRO.Public.Core.Types.WDObjet[] WD_tabParam)
		{
			pcode.GEN_Libelle = "Déclarations globales de FEN_Choix_du_véhicule";
			return new GARRIRO.Public.Core.Types.WDVoid("");
		}
		/// <summary>
		/// The base initialisation runs first, then the zone is filled, so the list is built when
		/// the window opens.
		/// </summary>
		protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Initialisation(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "Initialisation de FEN_Choix_du_véhicule";
			base.GEN_vPCODE_Initialisation(pcode);
			Racine.fWD_remplirZR();
			return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Initialisation");
		}
		/// <summary>
		/// Maps the procedure name "RemplirZR" to the method fWD_remplirZR.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			base.GEN_DeclareProcedure("RemplirZR", "fWD_remplirZR");
		}
		protected void _ActiveEcoute()
		{
		}
		/// <summary>
		/// Creates the three top-level controls that GEN_vInitialiserObjet then wires to the
		/// window.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
			mWD_ZR_Vehicule = new GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule();
			mWD_LIB_Selectionnez_le_vehicule = new GWDFFEN_Choix_du_vehicule.GWDLIB_Selectionnez_le_vehicule();
			mWD_SAI_Filtre = new GWDFFEN_Choix_du_vehicule.GWDSAI_Filtre();
		}
		protected override void GEN_vInitialiserObjet()
		{
			GEN_QUID = 6828139664;
			GEN_CheckSum = "631813969";
			GEN_Nom = "FEN_Choix_du_véhicule";
			GEN_Type = 1;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			GEN_OrientationSupportee = 2;
			GEN_AscenseursAuto = true;
			GEN_SetModeOuverture(3);
			// Total size 320 by 533; the zone spans y 40 to 482 and the filter y 487 to 531, both
			// within that height.
			GEN_SetTailleTotale(320, 533);
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier(0));
			_ActiveEcoute();
			// Each child gets Racine before GEN_AjouteChamp; its own GEN_vInitialiserObjet copies
			// Racine into GEN_Fenetre, so Racine must be set before that runs.
			mWD_ZR_Vehicule.Racine = this.Racine;
			mWD_ZR_Vehicule.Parent = this;
			mWD_ZR_Vehicule.GEN_Parent = this;
			GEN_AjouteChamp(mWD_ZR_Vehicule);
			mWD_LIB_Selectionnez_le_vehicule.Racine = this.Racine;
			mWD_LIB_Selectionnez_le_vehicule.Parent = this;
			mWD_LIB_Selectionnez_le_vehicule.GEN_Parent = this;
			GEN_AjouteChamp(mWD_LIB_Selectionnez_le_vehicule);
			mWD_SAI_Filtre.Racine = this.Racine;
			mWD_SAI_Filtre.Parent = this;
			mWD_SAI_Filtre.GEN_Parent = this;
			GEN_AjouteChamp(mWD_SAI_Filtre);
		}
	/// <summary>
	/// The repeating zone of cars; its value serves as the selected row number, both when restored
	/// by fWD_remplirZR and when used as an array index on selection.
	/// </summary>
	public  class GWDZR_Vehicule : GARRIRO.Public.IHM.ChampZR.WDZoneRepetee
	{
		public GWDFFEN_Choix_du_vehicule Racine;
		public GWDFFEN_Choix_du_vehicule Parent;
		public  GWDZR_Vehicule()
		{
		}
		/// <summary>
		/// Supplies the row template used for every row the zone creates.
		/// </summary>
		protected override GARRIRO.Public.IHM.ChampZR.ItemZR GEN_vCreeItemZR()
		{
			return new GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule.GWDZR_Vehicule_ITEM(this);
		}
		protected override void GEN_vInitialiserObjet()
		{
			GEN_Fenetre = Racine;
			GEN_QUID = 6834693264;
			GEN_CheckSum = "626243176";
			GEN_Nom = "ZR_Vehicule";
			GEN_Type = 30;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			GEN_EtatInitial = 0;
			GEN_VisibleInitial = true;
			GEN_SetPositionInitiale(10, 40);
			GEN_SetTailleInitiale(300, 442);
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier(1));
			GEN_SetAncrage(1000, 1000, 1000, 1000, 10);
			// Row height 64 holds the 63-high image and the two 30-high labels placed at y -1 and
			// 34.
			GEN_HauteurLigne = 64;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine("Zone répétée"));
			GEN_SetStyleLibelle("Segoe WP", - 11, 16777215, false, false, false, -1, 0, 0);
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier(-16777216));
			_ActiveEcoute();
		}
		/// <summary>
		/// Handles a row selection by checking the selected car's sortie flag.
		/// </summary>
		protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Selection(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "Sélection d'une ligne de ZR_Vehicule";
			base.GEN_vPCODE_Selection(pcode);
			// GetSousElement(this) uses the zone, that is its selected row number, as the index
			// into vWD_gtabVoitures; this works because fWD_remplirZR adds rows in array order and
			// the filter only hides rows, so row numbers never shift.
			if (((GWDCCVoiture)GWDCPCOL_RetourAuto.vWD_gtabVoitures.GetSousElement(this).GetValeur()).mWD_m_bSortie.OpEgal(true)) {
				GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_OuvreFille("FEN_Retour_Véhicule", this);
			}
			else {
				GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Info("Cette voiture n'est pas sortie");
			}
			return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Selection");
		}
		/// <summary>
		/// Turns on the selection event that GEN_vPCODE_Selection handles.
		/// </summary>
		protected void _ActiveEcoute()
		{
			GEN_ActiveEvenement_Selection();
		}
	/// <summary>
	/// One row of the zone: a name label, a picture and a date or status label, placed side by
	/// side.
	/// </summary>
	public  class GWDZR_Vehicule_ITEM : GARRIRO.Public.IHM.ChampZR.ItemZR
	{
		private GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule Parent;
		public GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule.GWDZR_Vehicule_ITEM.GWDLIB_Vehicule mWD_LIB_Vehicule = new GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule.GWDZR_Vehicule_ITEM.GWDLIB_Vehicule();
		public GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule.GWDZR_Vehicule_ITEM.GWDIMG_VOiture mWD_IMG_VOiture = new GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule.GWDZR_Vehicule_ITEM.GWDIMG_VOiture();
		public GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule.GWDZR_Vehicule_ITEM.GWDLIB_DateSortie mWD_LIB_DateSortie = new GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule.GWDZR_Vehicule_ITEM.GWDLIB_DateSortie();
		/// <summary>
		/// Keeps the zone as a typed Parent so GEN_vInitialiserSousObjets can pass the zone's
		/// Racine down to the row's controls.
		/// </summary>
		public  GWDZR_Vehicule_ITEM(GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule Parent) : base(Parent)
		{
			this.Parent = Parent;
		}
		/// <summary>
		/// Each control of the row gets the zone's Racine and this row as parent before it is
		/// added, following the same order as the window's own controls.
		/// </summary>
		protected override void GEN_vInitialiserSousObjets()
		{
			mWD_LIB_Vehicule.Racine = Parent.Racine;
			mWD_LIB_Vehicule.Parent = this;
			mWD_LIB_Vehicule.GEN_Parent = this;
			GEN_AjouteChamp(mWD_LIB_Vehicule);
			mWD_IMG_VOiture.Racine = Parent.Racine;
			mWD_IMG_VOiture.Parent = this;
			mWD_IMG_VOiture.GEN_Parent = this;
			GEN_AjouteChamp(mWD_IMG_VOiture);
			mWD_LIB_DateSortie.Racine = Parent.Racine;
			mWD_LIB_DateSortie.Parent = this;
			mWD_LIB_DateSortie.GEN_Parent = this;
			GEN_AjouteChamp(mWD_LIB_DateSortie);
		}
	public  class GWDLIB_Vehicule : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
	{
		public GWDFFEN_Choix_du_vehicule Racine;
		public GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule.GWDZR_Vehicule_ITEM Parent;
		public  GWDLIB_Vehicule()
		{
		}
		protected override void GEN_vInitialiserObjet()
		{
			GEN_Fenetre = Racine;
			GEN_QUID = 6907341364;
			GEN_CheckSum = "626957351";
			GEN_Nom = "LIB_Vehicule";
			GEN_Type = 3;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			GEN_EtatInitial = 0;
			GEN_VisibleInitial = true;
			GEN_SetPositionInitiale(114, -1);
			GEN_SetTailleInitiale(185, 30);
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier(1));
			GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
			// This design-time text is overwritten for each row by fWD_remplirZR with the car's
			// name.
			Valeur = new GARRIRO.Public.Core.Types.WDChaine("Jaguar XJF");
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageVertical, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier(-16777216));
			GEN_TypeSaisie = 0;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMasqueSaisie, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new GARRIRO.Public.Core.Types.WDEntier(16777215));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new GARRIRO.Public.Core.Types.WDChaine("Segoe WP"));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new GARRIRO.Public.Core.Types.WDEntier(-11));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new GARRIRO.Public.Core.Types.WDBooleen(false));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new GARRIRO.Public.Core.Types.WDBooleen(false));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new GARRIRO.Public.Core.Types.WDBooleen(false));
			_ActiveEcoute();
		}
		protected void _ActiveEcoute()
		{
		}
	}
	public  class GWDIMG_VOiture : GARRIRO.Public.IHM.ChampImage.WDImage
	{
		public GWDFFEN_Choix_du_vehicule Racine;
		public GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule.GWDZR_Vehicule_ITEM Parent;
		public  GWDIMG_VOiture()
		{
		}
		protected override void GEN_vInitialiserObjet()
		{
			// GEN_Fenetre comes from Racine, which the row item sets before adding this control.
			GEN_Fenetre = Racine;
			GEN_QUID = 6847800464;
			GEN_CheckSum = "626364216";
			GEN_Nom = "IMG_VOiture";
			GEN_Type = 30001;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			GEN_EtatInitial = 0;
			GEN_VisibleInitial = true;
			GEN_SetPositionInitiale(-1, -1);
			GEN_SetTailleInitiale(110, 63);
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier(2));
			GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine(""));
			GEN_SetStyleLibelle("Segoe WP", - 11, 16777215, false, false, false, -1, 0, 0);
			// The initial picture is replaced for each row by the car's photo in fWD_remplirZR.
			GEN_ValeurInitiale = new GARRIRO.Public.Core.Types.WDChaine("D:\\source.applicatif\\Tortoise\\FENVALINTech\\18.0\\WP Retour Auto FENVALIN18\\imgvoiture.png");
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImageMode, new GARRIRO.Public.Core.Types.WDEntier(6));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier(-16777216));
			_ActiveEcoute();
		}
		protected void _ActiveEcoute()
		{
		}
	}
	public  class GWDLIB_DateSortie : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
	{
		public GWDFFEN_Choix_du_vehicule Racine;
		public GWDFFEN_Choix_du_vehicule.GWDZR_Vehicule.GWDZR_Vehicule_ITEM Parent;
		public  GWDLIB_DateSortie()
		{
		}
		protected override void GEN_vInitialiserObjet()
		{
			GEN_Fenetre = Racine;
			GEN_QUID = 7014716864;
			GEN_CheckSum = "628031131";
			GEN_Nom = "LIB_DateSortie";
			GEN_Type = 3;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			GEN_EtatInitial = 0;
			GEN_VisibleInitial = true;
			GEN_SetPositionInitiale(114, 34);
			GEN_SetTailleInitiale(185, 30);
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier(3));
			GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
			// This design-time text is overwritten for each row with the exit date or a status
			// text.
			Valeur = new GARRIRO.Public.Core.Types.WDChaine("01/01/2000");
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageVertical, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier(-16777216));
			GEN_TypeSaisie = 0;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMasqueSaisie, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new GARRIRO.Public.Core.Types.WDEntier(16777215));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new GARRIRO.Public.Core.Types.WDChaine("Segoe WP"));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new GARRIRO.Public.Core.Types.WDEntier(-11));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new GARRIRO.Public.Core.Types.WDBooleen(false));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new GARRIRO.Public.Core.Types.WDBooleen(false));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new GARRIRO.Public.Core.Types.WDBooleen(false));
			_ActiveEcoute();
		}
		protected void _ActiveEcoute()
		{
		}
	}
	}
	}
	/// <summary>
	/// The fixed title label shown above the zone.
	/// </summary>
	public class GWDLIB_Selectionnez_le_vehicule : GARRIRO.Public.IHM.ChampLibelle.WDLibelle
	{
		public GWDFFEN_Choix_du_vehicule Racine;
		public GWDFFEN_Choix_du_vehicule Parent;
		public  GWDLIB_Selectionnez_le_vehicule()
		{
		}
		protected override void GEN_vInitialiserObjet()
		{
			GEN_Fenetre = Racine;
			GEN_QUID = 6841246864;
			GEN_CheckSum = "626296400";
			GEN_Nom = "LIB_Sélectionnez_le_véhicule";
			GEN_Type = 3;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			GEN_EtatInitial = 0;
			GEN_VisibleInitial = true;
			GEN_SetPositionInitiale(5, 5);
			GEN_SetTailleInitiale(330, 30);
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier(2));
			GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
			Valeur = new GARRIRO.Public.Core.Types.WDChaine("Sélectionnez le véhicule");
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageVertical, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier(-16777216));
			GEN_TypeSaisie = 0;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMasqueSaisie, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur, new GARRIRO.Public.Core.Types.WDEntier(16777215));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceNom, new GARRIRO.Public.Core.Types.WDChaine("Segoe WP"));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceTaille, new GARRIRO.Public.Core.Types.WDEntier(-11));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceGras, new GARRIRO.Public.Core.Types.WDBooleen(false));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceItalique, new GARRIRO.Public.Core.Types.WDBooleen(false));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropPoliceSouligne, new GARRIRO.Public.Core.Types.WDBooleen(false));
			_ActiveEcoute();
		}
		protected void _ActiveEcoute()
		{
		}
	}
	/// <summary>
	/// Search field that filters the zone's rows by car name and shows its note text as a
	/// placeholder while empty.
	/// </summary>
	public class GWDSAI_Filtre : GARRIRO.Public.IHM.ChampSaisie.WDSaisie
	{
		public GWDFFEN_Choix_du_vehicule Racine;
		public GWDFFEN_Choix_du_vehicule Parent;
		public  GWDSAI_Filtre()
		{
		}
		protected override void GEN_vInitialiserObjet()
		{
			GEN_Fenetre = Racine;
			GEN_QUID = 7730765964;
			GEN_CheckSum = "635192953";
			GEN_Nom = "SAI_Filtre";
			GEN_Type = 20001;
			// The note "<Rechercher>" doubles as the placeholder: it is shown at initialisation,
			// compared on entry, restored on exit, and read as "no filter" on modification.
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine("<Rechercher>"));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine(""));
			GEN_EtatInitial = 0;
			GEN_VisibleInitial = true;
			GEN_SetPositionInitiale(10, 487);
			GEN_SetTailleInitiale(300, 44);
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier(3));
			GEN_SetAncrage(1000, 1000, 1000, 1000, 9);
			GEN_TypeSaisie = 0;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine(""));
			GEN_SetStyleLibelle("Segoe WP", - 11, 16777215, false, false, false, 4, 0, 1);
			GEN_SetStyleSaisie("Segoe WP", - 11, 0, false, false);
			GEN_PositionZoneSaisie = 10;
			GEN_LargeurZoneSaisie = 300;
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCadrageHorizontal, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMasqueSaisie, new GARRIRO.Public.Core.Types.WDEntier(0));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMultiligne, new GARRIRO.Public.Core.Types.WDBooleen(false));
			SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond, new GARRIRO.Public.Core.Types.WDEntier(12566463));
			_ActiveEcoute();
		}
		/// <summary>
		/// Starts the field showing the placeholder taken from its note.
		/// </summary>
		protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Initialisation(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "Initialisation de SAI_Filtre";
			base.GEN_vPCODE_Initialisation(pcode);
			SetValeur(GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote));
			return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Initialisation");
		}
		protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Entree(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "Entrée dans SAI_Filtre";
			base.GEN_vPCODE_Entree(pcode);
			// The placeholder text is stored in PropNote (the field's note). When the user enters
			// the field and it still shows the placeholder, the field is cleared so typing does
			// not append to it. Real text the user typed earlier is left as it is.
			if (base.OpEgal(GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote))) {
				SetValeur("");
			}
			return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Entree");
		}
		/// <summary>
		/// On leaving, an empty field gets the placeholder back; for example, clearing "XJ" and
		/// leaving shows "&lt;Rechercher&gt;" again.
		/// </summary>
		protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Sortie(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "Sortie de SAI_Filtre";
			base.GEN_vPCODE_Sortie(pcode);
			if (base.OpEgal("")) {
				base.SetValeur(GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote));
			}
			return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Sortie");
		}
		/// <summary>
		/// Recomputes the visibility of every row whenever the field changes.
		/// </summary>
		protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Modification(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
		{
			pcode.GEN_Libelle = "A chaque modification de SAI_Filtre";
			base.GEN_vPCODE_Modification(pcode);
GARRIRO.Public.Core.Types.WDObjet wd_i;
GARRIRO.Public.Core.Types.WDObjet wd_j;
wd_i = new GARRIRO.Public.Core.Types.WDEntier();
// The row count is read once per change; rows are only shown or hidden here, never added or
// removed.
wd_j = new GARRIRO.Public.Core.Types.WDEntier(Parent.mWD_ZR_Vehicule.GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropOccurrence));
wd_i.SetValeur(1);
while (wd_i.OpInfEgal(wd_j)) {
	// A row stays visible when its name label contains the field text at a position above 0, or
	// when the field holds the placeholder; for example, text "XJ" hides a row named "Clio", while
	// the placeholder shows all rows.
	Parent.mWD_ZR_Vehicule.GetSousElement(wd_i).SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropVisible, new GARRIRO.Public.Core.Types.WDBooleen(GARRIRO.Public.WL.Chaine.APIChaine.GEN_Position(Parent.mWD_ZR_Vehicule.GetSousElement(wd_i).GetSousElement("LIB_Vehicule"), this, 1, 4).OpSup(0) || base.OpEgal(GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote))));
	wd_i.vOpInc();
}
			return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Modification");
		}
		/// <summary>
		/// Turns on the modification event and the focus events; the filter logic lives in the
		/// modification, entry and exit handlers.
		/// </summary>
		protected void _ActiveEcoute()
		{
			GEN_ActiveEvenement_Modification();
			GEN_ActiveEvenement_Focus();
		}
	}
	}
}
