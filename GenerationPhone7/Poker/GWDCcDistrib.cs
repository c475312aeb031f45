/*
 * Models a card deck and a five-card hand shown in image controls. fWD_initCartes must run first:
 * it builds a 52-card deck in tabCartes, extracts any missing image files into RepCartes and
 * resets the counters. fWD_tireUneCarte deals one random card into the next hand slot, copying it
 * into tabJeu and tabBase and showing its image. While bDebut is set, fWD_redonne toggles a slot
 * between its card and the back image. fWD_change then ends that phase and refills the emptied
 * slots from the deck. fWD_trieJeu orders the hand by value, and the lookups and declared
 * procedures let the runtime reach members and methods by name.
 */
using System.Text;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core;
using GARRIRO.Public.TypeComplexe.POO;
using GARRIRO.Public.TypeComplexe.Tableau;
using GenerationPhone7;
using GARRIRO.Public.WL.Hasard;
using GARRIRO.Public.WL.Tableau;
using GARRIRO.Public.WL.IHMCore;


namespace GenerationPhone7
{
	/// <summary>
	/// Holds the remaining deck, the current hand and a saved copy of the dealt hand. It also holds
	/// the window name, control prefix and image folder needed to display cards.
	/// </summary>
	public class GWDCcDistrib : WDClasse
	{
        #region Variables
        /// <summary>
        /// The remaining deck, indexed from 1. Each drawn card is removed here and
        /// nbCartesRestantes is decremented with it, so the two stay in step after fWD_initCartes.
        /// </summary>
        public WDObjet mWD_tabCartes = new WDTableauDynamique();
        /// <summary>
        /// The current hand of five slots. An empty sNom marks a slot set aside by fWD_redonne and
        /// waiting to be refilled by fWD_change.
        /// </summary>
        public WDObjet mWD_tabJeu = new WDTableauDynamique();
        /// <summary>
        /// A copy of each dealt card, written only by fWD_affecteJeu. fWD_redonne uses it to
        /// restore a card that was set aside, and fWD_change does not update it.
        /// </summary>
        public WDObjet mWD_tabBase = new WDTableauDynamique();
        /// <summary>
        /// The number of cards left in the deck. It is the upper bound of every random draw, so it
        /// must match the number of live entries in tabCartes.
        /// </summary>
        public WDObjet mWD_nbCartesRestantes = new WDEntier();
        /// <summary>
        /// The next hand slot fWD_tireUneCarte fills. It starts at 1, so five calls after
        /// fWD_initCartes fill slots 1 to 5.
        /// </summary>
        public WDObjet mWD_NumChamp = new WDEntier();
        /// <summary>
        /// The control name prefix. A slot's control is addressed as NomFenetre + "." + NomChamp +
        /// slot number.
        /// </summary>
        public WDObjet mWD_NomChamp = new WDChaine();
        public WDObjet mWD_NomFenetre = new WDChaine();
        /// <summary>
        /// The folder that holds the card images and Dos.png. Every displayed path is this folder,
        /// a backslash and a file name.
        /// </summary>
        public WDObjet mWD_RepCartes = new WDChaine();
        /// <summary>
        /// Set by fWD_initCartes and cleared by fWD_change. fWD_redonne acts only while it is true.
        /// </summary>
        public WDObjet mWD_bDebut = new WDBooleen();
        /// <summary>
        /// When true, fWD_trieJeu shows the hand before and after sorting.
        /// </summary>
        public WDObjet mWD_bDebug = new WDBooleen();
        #endregion
        /// <summary>
        /// Maps a lowercase member name to its field. Names not matched here are passed to the base
        /// class.
        /// </summary>
        protected override WDObjet GEN_vGetMembreByName(string sNomMembre)
        {
            switch (sNomMembre)
            {
                case "tabcartes":
                    return mWD_tabCartes;
                case "tabjeu":
                    return mWD_tabJeu;
                case "tabbase":
                    return mWD_tabBase;
                case "nbcartesrestantes":
                    return mWD_nbCartesRestantes;
                case "numchamp":
                    return mWD_NumChamp;
                case "nomchamp":
                    return mWD_NomChamp;
                case "nomfenetre":
                    return mWD_NomFenetre;
                case "repcartes":
                    return mWD_RepCartes;
                case "bdebut":
                    return mWD_bDebut;
                case "bdebug":
                    return mWD_bDebug;
                default:
                    return base.GEN_vGetMembreByName(sNomMembre);
            }
        }
        
        /// <summary>
        /// Lists members by position. Indices 0 to 9 are this class's ten fields. Larger indices go
        /// to the base class shifted by ten, so index 12 asks the base for its member 2.
        /// </summary>
        protected override bool GEN_vGetMembreByIndex(int nIndice, out WDObjet membre, out string sNomMembre, out bool bMembreStatique)
        {
            switch (nIndice)
            {
                case 0:
                    membre = mWD_tabCartes;
                    sNomMembre = "mWD_tabCartes";
                    bMembreStatique = false;
                    return true;
                case 1:
                    membre = mWD_tabJeu;
                    sNomMembre = "mWD_tabJeu";
                    bMembreStatique = false;
                    return true;
                case 2:
                    membre = mWD_tabBase;
                    sNomMembre = "mWD_tabBase";
                    bMembreStatique = false;
                    return true;
                case 3:
                    membre = mWD_nbCartesRestantes;
                    sNomMembre = "mWD_nbCartesRestantes";
                    bMembreStatique = false;
                    return true;
                case 4:
                    membre = mWD_NumChamp;
                    sNomMembre = "mWD_NumChamp";
                    bMembreStatique = false;
                    return true;
                case 5:
                    membre = mWD_NomChamp;
                    sNomMembre = "mWD_NomChamp";
                    bMembreStatique = false;
                    return true;
                case 6:
                    membre = mWD_NomFenetre;
                    sNomMembre = "mWD_NomFenetre";
                    bMembreStatique = false;
                    return true;
                case 7:
                    membre = mWD_RepCartes;
                    sNomMembre = "mWD_RepCartes";
                    bMembreStatique = false;
                    return true;
                case 8:
                    membre = mWD_bDebut;
                    sNomMembre = "mWD_bDebut";
                    bMembreStatique = false;
                    return true;
                case 9:
                    membre = mWD_bDebug;
                    sNomMembre = "mWD_bDebug";
                    bMembreStatique = false;
                    return true;
                default:
                    return base.GEN_vGetMembreByIndex(nIndice - 10, out membre, out sNomMembre, out bMembreStatique);
            }
        }
        /// <summary>
        /// Stores the window name, the control prefix taken from vWD__NomImage and the image
        /// folder, then sets the starting counters. The deck arrays are allocated only in
        /// fWD_initCartes.
        /// </summary>
        public GWDCcDistrib(WDObjet vWD__Fenetre, WDObjet vWD__NomImage, WDObjet vWD__RepCartes)
        {
            mWD_NomChamp.SetValeur(vWD__NomImage);
            mWD_NomFenetre.SetValeur(vWD__Fenetre);
            mWD_RepCartes.SetValeur(vWD__RepCartes);
            mWD_NumChamp.SetValeur(1);
            // fWD_initCartes replaces this with 52 when it builds the deck.
            mWD_nbCartesRestantes.SetValeur(32);
            mWD_bDebut.SetValeur(false);
            mWD_bDebug.SetValeur(false);
        }protected void destructeur()
        {
        }public void fWD_tireUneCarte()
        {
    WDObjet vWD_v=new WDEntier();
    // Picks a deck position from 1 to the current deck size; with 52 cards left, any of 1 to 52
    // can come up.
    vWD_v.SetValeur((WDObjet)APIHasard.GEN_Hasard(1, mWD_nbCartesRestantes.GetInt()));
    // The card is copied and displayed before it is removed. Both steps read tabCartes at position
    // v, which would hold a different card once fWD_supprimeCarte shifts the later entries down.
    fWD_affecteJeu(vWD_v, mWD_NumChamp);
    fWD_poseCarte(vWD_v, mWD_NumChamp);
    mWD_NumChamp.vOpInc();
    fWD_supprimeCarte(vWD_v);
    mWD_nbCartesRestantes.vOpDec();
        }
public void fWD_initCartes()
        {
    WDObjet vWD_v=new WDEntier();
    WDObjet vWD_VarRepCycle1=new WDEntier();

    vWD_VarRepCycle1.SetValeur(1);
    // Allocates the 52-card deck and the two five-slot hands as arrays of GWDCcarte, discarding
    // any previous deal.
    mWD_tabCartes.vAllouerTableau(1, new int[1] { 52 }, 0, 36, typeof(GWDCcarte), false);
    mWD_tabBase.vAllouerTableau(1, new int[1] { 5 }, 0, 36, typeof(GWDCcarte), false);
    mWD_tabJeu.vAllouerTableau(1, new int[1] { 5 }, 0, 36, typeof(GWDCcarte), false);
    mWD_nbCartesRestantes.SetValeur(52);
    mWD_NumChamp.SetValeur(1);
    // Opens the phase in which fWD_redonne may toggle slots.
    mWD_bDebut.SetValeur(true);
    APIHasard.GEN_InitHasard();

    // Extracts the Dos.png back image from the resources only when it is not already in the
    // folder.
    if (((WDObjet)APIFichier.GEN_FFichierExiste(((WDObjet)mWD_RepCartes.OpPlus("\\Dos.png")).GetString())).OpEgal(false)) 
    {
    APIFichier.GEN_FExtraitRessource("Dos.png", ((WDObjet)mWD_RepCartes.OpPlus("\\Dos.png")).GetString());
    }
    // Each of the four loops adds 13 cards with values 2 to 14. vWD_VarRepCycle1 is not reset
    // between loops, so suit "C" fills positions 1–13, "Q" 14–26, "P" 27–39 and "T" 40–52.
    WDObjet vWD_VarFin1=new WDEntier(14);
    vWD_v.SetValeur(2);
    while (vWD_v.OpInfEgal(vWD_VarFin1))
    {
    // The file name is built from the card value and the suit's ".png" suffix. The same string
    // serves as the resource name and the file name in RepCartes.
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom").SetValeur((WDObjet)vWD_v.OpPlus("C.png"));
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("eNumCarte").SetValeur(vWD_v);
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sCouleurCarte").SetValeur("C");
    // Writes the card image only when it is missing from the folder, so later runs reuse the files
    // already there.
    if (((WDObjet)APIFichier.GEN_FFichierExiste(((WDObjet)((WDObjet)mWD_RepCartes.OpPlus("\\")).OpPlus(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom"))).GetString())).OpEgal(false)) 
    {
    APIFichier.GEN_FExtraitRessource(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom").GetString(), ((WDObjet)((WDObjet)mWD_RepCartes.OpPlus("\\")).OpPlus(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom"))).GetString());
    }
    vWD_VarRepCycle1.vOpInc();
    vWD_v.vOpInc();
    }
    WDObjet vWD_VarFin2=new WDEntier(14);
    vWD_v.SetValeur(2);
    while (vWD_v.OpInfEgal(vWD_VarFin2))
    {
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom").SetValeur((WDObjet)vWD_v.OpPlus("Q.png"));
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("eNumCarte").SetValeur(vWD_v);
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sCouleurCarte").SetValeur("Q");
    if (((WDObjet)APIFichier.GEN_FFichierExiste(((WDObjet)((WDObjet)mWD_RepCartes.OpPlus("\\")).OpPlus(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom"))).GetString())).OpEgal(false)) 
    {
    APIFichier.GEN_FExtraitRessource(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom").GetString(), ((WDObjet)((WDObjet)mWD_RepCartes.OpPlus("\\")).OpPlus(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom"))).GetString());
    }
    vWD_VarRepCycle1.vOpInc();
    vWD_v.vOpInc();
    }
    WDObjet vWD_VarFin3=new WDEntier(14);
    vWD_v.SetValeur(2);
    while (vWD_v.OpInfEgal(vWD_VarFin3))
    {
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom").SetValeur((WDObjet)vWD_v.OpPlus("P.png"));
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("eNumCarte").SetValeur(vWD_v);
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sCouleurCarte").SetValeur("P");
    if (((WDObjet)APIFichier.GEN_FFichierExiste(((WDObjet)((WDObjet)mWD_RepCartes.OpPlus("\\")).OpPlus(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom"))).GetString())).OpEgal(false)) 
    {
    APIFichier.GEN_FExtraitRessource(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom").GetString(), ((WDObjet)((WDObjet)mWD_RepCartes.OpPlus("\\")).OpPlus(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom"))).GetString());
    }
    vWD_VarRepCycle1.vOpInc();
    vWD_v.vOpInc();
    }
    WDObjet vWD_VarFin4=new WDEntier(14);
    vWD_v.SetValeur(2);
    while (vWD_v.OpInfEgal(vWD_VarFin4))
    {
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom").SetValeur((WDObjet)vWD_v.OpPlus("T.png"));
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("eNumCarte").SetValeur(vWD_v);
    mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sCouleurCarte").SetValeur("T");
    if (((WDObjet)APIFichier.GEN_FFichierExiste(((WDObjet)((WDObjet)mWD_RepCartes.OpPlus("\\")).OpPlus(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom"))).GetString())).OpEgal(false)) 
    {
    APIFichier.GEN_FExtraitRessource(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom").GetString(), ((WDObjet)((WDObjet)mWD_RepCartes.OpPlus("\\")).OpPlus(mWD_tabCartes.GetSousElement(vWD_VarRepCycle1).GetSousElement("sNom"))).GetString());
    }
    vWD_VarRepCycle1.vOpInc();
    vWD_v.vOpInc();
    }
        }
/// <summary>
/// Displays deck card NumCarte in the control named NomFenetre + "." + NomChamp + NumChamp by
/// assigning the card's full file path through indirection. Because it reads tabCartes, the card
/// must still be in the deck when this runs.
/// </summary>
public void fWD_poseCarte(WDObjet vWD__NumCarte, WDObjet vWD__NumChamp)
        {
    WDIndirection.GEN_Get(((WDObjet)((WDObjet)((WDObjet)mWD_NomFenetre.OpPlus(".")).OpPlus(mWD_NomChamp)).OpPlus(vWD__NumChamp)).GetString(), 4).SetValeur((WDObjet)((WDObjet)mWD_RepCartes.OpPlus("\\")).OpPlus(mWD_tabCartes.GetSousElement(vWD__NumCarte).GetSousElement("sNom")));
        }
/// <summary>
/// Same as the two-argument form with slot 0, so the control name ends in 0.
/// </summary>
public void fWD_poseCarte(WDObjet vWD__NumCarte)
        {
    fWD_poseCarte(vWD__NumCarte, (WDObjet)new WDEntier(0));
        }
/// <summary>
/// Removes the card from the deck, and later cards move down one position. Callers decrement
/// nbCartesRestantes themselves.
/// </summary>
public void fWD_supprimeCarte(WDObjet vWD__NumCarte)
        {
    APITableau.GEN_TableauSupprime(mWD_tabCartes, vWD__NumCarte);
        }
/// <summary>
/// Copies the name, value and suit of a deck card into the same slot of both tabJeu and tabBase.
/// This keeps a copy that fWD_redonne can restore later.
/// </summary>
public void fWD_affecteJeu(WDObjet vWD__NumCarte, WDObjet vWD__NumChamp)
        {
    mWD_tabJeu.GetSousElement(vWD__NumChamp).GetSousElement("sNom").SetValeur(mWD_tabCartes.GetSousElement(vWD__NumCarte).GetSousElement("sNom"));
    mWD_tabBase.GetSousElement(vWD__NumChamp).GetSousElement("sNom").SetValeur(mWD_tabCartes.GetSousElement(vWD__NumCarte).GetSousElement("sNom"));
    mWD_tabJeu.GetSousElement(vWD__NumChamp).GetSousElement("eNumCarte").SetValeur(mWD_tabCartes.GetSousElement(vWD__NumCarte).GetSousElement("eNumCarte"));
    mWD_tabBase.GetSousElement(vWD__NumChamp).GetSousElement("eNumCarte").SetValeur(mWD_tabCartes.GetSousElement(vWD__NumCarte).GetSousElement("eNumCarte"));
    mWD_tabJeu.GetSousElement(vWD__NumChamp).GetSousElement("sCouleurCarte").SetValeur(mWD_tabCartes.GetSousElement(vWD__NumCarte).GetSousElement("sCouleurCarte"));
    mWD_tabBase.GetSousElement(vWD__NumChamp).GetSousElement("sCouleurCarte").SetValeur(mWD_tabCartes.GetSousElement(vWD__NumCarte).GetSousElement("sCouleurCarte"));
        }
/// <summary>
/// Toggles a hand slot, and does so only while bDebut is true. An empty sNom is restored from
/// tabBase and the card is shown again; any other sNom is cleared and the back image is shown. Only
/// sNom changes; the value and suit stay in the slot.
/// </summary>
public void fWD_redonne(WDObjet vWD__Numero)
        {
    if (mWD_bDebut.GetBool()) 
    {
    if (mWD_tabJeu.GetSousElement(vWD__Numero).GetSousElement("sNom").OpEgal("")) 
    {
    mWD_tabJeu.GetSousElement(vWD__Numero).GetSousElement("sNom").SetValeur(mWD_tabBase.GetSousElement(vWD__Numero).GetSousElement("sNom"));
    WDIndirection.GEN_Get(((WDObjet)((WDObjet)((WDObjet)mWD_NomFenetre.OpPlus(".")).OpPlus(mWD_NomChamp)).OpPlus(vWD__Numero)).GetString(), 4).SetValeur((WDObjet)((WDObjet)mWD_RepCartes.OpPlus("\\")).OpPlus(mWD_tabJeu.GetSousElement(vWD__Numero).GetSousElement("sNom")));
    }
    else
    {
    mWD_tabJeu.GetSousElement(vWD__Numero).GetSousElement("sNom").SetValeur("");
    WDIndirection.GEN_Get(((WDObjet)((WDObjet)((WDObjet)mWD_NomFenetre.OpPlus(".")).OpPlus(mWD_NomChamp)).OpPlus(vWD__Numero)).GetString(), 4).SetValeur((WDObjet)mWD_RepCartes.OpPlus("\\Dos.png"));
    }
    }
        }
/// <summary>
/// Ends the toggle phase, then replaces each slot whose sNom is empty with a random card from the
/// deck. The new cards go into tabJeu only, so tabBase keeps the cards first dealt.
/// </summary>
public void fWD_change()
        {
    WDObjet vWD_v=new WDEntier();
    WDObjet vWD_AleaCartes=new WDEntier();

    mWD_bDebut.SetValeur(false);
    vWD_v.SetValeur(1);
    while (vWD_v.OpInfEgal(5))
    {
    if (mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("sNom").OpEgal("")) 
    {
    vWD_AleaCartes.SetValeur((WDObjet)APIHasard.GEN_Hasard(1, mWD_nbCartesRestantes.GetInt()));
    mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("sNom").SetValeur(mWD_tabCartes.GetSousElement(vWD_AleaCartes).GetSousElement("sNom"));
    mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("eNumCarte").SetValeur(mWD_tabCartes.GetSousElement(vWD_AleaCartes).GetSousElement("eNumCarte"));
    mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("sCouleurCarte").SetValeur(mWD_tabCartes.GetSousElement(vWD_AleaCartes).GetSousElement("sCouleurCarte"));
    // The card is displayed before removal for the same reason as in fWD_tireUneCarte: removing it
    // shifts the later deck entries.
    fWD_poseCarte(vWD_AleaCartes, vWD_v);
    APITableau.GEN_TableauSupprime(mWD_tabCartes, vWD_AleaCartes);
    mWD_nbCartesRestantes.vOpDec();
    }
    vWD_v.vOpInc();
    }
        }
/// <summary>
/// Sorts the five slots by eNumCarte, highest first, using pairwise swaps. For each v from 1 to 4,
/// any later slot u with a higher value is swapped into v. For values 3, 9, 5, v=1 takes the 9
/// (giving 9, 3, 5) and v=2 takes the 5 (giving 9, 5, 3). Equal values are never swapped. Neither
/// tabBase nor the displayed images are reordered.
/// </summary>
public void fWD_trieJeu()
        {
    WDObjet vWD_v=new WDEntier();
    WDObjet vWD_u=new WDEntier();
    // Holds slot v's card while that slot is overwritten by slot u.
    WDObjet vWD_temp=new GWDCcarte();

    if (mWD_bDebug.GetBool()) 
    {
    fWD_traceTri();
    }
    vWD_v.SetValeur(1);
    while (vWD_v.OpInfEgal(4))
    {
    vWD_u.SetValeur((WDObjet)vWD_v.OpPlus(1));
    while (vWD_u.OpInfEgal(5))
    {
    if (mWD_tabJeu.GetSousElement(vWD_u).GetSousElement("eNumCarte").OpSup(mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("eNumCarte"))) 
    {
    ((GWDCcarte)vWD_temp.GetValeur()).Name.SetValeur(mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("sNom"));
    ((GWDCcarte)vWD_temp.GetValeur()).mWD_eNumCarte.SetValeur(mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("eNumCarte"));
    ((GWDCcarte)vWD_temp.GetValeur()).mWD_sCouleurCarte.SetValeur(mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("sCouleurCarte"));
    mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("sNom").SetValeur(mWD_tabJeu.GetSousElement(vWD_u).GetSousElement("sNom"));
    mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("eNumCarte").SetValeur(mWD_tabJeu.GetSousElement(vWD_u).GetSousElement("eNumCarte"));
    mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("sCouleurCarte").SetValeur(mWD_tabJeu.GetSousElement(vWD_u).GetSousElement("sCouleurCarte"));
    mWD_tabJeu.GetSousElement(vWD_u).GetSousElement("sNom").SetValeur(((GWDCcarte)vWD_temp.GetValeur()).Name);
    mWD_tabJeu.GetSousElement(vWD_u).GetSousElement("eNumCarte").SetValeur(((GWDCcarte)vWD_temp.GetValeur()).mWD_eNumCarte);
    mWD_tabJeu.GetSousElement(vWD_u).GetSousElement("sCouleurCarte").SetValeur(((GWDCcarte)vWD_temp.GetValeur()).mWD_sCouleurCarte);
    }
    vWD_u.vOpInc();
    }
    vWD_v.vOpInc();
    }
    if (mWD_bDebug.GetBool()) 
    {
    fWD_traceTri();
    }
        }
/// <summary>
/// Shows one message per hand slot with its sNom, then a separator line.
/// </summary>
public void fWD_traceTri()
        {
    WDObjet vWD_v=new WDEntier();

    vWD_v.SetValeur(1);
    while (vWD_v.OpInfEgal(5))
    {
    APIIHMCore.GEN_Info(mWD_tabJeu.GetSousElement(vWD_v).GetSousElement("snom"));
    vWD_v.vOpInc();
    }
    APIIHMCore.GEN_Info("*********");
        }
        /// <summary>
        /// Registers each callable procedure name against its method so the runtime can call them
        /// by name. "PoseCarte" covers both overloads of fWD_poseCarte.
        /// </summary>
        protected override void GEN_vDeclareProcedures()
        {
            this.GEN_DeclareProcedure("TireUneCarte", "fWD_tireUneCarte");
            this.GEN_DeclareProcedure("InitCartes", "fWD_initCartes");
            this.GEN_DeclareProcedure("PoseCarte", "fWD_poseCarte");
            this.GEN_DeclareProcedure("SupprimeCarte", "fWD_supprimeCarte");
            this.GEN_DeclareProcedure("AffecteJeu", "fWD_affecteJeu");
            this.GEN_DeclareProcedure("Redonne", "fWD_redonne");
            this.GEN_DeclareProcedure("Change", "fWD_change");
            this.GEN_DeclareProcedure("TrieJeu", "fWD_trieJeu");
            this.GEN_DeclareProcedure("TraceTri", "fWD_traceTri");
        }
	}
}
