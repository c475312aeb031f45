/*
 * Runs a single-window tic-tac-toe game between the user and the computer on nine image cells,
 * each reached by name as "IMAGE" followed by its cell number. What each cell shows is the game
 * state: a click goes from a cell control to fWD_clic, then fWD_joueurJoue places the player's
 * image, and while the game is still open fWD_ordinateurJoue picks a cell with the search in
 * fWD_nRecurs and places the computer's image. After every move fWD_remplitTableauJeu rebuilds the
 * shared board GWDCPpGestionCase.vWD_gtabCase from the images (0 empty, 1 player, 2 computer), and
 * it must run before the win and full-board tests. fWD_resetGame clears the cells, draws who
 * starts and runs both at window initialisation and from the Nouveau button. The nested classes
 * set each control's layout and style and forward clicks to the window through their Racine
 * reference.
 */
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.TypeComplexe.Tableau;

using GARRIRO.Public.WL.Chaine;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.WL.Hasard;
using GARRIRO.Public.WL.IHMCore;
using GARRIRO.Public.WL.Mathematique;
using GARRIRO.Public.WL.VM;

using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampBouton;
using GARRIRO.Public.IHM.ChampLibelle;

namespace GenerationPhone7
{
  /// <summary>
  /// Window that holds the game procedures and the four window globals. Every control below
  /// receives this instance as its Racine and its Parent, so procedure calls and global reads made
  /// from the controls all land on this one object.
  /// </summary>
  public class GWDFFEN_PRINCIPALE : WDFenetre
  {
  //racine de la hiérarchie de champs
  public GWDFFEN_PRINCIPALE Racine;
  //champ parent direct
  public GWDFFEN_PRINCIPALE Parent;
  /// <summary>
  /// Background picture stretched behind the whole window.
  /// </summary>
  public GWDIMG_FOND mWD_IMG_FOND;
  /// <summary>
  /// Cells 1 to 9, laid out row by row in a 3 by 3 grid. The game code reaches cell n by the name
  /// "IMAGE" plus n rather than through these fields.
  /// </summary>
  public GWDImage1 mWD_Image1;
  public GWDImage2 mWD_Image2;
  public GWDImage3 mWD_Image3;
  public GWDImage4 mWD_Image4;
  public GWDImage5 mWD_Image5;
  public GWDImage6 mWD_Image6;
  public GWDImage7 mWD_Image7;
  public GWDImage8 mWD_Image8;
  public GWDImage9 mWD_Image9;
  /// <summary>
  /// Restarts the game through fWD_resetGame.
  /// </summary>
  public GWDBtn_Nouveau mWD_Btn_Nouveau;
  /// <summary>
  /// Ends the program.
  /// </summary>
  public GWDBtn_Quitter mWD_Btn_Quitter;
  /// <summary>
  /// Fixed title text at the top of the window.
  /// </summary>
  public GWDLIB_TITRE mWD_LIB_TITRE;
  /// <summary>
  /// Four thin images that draw the grid lines between the cells.
  /// </summary>
  public GWDIMG_SansNom1 mWD_IMG_SansNom1;
  public GWDIMG_SansNom2 mWD_IMG_SansNom2;
  public GWDIMG_SansNom3 mWD_IMG_SansNom3;
  public GWDIMG_SansNom4 mWD_IMG_SansNom4;
  
  /// <summary>
  /// Both references point to the window itself, so procedure calls through Racine and global reads
  /// through Parent work here even though the window has no enclosing control.
  /// GEN_vInitialiserObjet then passes this Racine on to every control.
  /// </summary>
  public GWDFFEN_PRINCIPALE()
  {
    Racine=this;
    Parent=this;
  }
  
  //Déclaration Procédure Clic
  public void fWD_clic(WDObjet vWD_sVal)
  {
    // The notifier object is disposed when the using block ends, and this includes the early
    // return below.
    using (new ContexteExecution.GEN_AutoNotifieProcedure( "Clic", this))
    {
      // vWD_sVal is the cell number as a string, so "IMAGE" + "5" names the fifth cell. A cell
      // whose value is not the empty string is already taken, and the click is ignored.
      if (WDIndirection.GEN_Get(((WDObjet) new WDChaine("IMAGE")).OpPlus(vWD_sVal).GetString(), (int) 4).OpDiff(""))
      {
        return ;
      }
      // fWD_joueurJoue returns true only when the player's move neither won nor filled the board.
      // The computer therefore plays only while the game is still open.
      if (Racine.fWD_joueurJoue(vWD_sVal).OpEgal(true))
      {
        Racine.fWD_ordinateurJoue();
      }
      
    }
  }
  
  //Déclaration Procédure nRecurs
  public WDObjet fWD_nRecurs(WDObjet vWD_ttabCase, WDObjet vWD_nNiveau, WDObjet vWD_nIndiceCase, WDObjet vWD_nNiveauGagne)
  {
    // Searches for the computer's move two plies at a time. For each empty cell it tries a
    // computer mark (2), then every empty reply by the player (1). The return value is a score:
    // nNiveau+1 when the computer wins at once, -(nNiveau+2) when a player reply wins, otherwise
    // the non-zero nested score of smallest magnitude, and 0 when nothing was found.
    // vWD_nIndiceCase and vWD_nNiveauGagne are changed with SetValeur, so the caller's own objects
    // receive the chosen cell and the shallowest winning level.
    WDObjet WDVAR_nTempo;
    WDObjet WDVAR_nTour;
    WDObjet WDVAR_nCol;
    WDObjet WDVAR_nLigne;
    WDObjet WDVAR_nColAdv;
    WDObjet WDVAR_nLigneAdv;
    WDObjet WDVAR_nResultat;
    // Best score so far. Scores are compared by absolute value, so -3 and 3 rank equal, and the
    // smaller magnitude (the sooner outcome) wins.
    WDObjet WDVAR_nMeilleurChoix;
    // Cell reported by the nested call. It is copied into vWD_nIndiceCase only when that call's
    // score becomes the new best.
    WDObjet WDVAR_nIndiceCase;
    WDObjet WDVAR_nMaxCase;
    WDObjet WDVAR_ttabCaseTMP;
    
    using (new ContexteExecution.GEN_AutoNotifieProcedure( "nRecurs", this))
    {
      WDVAR_nTempo=new WDEntier();
      WDVAR_nTour=new WDEntier();
      WDVAR_nCol=new WDEntier();
      WDVAR_nLigne=new WDEntier();
      WDVAR_nColAdv=new WDEntier();
      WDVAR_nLigneAdv=new WDEntier();
      WDVAR_nResultat=new WDEntier();
      WDVAR_nMeilleurChoix=new WDEntier();
      WDVAR_nIndiceCase=new WDEntier();
      // Working 3 by 3 board, filled by fWD_copieTab from the board passed in. Trial marks go only
      // into this copy and are reset to 0 after each try. Cells are indexed column first, then
      // line.
      WDVAR_ttabCaseTMP=new WDTableauSimple(2, new int[] { 3, 3}, 0, 8, (System.Type) null, false, null);
      GWDCPpGestionCase.fWD_copieTab(vWD_ttabCase, WDVAR_ttabCaseTMP);
      // Depth cap: at nNiveau 3 or more the search stops and returns nMeilleurChoix before any
      // value has been stored in it. fWD_ordinateurJoue calls with 1, so the nested call below
      // passes 1 + 2 = 3 and ends here. The search therefore covers one computer move and one
      // player reply.
      if (vWD_nNiveau.OpSupEgal(3))
      {
        return (WDVAR_nMeilleurChoix);
      }
      // 2147483647, the largest 32-bit integer, marks "no score yet". The final test uses it to
      // choose between returning a score and returning 0.
      WDVAR_nMeilleurChoix.SetValeur(2147483647L);
      // The cell count comes from vWD_gnMaxCase. fWD_nCalcLigne and fWD_nCalcCol turn a 1-based
      // cell number into the line and column used to index the board.
      WDVAR_nMaxCase=new WDEntier(GWDCPpGestionCase.vWD_gnMaxCase);
      WDVAR_nTour.SetValeur(1);
      while (WDVAR_nTour.OpInfEgal(WDVAR_nMaxCase))
      {
        WDVAR_nLigne.SetValeur(GWDCPpGestionCase.fWD_nCalcLigne(WDVAR_nTour));
        WDVAR_nCol.SetValeur(GWDCPpGestionCase.fWD_nCalcCol(WDVAR_nTour));
        // Only empty cells (0) are tried for the computer.
        if (WDVAR_ttabCaseTMP.GetSousElement(WDVAR_nCol).GetSousElement(WDVAR_nLigne).OpEgal(0))
        {
          WDVAR_ttabCaseTMP.GetSousElement(WDVAR_nCol).GetSousElement(WDVAR_nLigne).SetValeur(2);
          // A computer win counts only if it comes at a shallower level than any win already
          // recorded in vWD_nNiveauGagne. The first call passes 2147483647, so the first win found
          // always qualifies.
          if (GWDCPpGestionCase.fWD_bGagne(WDVAR_ttabCaseTMP).GetBool()&&vWD_nNiveau.OpInf(vWD_nNiveauGagne))
          {
            // Example: at nNiveau 1, if cell 5 completes a line, the cell becomes 5, nNiveauGagne
            // becomes 2 and 2 is returned. The trial mark stays in the working copy because the
            // method returns at once.
            vWD_nIndiceCase.SetValeur(WDVAR_nTour);
            vWD_nNiveauGagne.SetValeur((WDObjet) vWD_nNiveau.OpPlus(1));
            return (vWD_nNiveau.OpPlus(1));
          }
          WDVAR_nMaxCase=new WDEntier(GWDCPpGestionCase.vWD_gnMaxCase);
          WDVAR_nTempo.SetValeur(1);
          while (WDVAR_nTempo.OpInfEgal(WDVAR_nMaxCase))
          {
            WDVAR_nLigneAdv.SetValeur(GWDCPpGestionCase.fWD_nCalcLigne(WDVAR_nTempo));
            WDVAR_nColAdv.SetValeur(GWDCPpGestionCase.fWD_nCalcCol(WDVAR_nTempo));
            // Each cell still empty after the computer's trial mark is tried as a player reply
            // (1).
            if (WDVAR_ttabCaseTMP.GetSousElement(WDVAR_nColAdv).GetSousElement(WDVAR_nLigneAdv).OpEgal(0))
            {
              WDVAR_ttabCaseTMP.GetSousElement(WDVAR_nColAdv).GetSousElement(WDVAR_nLigneAdv).SetValeur(1);
              // A player win ends the search at once with a negative score, and the reported cell
              // is the player's winning cell, where fWD_ordinateurJoue then places the computer's
              // mark. Example: at nNiveau 1 the computer tries cell 1 and the player could then
              // win in cell 7. The cell becomes 7, nNiveauGagne becomes 3 and -3 is returned,
              // before any later cell is tried for a computer win.
              if (GWDCPpGestionCase.fWD_bGagne(WDVAR_ttabCaseTMP).GetBool())
              {
                vWD_nIndiceCase.SetValeur(WDVAR_nTempo);
                vWD_nNiveauGagne.SetValeur((WDObjet) vWD_nNiveau.OpPlus(2));
                return (((WDObjet) vWD_nNiveau.OpPlus(2)).OpMoinsUnaire());
              }
              else
              {
                // The nested call sees the board with both trial marks, two plies deeper, and
                // reports its cell in the local nIndiceCase. vWD_nNiveauGagne is passed straight
                // through, so a win recorded deeper also tightens the level check for the cells
                // tried after it at this level.
                WDVAR_nResultat.SetValeur(Racine.fWD_nRecurs(WDVAR_ttabCaseTMP, vWD_nNiveau.OpPlus(2), WDVAR_nIndiceCase, vWD_nNiveauGagne));
                // A nested result of 0 means nothing was found there, so it is skipped.
                if (WDVAR_nResultat.OpDiff(0))
                {
                  // A nested result exactly equal to -(nNiveau+2) is passed up unchanged.
                  if (WDVAR_nResultat.OpEgal(((WDObjet) vWD_nNiveau.OpPlus(2)).OpMoinsUnaire()))
                  {
                    return (WDVAR_nResultat);
                  }
                  // Otherwise the result with the smaller absolute value becomes the new best,
                  // along with its cell. The comparison is strict, so on ties the earlier cell
                  // stays.
                  if (APIMath.GEN_Abs(WDVAR_nResultat).OpInf(APIMath.GEN_Abs(WDVAR_nMeilleurChoix)))
                  {
                    WDVAR_nMeilleurChoix.SetValeur(WDVAR_nResultat);
                    vWD_nIndiceCase.SetValeur(WDVAR_nIndiceCase);
                  }
                }
                // Removes the player's trial mark before the next reply is tried.
                WDVAR_ttabCaseTMP.GetSousElement(WDVAR_nColAdv).GetSousElement(WDVAR_nLigneAdv).SetValeur(0);
              }
            }
            WDVAR_nTempo.vOpInc();
          }
          // Removes the computer's trial mark, so each outer try starts from the same board.
          WDVAR_ttabCaseTMP.GetSousElement(WDVAR_nCol).GetSousElement(WDVAR_nLigne).SetValeur(0);
        }
        WDVAR_nTour.vOpInc();
      }
      // Returns the best score, or 0 when the sentinel was never replaced.
      if (WDVAR_nMeilleurChoix.OpDiff(2147483647L))
      {
        return (WDVAR_nMeilleurChoix);
      }
      return (new WDEntier(0));
    }
  }
  
  //Déclaration Procédure Joue
  public void fWD_joue(WDObjet vWD_nCase, WDObjet vWD_sImage)
  {
    using (new ContexteExecution.GEN_AutoNotifieProcedure( "Joue", this))
    {
      // Shows a move by storing an image file name in the cell control named "IMAGE" plus the cell
      // number. The board array is not touched here, so each caller runs fWD_remplitTableauJeu
      // afterwards.
      WDIndirection.GEN_Get(((WDObjet) new WDChaine("IMAGE")).OpPlus(vWD_nCase).GetString(), (int) 4).SetValeur(vWD_sImage);
      
    }
  }
  
  //Déclaration Procédure Joue, surcharged
  public void fWD_joue(WDObjet vWD_nCase)
  {
    // Overload that places the computer's image (gsImgOrdi) in the given cell.
    fWD_joue(vWD_nCase,Parent.vWD_gsImgOrdi);
  }
  
  //Déclaration Procédure ResetGame
  public void fWD_resetGame()
  {
    WDObjet WDVAR_nCompteur;
    
    using (new ContexteExecution.GEN_AutoNotifieProcedure( "ResetGame", this))
    {
      // Clears every cell, rebuilds the board from the now empty cells, draws the first player,
      // and lets the computer move at once if it was drawn.
      WDVAR_nCompteur=new WDEntier();
      WDVAR_nCompteur.SetValeur(1);
      // The loop bound here is the literal 9, where the other loops use vWD_gnMaxCase.
      while (WDVAR_nCompteur.OpInfEgal(9))
      {
        WDIndirection.GEN_Get(((WDObjet) new WDChaine("IMAGE")).OpPlus(WDVAR_nCompteur).GetString(), (int) 4).SetValeur("");
        WDVAR_nCompteur.vOpInc();
      }
      // Must come after the clearing, because the board is rebuilt from the images. With all cells
      // empty, every entry becomes 0 and gbPasFini is set to true.
      Racine.fWD_remplitTableauJeu();
      Racine.fWD_tiragePremierJoueur();
      // The computer opens the game when the draw did not give the first move to the player.
      if (Parent.vWD_gbJoueurCommence.OpEgal(false))
      {
        Racine.fWD_ordinateurJoue();
      }
      
    }
  }
  
  //Déclaration Procédure RemplitTableauJeu
  public void fWD_remplitTableauJeu()
  {
    WDObjet WDVAR_nCompteur;
    WDObjet WDVAR_nLigne;
    WDObjet WDVAR_nCol;
    WDObjet WDVAR_nMaxCase;
    
    using (new ContexteExecution.GEN_AutoNotifieProcedure( "RemplitTableauJeu", this))
    {
      // Rebuilds the shared board from what the cells show: the player's image gives 1, the
      // computer's image gives 2, and anything else, an empty cell included, gives 0.
      WDVAR_nCompteur=new WDEntier();
      WDVAR_nLigne=new WDEntier();
      WDVAR_nCol=new WDEntier();
      WDVAR_nMaxCase=new WDEntier(GWDCPpGestionCase.vWD_gnMaxCase);
      WDVAR_nCompteur.SetValeur(1);
      while (WDVAR_nCompteur.OpInfEgal(WDVAR_nMaxCase))
      {
        WDVAR_nLigne.SetValeur(GWDCPpGestionCase.fWD_nCalcLigne(WDVAR_nCompteur));
        WDVAR_nCol.SetValeur(GWDCPpGestionCase.fWD_nCalcCol(WDVAR_nCompteur));
        // The test compares the file name stored in the cell. gsImgJoueur and gsImgOrdi must
        // therefore stay distinct for the two marks to be told apart.
        if (WDIndirection.GEN_Get(((WDObjet) new WDChaine("IMAGE")).OpPlus(WDVAR_nCompteur).GetString(), (int) 4).OpEgal(Parent.vWD_gsImgJoueur))
        {
          GWDCPpGestionCase.fWD_affecterCase(WDVAR_nLigne, WDVAR_nCol, new WDEntier(1));
        }
        else
        {
          if (WDIndirection.GEN_Get(((WDObjet) new WDChaine("IMAGE")).OpPlus(WDVAR_nCompteur).GetString(), (int) 4).OpEgal(Parent.vWD_gsImgOrdi))
          {
            GWDCPpGestionCase.fWD_affecterCase(WDVAR_nLigne, WDVAR_nCol, new WDEntier(2));
          }
          else
          {
            // An empty cell marks the game as not finished. This method only ever sets gbPasFini
            // to true.
            GWDCPpGestionCase.fWD_affecterCase(WDVAR_nLigne, WDVAR_nCol, new WDEntier(0));
            Parent.vWD_gbPasFini.SetValeur(true);
          }
        }
        WDVAR_nCompteur.vOpInc();
      }
      
    }
  }
  
  //Déclaration Procédure JoueurJoue
  public WDObjet fWD_joueurJoue(WDObjet vWD_sVal)
  {
    using (new ContexteExecution.GEN_AutoNotifieProcedure( "JoueurJoue", this))
    {
      // Same occupied-cell check as in fWD_clic. A taken cell returns false, so no computer move
      // follows.
      if (WDIndirection.GEN_Get(((WDObjet) new WDChaine("IMAGE")).OpPlus(vWD_sVal).GetString(), (int) 4).OpDiff(""))
      {
        return (new WDBooleen(false));
      }
      // APIChaine.GEN_Val turns the cell string into a number, and fWD_joue appends that number
      // back to "IMAGE".
      Racine.fWD_joue((WDObjet) APIChaine.GEN_Val(vWD_sVal), Parent.vWD_gsImgJoueur);
      // Must run before the tests below, because the win test reads vWD_gtabCase and not the
      // images.
      Racine.fWD_remplitTableauJeu();
      // A win opens FEN_CONFIRMATION as a child window with the message and returns false, so the
      // computer does not play.
      if (GWDCPpGestionCase.fWD_bGagne(GWDCPpGestionCase.vWD_gtabCase).OpEgal(true))
      {
        APIIHMCore.GEN_OuvreFille("FEN_CONFIRMATION", (WDObjet) (((WDObjet) new WDChaine("Vous avez gagné !")).OpPlus("\r\n"))
        .OpPlus("Voulez-vous confirmer cette performance ?"));
        return (new WDBooleen(false));
      }
      // Tested only after the win test, so a move that wins and also fills the last cell is
      // reported as a win.
      if (GWDCPpGestionCase.fWD_bTableauComplet().OpEgal(true))
      {
        APIIHMCore.GEN_OuvreFille("FEN_CONFIRMATION", (WDObjet) (((WDObjet) new WDChaine("Match nul")).OpPlus("\r\n")
        ).OpPlus("Voulez-vous commencer une nouvelle partie ?"));
        return (new WDBooleen(false));
      }
      // true means the game goes on, and fWD_clic then lets the computer play.
      return (new WDBooleen(true));
    }
  }
  
  //Déclaration Procédure OrdinateurJoue
  public void fWD_ordinateurJoue()
  {
    WDObjet WDVAR_nNiveauGagne;
    WDObjet WDVAR_nCase;
    
    using (new ContexteExecution.GEN_AutoNotifieProcedure( "OrdinateurJoue", this))
    {
      WDVAR_nNiveauGagne=new WDEntier();
      // nCase stays at its initial value unless fWD_nRecurs stores a cell in it.
      WDVAR_nCase=new WDEntier();
      // The hourglass is shown during the search. It is switched off before each result window
      // opens, and again at the end for the path where the game continues.
      APIIHMCore.GEN_Sablier(true);
      // The search starts at level 1 with 2147483647 as the best winning level so far, so any win
      // qualifies. The chosen cell comes back through nCase.
      WDVAR_nNiveauGagne.SetValeur(Racine.fWD_nRecurs(GWDCPpGestionCase.vWD_gtabCase, new WDEntier(1), WDVAR_nCase, (WDObjet) new WDEntier8(2147483647L)));
      // A cell of 0 means the search chose nothing. The computer then plays the cell given by
      // GWDCPpGestionCase.fWD_nNumCaseVide.
      if (WDVAR_nCase.OpDiff(0))
      {
        Racine.fWD_joue(WDVAR_nCase, Parent.vWD_gsImgOrdi);
      }
      else
      {
        Racine.fWD_joue(GWDCPpGestionCase.fWD_nNumCaseVide(), Parent.vWD_gsImgOrdi);
      }
      // The board is rebuilt from the cells before the tests, as after the player's move.
      Racine.fWD_remplitTableauJeu();
      // A line found right after the computer's move is reported to the player as a loss. A full
      // board with no line is reported as a draw.
      if (GWDCPpGestionCase.fWD_bGagne(GWDCPpGestionCase.vWD_gtabCase).GetBool()==true)
      {
        APIIHMCore.GEN_Sablier(false);
        APIIHMCore.GEN_OuvreFille("FEN_CONFIRMATION", (WDObjet) (((WDObjet) new WDChaine("Vous avez perdu !")).OpPlus("\r\n")
        ).OpPlus("Voulez-vous votre revanche ?"));
      }
      else
      {
        if (GWDCPpGestionCase.fWD_bTableauComplet().OpEgal(true))
        {
          APIIHMCore.GEN_Sablier(false);
          APIIHMCore.GEN_OuvreFille("FEN_CONFIRMATION", (WDObjet) (((WDObjet) new WDChaine("Match nul")).OpPlus("\r\n")).OpPlus("Voulez-vous commencer une nouvelle partie ?"));
        }
      }
      APIIHMCore.GEN_Sablier(false);
      
    }
  }
  
  //Déclaration Procédure TiragePremierJoueur
  public void fWD_tiragePremierJoueur()
  {
    using (new ContexteExecution.GEN_AutoNotifieProcedure( "TiragePremierJoueur", this))
    {
      // Seeds the random generator. The first move goes to the player when the random value is
      // above 0.5, and to the computer otherwise. An info box announces the choice before
      // fWD_resetGame may let the computer play.
      APIHasard.GEN_InitHasard();
      Parent.vWD_gbJoueurCommence.SetValeur(((WDObjet) APIHasard.GEN_Hasard()).OpSup(0.5));
      if (Parent.vWD_gbJoueurCommence.OpEgal(true))
      {
        APIIHMCore.GEN_Info("Vous commencez la partie");
      }
      else
      {
        APIIHMCore.GEN_Info("Votre adversaire commence la partie");
      }
      
    }
  }
  /// <summary>
  /// Déclaration des variables globales de la fenêtre
  /// </summary>
  public WDObjet vWD_gsImgJoueur;
  /// <summary>
  /// File name of the computer's mark. It and vWD_gsImgJoueur above are set at declaration, used by
  /// fWD_joue to display moves and used by fWD_remplitTableauJeu to recognise them.
  /// </summary>
  public WDObjet vWD_gsImgOrdi;
  /// <summary>
  /// Set to true at declaration and whenever fWD_remplitTableauJeu finds an empty cell.
  /// </summary>
  public WDObjet vWD_gbPasFini;
  /// <summary>
  /// True when the player moves first. fWD_tiragePremierJoueur writes it and fWD_resetGame reads
  /// it.
  /// </summary>
  public WDObjet vWD_gbJoueurCommence;
  
  protected override WDObjet GEN_vPCODE_DeclarationGlobales(PCodeEnCours pcode, WDObjet[] WD_tabParam)
  {
    // Creates the four globals and registers each one under its name with
    // GEN_AjouteVariableGlobale. The two mark image names are fixed here.
    pcode.GEN_Libelle="Déclarations globales de FEN_PRINCIPALE";
    vWD_gsImgJoueur=new WDChaine();
    vWD_gsImgJoueur.SetValeur("Croix.png");
    GEN_AjouteVariableGlobale("gsImgJoueur", vWD_gsImgJoueur);
    vWD_gsImgOrdi=new WDChaine();
    vWD_gsImgOrdi.SetValeur("Rond.png");
    GEN_AjouteVariableGlobale("gsImgOrdi", vWD_gsImgOrdi);
    vWD_gbPasFini=new WDBooleen();
    vWD_gbPasFini.SetValeur(true);
    GEN_AjouteVariableGlobale("gbPasFini", vWD_gbPasFini);
    vWD_gbJoueurCommence=new WDBooleen();
    GEN_AjouteVariableGlobale("gbJoueurCommence", vWD_gbJoueurCommence);
    // The condition compares a constant false with false, so it always holds, and both mark images
    // are extracted from the resources by file name each time this block runs.
    if (((WDObjet) new WDBooleen(false)).OpEgal(false))
    {
      
      // Read through Parent, which the constructor set to this window, so these are the values
      // assigned just above.
      APIFichier.GEN_FExtraitRessource(Parent.vWD_gsImgJoueur.GetString(), (string) null);
      APIFichier.GEN_FExtraitRessource(Parent.vWD_gsImgOrdi.GetString(), (string) null);
    }
    
    return new WDVoid("");
  }
  protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Initialisation de FEN_PRINCIPALE";
    base.GEN_vPCODE_Initialisation(pcode);
    // Base initialisation runs first, then a new game starts. The window therefore opens with
    // empty cells and the first player already drawn.
    Racine.fWD_resetGame();
    
    return new WDVoid("GEN_vPCODE_Initialisation");
  }
  
  // Déclaration des procédures de la fenêtre
  protected override void GEN_vDeclareProcedures()
  {
    // Maps each procedure name to the C# method that implements it. The second string must match
    // the method name.
    base.GEN_DeclareProcedure("Clic", "fWD_clic");
    base.GEN_DeclareProcedure("nRecurs", "fWD_nRecurs");
    base.GEN_DeclareProcedure("Joue", "fWD_joue");
    base.GEN_DeclareProcedure("ResetGame", "fWD_resetGame");
    base.GEN_DeclareProcedure("RemplitTableauJeu", "fWD_remplitTableauJeu");
    base.GEN_DeclareProcedure("JoueurJoue", "fWD_joueurJoue");
    base.GEN_DeclareProcedure("OrdinateurJoue", "fWD_ordinateurJoue");
    base.GEN_DeclareProcedure("TiragePremierJoueur", "fWD_tiragePremierJoueur");
    
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements de la fenêtre
  protected void _ActiveEcoute()
  {
  }
  protected override void GEN_vCreeChamp()
  {
    // Only creates the control objects. GEN_vInitialiserObjet dereferences these fields to set
    // their links and add them, so they must exist by then.
    mWD_IMG_FOND=new GWDIMG_FOND();
    mWD_Image1=new GWDImage1();
    mWD_Image2=new GWDImage2();
    mWD_Image3=new GWDImage3();
    mWD_Image4=new GWDImage4();
    mWD_Image5=new GWDImage5();
    mWD_Image6=new GWDImage6();
    mWD_Image7=new GWDImage7();
    mWD_Image8=new GWDImage8();
    mWD_Image9=new GWDImage9();
    mWD_Btn_Nouveau=new GWDBtn_Nouveau();
    mWD_Btn_Quitter=new GWDBtn_Quitter();
    mWD_LIB_TITRE=new GWDLIB_TITRE();
    mWD_IMG_SansNom1=new GWDIMG_SansNom1();
    mWD_IMG_SansNom2=new GWDIMG_SansNom2();
    mWD_IMG_SansNom3=new GWDIMG_SansNom3();
    mWD_IMG_SansNom4=new GWDIMG_SansNom4();
  }
  
  //méthode d'initialisation des propriétés de la fenêtre
  protected override void GEN_vInitialiserObjet()
  {
    GEN_QUID=736903464U;
    GEN_CheckSum="670209596";
    GEN_Nom="FEN_PRINCIPALE";
    GEN_Type=1;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_OrientationSupportee=2;
    GEN_AscenseursAuto=false;
    GEN_SetModeOuverture(2);
    // The window is 320 by 511. The grid of 98-pixel cells starts at x 6, y 91 and steps 106
    // pixels per column and per row.
    GEN_SetTailleTotale(320, 511);
    _ActiveEcoute();
    // Each control gets the window's Racine, plus this window as Parent and GEN_Parent, before
    // GEN_AjouteChamp adds it. The control's own GEN_vInitialiserObjet copies Racine into
    // GEN_Fenetre, and its click handler calls procedures through it.
    mWD_IMG_FOND.Racine=Racine;
    mWD_IMG_FOND.Parent=this;
    mWD_IMG_FOND.GEN_Parent=this;
    GEN_AjouteChamp(mWD_IMG_FOND);
    // Cells are added in number order, Image1 to Image9.
    mWD_Image1.Racine=Racine;
    mWD_Image1.Parent=this;
    mWD_Image1.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Image1);
    mWD_Image2.Racine=Racine;
    mWD_Image2.Parent=this;
    mWD_Image2.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Image2);
    mWD_Image3.Racine=Racine;
    mWD_Image3.Parent=this;
    mWD_Image3.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Image3);
    mWD_Image4.Racine=Racine;
    mWD_Image4.Parent=this;
    mWD_Image4.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Image4);
    mWD_Image5.Racine=Racine;
    mWD_Image5.Parent=this;
    mWD_Image5.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Image5);
    mWD_Image6.Racine=Racine;
    mWD_Image6.Parent=this;
    mWD_Image6.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Image6);
    mWD_Image7.Racine=Racine;
    mWD_Image7.Parent=this;
    mWD_Image7.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Image7);
    mWD_Image8.Racine=Racine;
    mWD_Image8.Parent=this;
    mWD_Image8.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Image8);
    mWD_Image9.Racine=Racine;
    mWD_Image9.Parent=this;
    mWD_Image9.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Image9);
    // The two buttons follow the grid. Nouveau calls back into the window, while Quitter only uses
    // the runtime.
    mWD_Btn_Nouveau.Racine=Racine;
    mWD_Btn_Nouveau.Parent=this;
    mWD_Btn_Nouveau.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Btn_Nouveau);
    mWD_Btn_Quitter.Racine=Racine;
    mWD_Btn_Quitter.Parent=this;
    mWD_Btn_Quitter.GEN_Parent=this;
    GEN_AjouteChamp(mWD_Btn_Quitter);
    // The title label has no event handling, so it only needs the common links.
    mWD_LIB_TITRE.Racine=Racine;
    mWD_LIB_TITRE.Parent=this;
    mWD_LIB_TITRE.GEN_Parent=this;
    GEN_AjouteChamp(mWD_LIB_TITRE);
    // The four grid lines are added last and only display pictures.
    mWD_IMG_SansNom1.Racine=Racine;
    mWD_IMG_SansNom1.Parent=this;
    mWD_IMG_SansNom1.GEN_Parent=this;
    GEN_AjouteChamp(mWD_IMG_SansNom1);
    mWD_IMG_SansNom2.Racine=Racine;
    mWD_IMG_SansNom2.Parent=this;
    mWD_IMG_SansNom2.GEN_Parent=this;
    GEN_AjouteChamp(mWD_IMG_SansNom2);
    mWD_IMG_SansNom3.Racine=Racine;
    mWD_IMG_SansNom3.Parent=this;
    mWD_IMG_SansNom3.GEN_Parent=this;
    GEN_AjouteChamp(mWD_IMG_SansNom3);
    mWD_IMG_SansNom4.Racine=Racine;
    mWD_IMG_SansNom4.Parent=this;
    mWD_IMG_SansNom4.GEN_Parent=this;
    GEN_AjouteChamp(mWD_IMG_SansNom4);
    
    
    
  }

//Définition des champs
//Champ Image IMG_FOND
public class GWDIMG_FOND : WDImage
{
  
  /// <summary>
  /// Both references are assigned by the window before the control is added.
  /// </summary>
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDIMG_FOND(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // The background is placed at (0, -2) and sized 324 by 540, a little larger than the 320 by
    // 511 window on each axis.
    base.GEN_Fenetre=Racine;
    GEN_QUID=722559264U;
    GEN_CheckSum="799584469";
    GEN_Nom="IMG_FOND";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(0, -2);
    GEN_SetTailleInitiale(324, 540);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(1)) ;
    
    
    
    GEN_SetAncrage(1000, 1000, 1000, 1000, 10);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    GEN_ValeurInitiale=(WDObjet) new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\Background.jpg");
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(1)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
  }
}

//Champ Image Image1
public class GWDImage1 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDImage1(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Cell 1, top left at x 6, y 91, 98 by 98. Columns sit at x 6, 112 and 218 and rows at y 91,
    // 197 and 303.
    base.GEN_Fenetre=Racine;
    GEN_QUID=750010664U;
    GEN_CheckSum="664914307";
    GEN_Nom="Image1";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(6, 91);
    GEN_SetTailleInitiale(98, 98);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(2)) ;
    
    
    
    GEN_SetAncrage(1000, 1000, 330, 330, 10);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(6)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur un champ de fenêtre
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Image1";
    base.GEN_vPCODE_Clic(pcode);
    // Passes a string extracted from a property of GEN_MoiMeme to fWD_clic. fWD_clic appends it to
    // "IMAGE" to name the cell, and fWD_joueurJoue converts it to the cell number, so it has to
    // yield this cell's number.
    Racine.fWD_clic(((WDObjet) ContexteExecution.GEN_MoiMeme).GetPropriete((EPROPRIETE) 002).ExtraitChaine(6));
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    // Turns on the click event so GEN_vPCODE_Clic above is raised. The decorative controls leave
    // their _ActiveEcoute empty.
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Image Image2
public class GWDImage2 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDImage2(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Cell 2, top row, middle column: x 112 = 6 + 106.
    base.GEN_Fenetre=Racine;
    GEN_QUID=756564264U;
    GEN_CheckSum="664979843";
    GEN_Nom="Image2";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(112, 91);
    GEN_SetTailleInitiale(98, 98);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(3)) ;
    
    
    
    GEN_SetAncrage(330, 330, 330, 330, 14);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(6)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur un champ de fenêtre
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Image2";
    base.GEN_vPCODE_Clic(pcode);
    // Same forwarding as the other cells. Only the extracted string tells cell 2 apart from the
    // rest.
    Racine.fWD_clic(((WDObjet) ContexteExecution.GEN_MoiMeme).GetPropriete((EPROPRIETE) 002).ExtraitChaine(6));
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Image Image3
public class GWDImage3 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDImage3(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Cell 3, top right at x 218 = 112 + 106. It measures 96 by 96, 2 pixels less than the other
    // cells.
    base.GEN_Fenetre=Racine;
    GEN_QUID=763117864U;
    GEN_CheckSum="665045379";
    GEN_Nom="Image3";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(218, 91);
    GEN_SetTailleInitiale(96, 96);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(4)) ;
    
    
    
    GEN_SetAncrage(660, 660, 330, 330, 14);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(6)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur un champ de fenêtre
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Image3";
    base.GEN_vPCODE_Clic(pcode);
    // A click on an occupied cell still reaches fWD_clic and is dropped there.
    Racine.fWD_clic(((WDObjet) ContexteExecution.GEN_MoiMeme).GetPropriete((EPROPRIETE) 002).ExtraitChaine(6));
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Image Image4
public class GWDImage4 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDImage4(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Cell 4, first column of the middle row: y 197 = 91 + 106.
    base.GEN_Fenetre=Racine;
    GEN_QUID=769671464U;
    GEN_CheckSum="665110915";
    GEN_Nom="Image4";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(6, 197);
    GEN_SetTailleInitiale(98, 98);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(5)) ;
    
    
    
    GEN_SetAncrage(1000, 330, 330, 330, 11);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(6)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur un champ de fenêtre
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Image4";
    base.GEN_vPCODE_Clic(pcode);
    // The click is handled by the window's procedures through Racine, so this class holds no game
    // logic.
    Racine.fWD_clic(((WDObjet) ContexteExecution.GEN_MoiMeme).GetPropriete((EPROPRIETE) 002).ExtraitChaine(6));
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Image Image5
public class GWDImage5 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDImage5(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Cell 5, the centre of the grid at (112, 197).
    base.GEN_Fenetre=Racine;
    GEN_QUID=776225064U;
    GEN_CheckSum="665176451";
    GEN_Nom="Image5";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(112, 197);
    GEN_SetTailleInitiale(98, 98);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(6)) ;
    
    
    
    GEN_SetAncrage(330, 330, 330, 330, 15);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(6)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur un champ de fenêtre
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Image5";
    base.GEN_vPCODE_Clic(pcode);
    // Forwards to fWD_clic like every cell. The whole move, including the computer's reply, runs
    // inside this click.
    Racine.fWD_clic(((WDObjet) ContexteExecution.GEN_MoiMeme).GetPropriete((EPROPRIETE) 002).ExtraitChaine(6));
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Image Image6
public class GWDImage6 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDImage6(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Cell 6, last column of the middle row at (218, 197).
    base.GEN_Fenetre=Racine;
    GEN_QUID=782778664U;
    GEN_CheckSum="665241987";
    GEN_Nom="Image6";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(218, 197);
    GEN_SetTailleInitiale(98, 98);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(7)) ;
    
    
    
    GEN_SetAncrage(660, 330, 330, 330, 15);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(6)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur un champ de fenêtre
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Image6";
    base.GEN_vPCODE_Clic(pcode);
    // The cell number that fWD_clic receives comes from the extracted string, not from the class
    // name.
    Racine.fWD_clic(((WDObjet) ContexteExecution.GEN_MoiMeme).GetPropriete((EPROPRIETE) 002).ExtraitChaine(6));
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Image Image7
public class GWDImage7 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDImage7(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Cell 7, first column of the bottom row: y 303 = 197 + 106.
    base.GEN_Fenetre=Racine;
    GEN_QUID=789332264U;
    GEN_CheckSum="665307523";
    GEN_Nom="Image7";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(6, 303);
    GEN_SetTailleInitiale(98, 98);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(8)) ;
    
    
    
    GEN_SetAncrage(1000, 660, 330, 330, 11);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(6)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur un champ de fenêtre
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Image7";
    base.GEN_vPCODE_Clic(pcode);
    // Same click path as the other cells: fWD_clic, then fWD_joueurJoue, then possibly
    // fWD_ordinateurJoue.
    Racine.fWD_clic(((WDObjet) ContexteExecution.GEN_MoiMeme).GetPropriete((EPROPRIETE) 002).ExtraitChaine(6));
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Image Image8
public class GWDImage8 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDImage8(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Cell 8, bottom row, middle column at (112, 303).
    base.GEN_Fenetre=Racine;
    GEN_QUID=795885864U;
    GEN_CheckSum="665373059";
    GEN_Nom="Image8";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(112, 303);
    GEN_SetTailleInitiale(98, 98);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(9)) ;
    
    
    
    GEN_SetAncrage(330, 660, 330, 330, 15);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(6)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur un champ de fenêtre
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Image8";
    base.GEN_vPCODE_Clic(pcode);
    // Forwards the click unchanged. Whether the cell is taken is checked only in the window's
    // procedures.
    Racine.fWD_clic(((WDObjet) ContexteExecution.GEN_MoiMeme).GetPropriete((EPROPRIETE) 002).ExtraitChaine(6));
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Image Image9
public class GWDImage9 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDImage9(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Cell 9, bottom right at (218, 303). It is the highest cell number, matching the literal 9
    // used by fWD_resetGame.
    base.GEN_Fenetre=Racine;
    GEN_QUID=802439464U;
    GEN_CheckSum="665438595";
    GEN_Nom="Image9";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(218, 303);
    GEN_SetTailleInitiale(98, 98);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(10)) ;
    
    
    
    GEN_SetAncrage(660, 660, 330, 330, 15);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(6)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur un champ de fenêtre
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Image9";
    base.GEN_vPCODE_Clic(pcode);
    // Last of the nine identical forwarders. Each one needs the clicked control's extracted string
    // to give its own number.
    Racine.fWD_clic(((WDObjet) ContexteExecution.GEN_MoiMeme).GetPropriete((EPROPRIETE) 002).ExtraitChaine(6));
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Bouton Btn_Nouveau
public class GWDBtn_Nouveau : WDBouton
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDBtn_Nouveau(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Nouveau button at (3, 445), 160 by 64, below the grid.
    base.GEN_Fenetre=Racine;
    GEN_QUID=808993064U;
    GEN_CheckSum="665502307";
    GEN_Nom="Btn_Nouveau";
    GEN_Type=4;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(3, 445);
    GEN_SetTailleInitiale(160, 64);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(11)) ;
    
    
    
    GEN_SetAncrage(1000, 1000, 1000, 1000, 1);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("&Nouveau")) ;
    
    
    
    SetPropriete((EPROPRIETE) 021, (WDObjet) new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\WinPhone 7_Pict_New_16_5.png")) ;
    
    
    
    SetPropriete((EPROPRIETE) 074, (WDObjet) new WDEntier(5)) ;
    
    
    
    SetPropriete((EPROPRIETE) 072, (WDObjet) new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\WinPhone 7_Btn_Std.png")) ;
    
    
    
    SetPropriete((EPROPRIETE) 073, (WDObjet) new WDEntier(5)) ;
    
    
    
    GEN_NbEtapesAnimation=1;
    GEN_PositionLibelle=6;
    SetPropriete((EPROPRIETE) 020, (WDObjet) new WDEntier(-16777215)) ;
    
    
    
    SetPropriete((EPROPRIETE) 018, (WDObjet) new WDChaine("Segoe WP")) ;
    
    
    
    SetPropriete((EPROPRIETE) 019, (WDObjet) new WDEntier(-12)) ;
    
    
    
    SetPropriete((EPROPRIETE) 023, (WDObjet) new WDBooleen(false)) ;
    
    
    
    SetPropriete((EPROPRIETE) 024, (WDObjet) new WDBooleen(false)) ;
    
    
    
    SetPropriete((EPROPRIETE) 025, (WDObjet) new WDBooleen(false)) ;
    
    
    
    GEN_StyleSurvol_PositionLibelle=6;
    GEN_StyleSurvol_Couleur=0xFF000001;
    GEN_StyleSurvol_NomPolice="Segoe WP";
    GEN_StyleSurvol_Taille=-12;
    GEN_StyleSurvol_Gras=false;
    GEN_StyleSurvol_Souligne=false;
    GEN_StyleSurvol_Italique=false;
    GEN_StyleEnfonce_PositionLibelle=6;
    GEN_StyleEnfonce_Couleur=0xFF000001;
    GEN_StyleEnfonce_NomPolice="Segoe WP";
    GEN_StyleEnfonce_Taille=-12;
    GEN_StyleEnfonce_Gras=false;
    GEN_StyleEnfonce_Souligne=false;
    GEN_StyleEnfonce_Italique=false;
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(0)) ;
    
    
    
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur le bouton
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Btn_Nouveau";
    base.GEN_vPCODE_Clic(pcode);
    // Starts a new game in the same window: cells cleared, board rebuilt and the first player
    // drawn again.
    Racine.fWD_resetGame();
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Bouton Btn_Quitter
public class GWDBtn_Quitter : WDBouton
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDBtn_Quitter(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    // Quitter button at (157, 445), the same size as Nouveau.
    base.GEN_Fenetre=Racine;
    GEN_QUID=815546664U;
    GEN_CheckSum="665567843";
    GEN_Nom="Btn_Quitter";
    GEN_Type=4;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(157, 445);
    GEN_SetTailleInitiale(160, 64);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(12)) ;
    
    
    
    GEN_SetAncrage(1000, 1000, 1000, 1000, 5);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("&Quitter")) ;
    
    
    
    SetPropriete((EPROPRIETE) 021, (WDObjet) new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\WinPhone 7_Pict_Close_16_5.png")) ;
    
    
    
    SetPropriete((EPROPRIETE) 074, (WDObjet) new WDEntier(5)) ;
    
    
    
    SetPropriete((EPROPRIETE) 072, (WDObjet) new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\WinPhone 7_Btn_Std.png")) ;
    
    
    
    SetPropriete((EPROPRIETE) 073, (WDObjet) new WDEntier(5)) ;
    
    
    
    GEN_NbEtapesAnimation=1;
    GEN_PositionLibelle=6;
    SetPropriete((EPROPRIETE) 020, (WDObjet) new WDEntier(-16777215)) ;
    
    
    
    SetPropriete((EPROPRIETE) 018, (WDObjet) new WDChaine("Segoe WP")) ;
    
    
    
    SetPropriete((EPROPRIETE) 019, (WDObjet) new WDEntier(-12)) ;
    
    
    
    SetPropriete((EPROPRIETE) 023, (WDObjet) new WDBooleen(false)) ;
    
    
    
    SetPropriete((EPROPRIETE) 024, (WDObjet) new WDBooleen(false)) ;
    
    
    
    SetPropriete((EPROPRIETE) 025, (WDObjet) new WDBooleen(false)) ;
    
    
    
    GEN_StyleSurvol_PositionLibelle=6;
    GEN_StyleSurvol_Couleur=0xFF000001;
    GEN_StyleSurvol_NomPolice="Segoe WP";
    GEN_StyleSurvol_Taille=-12;
    GEN_StyleSurvol_Gras=false;
    GEN_StyleSurvol_Souligne=false;
    GEN_StyleSurvol_Italique=false;
    GEN_StyleEnfonce_PositionLibelle=6;
    GEN_StyleEnfonce_Couleur=0xFF000001;
    GEN_StyleEnfonce_NomPolice="Segoe WP";
    GEN_StyleEnfonce_Taille=-12;
    GEN_StyleEnfonce_Gras=false;
    GEN_StyleEnfonce_Souligne=false;
    GEN_StyleEnfonce_Italique=false;
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(0)) ;
    
    
    
    _ActiveEcoute();
  }
  
  //Evénement appelé lors du clic sur le bouton
  protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
  {
    pcode.GEN_Libelle="Clic sur Btn_Quitter";
    base.GEN_vPCODE_Clic(pcode);
    // Ends the program directly from the click, with no confirmation.
    APIVM.GEN_FinProgramme();
    
    return new WDVoid("GEN_vPCODE_Clic");
  }
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
    // Enables the click event, so the handler above runs.
    GEN_ActiveEvenement_Clic();
  }
}

//Champ Libelle LIB_TITRE
public class GWDLIB_TITRE : WDLibelle
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDLIB_TITRE(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    base.GEN_Fenetre=Racine;
    GEN_QUID=1487992264U;
    GEN_CheckSum="805077136";
    GEN_Nom="LIB_TITRE";
    GEN_Type=3;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(9, 6);
    GEN_SetTailleInitiale(302, 29);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(13)) ;
    
    
    
    GEN_SetAncrage(1000, 1000, 1000, 1000, 0);
    // Fixed title text. The label has no click event enabled.
    Valeur=(WDObjet) new WDChaine("WP7 Tic Tac Toe");
    SetPropriete((EPROPRIETE) 015, (WDObjet) new WDEntier(0)) ;
    
    
    
    SetPropriete((EPROPRIETE) 014, (WDObjet) new WDEntier(0)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    
    
    
    GEN_TypeSaisie=0;
    SetPropriete((EPROPRIETE) 027, (WDObjet) new WDEntier(0)) ;
    
    
    
    SetPropriete((EPROPRIETE) 020, (WDObjet) new WDEntier(-16777215)) ;
    
    
    
    SetPropriete((EPROPRIETE) 018, (WDObjet) new WDChaine("Segoe WP")) ;
    
    
    
    SetPropriete((EPROPRIETE) 019, (WDObjet) new WDEntier(-11)) ;
    
    
    
    SetPropriete((EPROPRIETE) 023, (WDObjet) new WDBooleen(true)) ;
    
    
    
    SetPropriete((EPROPRIETE) 024, (WDObjet) new WDBooleen(false)) ;
    
    
    
    SetPropriete((EPROPRIETE) 025, (WDObjet) new WDBooleen(false)) ;
    
    
    
    _ActiveEcoute();
  }
  
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
  }
}

//Champ Image IMG_SansNom1
public class GWDIMG_SansNom1 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDIMG_SansNom1(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    base.GEN_Fenetre=Racine;
    GEN_QUID=1689130064U;
    GEN_CheckSum="809236756";
    GEN_Nom="IMG_SansNom1";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    GEN_SetPositionInitiale(104, 91);
    GEN_SetTailleInitiale(5, 308);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(14)) ;
    
    
    
    GEN_SetAncrage(330, 0, 1000, 1000, 6);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    GEN_ValeurInitiale=(WDObjet) new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\Séparateur_Vertical.png");
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(3)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
  }
}

//Champ Image IMG_SansNom2
public class GWDIMG_SansNom2 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDIMG_SansNom2(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    base.GEN_Fenetre=Racine;
    GEN_QUID=1751466564U;
    GEN_CheckSum="809860220";
    GEN_Nom="IMG_SansNom2";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    // Second vertical line at x 210, the right edge of column 2 (112 + 98).
    GEN_SetPositionInitiale(210, 91);
    GEN_SetTailleInitiale(5, 308);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(15)) ;
    
    
    
    GEN_SetAncrage(660, 0, 1000, 1000, 6);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    GEN_ValeurInitiale=(WDObjet) new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\Séparateur_Vertical.png");
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(3)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
  }
}

//Champ Image IMG_SansNom3
public class GWDIMG_SansNom3 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDIMG_SansNom3(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    base.GEN_Fenetre=Racine;
    GEN_QUID=1951910564U;
    GEN_CheckSum="811864699";
    GEN_Nom="IMG_SansNom3";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    // Horizontal line at y 190, just below row 1 (91 + 98 = 189), 308 pixels wide from x 6.
    GEN_SetPositionInitiale(6, 190);
    GEN_SetTailleInitiale(308, 5);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(16)) ;
    
    
    
    GEN_SetAncrage(330, 330, 1000, 330, 9);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    GEN_ValeurInitiale=(WDObjet) new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\Séparateur_Horizontal.png");
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(3)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    _ActiveEcoute();
  }
  
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
  }
}

//Champ Image IMG_SansNom4
public class GWDIMG_SansNom4 : WDImage
{
  
  public GWDFFEN_PRINCIPALE Racine;
  public GWDFFEN_PRINCIPALE Parent;
  
  public GWDIMG_SansNom4(){}
  
  //méthode privée appelée pour initialiser les propriétés du champ
  protected override void GEN_vInitialiserObjet()
  {
    base.GEN_Fenetre=Racine;
    GEN_QUID=2013153464U;
    GEN_CheckSum="812477216";
    GEN_Nom="IMG_SansNom4";
    GEN_Type=30001;
    SetPropriete((EPROPRIETE) 037, (WDObjet) new WDChaine("")) ;
    
    
    
    SetPropriete((EPROPRIETE) 038, (WDObjet) new WDChaine("")) ;
    
    
    GEN_EtatInitial=0;
    GEN_VisibleInitial=true;
    // Horizontal line at y 296, just below row 2 (197 + 98 = 295).
    GEN_SetPositionInitiale(6, 296);
    GEN_SetTailleInitiale(308, 5);
    SetPropriete((EPROPRIETE) 055, (WDObjet) new WDEntier(17)) ;
    
    
    
    GEN_SetAncrage(330, 660, 1000, 330, 9);
    SetPropriete((EPROPRIETE) 012, (WDObjet) new WDChaine("")) ;
    
    
    
    GEN_SetStyleLibelle("Segoe WP", -11, 0xFF000001, false, false, false, -1, 0, 0);
    GEN_ValeurInitiale=(WDObjet) new WDChaine("D:\\WXSpooler\\Exemples\\WP7 Tic Tac Toe\\Séparateur_Horizontal.png");
    SetPropriete((EPROPRIETE) 013, (WDObjet) new WDEntier(3)) ;
    
    
    
    SetPropriete((EPROPRIETE) 017, (WDObjet) new WDEntier(-16777216)) ;
    // No event is enabled, because _ActiveEcoute below is empty, so these lines raise no click
    // handler.
    _ActiveEcoute();
  }
  
  //Cette procédure permet d'activer toutes les actions qui traitent les événements du champ
  protected void _ActiveEcoute()
  {
  }
}
}
}
