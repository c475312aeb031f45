/*
 * Drives a results screen for a property search: on opening, it receives a search structure,
 * builds a query string from its criteria, fetches matching ads over HTTP and splits the reply
 * into the global array gtabRésultats. The fetch runs in a background thread started by the
 * window's initialisation. When it gets data, it starts a second thread that downloads photos into
 * the same array and then rebuilds the repeating zone and the status label from it. Selecting a
 * row looks up the matching ad by ID and opens FEN_Détails with it, so every step shares the array
 * filled by the first thread.
 */
using System;

using GARRIRO.Public;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;

using GARRIRO.Public.IHM;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.IHM.ChampSaisie;
using GARRIRO.Public.IHM.ChampBouton;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.IHM.ChampSelecteur;
using GARRIRO.Public.IHM.ChampZR;
using GARRIRO.Public.TypeComplexe;
using GARRIRO.Public.TypeComplexe.Tableau;

using GARRIRO.Public.WL;
using GARRIRO.Public.WL.IHMCore;
using GARRIRO.Public.WL.ChampZR;
using GARRIRO.Public.WL.HTTP;
using GARRIRO.Public.WL.Tableau;
using GARRIRO.Public.WL.VM;



namespace GenerationPhone7
{
/// <summary>
/// Window class holding the static layout (a placeholder image, the results zone, a top bar, a
/// status label and a banner) plus the three procedures that fill the zone. Child controls are
/// built in GEN_vCreeChamp and attached in GEN_vInitialiserObjet.
/// </summary>
public class GWDFFEN_Resultats : WDFenetre
{



// Déclaration des champs
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats Parent;
public GWDIMG_Vide mWD_IMG_Vide;
/// <summary>
/// Image control created at window level. Its initial horizontal position is negative, which places
/// its left edge outside the 320-wide area used by the other controls.
/// </summary>
public class GWDIMG_Vide : WDImage
{
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats Parent;

/// <summary>
/// Sets the control's identity, size, position and initial image. Racine must be assigned before
/// this runs, because GEN_Fenetre is copied from it.
/// </summary>
protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 2401629064;
GEN_CheckSum = "786051240";
GEN_Nom = "IMG_Vide";
GEN_Type = 30001;
SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(-137, 0);
GEN_SetTailleInitiale(85, 57);
SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(1));
GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\maison_orange.png");
SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(6));
SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();

}

protected void _ActiveEcoute()
{
}
}
public GWDZR_Resultats mWD_ZR_Resultats;
/// <summary>
/// Repeating zone listing one row per ad. Each row is a GWDZR_Resultats_ITEM, and selecting a row
/// runs GEN_vPCODE_Selection.
/// </summary>
public class GWDZR_Resultats : WDZoneRepetee
{
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats Parent;

	/// <summary>
	/// Each row gets a fresh item with its own set of child controls, linked back to this zone.
	/// </summary>
	protected override ItemZR GEN_vCreeItemZR()
	{
		return new GWDZR_Resultats_ITEM(this);
	}
protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 2949521064;
GEN_CheckSum = "790660927";
GEN_Nom = "ZR_Résultats";
GEN_Type = 30;
SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(0, 88);
GEN_SetTailleInitiale(320, 443);
SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(2));
GEN_SetAncrage(1000, 1000, 1000, 1000, 10);
// A row is 84 high. Its separator sits at vertical offset 82 with height 1, so it fills the row's
// last pixels.
GEN_HauteurLigne = 84;
SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Zone répétée"));
GEN_SetStyleLibelle("Segoe WP", -11, 4278190081, false, false, false, -1, 0, 0);
// Each attribute binds a name to a control's value in the row, so code can read a row's value by
// name. The selection handler uses ATT_ID this way. The order ID, price, location, type, photo
// matches the order of the values that fWD_rafraichitZR passes when it adds a row.
GEN_DeclareAttribut( "ATT_ID", "LIB_i", WDObjet.EPROPRIETE.PropValeur);
GEN_DeclareAttribut( "ATT_Prix", "LIB_Prix", WDObjet.EPROPRIETE.PropValeur);
GEN_DeclareAttribut( "ATT_Localisation", "LIB_Localisation", WDObjet.EPROPRIETE.PropValeur);
GEN_DeclareAttribut( "ATT_Type", "LIB_Type", WDObjet.EPROPRIETE.PropValeur);
GEN_DeclareAttribut( "ATT_Photo", "IMG_Photo", WDObjet.EPROPRIETE.PropValeur);
_ActiveEcoute();

}

/// <summary>
/// Runs when a row is selected. It scans the whole results array for the ad whose ID equals the
/// row's ATT_ID, then opens the detail window with it.
/// </summary>
protected override WDObjet GEN_vPCODE_Selection(PCodeEnCours pcode)
{
pcode.GEN_Libelle = "Sélection d'une ligne de ZR_Résultats";

base.GEN_vPCODE_Selection(pcode);
// Recherche de l'annonce correspondant à la ligne sélectionnée
GWDCSTResultat vLOC_cstResultatSelection;
vLOC_cstResultatSelection = null;
vLOC_cstResultatSelection = new GWDCSTResultat();
// The count is read once before the loop. Indices are 1-based, so an empty array gives zero
// passes.
WDObjet vLOC_nNbResultats = new WDEntier(APITableau.GEN_TableauOccurrence(Parent.vWD_gtabResultats));
WDObjet vLOC_i = new WDEntier(1);
// The loop does not stop at the first match: if two ads share an ID, the later one ends up in the
// structure.
while (vLOC_i.OpInfEgal(vLOC_nNbResultats))
{
// Compares the ad's numeric ID with the ATT_ID value of the selected row. For example, if the row
// holds 42, only the element whose mWD_nID is 42 is copied.
if (((WDObjet)((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_i)).mWD_nID).OpEgal((WDObjet)GEN_GetAttributParNom("ATT_ID")))
{
// SetValeur copies the found element into the local structure. If nothing matches, the freshly
// created empty structure is what gets passed on.
vLOC_cstResultatSelection.SetValeur(Parent.vWD_gtabResultats.GetSousElement(vLOC_i));
}
vLOC_i.vOpInc();
}
//ouvre la fenetre des détails en passant la ligne selectionnée
APIIHMCore.GEN_OuvreFille("FEN_Détails", new WDObjet[] { vLOC_cstResultatSelection });
// The WDVoid return is the value this code hook hands back to the framework.
return new WDVoid("GEN_vPCODE_Selection");

}

protected void _ActiveEcoute()
{
GEN_ActiveEvenement_Selection();
}
/// <summary>
/// One row of the zone. Its child controls are field initialisers, so each new row owns separate
/// instances, all attached when GEN_vInitialiserSousObjets runs.
/// </summary>
public class GWDZR_Resultats_ITEM : ItemZR
{
private GWDZR_Resultats Parent;
/// <summary>
/// Photo shown at the left of each row. It starts with a default image, and the ATT_Photo attribute
/// replaces its value when a row is added with photo data.
/// </summary>
public class GWDIMG_Photo : WDImage
{
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats.GWDZR_Resultats.GWDZR_Resultats_ITEM Parent;

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 1489299064;
GEN_CheckSum = "776304020";
GEN_Nom = "IMG_Photo";
GEN_Type = 30001;
SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(7, 13);
GEN_SetTailleInitiale(85, 57);
SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(1));
GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\maison_orange.png");
SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(6));
SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();

}

protected void _ActiveEcoute()
{
}
}
/// <summary>
/// Each control field below is created together with the row item, unlike window-level controls,
/// which wait for GEN_vCreeChamp.
/// </summary>
public GWDIMG_Photo mWD_IMG_Photo = new GWDIMG_Photo();
public class GWDLIB_Type : WDLibelle
{
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats.GWDZR_Resultats.GWDZR_Resultats_ITEM Parent;

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 6174102964;
GEN_CheckSum = "823156585";
GEN_Nom = "LIB_Type";
GEN_Type = 3;
SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(105, 28);
GEN_SetTailleInitiale(206, 30);
SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(2));
GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
Valeur = new WDChaine("Type de l'annonce");
SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(-16777215));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(true));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
_ActiveEcoute();

}

protected void _ActiveEcoute()
{
}
}
public GWDLIB_Type mWD_LIB_Type = new GWDLIB_Type();
public class GWDLIB_Localisation : WDLibelle
{
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats.GWDZR_Resultats.GWDZR_Resultats_ITEM Parent;

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 6343253264;
GEN_CheckSum = "824848141";
GEN_Nom = "LIB_Localisation";
GEN_Type = 3;
SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(105, 5);
GEN_SetTailleInitiale(206, 25);
SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(3));
GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
Valeur = new WDChaine("Localisation");
SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(-16777215));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(true));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
_ActiveEcoute();

}

protected void _ActiveEcoute()
{
}
}
public GWDLIB_Localisation mWD_LIB_Localisation = new GWDLIB_Localisation();
public class GWDLIB_Prix : WDLibelle
{
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats.GWDZR_Resultats.GWDZR_Resultats_ITEM Parent;

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 6483577664;
GEN_CheckSum = "826251412";
GEN_Nom = "LIB_Prix";
GEN_Type = 3;
SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(115, 51);
GEN_SetTailleInitiale(196, 25);
SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(4));
GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
Valeur = new WDChaine("1000000 €");
SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(2));
SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(1526228));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-9));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(true));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
_ActiveEcoute();

}

protected void _ActiveEcoute()
{
}
}
public GWDLIB_Prix mWD_LIB_Prix = new GWDLIB_Prix();
public class GWDIMG_Separateur : WDImage
{
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats.GWDZR_Resultats.GWDZR_Resultats_ITEM Parent;

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 109904253664;
GEN_CheckSum = "1861176208";
GEN_Nom = "IMG_Separateur";
GEN_Type = 30001;
SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(-1, 82);
GEN_SetTailleInitiale(320, 1);
SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(5));
GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\separateur.png");
SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(3));
SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();

}

protected void _ActiveEcoute()
{
}
}
public GWDIMG_Separateur mWD_IMG_Separateur = new GWDIMG_Separateur();
/// <summary>
/// Keeps the typed zone so that GEN_vInitialiserSousObjets can reach the window root through
/// Parent.Racine.
/// </summary>
public GWDZR_Resultats_ITEM(GWDZR_Resultats Parent) : base((WDZoneRepetee)Parent)
{
this.Parent = Parent;
}

/// <summary>
/// For each child control, it sets the window root, the item as typed parent and as framework
/// parent, then registers the control with the row. The root must be set before registration, since
/// each control's initialisation copies it into GEN_Fenetre.
/// </summary>
protected override void GEN_vInitialiserSousObjets()
{
mWD_IMG_Photo.Racine = Parent.Racine;
mWD_IMG_Photo.Parent = this;
mWD_IMG_Photo.GEN_Parent = this;
GEN_AjouteChamp(mWD_IMG_Photo);
mWD_LIB_Type.Racine = Parent.Racine;
mWD_LIB_Type.Parent = this;
mWD_LIB_Type.GEN_Parent = this;
GEN_AjouteChamp(mWD_LIB_Type);
mWD_LIB_Localisation.Racine = Parent.Racine;
mWD_LIB_Localisation.Parent = this;
mWD_LIB_Localisation.GEN_Parent = this;
GEN_AjouteChamp(mWD_LIB_Localisation);
mWD_LIB_Prix.Racine = Parent.Racine;
mWD_LIB_Prix.Parent = this;
mWD_LIB_Prix.GEN_Parent = this;
GEN_AjouteChamp(mWD_LIB_Prix);
mWD_IMG_Separateur.Racine = Parent.Racine;
mWD_IMG_Separateur.Parent = this;
mWD_IMG_Separateur.GEN_Parent = this;
GEN_AjouteChamp(mWD_IMG_Separateur);
}
}
}
/// <summary>
/// Top bar image drawn just under the banner, at y 50 with height 40. The status label sits on top
/// of it.
/// </summary>
public GWDIMG_bg_top mWD_IMG_bg_top;
public class GWDIMG_bg_top : WDImage
{
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats Parent;

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 78803757064;
GEN_CheckSum = "1550167863";
GEN_Nom = "IMG_bg_top";
GEN_Type = 30001;
SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(0, 50);
GEN_SetTailleInitiale(320, 40);
SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(3));
GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\top_bar.png");
SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(3));
SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(1526228));
_ActiveEcoute();

}

protected void _ActiveEcoute()
{
}
}
/// <summary>
/// Status label. It shows a loading message until fWD_rafraichitZR replaces it with the ad count or
/// "Aucun résultat".
/// </summary>
public GWDLIB_Info mWD_LIB_Info;
public class GWDLIB_Info : WDLibelle
{
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats Parent;

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 78321489464;
GEN_CheckSum = "1545342869";
GEN_Nom = "LIB_Info";
GEN_Type = 3;
SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(7, 54);
GEN_SetTailleInitiale(296, 30);
SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(4));
GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
// Initial text. It stays on screen if no reply data arrives, because the refresh procedure only
// runs after photos are fetched.
Valeur = new WDChaine("Chargement en cours...");
SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical, new WDEntier(0));
SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
SetPropriete(WDObjet.EPROPRIETE.PropCouleur, new WDEntier(15137531));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, new WDEntier(-11));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, new WDBooleen(false));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
_ActiveEcoute();

}

protected void _ActiveEcoute()
{
}
}
/// <summary>
/// Banner image covering the top 50 of the window, at the highest altitude among the window-level
/// controls.
/// </summary>
public GWDIMG_SansNom1 mWD_IMG_SansNom1;
public class GWDIMG_SansNom1 : WDImage
{
public GWDFFEN_Resultats Racine;
public GWDFFEN_Resultats Parent;

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 3188734464;
GEN_CheckSum = "795114919";
GEN_Nom = "IMG_SansNom1";
GEN_Type = 30001;
SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(0, 0);
GEN_SetTailleInitiale(320, 50);
SetPropriete(WDObjet.EPROPRIETE.PropAltitude, new WDEntier(5));
GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
GEN_ValeurInitiale = new WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\images\\banniere2.png");
SetPropriete(WDObjet.EPROPRIETE.PropImageMode, new WDEntier(6));
SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();

}

protected void _ActiveEcoute()
{
}
}
/// <summary>
/// Search criteria received as the first opening parameter. Read as a GWDCSTRecherche when the
/// query is built.
/// </summary>
public WDObjet vWD_gStRecherche;
/// <summary>
/// Results shared by the fetch, photo and refresh procedures and the row-selection handler. Created
/// in GEN_vPCODE_DeclarationGlobales.
/// </summary>
public WDObjet vWD_gtabResultats;

/// <summary>
/// Pointing Racine and Parent at this instance lets the window's own code use Parent.vWD_... and
/// Racine.mWD_... uniformly with the nested controls.
/// </summary>
public GWDFFEN_Resultats()
{
Racine = this;
Parent = this;
}
	/// <summary>
	/// Runs in the "Resultats" thread. It builds the query from gStRecherche, sends it to the
	/// results URL and, if the reply is not empty, fills gtabRésultats and starts the photo thread.
	/// </summary>
	public void fWD_recupereResultats()
	{
		WDObjet vLOC_sChaineRecuperee; 
		WDObjet vLOC_sURL; 

		using (ContexteExecution.GEN_AutoNotifieProcedure vWD_AutoNotifieProcedure = new ContexteExecution.GEN_AutoNotifieProcedure("RécupèreRésultats", this))
		{

			// On récupère le code postal pour remplire la requete
			// Remplit l'URL avec les donnes de gstRecherche
			vLOC_sChaineRecuperee = new WDBuffer();
			// The buffer receives the raw HTTP reply. It stays empty if the request fails, which
			// makes the later non-empty test skip array filling.
			vLOC_sURL = new WDChaine();
			// Text criteria are percent-encoded and numeric ones appended as they stand, in a fixed
			// order: cp, ville, dpt, pmin, pmax, smin, smax, nbp, typebien, typetransac. An empty
			// criterion still yields its key with no value, for example "cp=&ville=Lyon&dpt=...".
			vLOC_sURL.SetValeur(((WDObjet)new WDChaine("cp=")).OpPlus(new WDChaine(Uri.EscapeDataString(((WDObjet)((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_sCodePostal).GetString()))));
			vLOC_sURL.SetValeur(vLOC_sURL.OpPlus(((WDObjet)new WDChaine("&ville=")).OpPlus(new WDChaine(Uri.EscapeDataString(((WDObjet)((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_sVille).GetString())))));
			vLOC_sURL.SetValeur(vLOC_sURL.OpPlus(((WDObjet)new WDChaine("&dpt=")).OpPlus(new WDChaine(Uri.EscapeDataString(((WDObjet)((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_sNumDepartement).GetString())))));
			vLOC_sURL.SetValeur(vLOC_sURL.OpPlus(((WDObjet)new WDChaine("&pmin=")).OpPlus(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nPrixMin)));
			vLOC_sURL.SetValeur(vLOC_sURL.OpPlus(((WDObjet)new WDChaine("&pmax=")).OpPlus(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nPrixMax)));
			vLOC_sURL.SetValeur(vLOC_sURL.OpPlus(((WDObjet)new WDChaine("&smin=")).OpPlus(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nSuperficieMin)));
			vLOC_sURL.SetValeur(vLOC_sURL.OpPlus(((WDObjet)new WDChaine("&smax=")).OpPlus(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nSuperficieMax)));
			vLOC_sURL.SetValeur(vLOC_sURL.OpPlus(((WDObjet)new WDChaine("&nbp=")).OpPlus(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nNbPieces)));
			vLOC_sURL.SetValeur(vLOC_sURL.OpPlus(((WDObjet)new WDChaine("&typebien=")).OpPlus(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nTypeBien)));
			vLOC_sURL.SetValeur(vLOC_sURL.OpPlus(((WDObjet)new WDChaine("&typetransac=")).OpPlus(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nTypeTransaction)));

			// On récupère les résultats

			if (((WDObjet)APIHTTP.GEN_HTTPRequete(((WDObjet)((WDObjet)GWDPWP7_Immo.vWD_gsURLResultats.OpPlus("?")).OpPlus(vLOC_sURL)).GetString(), null, null, null, null, null, null)).GetBool())
			{
				// Stores the body of the successful reply in the buffer.
				vLOC_sChaineRecuperee.SetValeur(APIHTTP.GEN_HTTPDonneResultat(2));
			}
			else
			{
				// On a failed request, it shows the error and closes the window. The code below
				// still runs, but finds the buffer empty.
				APIIHMCore.GEN_MessageBoxErreur((Object)"Le serveur distant est inaccessible.", new WDChaine("Vérifiez votre connexion internet."));
				APIIHMCore.GEN_Ferme();
			}

			// Si il y a des résultats on les envoie dans le tableau gtabRésultats
			if (vLOC_sChaineRecuperee.OpDiff(""))
			{
				// Splits the reply into GWDCSTResultat elements of gtabRésultats, using the
				// application's global separator and a tab as the two delimiters.
				APITableau.GEN_ChaineVersTableau(vLOC_sChaineRecuperee, Parent.vWD_gtabResultats, GWDPWP7_Immo.vWD_gsSeperateur.GetString(), "\t");



				// Récupération des photos des annonces trouvees
				APIThread.GEN_ThreadExecute("RecuperePhoto", 0, ((WDObjet)new WDChaine("FEN_Résultats.RécupèrePhotos")).GetString(), new WDObjet[0]);
			}
		} // fin AutoNotifieProcedure
		
		
	}

	/// <summary>
	/// Runs in the "RecuperePhoto" thread after the results are loaded. For each ad whose photo
	/// field is not empty, it requests the photo by ID and stores the returned data in that field.
	/// It then rebuilds the zone.
	/// </summary>
	public void fWD_recuperePhotos()
	{
		WDObjet vLOC_sPhoto; 
		WDObjet vLOC_nNbAnnonces; 
		WDObjet vLOC_i; 

		using (ContexteExecution.GEN_AutoNotifieProcedure vWD_AutoNotifieProcedure = new ContexteExecution.GEN_AutoNotifieProcedure("RécupèrePhotos", this))
		{

			// A single buffer is reused for every download. Its value is copied into each ad's
			// mWD_sPhoto.
			vLOC_sPhoto = new WDBuffer();
			// Counted once. Ads are visited from index 1 to this count inclusive.
			vLOC_nNbAnnonces = new WDEntier(APITableau.GEN_TableauOccurrence(Parent.vWD_gtabResultats)); 
			vLOC_i = new WDEntier(1);

			// Récupération des photos des annonces
			while (vLOC_i.OpInfEgal(vLOC_nNbAnnonces))
			{
				// The && short-circuits: no request is sent for an ad with an empty photo field.
				// The URL has the form photo URL + "?id=" + ID, so ID 42 gives "...?id=42".
				if (((WDObjet)((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_i)).mWD_sPhoto).OpDiff("") && ((WDObjet)APIHTTP.GEN_HTTPRequete(((WDObjet)((WDObjet)GWDPWP7_Immo.vWD_gsURLPhoto.OpPlus("?id=")).OpPlus(((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_i)).mWD_nID)).GetString(), null, null, null, null, null, null)).GetBool())
				{
					// Replaces the ad's photo field with the downloaded data. On a failed request,
					// the field keeps its previous content.
					vLOC_sPhoto.SetValeur(APIHTTP.GEN_HTTPDonneResultat(2));
					((WDObjet)((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_i)).mWD_sPhoto).SetValeur(vLOC_sPhoto);
				}
				// Advancing regardless of the outcome keeps one failed photo from stopping the
				// others.
				vLOC_i.vOpInc();
			}

			// Rafraichir la zr de résultats
			Racine.fWD_rafraichitZR();
		} // fin AutoNotifieProcedure
		
		
	}

	/// <summary>
	/// Clears the zone and adds one row per element of gtabRésultats, built from formatted price,
	/// city, a type-and-surface label and the photo. It then writes the row count to the status
	/// label.
	/// </summary>
	public void fWD_rafraichitZR()
	{
		WDObjet vLOC_sPrix; 
		WDObjet vLOC_sLocalisation; 
		WDObjet vLOC_sType; 
		WDObjet vLOC_sPhoto; 
		WDObjet vLOC_nLigneMax; 
		WDObjet vLOC_nLigne; 

		using (ContexteExecution.GEN_AutoNotifieProcedure vWD_AutoNotifieProcedure = new ContexteExecution.GEN_AutoNotifieProcedure("RafraichitZR", this))
		{

			vLOC_sPrix = new WDChaine();
			vLOC_sLocalisation = new WDChaine();
			vLOC_sType = new WDChaine();
			vLOC_sPhoto = new WDBuffer(); 
			// Shows the loading text again while rows are rebuilt. The final count overwrites it.
			Racine.mWD_LIB_Info.SetValeur("Chargement en cours...");
			
			// Emptying the zone first avoids duplicate rows when this procedure runs more than
			// once.
			APIChampZR.GEN_ZoneRepeteeSupprimeTout(Racine.mWD_ZR_Resultats);

			// Rows are numbered from 1, and an empty array adds no row.
			vLOC_nLigneMax = new WDEntier(APITableau.GEN_TableauOccurrence(Parent.vWD_gtabResultats));
			vLOC_nLigne = new WDEntier(1);
			while (vLOC_nLigne.OpInfEgal(vLOC_nLigneMax))
			{
				// The price goes through the shared fWD_formatePrix helper before display.
				vLOC_sPrix.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_formatePrix((((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_nLigne))).mWD_nPrix));
				vLOC_sLocalisation.SetValeur(((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_nLigne)).mWD_sVille);

				// Conversion du nombre représentant le type de bien en chaine
				if (((WDObjet)((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_nLigne)).mWD_nTypeBien).OpEgal(1))
				{
					// Only type code 1 counts as an apartment.
					vLOC_sType.SetValeur("Appartement");
				}
				else
				{
					// Any other type code, including 0, shows as a house.
					vLOC_sType.SetValeur("Maison");
				}

				// Ajout de la surface au type de bien
				vLOC_sType.SetValeur(vLOC_sType.OpPlus(((WDObjet)((WDObjet)new WDChaine(" - ")).OpPlus(((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_nLigne)).mWD_nSurface)).OpPlus("m²")));

				// The photo field holds whatever fWD_recuperePhotos stored, or its original value
				// if no download replaced it.
				vLOC_sPhoto.SetValeur(((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_nLigne)).mWD_sPhoto);

				// Remplissage des lignes et ajout de la ligne
				if (vLOC_sPhoto.OpEgal(""))
				{
					// Without photo data, only four values are passed: ID, price, location and
					// type. The row's photo control keeps its default image.
					APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Resultats, new WDObjet[] { ((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_nLigne)).mWD_nID, vLOC_sPrix, vLOC_sLocalisation, vLOC_sType });
				}
				else
				{
					// With photo data, a fifth value fills the ATT_Photo attribute, in the same
					// order the zone declares its attributes.
					APIChampZR.GEN_ZoneRepeteeAjouteLigne(Racine.mWD_ZR_Resultats, new WDObjet[] { ((GWDCSTResultat)Parent.vWD_gtabResultats.GetSousElement(vLOC_nLigne)).mWD_nID, vLOC_sPrix, vLOC_sLocalisation, vLOC_sType, vLOC_sPhoto });
				}

				vLOC_nLigne.vOpInc();
			}

		// The count comes from the zone's own occurrence after rows are added, so it matches what
		// is displayed. Zero gives "Aucun résultat".
		if (Racine.mWD_ZR_Resultats.GetPropriete(WDObjet.EPROPRIETE.PropOccurrence).OpEgal(0)) {
			Racine.mWD_LIB_Info.SetValeur("Aucun résultat");
		} else {
			// For example, 3 rows produce "3 annonces trouvées.".
			Racine.mWD_LIB_Info.SetValeur(((WDObjet)Racine.mWD_ZR_Resultats.GetPropriete(WDObjet.EPROPRIETE.PropOccurrence)).OpPlus(" annonces trouvées."));
		}
		} // fin AutoNotifieProcedure
		
		
	}

	/// <summary>
	/// Receives the window's opening parameters and declares the two window globals. Code later in
	/// this file casts gStRecherche to GWDCSTRecherche and reads its fields, so the window has to
	/// be opened with the search structure as its first parameter.
	/// </summary>
	protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
	{
		pcode.GEN_Libelle = "Déclarations globales de FEN_Résultats";

		base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
		// A null parameter array is treated as having no parameters.
		int WDVAR_Nb=0;
		if(WD_tabParam!=null)
			WDVAR_Nb=WD_tabParam.Length;
		// Only the first parameter is used. Any others are ignored.
		if(WDVAR_Nb>0)
			vWD_gStRecherche = WD_tabParam[0];
		else
			vWD_gStRecherche=null;

		// Registering under "gStRecherche" makes the variable reachable by that name as well as
		// through the field.
		GEN_AjouteVariableGlobale("gStRecherche", vWD_gStRecherche);	

		// One-dimension array typed to GWDCSTResultat. It is filled later by GEN_ChaineVersTableau
		// in fWD_recupereResultats.
		vWD_gtabResultats = new WDTableauSimple(1, (new int[1])	, 0, 36, typeof(GWDCSTResultat), false, null);
		GEN_AjouteVariableGlobale("gtabRésultats", vWD_gtabResultats);	

		return new WDVoid("");

	}

	/// <summary>
	/// Initialisation only starts the fetch thread and returns at once, so the window shows its
	/// loading text while data arrives.
	/// </summary>
	protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
	{
		// The procedure is named as "FEN_Résultats.RécupèreRésultats", which must match a name
		// declared in GEN_vDeclareProcedures.
		APIThread.GEN_ThreadExecute("Resultats", 0, ((WDObjet)new WDChaine("FEN_Résultats.RécupèreRésultats")).GetString(), new WDObjet[0]);
		return new WDVoid("GEN_vPCODE_Initialisation");

	}

	/// <summary>
	/// Maps the procedure names used by the thread calls to the C# methods of this class.
	/// </summary>
	protected override void GEN_vDeclareProcedures()
	{

		// Renaming a method or a declared name here without updating the matching thread-start
		// string would break that call.
		GEN_DeclareProcedure("RécupèreRésultats", "fWD_recupereResultats");
		GEN_DeclareProcedure("RécupèrePhotos", "fWD_recuperePhotos");
		GEN_DeclareProcedure("RafraichitZR", "fWD_rafraichitZR");

	}

	protected void _ActiveEcoute()
	{



	}

	/// <summary>
	/// The control fields stay null until this runs. GEN_vInitialiserObjet reads them, so creation
	/// has to come first.
	/// </summary>
	protected override void GEN_vCreeChamp()
	{
		mWD_IMG_Vide = new GWDIMG_Vide();
		mWD_ZR_Resultats = new GWDZR_Resultats();
		mWD_IMG_bg_top = new GWDIMG_bg_top();
		mWD_LIB_Info = new GWDLIB_Info();
		mWD_IMG_SansNom1 = new GWDIMG_SansNom1();
	}

	/// <summary>
	/// Sets the window's identity and display options, then attaches each window-level control.
	/// </summary>
	protected override void GEN_vInitialiserObjet()
	{
		GEN_QUID = 6295690464;
		GEN_CheckSum = "829688027";
		GEN_Nom = "FEN_Résultats";
		GEN_Type = 1;
		SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
		SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
		GEN_OrientationSupportee = 0;
		GEN_AscenseursAuto = true;
		GEN_SetModeOuverture(3);
		_ActiveEcoute();
		// Each control gets its root, its typed parent and its framework parent before
		// GEN_AjouteChamp, because its initialisation copies Racine into GEN_Fenetre.
		mWD_IMG_Vide.Racine = Racine;
		mWD_IMG_Vide.Parent = this;
		mWD_IMG_Vide.GEN_Parent = this;
		GEN_AjouteChamp(mWD_IMG_Vide);
		mWD_ZR_Resultats.Racine = Racine;
		mWD_ZR_Resultats.Parent = this;
		mWD_ZR_Resultats.GEN_Parent = this;
		GEN_AjouteChamp(mWD_ZR_Resultats);
		mWD_IMG_bg_top.Racine = Racine;
		mWD_IMG_bg_top.Parent = this;
		mWD_IMG_bg_top.GEN_Parent = this;
		GEN_AjouteChamp(mWD_IMG_bg_top);
		mWD_LIB_Info.Racine = Racine;
		mWD_LIB_Info.Parent = this;
		mWD_LIB_Info.GEN_Parent = this;
		GEN_AjouteChamp(mWD_LIB_Info);
		mWD_IMG_SansNom1.Racine = Racine;
		mWD_IMG_SansNom1.Parent = this;
		mWD_IMG_SansNom1.GEN_Parent = this;
		GEN_AjouteChamp(mWD_IMG_SansNom1);
	}
}
} // Fin de l'espace de noms
