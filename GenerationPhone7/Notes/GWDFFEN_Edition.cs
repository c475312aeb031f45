/*
 * Shows an edit window for one note, identified by the number in vWD_gnID. When the window opens
 * with a first parameter that is not zero, it reads that note's text file and splits the text into
 * a single-line title field and a multiline content field. The save image joins the two fields
 * with a separator, writes them back to the file, asks the home window to reload its note list and
 * closes the window. The cancel image only closes it. Racine and Parent both refer to the window
 * itself, and every child control gets a copy of them, so control code and the two note procedures
 * reach the same fields. Loading and saving share the identifier: zero marks a new note, which
 * gets a free identifier when first saved.
 */
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampLibelle;
using GARRIRO.Public.IHM.ChampSaisie;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.WL.IHMCore;

namespace GenerationPhone7
{
	public class GWDFFEN_Edition : WDFenetre
	{
	  /// <summary>
	  /// Set to this in the constructor, like Parent. GEN_vInitialiserObjet passes it to each child
	  /// control, so child code such as the save click reaches the note procedures through it.
	  /// </summary>
	  public GWDFFEN_Edition Racine;
	  public GWDFFEN_Edition Parent;
	  public GWDFFEN_Edition.GWDIMG_SansNom1 mWD_IMG_SansNom1;
	  public GWDFFEN_Edition.GWDIMG_SAI1 mWD_IMG_SAI1;
	  public GWDFFEN_Edition.GWDIMG_Enregistrer mWD_IMG_Enregistrer;
	  public GWDFFEN_Edition.GWDIMG_Annuler mWD_IMG_Annuler;
	  public GWDFFEN_Edition.GWDLIB_SansNom1 mWD_LIB_SansNom1;
	  public GWDFFEN_Edition.GWDSAI_Titre mWD_SAI_Titre;
	  public GWDFFEN_Edition.GWDIMG_SAI2 mWD_IMG_SAI2;
	  public GWDFFEN_Edition.GWDLIB_SansNom2 mWD_LIB_SansNom2;
	  public GWDFFEN_Edition.GWDSAI_Contenu mWD_SAI_Contenu;
	  /// <summary>
	  /// Note identifier, taken from the first window parameter in GEN_vPCODE_DeclarationGlobales.
	  /// fWD_sauveNote replaces a zero value with a free identifier. Any later save in the same
	  /// window reuses that identifier instead of asking for another.
	  /// </summary>
	  public WDObjet vWD_gnID;
	  
		public GWDFFEN_Edition()
		  : base()
		{
		  // Both references must be set before GEN_vInitialiserObjet copies Racine into the child
		  // controls. Any child code that uses them would otherwise get null.
		  Racine = this;
		  Parent = this;
		}
		/// <summary>
		/// Builds the note file path from the identifier, loads the whole file as one string, and
		/// lets the global procedures split it into title and content. It needs the fields to
		/// exist, so it can only run after GEN_vCreeChamp has created them.
		/// </summary>
		public void fWD_chargeNote() 
		{
		  WDObjet vLOC_texteNote;
		  // Created under the name registered in GEN_vDeclareProcedures and disposed in the
		  // finally block, so it is released even when loading throws.
		  GEN_AutoNotifieProcedure __GEN_notifie = new GEN_AutoNotifieProcedure("ChargeNote", this);
		  try
		  {
			vLOC_texteNote = new WDChaine();
			vLOC_texteNote.SetValeur(APIFichier.GEN_FChargeTexte(GWDCPCOL_ProceduresGlobales.fWD_donneCheminFichierNote(Parent.vWD_gnID).GetString()));
			// An empty result leaves both fields as they were. For a note whose file yields no
			// text, the title and content keep their current values instead of being cleared.
			if (vLOC_texteNote.OpDiff(""))
			{
			  // fWD_donneTitre and fWD_donneContenu receive the same full text. They undo the
			  // title + separator + content layout that fWD_sauveNote writes.
			  Racine.mWD_SAI_Titre.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_donneTitre(vLOC_texteNote));
			  Racine.mWD_SAI_Contenu.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_donneContenu(vLOC_texteNote));
			}
		  }
		  finally
		  {
			if (__GEN_notifie != null)
			  __GEN_notifie.Dispose();
		  }
		}
		/// <summary>
		/// Writes the two fields to the note's file, giving a new note an identifier first. Error
		/// messages are the only feedback; no result is returned, so the save click closes the
		/// window whether or not the write worked.
		/// </summary>
		public void fWD_sauveNote() 
		{
		  WDObjet vLOC_texteNote;
		  GEN_AutoNotifieProcedure __GEN_notifie = new GEN_AutoNotifieProcedure("SauveNote", this);
		  try
		  {
			vLOC_texteNote = new WDChaine();
			// Zero means the note has never been saved. The identifier is stored on the window, so
			// the path built below and any later save use the new value.
			if (Parent.vWD_gnID.OpEgal(0)) 
			  Parent.vWD_gnID.SetValeur(GWDCPCOL_ProceduresGlobales.fWD_iDDisponible());
			// An identifier of -1, either passed in or returned by fWD_iDDisponible, skips the
			// write and shows the error without a path.
			if (Parent.vWD_gnID.OpDiff(-1))
			{
			  // Example: title "Courses" and content "pain" are stored as "Courses", then the
			  // value of gsSep, then "pain". The content field is multiline, so line breaks are
			  // kept inside the content part.
			  vLOC_texteNote.SetValeur(Racine.mWD_SAI_Titre.OpPlus(GWDPPhone7_Notes.vWD_gsSep).OpPlus(Racine.mWD_SAI_Contenu));
			  // Only a false result from the write counts as a failure. The path is then built
			  // again from the identifier and added to the message so the user sees which file
			  // failed.
			  if ((APIFichier.GEN_FSauveTexte(GWDCPCOL_ProceduresGlobales.fWD_donneCheminFichierNote(Parent.vWD_gnID).GetString(),vLOC_texteNote))
				.OpEgal(false))
			  {
				APIIHMCore.GEN_MessageBoxErreur(new WDChaine("Impossible de sauver la note").OpPlus(GWDCPCOL_ProceduresGlobales.fWD_donneCheminFichierNote(Parent.vWD_gnID)));
			  }
			}
			else
			{
			  APIIHMCore.GEN_MessageBoxErreur("Impossible de sauver la note");
			}
		  }
		  finally
		  {
			if (__GEN_notifie != null)
			  __GEN_notifie.Dispose();
		  }
		}
		/// <summary>
		/// Runs when the window opens. It reads the optional identifier parameter, publishes it as
		/// the global variable gnID, and loads the note when the identifier is not zero.
		/// </summary>
		protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
		{
		  pcode.GEN_Libelle = "Déclarations globales de FEN_Edition";
		  base.GEN_vPCODE_DeclarationGlobales(pcode, WD_tabParam);
		  // A null parameter array counts the same as an empty one, so opening the window with no
		  // arguments is handled without indexing.
		  int GEN__Indice = 0;
		  if (WD_tabParam != null)
			GEN__Indice = WD_tabParam.Length;
		  // Only the first parameter is read; any further parameters are ignored here.
		  if (0 < GEN__Indice) 
			vWD_gnID = (WD_tabParam[0]);
		  else
			vWD_gnID = null;
		  // Registers the field under the name gnID. Declared code that refers to gnID then sees
		  // the same object that the note procedures read and replace.
		  GEN_AjouteVariableGlobale("gnID", vWD_gnID);
		  // Parent is this window, so this tests the field assigned just above. A non-zero
		  // identifier means an existing note whose text is loaded; zero opens a blank new note.
		  if (Parent.vWD_gnID.OpDiff(0))
		  {
			Racine.fWD_chargeNote();
		  }
		  return new WDVoid("");
		}
		/// <summary>
		/// Maps the names used by GEN_AutoNotifieProcedure in the two note methods to those
		/// methods. The names must match exactly.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("ChargeNote", "fWD_chargeNote");
			GEN_DeclareProcedure("SauveNote", "fWD_sauveNote");
		}
		protected void _ActiveEcoute() 
		{
		}
		/// <summary>
		/// Creates the nine controls. GEN_vInitialiserObjet sets properties on each of these fields
		/// and adds it to the window, so it depends on this step having run first.
		/// </summary>
		protected override void GEN_vCreeChamp()
		{
		  mWD_IMG_SansNom1 = new GWDIMG_SansNom1();
		  mWD_IMG_SAI1 = new GWDIMG_SAI1();
		  mWD_IMG_Enregistrer = new GWDIMG_Enregistrer();
		  mWD_IMG_Annuler = new GWDIMG_Annuler();
		  mWD_LIB_SansNom1 = new GWDLIB_SansNom1();
		  mWD_SAI_Titre = new GWDSAI_Titre();
		  mWD_IMG_SAI2 = new GWDIMG_SAI2();
		  mWD_LIB_SansNom2 = new GWDLIB_SansNom2();
		  mWD_SAI_Contenu = new GWDSAI_Contenu();
		}
		/// <summary>
		/// Sets the window's own properties, then wires each control the same way: Racine, Parent
		/// and GEN_Parent, then GEN_AjouteChamp. Controls are added in creation order.
		/// </summary>
		protected override void GEN_vInitialiserObjet()
		{
		  GEN_QUID = 3239308164ul;
		  GEN_CheckSum = "795995641";
		  GEN_Nom = "FEN_Edition";
		  GEN_Type = 1;
		  SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
		  SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
		  GEN_OrientationSupportee = 0;
		  GEN_AscenseursAuto = true;
		  GEN_SetModeOuverture(3);
		  // 320 by 533 is also the position and size of the background image at 0,0, so that image
		  // fills the whole window.
		  GEN_SetTailleTotale(320,533);
		  _ActiveEcoute();
		  // Racine is assigned before the control is added because the control's own
		  // initialisation copies Racine into GEN_Fenetre.
		  mWD_IMG_SansNom1.Racine = Racine;
		  mWD_IMG_SansNom1.Parent = this;
		  mWD_IMG_SansNom1.GEN_Parent = this;
		  GEN_AjouteChamp(mWD_IMG_SansNom1);
		  mWD_IMG_SAI1.Racine = Racine;
		  mWD_IMG_SAI1.Parent = this;
		  mWD_IMG_SAI1.GEN_Parent = this;
		  GEN_AjouteChamp(mWD_IMG_SAI1);
		  mWD_IMG_Enregistrer.Racine = Racine;
		  mWD_IMG_Enregistrer.Parent = this;
		  mWD_IMG_Enregistrer.GEN_Parent = this;
		  GEN_AjouteChamp(mWD_IMG_Enregistrer);
		  mWD_IMG_Annuler.Racine = Racine;
		  mWD_IMG_Annuler.Parent = this;
		  mWD_IMG_Annuler.GEN_Parent = this;
		  GEN_AjouteChamp(mWD_IMG_Annuler);
		  mWD_LIB_SansNom1.Racine = Racine;
		  mWD_LIB_SansNom1.Parent = this;
		  mWD_LIB_SansNom1.GEN_Parent = this;
		  GEN_AjouteChamp(mWD_LIB_SansNom1);
		  mWD_SAI_Titre.Racine = Racine;
		  mWD_SAI_Titre.Parent = this;
		  mWD_SAI_Titre.GEN_Parent = this;
		  GEN_AjouteChamp(mWD_SAI_Titre);
		  mWD_IMG_SAI2.Racine = Racine;
		  mWD_IMG_SAI2.Parent = this;
		  mWD_IMG_SAI2.GEN_Parent = this;
		  GEN_AjouteChamp(mWD_IMG_SAI2);
		  mWD_LIB_SansNom2.Racine = Racine;
		  mWD_LIB_SansNom2.Parent = this;
		  mWD_LIB_SansNom2.GEN_Parent = this;
		  GEN_AjouteChamp(mWD_LIB_SansNom2);
		  mWD_SAI_Contenu.Racine = Racine;
		  mWD_SAI_Contenu.Parent = this;
		  mWD_SAI_Contenu.GEN_Parent = this;
		  GEN_AjouteChamp(mWD_SAI_Contenu);
		}
		/// <summary>
		/// Background image set to the full 320 by 533 window size at position 0,0. It has no click
		/// handling.
		/// </summary>
		public class GWDIMG_SansNom1 : WDImage
		{
		  public GWDFFEN_Edition Racine;
		  public GWDFFEN_Edition Parent;
		  
			public GWDIMG_SansNom1()
			  : base()
			{
			}
			protected override void GEN_vInitialiserObjet()
			{
			  // Reads Racine, which the window assigns just before adding this control. If the
			  // order were reversed, the control would get no window.
			  GEN_Fenetre = Racine;
			  GEN_QUID = 4842378264ul;
			  GEN_CheckSum = "807188305";
			  GEN_Nom = "IMG_SansNom1";
			  GEN_Type = 30001;
			  SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			  SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			  GEN_EtatInitial = 0;
			  GEN_VisibleInitial = true;
			  GEN_SetPositionInitiale(0,0);
			  GEN_SetTailleInitiale(320,533);
			  SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(1));
			  GEN_SetAncrage(500,1000,1000,1000,10);
			  SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine(""));
			  GEN_SetStyleLibelle("Segoe WP", -11, 4278190081, false, false, false, -1, 0, 0);
			  GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\bg.png");
			  SetPropriete(WDObjet.EPROPRIETE.PropImageMode,new WDEntier(3));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(-16777216));
			  _ActiveEcoute();
			}
			protected void _ActiveEcoute() 
			{
			}
		}
		/// <summary>
		/// Frame image around the title field. At 19,53 with size 284 by 46, it reaches from 19 to
		/// 303 and from 53 to 99. The title field, from 23 to 299 and from 55 to 97, sits inside it
		/// with 4 pixels spare on the left and right and 2 on the top and bottom.
		/// </summary>
		public class GWDIMG_SAI1 : WDImage
		{
		  public GWDFFEN_Edition Racine;
		  public GWDFFEN_Edition Parent;
		  
			public GWDIMG_SAI1()
			  : base()
			{
			}
			protected override void GEN_vInitialiserObjet()
			{
			  GEN_Fenetre = Racine;
			  GEN_QUID = 4638446764ul;
			  GEN_CheckSum = "805469622";
			  GEN_Nom = "IMG_SAI1";
			  GEN_Type = 30001;
			  SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			  SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			  GEN_EtatInitial = 0;
			  GEN_VisibleInitial = true;
			  GEN_SetPositionInitiale(19,53);
			  GEN_SetTailleInitiale(284,46);
			  SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(2));
			  GEN_SetAncrage(1000,1000,1000,1000,8);
			  SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine(""));
			  GEN_SetStyleLibelle("Segoe WP", -11, 4278190081, false, false, false, -1, 0, 0);
			  GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\edit_282x46.png");
			  SetPropriete(WDObjet.EPROPRIETE.PropImageMode,new WDEntier(3));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(-16777216));
			  _ActiveEcoute();
			}
			protected void _ActiveEcoute() 
			{
			}
		}
		/// <summary>
		/// Save button. Its click saves the note, refreshes the home window's list and closes this
		/// window.
		/// </summary>
		public class GWDIMG_Enregistrer : WDImage
		{
		  public GWDFFEN_Edition Racine;
		  public GWDFFEN_Edition Parent;
		  
			public GWDIMG_Enregistrer()
			  : base()
			{
			}
			protected override void GEN_vInitialiserObjet()
			{
			  GEN_Fenetre = Racine;
			  GEN_QUID = 5400310364ul;
			  GEN_CheckSum = "811979012";
			  GEN_Nom = "IMG_Enregistrer";
			  GEN_Type = 30001;
			  SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			  SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			  GEN_EtatInitial = 0;
			  GEN_VisibleInitial = true;
			  GEN_SetPositionInitiale(98,471);
			  GEN_SetTailleInitiale(48,48);
			  SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(3));
			  GEN_SetAncrage(500,1000,1000,1000,5);
			  SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine(""));
			  GEN_SetStyleLibelle("Segoe WP", -11, 4278190081, false, false, false, -1, 0, 0);
			  GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\blue\\sauver.png");
			  SetPropriete(WDObjet.EPROPRIETE.PropImageMode,new WDEntier(6));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(-16777216));
			  _ActiveEcoute();
			}
			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
			  pcode.GEN_Libelle = "Clic sur IMG_Enregistrer";
			  base.GEN_vPCODE_Clic(pcode);
				// Saving comes before the home list reload, so the reload can read a file that has
				// already been written, including one with a newly given identifier.
				Racine.fWD_sauveNote();
			  // Reaches the home window through the project object, not through Racine, because
			  // Racine only refers to this edit window.
			  GWDPPhone7_Notes.ms_Project.GetGWDFFEN_Accueil().fWD_chargeNotes();
			  // Closing comes last: the note procedures and fields of this window are still used
			  // by the two calls above.
			  APIIHMCore.GEN_Ferme();
			  return new WDVoid("GEN_vPCODE_Clic");
			}
			protected void _ActiveEcoute() 
			{
			  // Unlike the empty _ActiveEcoute of the other controls, this one turns on the click
			  // event that GEN_vPCODE_Clic handles.
			  GEN_ActiveEvenement_Clic();
			}
		}
		/// <summary>
		/// Cancel button. It closes the window without calling fWD_sauveNote, so unsaved edits in
		/// either field are dropped and the home list is not reloaded.
		/// </summary>
		public class GWDIMG_Annuler : WDImage
		{
		  public GWDFFEN_Edition Racine;
		  public GWDFFEN_Edition Parent;
		  
			public GWDIMG_Annuler()
			  : base()
			{
			}
			protected override void GEN_vInitialiserObjet()
			{
			  GEN_Fenetre = Racine;
			  GEN_QUID = 5567920964ul;
			  GEN_CheckSum = "813655155";
			  GEN_Nom = "IMG_Annuler";
			  GEN_Type = 30001;
			  SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			  SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			  GEN_EtatInitial = 0;
			  GEN_VisibleInitial = true;
			  GEN_SetPositionInitiale(174,471);
			  GEN_SetTailleInitiale(48,48);
			  SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(4));
			  GEN_SetAncrage(500,1000,1000,1000,5);
			  SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("Annuler"));
			  GEN_SetStyleLibelle("Segoe WP", -11, 4278190081, false, false, false, -1, 0, 0);
			  GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\blue\\annuler.png");
			  SetPropriete(WDObjet.EPROPRIETE.PropImageMode,new WDEntier(6));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(-16777216));
			  _ActiveEcoute();
			}
			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
			  pcode.GEN_Libelle = "Clic sur IMG_Annuler";
			  base.GEN_vPCODE_Clic(pcode);
			  APIIHMCore.GEN_Ferme();
			  return new WDVoid("GEN_vPCODE_Clic");
			}
			protected void _ActiveEcoute() 
			{
			  GEN_ActiveEvenement_Clic();
			}
		}
		/// <summary>
		/// Static "Détails : " label at 17,113. It sits between the title frame, which ends at 99,
		/// and the content frame, which starts at 149.
		/// </summary>
		public class GWDLIB_SansNom1 : WDLibelle
		{
		  public GWDFFEN_Edition Racine;
		  public GWDFFEN_Edition Parent;
		  
			public GWDLIB_SansNom1()
			  : base()
			{
			}
			protected override void GEN_vInitialiserObjet()
			{
			  GEN_Fenetre = Racine;
			  GEN_QUID = 5438892364ul;
			  GEN_CheckSum = "813472134";
			  GEN_Nom = "LIB_SansNom1";
			  GEN_Type = 3;
			  SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			  SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			  GEN_EtatInitial = 0;
			  GEN_VisibleInitial = true;
			  GEN_SetPositionInitiale(17,113);
			  GEN_SetTailleInitiale(116,30);
			  SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(5));
			  GEN_SetAncrage(1000,1000,1000,1000,0);
			  Valeur = new WDChaine("Détails : ");
			  SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal,new WDEntier(0));
			  SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical,new WDEntier(0));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(-16777216));
			  GEN_TypeSaisie = 0;
			  SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie,new WDEntier(0));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleur,new WDEntier(8404992));
			  SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom,new WDChaine("Segoe WP"));
			  SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille,new WDEntier(-11));
			  SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras,new WDBooleen(false));
			  SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique,new WDBooleen(false));
			  SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne,new WDBooleen(false));
			  _ActiveEcoute();
			}
			protected void _ActiveEcoute() 
			{
			}
		}
		/// <summary>
		/// Single-line title entry (PropMultiligne false). fWD_chargeNote fills it and
		/// fWD_sauveNote reads it, putting it first in the saved text.
		/// </summary>
		public class GWDSAI_Titre : WDSaisie
		{
		  public GWDFFEN_Edition Racine;
		  public GWDFFEN_Edition Parent;
		  
			public GWDSAI_Titre()
			  : base()
			{
			}
			protected override void GEN_vInitialiserObjet()
			{
			  GEN_Fenetre = Racine;
			  GEN_QUID = 4201610964ul;
			  GEN_CheckSum = "799969692";
			  GEN_Nom = "SAI_Titre";
			  GEN_Type = 20001;
			  SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			  SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			  GEN_EtatInitial = 0;
			  GEN_VisibleInitial = true;
			  GEN_SetPositionInitiale(23,55);
			  GEN_SetTailleInitiale(276,42);
			  SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(6));
			  GEN_SetAncrage(1000,1000,1000,1000,8);
			  GEN_TypeSaisie = 0;
			  SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine(""));
			  GEN_SetStyleLibelle("Segoe WP", -9, 4278190081, false, false, false, -1, 0, 1);
			  GEN_SetStyleSaisie("Segoe WP", -13, 8404992, false, false);
			  // Matches the control's left position of 23 and width of 276, so the entry area
			  // covers the whole field.
			  GEN_PositionZoneSaisie = 23;
			  GEN_LargeurZoneSaisie = 276;
			  SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal,new WDEntier(0));
			  SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie,new WDEntier(0));
			  SetPropriete(WDObjet.EPROPRIETE.PropMultiligne,new WDBooleen(false));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(12566463));
			  _ActiveEcoute();
			}
			protected void _ActiveEcoute() 
			{
			}
		}
		/// <summary>
		/// Frame image around the content field. At 19,149 with size 284 by 293, it ends at 442.
		/// The content field, from 151 to 440, leaves 2 pixels above and below and 4 on each side.
		/// </summary>
		public class GWDIMG_SAI2 : WDImage
		{
		  public GWDFFEN_Edition Racine;
		  public GWDFFEN_Edition Parent;
		  
			public GWDIMG_SAI2()
			  : base()
			{
			}
			protected override void GEN_vInitialiserObjet()
			{
			  GEN_Fenetre = Racine;
			  GEN_QUID = 7431041664ul;
			  GEN_CheckSum = "833396758";
			  GEN_Nom = "IMG_SAI2";
			  GEN_Type = 30001;
			  SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			  SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			  GEN_EtatInitial = 0;
			  GEN_VisibleInitial = true;
			  GEN_SetPositionInitiale(19,149);
			  GEN_SetTailleInitiale(284,293);
			  SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(7));
			  GEN_SetAncrage(1000,1000,1000,1000,10);
			  SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine(""));
			  GEN_SetStyleLibelle("Segoe WP", -11, 4278190081, false, false, false, -1, 0, 0);
			  GEN_ValeurInitiale = new WDChaine("D:\\WXSpooler\\Exemples\\Phone7 Notes\\images\\edit_282x300.png");
			  SetPropriete(WDObjet.EPROPRIETE.PropImageMode,new WDEntier(3));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(-16777216));
			  _ActiveEcoute();
			}
			protected void _ActiveEcoute() 
			{
			}
		}
		/// <summary>
		/// Static "Titre : " label at 17,18, above the title frame that starts at 53.
		/// </summary>
		public class GWDLIB_SansNom2 : WDLibelle
		{
		  public GWDFFEN_Edition Racine;
		  public GWDFFEN_Edition Parent;
		  
			public GWDLIB_SansNom2()
			  : base()
			{
			}
			protected override void GEN_vInitialiserObjet()
			{
			  GEN_Fenetre = Racine;
			  GEN_QUID = 17663138164ul;
			  GEN_CheckSum = "935724375";
			  GEN_Nom = "LIB_SansNom2";
			  GEN_Type = 3;
			  SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			  SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			  GEN_EtatInitial = 0;
			  GEN_VisibleInitial = true;
			  GEN_SetPositionInitiale(17,18);
			  GEN_SetTailleInitiale(116,30);
			  SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(8));
			  GEN_SetAncrage(1000,1000,1000,1000,0);
			  Valeur = new WDChaine("Titre : ");
			  SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal,new WDEntier(0));
			  SetPropriete(WDObjet.EPROPRIETE.PropCadrageVertical,new WDEntier(0));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(-16777216));
			  GEN_TypeSaisie = 0;
			  SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie,new WDEntier(0));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleur,new WDEntier(8404992));
			  SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom,new WDChaine("Segoe WP"));
			  SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille,new WDEntier(-11));
			  SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras,new WDBooleen(false));
			  SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique,new WDBooleen(false));
			  SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne,new WDBooleen(false));
			  _ActiveEcoute();
			}
			protected void _ActiveEcoute() 
			{
			}
		}
		/// <summary>
		/// Multiline content entry. fWD_sauveNote places it after the separator in the saved text,
		/// and fWD_donneContenu fills it again on load.
		/// </summary>
		public class GWDSAI_Contenu : WDSaisie
		{
		  public GWDFFEN_Edition Racine;
		  public GWDFFEN_Edition Parent;
		  
			public GWDSAI_Contenu()
			  : base()
			{
			}
			protected override void GEN_vInitialiserObjet()
			{
			  GEN_Fenetre = Racine;
			  GEN_QUID = 2016424764ul;
			  GEN_CheckSum = "783139362";
			  GEN_Nom = "SAI_Contenu";
			  GEN_Type = 20001;
			  SetPropriete(WDObjet.EPROPRIETE.PropNote, new WDChaine(""));
			  SetPropriete(WDObjet.EPROPRIETE.PropTitreNote, new WDChaine(""));
			  GEN_EtatInitial = 0;
			  GEN_VisibleInitial = true;
			  GEN_SetPositionInitiale(23,151);
			  GEN_SetTailleInitiale(276,289);
			  SetPropriete(WDObjet.EPROPRIETE.PropAltitude,new WDEntier(9));
			  GEN_SetAncrage(1000,1000,1000,1000,10);
			  GEN_TypeSaisie = 0;
			  SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine(""));
			  GEN_SetStyleLibelle("Segoe WP", -11, 4278190081, false, false, false, -1, 0, 0);
			  GEN_SetStyleSaisie("Segoe WP", -11, 8404992, false, false);
			  GEN_PositionZoneSaisie = 23;
			  GEN_LargeurZoneSaisie = 276;
			  SetPropriete(WDObjet.EPROPRIETE.PropCadrageHorizontal,new WDEntier(0));
			  SetPropriete(WDObjet.EPROPRIETE.PropMasqueSaisie,new WDEntier(0));
			  // Multiline allows line breaks in the note body, unlike the single-line title field.
			  SetPropriete(WDObjet.EPROPRIETE.PropMultiligne,new WDBooleen(true));
			  SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond,new WDEntier(12566463));
			  _ActiveEcoute();
			}
			protected void _ActiveEcoute() 
			{
			}
		}
	}
}
