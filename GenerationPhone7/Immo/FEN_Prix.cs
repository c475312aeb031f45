#pragma warning disable 109
namespace GenerationPhone7{
using System;
using GARRIRO.Public.IHM;
using GARRIRO.Public.IHM.Menu;
using GARRIRO.Public.IHM.ChampSaisie;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.WL;
using GARRIRO.Public.WL.IHMCore;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
/// <summary>
/// Price window: it edits the minimum and maximum of the search passed in as its first parameter
/// and writes each change straight back into that object.
/// </summary>
public class GWDFFEN_Prix : GARRIRO.Public.IHM.IHMCore.WDFenetre
{
#region Propriétés objet globaux
#endregion
/// <summary>
/// This window is its own root and parent, so its fields and menu resolve the shared search through
/// this instance.
/// </summary>
public GWDFFEN_Prix Racine;
public GWDFFEN_Prix Parent;
#region Variables qui pointent sur les champs de l'écran
public GWDFFEN_Prix.GWDSAI_PrixMin mWD_SAI_PrixMin;
public GWDFFEN_Prix.GWDSAI_PrixMax mWD_SAI_PrixMax;
public GWDFFEN_Prix.GWDM_Menu mWD__Menu;
#endregion
#region Variables globales de type paramètre
/// <summary>
/// Search criteria received from the caller; the fields below cast it to GWDCSTRecherche on every
/// read and write.
/// </summary>
public GARRIRO.Public.Core.Types.WDObjet vWD_gStRecherche;
#endregion
public GWDFFEN_Prix()
{
Racine = this;
Parent = this;
}
protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_DeclarationGlobales(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode, GARRIRO.Public.Core.Types.WDObjet[] WD_tabParam)
{
// Label shown for this code block in runtime diagnostics.
pcode.GEN_Libelle = "Déclarations globales de FEN_Prix";
base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
int ib = 0;
if (WD_tabParam!=null)
{
ib = WD_tabParam.Length;
}
if (0<ib)
{
// Only the first parameter is kept; any extra ones are ignored.
vWD_gStRecherche = WD_tabParam[0];
}
else
{
// With no parameter the search is null, and the casts below then cannot reach the price fields, so
// this window must be opened with the search structure.
vWD_gStRecherche = null;
}
// Registered under the name "gStRecherche" so the window's code can reach the parameter by that
// name.
GEN_AjouteVariableGlobale("gStRecherche", vWD_gStRecherche);
// Bloc de code : WLangage natif

mWD_SAI_PrixMin.SetValeur(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nPrixMin);
// A stored maximum of 0 is read as "no range chosen yet", so both fields get defaults instead of
// the saved pair; the minimum set just above is then overwritten in either branch.
if (((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nPrixMax.OpEgal(0))
{
// Bloc de code : WLangage natif

if (((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nTypeTransaction.OpEgal(1))
{
// Bloc de code : WLangage natif

mWD_SAI_PrixMin.SetValeur(150000);
// Transaction type 1 gets the sale defaults, 150000 to 250000; any other value falls to the rental
// pair. These defaults are only displayed, and they reach the search criteria only if a field's
// modification event runs.
mWD_SAI_PrixMax.SetValeur(250000);
}
else
{
// Bloc de code : WLangage natif

mWD_SAI_PrixMin.SetValeur(650);
// Rental defaults, 650 to 900, used for every transaction type other than 1.
mWD_SAI_PrixMax.SetValeur(900);
}
}
else
{
// Bloc de code : WLangage natif

mWD_SAI_PrixMin.SetValeur(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nPrixMin);
// Both saved bounds are shown as they are; nothing here checks that the minimum is below the
// maximum.
mWD_SAI_PrixMax.SetValeur(((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nPrixMax);
}
return new GARRIRO.Public.Core.Types.WDVoid("");
}
protected override void GEN_vDeclareProcedures()
{
}
#region Ecouteurs
protected void _ActiveEcoute()
{
}
#endregion
/// <summary>
/// The fields are created here before GEN_vInitialiserObjet links them to this window; that method
/// reads the instances created here.
/// </summary>
protected override void GEN_vCreeChamp()
{
mWD_SAI_PrixMin = new GWDSAI_PrixMin();
mWD_SAI_PrixMax = new GWDSAI_PrixMax();
mWD__Menu = new GWDM_Menu();
}
protected override void GEN_vInitialiserObjet()
{
// Début : Attribution de la propriété 'QUID'
GEN_QUID = 3591405764U;
// Fin : Attribution de la propriété 'QUID'
// Début : Attribution de la propriété 'CheckSum'
GEN_CheckSum = "802717344";
// Fin : Attribution de la propriété 'CheckSum'
// Début : Attribution de la propriété 'Nom'
GEN_Nom = "FEN_Prix";
// Fin : Attribution de la propriété 'Nom'
// Début : Attribution de la propriété 'Type'
GEN_Type = 1;
// Fin : Attribution de la propriété 'Type'
// Début : Attribution de la propriété 'Titre'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine(""));
// Fin : Attribution de la propriété 'Titre'
// Début : Attribution de la propriété 'Libelle complet'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine(""));
// Fin : Attribution de la propriété 'Libelle complet'
// Début : Attribution de la propriété 'Orientation supportée'
GEN_OrientationSupportee = 0;
// Fin : Attribution de la propriété 'Orientation supportée'
// Début : Attribution de la propriété 'Gestion automatique des ascenseurs'
GEN_AscenseursAuto = true;
// Fin : Attribution de la propriété 'Gestion automatique des ascenseurs'
// Début : Attribution de la propriété 'Mode d'ouverture'
GEN_SetModeOuverture(3);
// Fin : Attribution de la propriété 'Mode d'ouverture'
// Gestion des écouteurs
_ActiveEcoute();

// Champ SAI_PrixMin
mWD_SAI_PrixMin.Racine = Racine;
// Parent must be set before any modification event runs, since the handlers reach the search
// through it.
mWD_SAI_PrixMin.Parent = this;
mWD_SAI_PrixMin.GEN_Parent = this;
GEN_AjouteChamp(mWD_SAI_PrixMin);

// Champ SAI_PrixMax
mWD_SAI_PrixMax.Racine = Racine;
mWD_SAI_PrixMax.Parent = this;
mWD_SAI_PrixMax.GEN_Parent = this;
GEN_AjouteChamp(mWD_SAI_PrixMax);

// Champ _Menu
mWD__Menu.Racine = Parent.Racine;
mWD__Menu.Parent = this;
mWD__Menu.GEN_Parent = this;
// Added as the main menu rather than as a field, so it holds the confirm button.
GEN_AjouteMenuPrincipal(mWD__Menu);
}
#region Champ du formulaire
/// <summary>
/// Minimum price field; every edit is copied into the search's minimum price.
/// </summary>
public class GWDSAI_PrixMin : GARRIRO.Public.IHM.ChampSaisie.WDSaisie
{
public GWDFFEN_Prix Racine;
public GWDFFEN_Prix Parent;
protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
// Début : Attribution de la propriété 'QUID'
GEN_QUID = 23064490364U;
// Fin : Attribution de la propriété 'QUID'
// Début : Attribution de la propriété 'CheckSum'
GEN_CheckSum = "991864059";
// Fin : Attribution de la propriété 'CheckSum'
// Début : Attribution de la propriété 'Nom'
GEN_Nom = "SAI_PrixMin";
// Fin : Attribution de la propriété 'Nom'
// Début : Attribution de la propriété 'Type'
GEN_Type = 20005;
// Fin : Attribution de la propriété 'Type'
// Début : Attribution de la propriété 'Texte d'aide associé'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine(""));
// Fin : Attribution de la propriété 'Texte d'aide associé'
// Début : Attribution de la propriété 'Texte d'aide associé (line info help)'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine(""));
// Fin : Attribution de la propriété 'Texte d'aide associé (line info help)'
// Début : Attribution de la propriété 'Etat Initial'
GEN_EtatInitial = 0;
// Fin : Attribution de la propriété 'Etat Initial'
// Début : Attribution de la propriété 'Visible'
GEN_VisibleInitial = true;
// Fin : Attribution de la propriété 'Visible'
// Début : Attribution de la propriété 'Position'
GEN_SetPositionInitiale(11,144);
// Fin : Attribution de la propriété 'Position'
// Début : Attribution de la propriété 'Taille'
GEN_SetTailleInitiale(298,74);
// Fin : Attribution de la propriété 'Taille'
// Début : Attribution de la propriété 'Ordre de tabulation'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier(1));
// Fin : Attribution de la propriété 'Ordre de tabulation'
// Début : Attribution de la propriété 'Ancrage'
GEN_SetAncrage(1000,1000,1000,1000,8);
// Fin : Attribution de la propriété 'Ancrage'
// Début : Attribution de la propriété 'Type de saisie'
GEN_TypeSaisie = 4;
// Fin : Attribution de la propriété 'Type de saisie'
// Début : Attribution de la propriété 'Libellé'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine(@"Prix min :"));
// Fin : Attribution de la propriété 'Libellé'
// Début : Attribution du style du libellé
GEN_SetStyleLibelle(@"Segoe WP",-11,4278190081u,false,false,false,3,(int)0,(int)0);
// Fin : Attribution du style du libellé
GEN_SetStyleSaisie(@"Trebuchet MS",-11,4278190081u,false,false);
// Début : Attribution de la propriété 'Position Zone de Saisie'
GEN_PositionZoneSaisie = 11;
// Fin : Attribution de la propriété 'Position Zone de Saisie'
// Début : Attribution de la propriété 'Largeur Zone de saisie'
GEN_LargeurZoneSaisie = 298;
// Fin : Attribution de la propriété 'Largeur Zone de saisie'
// Début : Attribution de la propriété 'Masque de formatage'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMasqueSaisie, new GARRIRO.Public.Core.Types.WDChaine(@"MoneySystemMask$"));
// Fin : Attribution de la propriété 'Masque de formatage'
// Début : Attribution de la propriété 'Saisie uniquement si saisie fenêtre'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMultiligne, new GARRIRO.Public.Core.Types.WDBooleen(false));
// Fin : Attribution de la propriété 'Saisie uniquement si saisie fenêtre'
// Gestion des écouteurs
_ActiveEcoute();
}
/// <summary>
/// Runs on each change, so the search always holds the last typed value and there is no cancel path
/// that restores the earlier one.
/// </summary>
protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Modification(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
{
pcode.GEN_Libelle = "A chaque modification de SAI_PrixMin";
base.GEN_vPCODE_Modification(pcode);
// Bloc de code : WLangage natif

((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nPrixMin.SetValeur(GARRIRO.Public.Core.Contexte.ContexteExecution.GEN_MoiMeme);
return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Modification");
}
#region Ecouteurs
protected void _ActiveEcoute()
{
// Without this the modification handler above would never be called.
GEN_ActiveEvenement_Modification();
}
#endregion
}
/// <summary>
/// Maximum price field; it mirrors the minimum field but writes the search's maximum price.
/// </summary>
public class GWDSAI_PrixMax : GARRIRO.Public.IHM.ChampSaisie.WDSaisie
{
public GWDFFEN_Prix Racine;
public GWDFFEN_Prix Parent;
protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
// Début : Attribution de la propriété 'QUID'
GEN_QUID = 23077597564U;
// Fin : Attribution de la propriété 'QUID'
// Début : Attribution de la propriété 'CheckSum'
GEN_CheckSum = "991995131";
// Fin : Attribution de la propriété 'CheckSum'
// Début : Attribution de la propriété 'Nom'
GEN_Nom = "SAI_PrixMax";
// Fin : Attribution de la propriété 'Nom'
// Début : Attribution de la propriété 'Type'
GEN_Type = 20005;
// Fin : Attribution de la propriété 'Type'
// Début : Attribution de la propriété 'Texte d'aide associé'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropNote, new GARRIRO.Public.Core.Types.WDChaine(""));
// Fin : Attribution de la propriété 'Texte d'aide associé'
// Début : Attribution de la propriété 'Texte d'aide associé (line info help)'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropTitreNote, new GARRIRO.Public.Core.Types.WDChaine(""));
// Fin : Attribution de la propriété 'Texte d'aide associé (line info help)'
// Début : Attribution de la propriété 'Etat Initial'
GEN_EtatInitial = 0;
// Fin : Attribution de la propriété 'Etat Initial'
// Début : Attribution de la propriété 'Visible'
GEN_VisibleInitial = true;
// Fin : Attribution de la propriété 'Visible'
// Début : Attribution de la propriété 'Position'
GEN_SetPositionInitiale(11,265);
// Fin : Attribution de la propriété 'Position'
// Début : Attribution de la propriété 'Taille'
GEN_SetTailleInitiale(298,74);
// Fin : Attribution de la propriété 'Taille'
// Début : Attribution de la propriété 'Ordre de tabulation'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropAltitude, new GARRIRO.Public.Core.Types.WDEntier(2));
// Fin : Attribution de la propriété 'Ordre de tabulation'
// Début : Attribution de la propriété 'Ancrage'
GEN_SetAncrage(1000,1000,1000,1000,8);
// Fin : Attribution de la propriété 'Ancrage'
// Début : Attribution de la propriété 'Type de saisie'
GEN_TypeSaisie = 4;
// Fin : Attribution de la propriété 'Type de saisie'
// Début : Attribution de la propriété 'Libellé'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine(@"Prix max :"));
// Fin : Attribution de la propriété 'Libellé'
// Début : Attribution du style du libellé
GEN_SetStyleLibelle(@"Segoe WP",-11,4278190081u,false,false,false,3,(int)0,(int)0);
// Fin : Attribution du style du libellé
GEN_SetStyleSaisie(@"Trebuchet MS",-11,4278190081u,false,false);
// Début : Attribution de la propriété 'Position Zone de Saisie'
GEN_PositionZoneSaisie = 11;
// Fin : Attribution de la propriété 'Position Zone de Saisie'
// Début : Attribution de la propriété 'Largeur Zone de saisie'
GEN_LargeurZoneSaisie = 298;
// Fin : Attribution de la propriété 'Largeur Zone de saisie'
// Début : Attribution de la propriété 'Masque de formatage'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMasqueSaisie, new GARRIRO.Public.Core.Types.WDChaine(@"MoneySystemMask$"));
// Fin : Attribution de la propriété 'Masque de formatage'
// Début : Attribution de la propriété 'Saisie uniquement si saisie fenêtre'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropMultiligne, new GARRIRO.Public.Core.Types.WDBooleen(false));
// Fin : Attribution de la propriété 'Saisie uniquement si saisie fenêtre'
// Gestion des écouteurs
_ActiveEcoute();
}
/// <summary>
/// Each edit replaces the stored maximum right away; if the user clears it to 0, the next opening
/// of this window shows the defaults again.
/// </summary>
protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_Modification(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
{
pcode.GEN_Libelle = "A chaque modification de SAI_PrixMax";
base.GEN_vPCODE_Modification(pcode);
// Bloc de code : WLangage natif

((GWDCSTRecherche)Parent.vWD_gStRecherche).mWD_nPrixMax.SetValeur(GARRIRO.Public.Core.Contexte.ContexteExecution.GEN_MoiMeme);
return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_Modification");
}
#region Ecouteurs
protected void _ActiveEcoute()
{
// Turns on the modification event that feeds the handler above.
GEN_ActiveEvenement_Modification();
}
#endregion
}
/// <summary>
/// Main menu of the window; its single option confirms the prices.
/// </summary>
public class GWDM_Menu : GARRIRO.Public.IHM.Menu.WDMenuPrincipal
{
public GWDFFEN_Prix Racine;
public GWDFFEN_Prix Parent;
public GWDFFEN_Prix.GWDM_Menu.GWDMOPT_Menu mWD_OPT_Menu = new GWDFFEN_Prix.GWDM_Menu.GWDMOPT_Menu();
/// <summary>
/// The option's root comes through the menu's parent, so the menu's Parent must be set before this
/// runs.
/// </summary>
protected override void GEN_vInitialiserSousObjets()
{
// Option _Menu.OPT_Menu
mWD_OPT_Menu.Racine = Parent.Racine;
mWD_OPT_Menu.Parent = this;
mWD_OPT_Menu.GEN_Parent = this;
GEN_AjouteOption(mWD_OPT_Menu);
}
protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
// Début : Attribution de la propriété 'QUID'
GEN_QUID = 442672864U;
// Fin : Attribution de la propriété 'QUID'
// Début : Attribution de la propriété 'Nom'
GEN_Nom = "_Menu";
// Fin : Attribution de la propriété 'Nom'
// Début : Attribution de la propriété 'Type'
GEN_Type = 40001;
// Fin : Attribution de la propriété 'Type'
// Début : Attribution de la propriété 'Etat Initial'
GEN_VisibleInitial = true;
// Fin : Attribution de la propriété 'Etat Initial'
}
#region Option de menu
/// <summary>
/// Confirm button. The criteria were already saved by the fields, so it only refreshes and closes.
/// </summary>
public class GWDMOPT_Menu : GARRIRO.Public.IHM.Menu.WDOptionMenuBouton
{
public GWDFFEN_Prix Racine;
public GWDFFEN_Prix.GWDM_Menu Parent;
protected override void GEN_vInitialiserObjet()
{
GEN_Fenetre = Racine;
// Début : Attribution de la propriété 'QUID'
GEN_QUID = 16364023564U;
// Fin : Attribution de la propriété 'QUID'
// Début : Attribution de la propriété 'Nom'
GEN_Nom = "OPT_Menu";
// Fin : Attribution de la propriété 'Nom'
// Début : Attribution de la propriété 'Type'
GEN_Type = 40001;
// Fin : Attribution de la propriété 'Type'
// Début : Attribution de la propriété 'Image'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropImage, new GARRIRO.Public.Core.Types.WDChaine("D:\\Mes Projets Mobile\\16\\FENVALIN\\FENVALIN_TECH_WX16_LIVRABLE\\Exemples Locaux Pour MAJ\\WP7 Immo\\valider.png"));
// Fin : Attribution de la propriété 'Image'
// Début : Attribution de la propriété 'Libellé'
this.SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropLibelle, new GARRIRO.Public.Core.Types.WDChaine("Valider"));
// Fin : Attribution de la propriété 'Libellé'
// Début : Attribution de la propriété 'Etat Initial'
GEN_EtatInitial = 0;
// Fin : Attribution de la propriété 'Etat Initial'
}
/// <summary>
/// The search screen is refreshed before this window closes, so it shows the new bounds when it
/// comes back into view.
/// </summary>
protected override GARRIRO.Public.Core.Types.WDObjet GEN_vPCODE_SelectionMenu(GARRIRO.Public.Core.Contexte.PCodeEnCours pcode)
{
pcode.GEN_Libelle = "Sélection du menu de _Menu.OPT_Menu";
base.GEN_vPCODE_SelectionMenu(pcode);
// Bloc de code : WLangage natif

GWDPWP7_Immo.ms_Project.GetGWDFFEN_EditerRecherche().fWD_rafraichitChamps();
// Closes the current window, which here is this price window.
GARRIRO.Public.WL.IHMCore.APIIHMCore.GEN_Ferme();
return new GARRIRO.Public.Core.Types.WDVoid("GEN_vPCODE_SelectionMenu");
}
}
#endregion
}
#endregion
}
}
