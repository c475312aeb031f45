/*
 * Builds a window that lists saved passwords in a repeated zone, with one row for each .txt entry
 * found in the password folder and edit and delete images on each row. During global declarations
 * the window first copies theme-specific image values into two shared string globals and then
 * loads the list, so every row carries the images for the current theme. Selecting a row swaps
 * that row's name label for a password input and switches every other row back. The row's edit
 * image and the menu's new option open FEN_Edition, the delete image removes a password and
 * reloads the whole list, and the configuration option opens FEN_Préférences.
 */
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.IHM.ChampZR;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampSaisie;
using GARRIRO.Public.IHM.Menu;
using GARRIRO.Public.WL.ChampZR;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.WL.Chaine;
using GARRIRO.Public.WL.Couleur;
using GARRIRO.Public.WL.IHMCore;
using EPROPRIETE = GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE;

namespace GenerationPhone7
{
/// <summary>
/// Window class. Racine and Parent both point to this instance, and each child control receives
/// Racine so its handlers can reach the window's procedures, its image controls and its shared
/// image globals.
/// </summary>
public class GWDFFEN_MotsDePasse : WDFenetre
{
public GWDFFEN_MotsDePasse Racine;
public GWDFFEN_MotsDePasse Parent;
public GWDZR_MotsDePasse mWD_ZR_MotsDePasse;
public GWDLIB_Titre_de_fenetre mWD_LIB_Titre_de_fenetre;
public GWDLIB_Info mWD_LIB_Info;
public GWDIMG_Editer_l mWD_IMG_Editer_l;
public GWDIMG_Supprimer_l mWD_IMG_Supprimer_l;
public GWDIMG_Supprimer_d mWD_IMG_Supprimer_d;
public GWDIMG_Editer_d mWD_IMG_Editer_d;
public GWDM_Menu mWD__Menu;
/// <summary>
/// Hold the edit and delete image values that fWD_chargeMdp appends to every row. They are created
/// in GEN_vPCODE_DeclarationGlobales and filled by fWD_changerTheme, so they are null until that
/// method has run.
/// </summary>
public WDObjet vWD_gsImageEditer;
public WDObjet vWD_gsImageSupprimer;

public GWDFFEN_MotsDePasse()
{
// Both links refer to this window, so a child that follows Racine, or a menu that follows
// Parent.Racine, ends at this same instance.
Racine = this;
Parent = this;
}

/// <summary>
/// Rebuilds the repeated zone from nothing. It clears every row and lists the .txt files in the
/// password folder. For each listed entry it loads the file text and adds a row whose seven
/// tab-separated fields fill the seven attributes declared on ZR_MotsDePasse, in order. It can be
/// called again at any time, as the delete handler does, because it always starts from an empty
/// zone.
/// </summary>
public void fWD_chargeMdp()
{
WDObjet dblProfondeur = null, dblFin = null, dblDebut = null;
WDObjet dblLigne = null, dblAttribut = null, dblChaine = null;
using (GEN_AutoNotifieProcedure p = new GEN_AutoNotifieProcedure("ChargeMdp", this))
{
dblProfondeur = new WDChaine();
dblFin = new WDBooleen();
dblDebut = new WDEntier();
dblLigne = new WDEntier();
dblAttribut = new WDChaine();
dblChaine = new WDChaine();
// Entries are counted from 1, so the first extraction takes the first line of the listing.
dblDebut.SetValeur(1);
Racine.mWD_LIB_Info.SetValeur("Chargement...");
// Clearing first keeps a reload from adding rows on top of the ones already shown.
APIChampZR.GEN_ZoneRepeteeSupprimeTout(Racine.mWD_ZR_MotsDePasse);
dblProfondeur.SetValeur(APIFichier.GEN_FListeFichier(
GWDPWP7_MotDePasse.vWD_gsRepMotsDePasse.OpPlus("/*.txt").GetString()
,2));
while(dblFin.OpEgal(false))
{
// Takes entry number dblDebut from the CRLF-separated listing; for example, dblDebut 2 picks the
// second line.
dblChaine.SetValeur(APIChaine.GEN_ExtraitChaine(dblProfondeur,dblDebut.GetInt()
, new WDChaine("\r\n")
,0));
if(dblChaine.OpEgal("") || dblChaine.OpEgal("\u0004"))
{
dblFin.SetValeur(true);
}
else
{
// Reduces the listed path with option 4 of GEN_FExtraitChemin. The result is the key passed to
// fWD_donneCheminFichierMdp and also the row's first field, ATT_ID, which the edit and delete
// handlers read back.
dblLigne.SetValeur(APIFichier.GEN_FExtraitChemin(dblChaine.GetString(),4));
dblAttribut.SetValeur(APIFichier.GEN_FChargeTexte(GWDCPCOL_ProceduresGlobales.fWD_donneCheminFichierMdp(dblLigne).GetString()));
// A file whose text loads as empty adds no row, but the counter below still advances, so one such
// file does not end the listing.
if(dblAttribut.OpDiff(""))
{
// The field order must match the attribute declarations on ZR_MotsDePasse: ID, name, password,
// user, description, edit image, delete image. Adding or reordering a field here needs the same
// change there.
APIChampZR.GEN_ZoneRepeteeAjoute(Racine.mWD_ZR_MotsDePasse, (dblLigne.OpPlus("\t")).OpPlus(GWDCPCOL_ProceduresGlobales.fWD_donneNom(dblAttribut)).OpPlus("\t").OpPlus(GWDCPCOL_ProceduresGlobales.fWD_donneMdp(dblAttribut)).OpPlus("\t").OpPlus(GWDCPCOL_ProceduresGlobales.fWD_donneUtilisateur(dblAttribut)).OpPlus("\t").OpPlus(GWDCPCOL_ProceduresGlobales.fWD_donneDescription(dblAttribut)).OpPlus("\t").OpPlus(Parent.vWD_gsImageEditer).OpPlus("\t").OpPlus(Parent.vWD_gsImageSupprimer).GetString()
);
}
dblDebut.vOpInc();
}
}
// After the scan the info label either reports an empty list or is hidden, so the loading text set
// before the scan does not remain once the loop ends.
if((APIChampZR.GEN_ZoneRepeteeOccurrence(Racine.mWD_ZR_MotsDePasse)).OpEgal(0))
{
Racine.mWD_LIB_Info.SetValeur("Aucun mot de passe");
Racine.mWD_LIB_Info.SetPropriete(EPROPRIETE.PropVisible, new WDBooleen(true));
}
else
{
Racine.mWD_LIB_Info.SetPropriete(EPROPRIETE.PropVisible, new WDBooleen(false));
}
}
}

/// <summary>
/// Copies either the _l or the _d image controls into the two image globals, depending on whether
/// GEN_SysTheme returns 2. The _l controls start with images from the light folder and the _d
/// controls with images from the dark folder. Only rows added afterwards by fWD_chargeMdp pick up
/// the new values.
/// </summary>
public void fWD_changerTheme()
{
using (new GEN_AutoNotifieProcedure("ChangerThème", this))
{
if(APICouleur.GEN_SysTheme().OpEgal(2))
{
Parent.vWD_gsImageEditer.SetValeur(Racine.mWD_IMG_Editer_l);
Parent.vWD_gsImageSupprimer.SetValeur(Racine.mWD_IMG_Supprimer_l);
}
else
{
Parent.vWD_gsImageEditer.SetValeur(Racine.mWD_IMG_Editer_d);
Parent.vWD_gsImageSupprimer.SetValeur(Racine.mWD_IMG_Supprimer_d);
}
}
}

/// <summary>
/// Runs the window's global declarations. The two image globals are created and registered under
/// their names before fWD_changerTheme writes into them. The theme step runs before fWD_chargeMdp
/// so that the first rows already carry the current images.
/// </summary>
protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode,WDObjet[] WD_tabParam)
{
pcode.GEN_Libelle = "Déclarations globales de FEN_MotsDePasse";
vWD_gsImageEditer = new WDChaine();
GEN_AjouteVariableGlobale("gsImageEditer", vWD_gsImageEditer);
vWD_gsImageSupprimer = new WDChaine();
GEN_AjouteVariableGlobale("gsImageSupprimer", vWD_gsImageSupprimer);
Racine.fWD_changerTheme();
Racine.fWD_chargeMdp();
return new WDVoid("");
}

protected override void GEN_vDeclareProcedures()
{
// Registers the two procedures under the names used by the GEN_AutoNotifieProcedure blocks inside
// fWD_chargeMdp and fWD_changerTheme.
GEN_DeclareProcedure("ChargeMdp","fWD_chargeMdp");
GEN_DeclareProcedure("ChangerThème","fWD_changerTheme");
}

protected void _ActiveEcoute()
{
}

/// <summary>
/// Only creates the window's control instances. GEN_vInitialiserObjet below dereferences each of
/// these fields, so it relies on them already existing.
/// </summary>
protected override void GEN_vCreeChamp()
{
mWD_ZR_MotsDePasse = new GWDZR_MotsDePasse();
mWD_LIB_Titre_de_fenetre = new GWDLIB_Titre_de_fenetre();
mWD_LIB_Info = new GWDLIB_Info();
mWD_IMG_Editer_l = new GWDIMG_Editer_l();
mWD_IMG_Supprimer_l = new GWDIMG_Supprimer_l();
mWD_IMG_Supprimer_d = new GWDIMG_Supprimer_d();
mWD_IMG_Editer_d = new GWDIMG_Editer_d();
mWD__Menu = new GWDM_Menu();
}

protected override void GEN_vInitialiserObjet()
{
GEN_QUID = 760744064;
GEN_CheckSum = "771296516";
GEN_Nom = "FEN_MotsDePasse";
GEN_Type = 1;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_OrientationSupportee = 0;
GEN_AscenseursAuto = true;
GEN_SetModeOuverture(3);
// The window is 320 wide and 533 high. The repeated zone below spans the full 320 width and is 412
// high, starting at y 65 under the title.
GEN_SetTailleTotale(320, 533);
_ActiveEcoute();

// Each control gets the same three links before it is added: Racine to reach the window's
// procedures and image controls, and Parent and GEN_Parent to name its container.
mWD_ZR_MotsDePasse.Racine = Racine;
mWD_ZR_MotsDePasse.Parent = this;
mWD_ZR_MotsDePasse.GEN_Parent = this;
GEN_AjouteChamp(mWD_ZR_MotsDePasse);


mWD_LIB_Titre_de_fenetre.Racine = Racine;
mWD_LIB_Titre_de_fenetre.Parent = this;
mWD_LIB_Titre_de_fenetre.GEN_Parent = this;
GEN_AjouteChamp(mWD_LIB_Titre_de_fenetre);


mWD_LIB_Info.Racine = Racine;
mWD_LIB_Info.Parent = this;
mWD_LIB_Info.GEN_Parent = this;
GEN_AjouteChamp(mWD_LIB_Info);


mWD_IMG_Editer_l.Racine = Racine;
mWD_IMG_Editer_l.Parent = this;
mWD_IMG_Editer_l.GEN_Parent = this;
GEN_AjouteChamp(mWD_IMG_Editer_l);


mWD_IMG_Supprimer_l.Racine = Racine;
mWD_IMG_Supprimer_l.Parent = this;
mWD_IMG_Supprimer_l.GEN_Parent = this;
GEN_AjouteChamp(mWD_IMG_Supprimer_l);


mWD_IMG_Supprimer_d.Racine = Racine;
mWD_IMG_Supprimer_d.Parent = this;
mWD_IMG_Supprimer_d.GEN_Parent = this;
GEN_AjouteChamp(mWD_IMG_Supprimer_d);


mWD_IMG_Editer_d.Racine = Racine;
mWD_IMG_Editer_d.Parent = this;
mWD_IMG_Editer_d.GEN_Parent = this;
GEN_AjouteChamp(mWD_IMG_Editer_d);



// The menu takes Parent.Racine, which is this window because the constructor sets Parent to this.
// It is attached as the main menu rather than added as a field.
mWD__Menu.Racine = Parent.Racine;
mWD__Menu.Parent = this;
mWD__Menu.GEN_Parent = this;
GEN_AjouteMenuPrincipal(mWD__Menu);

}

/// <summary>
/// Repeated zone that shows one password per row. Its seven attributes receive the tab-separated
/// fields written by fWD_chargeMdp, and its selection handler decides which control each row shows.
/// </summary>
public class GWDZR_MotsDePasse : WDZoneRepetee
{
public GWDFFEN_MotsDePasse Racine;
public GWDFFEN_MotsDePasse Parent;

public GWDZR_MotsDePasse()
{
}

protected override ItemZR GEN_vCreeItemZR()
{
// Each new row gets its own item object, which owns a fresh set of the four row controls.
return new GWDZR_MotsDePasse_ITEM(this);
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 1195880764;
GEN_CheckSum = "770013415";
GEN_Nom = "ZR_MotsDePasse";
GEN_Type = 30;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(0, 65);
GEN_SetTailleInitiale(320, 412);

this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
GEN_SetAncrage(1000, 1000, 1000, 1000, 10);

// Each row is 45 high. SAI_Mdp, the tallest row control at 44 high, spans from y -3 to y 41 inside
// it.
GEN_HauteurLigne = 45;
this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Zone répétée"));
GEN_SetStyleLibelle("Segoe WP", -11, (uint)(4278190081L), false, false, false, -1, 0, 0);
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));

// The attributes are declared in the same order as the fields fWD_chargeMdp writes. ATT_ID,
// ATT_Utilisateur and ATT_Description are bound to no control, so they are held only as row data.
// The other four attributes set the value of the named row control.
GEN_DeclareAttribut("ATT_ID", "", EPROPRIETE.PropValeur);
GEN_DeclareAttribut("ATT_Nom", "LIB_Nom", EPROPRIETE.PropValeur);
GEN_DeclareAttribut("ATT_Mdp", "SAI_Mdp", EPROPRIETE.PropValeur);
GEN_DeclareAttribut("ATT_Utilisateur", "", EPROPRIETE.PropValeur);
GEN_DeclareAttribut("ATT_Description", "", EPROPRIETE.PropValeur);
GEN_DeclareAttribut("ATT_ImgEditer", "IMG_Editer", EPROPRIETE.PropValeur);
GEN_DeclareAttribut("ATT_ImgSupprimer", "IMG_Supprimer", EPROPRIETE.PropValeur);
_ActiveEcoute();
}

/// <summary>
/// Walks every row from 1 up to the zone's occurrence count. It shows the password input only in
/// the selected row and shows the name label in all other rows. With three rows and row 2 selected,
/// row 2 shows SAI_Mdp and rows 1 and 3 show LIB_Nom, so a row that was open before closes again.
/// </summary>
protected override WDObjet GEN_vPCODE_Selection(PCodeEnCours pcode)
{
pcode.GEN_Libelle = "Sélection d'une ligne de ZR_MotsDePasse";
base.GEN_vPCODE_Selection(pcode);
WDObjet dblLigne = null, dblMax = null, dblIter = null;
dblLigne = new WDEntier();
// The zone's own value is read into an integer and compared with each row number as the selected
// row.
dblLigne.SetValeur(this);
dblMax = new WDEntier(this.GetPropriete(EPROPRIETE.PropOccurrence));
dblIter = new WDEntier(1);
while(dblIter.OpInfEgal(dblMax))
{
if(dblIter.OpEgal(dblLigne))
{
this.GetSousElement(dblIter).GetSousElement("SAI_Mdp").SetPropriete(EPROPRIETE.PropVisible, new WDBooleen(true));
this.GetSousElement(dblIter).GetSousElement("LIB_Nom").SetPropriete(EPROPRIETE.PropVisible, new WDBooleen(false));
}
else
{
this.GetSousElement(dblIter).GetSousElement("SAI_Mdp").SetPropriete(EPROPRIETE.PropVisible, new WDBooleen(false));
this.GetSousElement(dblIter).GetSousElement("LIB_Nom").SetPropriete(EPROPRIETE.PropVisible, new WDBooleen(true));
}
dblIter.vOpInc();
}
return new WDVoid("GEN_vPCODE_Selection");
}

protected void _ActiveEcoute()
{
// Enables the selection event that GEN_vPCODE_Selection above handles.
GEN_ActiveEvenement_Selection();
}


/// <summary>
/// One row of the zone. Each instance owns its own name label, edit image, delete image and
/// password input, and links them to the window through the zone's Racine.
/// </summary>
public class GWDZR_MotsDePasse_ITEM : ItemZR
{
private GWDZR_MotsDePasse Parent;

public GWDLIB_Nom mWD_LIB_Nom = new GWDLIB_Nom();
public GWDIMG_Editer mWD_IMG_Editer = new GWDIMG_Editer();
public GWDIMG_Supprimer mWD_IMG_Supprimer = new GWDIMG_Supprimer();
public GWDSAI_Mdp mWD_SAI_Mdp = new GWDSAI_Mdp();

public GWDZR_MotsDePasse_ITEM(GWDZR_MotsDePasse Parent):base(Parent)
{
this.Parent = Parent;
}

protected override void GEN_vInitialiserSousObjets()
{

// Racine comes from the zone, so the row controls can reach the window's light image controls and
// fWD_chargeMdp.
mWD_LIB_Nom.Racine = Parent.Racine;
mWD_LIB_Nom.Parent = this;
mWD_LIB_Nom.GEN_Parent = this;
GEN_AjouteChamp(mWD_LIB_Nom);


mWD_IMG_Editer.Racine = Parent.Racine;
mWD_IMG_Editer.Parent = this;
mWD_IMG_Editer.GEN_Parent = this;
GEN_AjouteChamp(mWD_IMG_Editer);


mWD_IMG_Supprimer.Racine = Parent.Racine;
mWD_IMG_Supprimer.Parent = this;
mWD_IMG_Supprimer.GEN_Parent = this;
GEN_AjouteChamp(mWD_IMG_Supprimer);


mWD_SAI_Mdp.Racine = Parent.Racine;
mWD_SAI_Mdp.Parent = this;
mWD_SAI_Mdp.GEN_Parent = this;
GEN_AjouteChamp(mWD_SAI_Mdp);

}

public class GWDLIB_Nom : WDLibelle
{
public GWDFFEN_MotsDePasse Racine;
public GWDZR_MotsDePasse.GWDZR_MotsDePasse_ITEM Parent;
public GWDLIB_Nom()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 1897652564;
GEN_CheckSum = "777018892";
GEN_Nom = "LIB_Nom";
GEN_Type = 3;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(12, 7);
GEN_SetTailleInitiale(204, 30);

this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(1));
GEN_SetAncrage(1000, 1000, 1000, 1000, 8);

// ATT_Nom is bound to this label's value, so each added row replaces this text with the password's
// name.
this.Valeur = new WDChaine("Nom ");
this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
this.SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
GEN_TypeSaisie = 0;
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

}

/// <summary>
/// Per-row edit image. Clicking it opens FEN_Edition for that row's ID.
/// </summary>
public class GWDIMG_Editer : WDImage
{
public GWDFFEN_MotsDePasse Racine;
public GWDZR_MotsDePasse.GWDZR_MotsDePasse_ITEM Parent;

public GWDIMG_Editer()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 924003864;
GEN_CheckSum = "767284385";
GEN_Nom = "IMG_Editer";
GEN_Type = 30001;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(230, 7);
GEN_SetTailleInitiale(30, 30);
this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
GEN_SetAncrage(1000, 1000, 1000, 1000, 4);
this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
GEN_SetStyleLibelle("Segoe WP", -11, (uint)(4278190081L), false, false, false, -1, 0, 0);
// Starts with the dark-folder image. ATT_ImgEditer also binds this value to the row's field, and
// the initialisation handler below replaces it with the light control's value when the theme test
// passes.
GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\images\\dark\\editer.png");
this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();
}

protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
{
pcode.GEN_Libelle = "Initialisation de IMG_Editer ( ZR_MotsDePasse )";
base.GEN_vPCODE_Initialisation(pcode);
// Uses the same test as fWD_changerTheme: when GEN_SysTheme returns 2, the row image takes the
// value of the window's IMG_Editer_l control.
if(APICouleur.GEN_SysTheme().OpEgal(2))
{
GEN_MoiMeme.SetValeur(Racine.mWD_IMG_Editer_l);
}
return new WDVoid("GEN_vPCODE_Initialisation");
}

protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
{
pcode.GEN_Libelle = "Clic sur IMG_Editer ( ZR_MotsDePasse )";
base.GEN_vPCODE_Clic(pcode);
// Passes the row's ATT_ID, the first field written by fWD_chargeMdp, as the only parameter of
// FEN_Edition.
APIIHMCore.GEN_OuvreFille("FEN_Edition", new WDObjet[] { Parent.GEN_GetAttributParNom("ATT_ID") });
return new WDVoid("GEN_vPCODE_Clic");
}

protected void _ActiveEcoute()
{
GEN_ActiveEvenement_Clic();
}

}

/// <summary>
/// Per-row delete image. Its theme handling mirrors IMG_Editer, using the window's IMG_Supprimer_l
/// control.
/// </summary>
public class GWDIMG_Supprimer : WDImage
{
public GWDFFEN_MotsDePasse Racine;
public GWDZR_MotsDePasse.GWDZR_MotsDePasse_ITEM Parent;

public GWDIMG_Supprimer()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 1054670264;
GEN_CheckSum = "768591242";
GEN_Nom = "IMG_Supprimer";
GEN_Type = 30001;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(273, 7);
GEN_SetTailleInitiale(30, 30);
this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(3));
GEN_SetAncrage(1000, 1000, 1000, 1000, 4);
this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
GEN_SetStyleLibelle("Segoe WP", -11, (uint)(4278190081L), false, false, false, -1, 0, 0);
GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\images\\dark\\supprimer.png");
this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();
}

protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
{
pcode.GEN_Libelle = "Initialisation de IMG_Supprimer ( ZR_MotsDePasse )";
base.GEN_vPCODE_Initialisation(pcode);
if(APICouleur.GEN_SysTheme().OpEgal(2))
{
GEN_MoiMeme.SetValeur(Racine.mWD_IMG_Supprimer_l);
}
return new WDVoid("GEN_vPCODE_Initialisation");
}

protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
{
pcode.GEN_Libelle = "Clic sur IMG_Supprimer ( ZR_MotsDePasse )";
base.GEN_vPCODE_Clic(pcode);
// Only a true result from fWD_supprimeMdp triggers the reload, which clears and rebuilds every
// row. A false result leaves the list as it is.
if(GWDCPCOL_ProceduresGlobales.fWD_supprimeMdp(Parent.GEN_GetAttributParNom("ATT_ID")).GetBool())
{
Racine.fWD_chargeMdp();
}
return new WDVoid("GEN_vPCODE_Clic");
}

protected void _ActiveEcoute()
{
GEN_ActiveEvenement_Clic();
}

}

/// <summary>
/// Per-row password input that starts hidden. It occupies the same area as LIB_Nom (x 5 to 215
/// against 12 to 216), and the zone's selection handler shows it only for the selected row.
/// </summary>
public class GWDSAI_Mdp : WDSaisie
{
public GWDFFEN_MotsDePasse Racine;
public GWDZR_MotsDePasse.GWDZR_MotsDePasse_ITEM Parent;

public GWDSAI_Mdp()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 3376586564;
GEN_CheckSum = "801322091";
GEN_Nom = "SAI_Mdp";
GEN_Type = 20001;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = false;
GEN_SetPositionInitiale(5, -3);
GEN_SetTailleInitiale(210, 44);
this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(4));
GEN_SetAncrage(1000, 1000, 1000, 1000, 8);
GEN_TypeSaisie = 0;
this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
GEN_SetStyleLibelle("Segoe WP", -11, (uint)(4278190081L), false, false, false, -1, 0, 0);
GEN_SetStyleSaisie("Segoe WP", -11, (uint)(4278190081L), false, false);
GEN_PositionZoneSaisie = 5;
GEN_LargeurZoneSaisie = 210;
this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
this.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
this.SetPropriete(EPROPRIETE.PropMultiligne, new WDBooleen(false));
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();
}

protected void _ActiveEcoute()
{
}

}

}
}

/// <summary>
/// Static title label with fixed text above the repeated zone.
/// </summary>
public class GWDLIB_Titre_de_fenetre : WDLibelle
{
public GWDFFEN_MotsDePasse Racine;
public GWDFFEN_MotsDePasse Parent;
public GWDLIB_Titre_de_fenetre()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 1710674464;
GEN_CheckSum = "775149076";
GEN_Nom = "LIB_Titre_de_fenêtre";
GEN_Type = 3;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(9, 8);
GEN_SetTailleInitiale(296, 52);

this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(2));
GEN_SetAncrage(1000, 1000, 1000, 1000, 8);

this.Valeur = new WDChaine("Mots de passe");
this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(0));
this.SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
GEN_TypeSaisie = 0;
this.SetPropriete(EPROPRIETE.PropMasqueSaisie, new WDEntier(0));
this.SetPropriete(EPROPRIETE.PropCouleur, new WDEntier(-16777215));
this.SetPropriete(EPROPRIETE.PropPoliceNom, new WDChaine("Segoe WP"));
this.SetPropriete(EPROPRIETE.PropPoliceTaille, new WDEntier(-19));
this.SetPropriete(EPROPRIETE.PropPoliceGras, new WDBooleen(true));
this.SetPropriete(EPROPRIETE.PropPoliceItalique, new WDBooleen(false));
this.SetPropriete(EPROPRIETE.PropPoliceSouligne, new WDBooleen(false));
_ActiveEcoute();
}

protected void _ActiveEcoute()
{
}

}

/// <summary>
/// Status label driven by fWD_chargeMdp, which sets its text at the start and end of a load and
/// shows or hides it.
/// </summary>
public class GWDLIB_Info : WDLibelle
{
public GWDFFEN_MotsDePasse Racine;
public GWDFFEN_MotsDePasse Parent;
public GWDLIB_Info()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 3125054164;
GEN_CheckSum = "789298366";
GEN_Nom = "LIB_Info";
GEN_Type = 3;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(39, 234);
GEN_SetTailleInitiale(242, 31);
this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(3));
GEN_SetAncrage(500, 1000, 1000, 1000, 4);

// The loading text is also the starting value, so the label reads the same before and during the
// first load.
this.Valeur = new WDChaine("Chargement...");
this.SetPropriete(EPROPRIETE.PropCadrageHorizontal, new WDEntier(1));
this.SetPropriete(EPROPRIETE.PropCadrageVertical, new WDEntier(0));
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
GEN_TypeSaisie = 0;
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

}

/// <summary>
/// Light-theme edit image placed at y -55, above the window's top edge. The code uses it only as a
/// value that fWD_changerTheme and the row initialisation copy.
/// </summary>
public class GWDIMG_Editer_l : WDImage
{
public GWDFFEN_MotsDePasse Racine;
public GWDFFEN_MotsDePasse Parent;
public GWDIMG_Editer_l()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 4531805064;
GEN_CheckSum = "804592971";
GEN_Nom = "IMG_Editer_l";
GEN_Type = 30001;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(9, -55);
GEN_SetTailleInitiale(30, 30);
this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(4));
GEN_SetAncrage(1000, 1000, 0, 1000, 0);
this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
GEN_SetStyleLibelle("Segoe WP", -11, (uint)(4278190081L), false, false, false, -1, 0, 0);
GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\images\\light\\editer.png");
this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();
}

protected void _ActiveEcoute()
{
}

}

/// <summary>
/// Light-theme delete image, kept above the top edge like IMG_Editer_l and read only as a value.
/// </summary>
public class GWDIMG_Supprimer_l : WDImage
{
public GWDFFEN_MotsDePasse Racine;
public GWDFFEN_MotsDePasse Parent;
public GWDIMG_Supprimer_l()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 4558021064;
GEN_CheckSum = "804855131";
GEN_Nom = "IMG_Supprimer_l";
GEN_Type = 30001;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(48, -55);
GEN_SetTailleInitiale(30, 30);
this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(5));
GEN_SetAncrage(1000, 1000, 0, 1000, 0);
this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
GEN_SetStyleLibelle("Segoe WP", -11, (uint)(4278190081L), false, false, false, -1, 0, 0);
GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\images\\light\\supprimer.png");
this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();
}

protected void _ActiveEcoute()
{
}

}

/// <summary>
/// Dark-theme delete image that fWD_changerTheme copies when GEN_SysTheme does not return 2.
/// </summary>
public class GWDIMG_Supprimer_d : WDImage
{
public GWDFFEN_MotsDePasse Racine;
public GWDFFEN_MotsDePasse Parent;
public GWDIMG_Supprimer_d()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 16938578064;
GEN_CheckSum = "928664379";
GEN_Nom = "IMG_Supprimer_d";
GEN_Type = 30001;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(50, -94);
GEN_SetTailleInitiale(30, 30);
this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(6));
GEN_SetAncrage(1000, 1000, 0, 1000, 0);
this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
GEN_SetStyleLibelle("Segoe WP", -11, (uint)(4278190081L), false, false, false, -1, 0, 0);
GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\images\\dark\\supprimer.png");
this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();
}

protected void _ActiveEcoute()
{
}

}

/// <summary>
/// Dark-theme edit image that fWD_changerTheme copies when GEN_SysTheme does not return 2.
/// </summary>
public class GWDIMG_Editer_d : WDImage
{
public GWDFFEN_MotsDePasse Racine;
public GWDFFEN_MotsDePasse Parent;
public GWDIMG_Editer_d()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 16964794064;
GEN_CheckSum = "928926539";
GEN_Nom = "IMG_Editer_d";
GEN_Type = 30001;

this.SetPropriete(EPROPRIETE.PropNote, new WDChaine(""));
this.SetPropriete(EPROPRIETE.PropTitreNote, new WDChaine(""));
GEN_EtatInitial = 0;
GEN_VisibleInitial = true;
GEN_SetPositionInitiale(11, -94);
GEN_SetTailleInitiale(30, 30);
this.SetPropriete(EPROPRIETE.PropAltitude, new WDEntier(7));
GEN_SetAncrage(1000, 1000, 0, 1000, 0);
this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(""));
GEN_SetStyleLibelle("Segoe WP", -11, (uint)(4278190081L), false, false, false, -1, 0, 0);
GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\images\\dark\\editer.png");
this.SetPropriete(EPROPRIETE.PropImageMode, new WDEntier(6));
this.SetPropriete(EPROPRIETE.PropCouleurFond, new WDEntier(-16777216));
_ActiveEcoute();
}

protected void _ActiveEcoute()
{
}

}

/// <summary>
/// Main menu with two button options. The options get Racine through the menu's Parent, which is
/// the window.
/// </summary>
public class GWDM_Menu : WDMenuPrincipal
{
public GWDFFEN_MotsDePasse Racine;
public GWDFFEN_MotsDePasse Parent;
public GWDMOPT_Nouveau mWD_OPT_Nouveau = new GWDMOPT_Nouveau();
public GWDMOPT_Configuration mWD_OPT_Configuration = new GWDMOPT_Configuration();

public GWDM_Menu()
{
}

protected override void GEN_vInitialiserSousObjets()
{

// Parent must already be set when this runs, as the window's GEN_vInitialiserObjet does, because
// Parent.Racine is read here.
mWD_OPT_Nouveau.Racine = Parent.Racine;
mWD_OPT_Nouveau.Parent = this;
mWD_OPT_Nouveau.GEN_Parent = this;
GEN_AjouteOption(mWD_OPT_Nouveau);


mWD_OPT_Configuration.Racine = Parent.Racine;
mWD_OPT_Configuration.Parent = this;
mWD_OPT_Configuration.GEN_Parent = this;
GEN_AjouteOption(mWD_OPT_Configuration);

}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 442672864;
GEN_Nom = "_Menu";
GEN_Type = 40001;
GEN_VisibleInitial = true;
}


public class GWDMOPT_Nouveau : WDOptionMenuBouton
{
public GWDFFEN_MotsDePasse Racine;
public GWDM_Menu Parent;

public GWDMOPT_Nouveau()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 4841241864;
GEN_Nom = "OPT_Nouveau";
GEN_Type = 40001;

this.SetPropriete(EPROPRIETE.PropImage, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\plus.png"));
this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Nouveau mot de passe"));
GEN_EtatInitial = 0;
}

protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
{
pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Nouveau";
base.GEN_vPCODE_SelectionMenu(pcode);
// Opens FEN_Edition with 0, where the row's edit image passes that row's ATT_ID.
APIIHMCore.GEN_OuvreFille("FEN_Edition", new WDObjet[] { new WDEntier(0) });
return new WDVoid("GEN_vPCODE_SelectionMenu");
}
}

public class GWDMOPT_Configuration : WDOptionMenuBouton
{
public GWDFFEN_MotsDePasse Racine;
public GWDM_Menu Parent;

public GWDMOPT_Configuration()
{
}

protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
GEN_QUID = 5104314064;
GEN_Nom = "OPT_Configuration";
GEN_Type = 40001;

this.SetPropriete(EPROPRIETE.PropImage, new WDChaine("D:\\WXSpooler\\Exemples\\WP7 MotDePasse\\paramètre.png"));
this.SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Configuration"));
GEN_EtatInitial = 0;
}

protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
{
pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Configuration";
base.GEN_vPCODE_SelectionMenu(pcode);
// Opens FEN_Préférences with an empty parameter array.
APIIHMCore.GEN_OuvreFille("FEN_Préférences", new WDObjet[0]);
return new WDVoid("GEN_vPCODE_SelectionMenu");
}
}

}
}
}
