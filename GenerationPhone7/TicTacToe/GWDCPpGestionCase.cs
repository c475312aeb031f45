/*
 * Keeps a tic-tac-toe board as a 3 by 3 grid of integers in which 0 marks an empty cell, and
 * offers procedures that work on it. Initialisation builds the grid and two integer settings,
 * stores them in static fields and registers them by name as globals. The cell procedures then
 * read those fields, so they depend on initialisation having run. Cells are also numbered 1 to 9:
 * nCalcCol and nCalcLigne turn such a number into the two grid indices, which the scans for a full
 * board and for the first empty cell use. The win test checks a grid passed in as a parameter, not
 * the global one.
 */
using System;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.TypeComplexe.Tableau;
using GARRIRO.Public.WL.Tableau;
namespace GenerationPhone7 {

    public class GWDCPpGestionCase : WDCollectionProcedure {
        
        // Initialisation de la collection
        protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
        {
            pcode.GEN_Libelle = "D\u00E9claration de pGestionCase";
            
            base.GEN_vPCODE_Initialisation(pcode);
            {
                // The grid has two dimensions of 3 each. Throughout this class it is indexed as
                // [column][row], as in AffecterCase and the scans.
                vWD_gtabCase = new WDTableauSimple(2, new int[2] { 3, 3 }, 0, 8, (Type)null, false, (System.Reflection.ConstructorInfo)null);
                base.GEN_AjouteVariableGlobale("gtabCase", vWD_gtabCase);
            }
            
            {
                // gnMaxCase is the number of cells that bTableauComplet and nNumCaseVide scan,
                // which is 3 × 3 = 9.
                vWD_gnMaxCase = new WDEntier();
                vWD_gnMaxCase.SetValeur(9);
                base.GEN_AjouteVariableGlobale("gnMaxCase", vWD_gnMaxCase);
            }
            
            {
                // gnNbColonnes sets the loop bounds in bGagne and appears in its anti-diagonal
                // index.
                vWD_gnNbColonnes = new WDEntier();
                vWD_gnNbColonnes.SetValeur(3);
                base.GEN_AjouteVariableGlobale("gnNbColonnes", vWD_gnNbColonnes);
            }
            
            return new WDVoid("GEN_vPCODE_Initialisation");
        }
        
        
        /// <summary>
        /// Shared state assigned during initialisation and read by the cell procedures below. Being
        /// static, each field has one instance for the whole class.
        /// </summary>
        public static WDObjet vWD_gtabCase;
        
        public static WDObjet vWD_gnMaxCase;
        
        public static WDObjet vWD_gnNbColonnes;
        /// <summary>
        /// Column index is ((n − 1) mod 3) + 1. Cells 1, 2 and 3 map to columns 1, 2 and 3, and
        /// cell 5 maps to (4 mod 3) + 1 = 2. The divisor is the literal 3, not gnNbColonnes.
        /// </summary>
        public static WDObjet fWD_nCalcCol(WDObjet vWD_nValeur)
        {
            // The using block notifies the execution context of the procedure name for the length
            // of the call. Every procedure here is wrapped the same way.
            using (new ContexteExecution.GEN_AutoNotifieProcedure("nCalcCol", typeof(GWDCPpGestionCase)))
            {
                return ((((vWD_nValeur.OpMoins(1))).OpModulo(3))).OpPlus(1);
            }
            
        }
        
        /// <summary>
        /// Row index is (n − 1) divided by 3, plus 1. Cell 4 gives 3 / 3 + 1 = 2 and cell 7 gives
        /// 3, so together with nCalcCol, cell 4 is column 1, row 2.
        /// </summary>
        public static WDObjet fWD_nCalcLigne(WDObjet vWD_nValeur)
        {
            using (new ContexteExecution.GEN_AutoNotifieProcedure("nCalcLigne", typeof(GWDCPpGestionCase)))
            {
                return ((((vWD_nValeur.OpMoins(1))).OpDiv(3))).OpPlus(1);
            }
            
        }
        
        /// <summary>
        /// Hands the whole copy to the library call, with the source first and the destination
        /// second.
        /// </summary>
        public static void fWD_copieTab(WDObjet vWD_tabSource, WDObjet vWD_tabDesti)
        {
            using (new ContexteExecution.GEN_AutoNotifieProcedure("CopieTab", typeof(GWDCPpGestionCase)))
            {
                APITableau.GEN_TableauCopie(vWD_tabSource, vWD_tabDesti);
            }
            
        }
        
        /// <summary>
        /// The parameters come row first, then column, but the grid is indexed column first, so the
        /// call below reaches the cell as [column][row].
        /// </summary>
        public static void fWD_affecterCase(WDObjet vWD_nNumLigne, WDObjet vWD_nNumCol, WDObjet vWD_nValeur)
        {
            using (new ContexteExecution.GEN_AutoNotifieProcedure("AffecterCase", typeof(GWDCPpGestionCase)))
            {
                (((vWD_gtabCase.GetSousElement(vWD_nNumCol)).GetSousElement(vWD_nNumLigne))).SetValeur(vWD_nValeur);
            }
            
        }
        
        /// <summary>
        /// Walks cell numbers 1 to gnMaxCase and returns false at the first cell equal to 0. It
        /// returns true only when no cell is empty. nbMax copies gnMaxCase once, before the loop
        /// starts.
        /// </summary>
        public static WDObjet fWD_bTableauComplet()
        {
            using (new ContexteExecution.GEN_AutoNotifieProcedure("bTableauComplet", typeof(GWDCPpGestionCase)))
            {
                WDObjet vWD_i;
                WDObjet vWD_nbMax;
                vWD_i = new WDEntier();
                
                vWD_nbMax = new WDEntier(vWD_gnMaxCase);
                
                vWD_i.SetValeur(1);
                while (vWD_i.OpInfEgal(vWD_nbMax))
                {
                    if ((((((vWD_gtabCase.GetSousElement(fWD_nCalcCol(vWD_i))).GetSousElement(fWD_nCalcLigne(vWD_i)))).OpEgal(0))))
                    {
                        return new WDBooleen(false);
                    }
                    vWD_i.vOpInc();
                }
                
                return new WDBooleen(true);
            }
            
        }
        
        /// <summary>
        /// Runs the same scan as bTableauComplet but returns the number of the first empty cell, or
        /// 0 when the board is full. Within a row the column advances fastest, so cells are checked
        /// in the order 1 to 9. Since 0 is never a valid cell number, it serves as "none".
        /// </summary>
        public static WDObjet fWD_nNumCaseVide()
        {
            using (new ContexteExecution.GEN_AutoNotifieProcedure("nNumCaseVide", typeof(GWDCPpGestionCase)))
            {
                WDObjet vWD_i;
                WDObjet vWD_nbMax;
                vWD_i = new WDEntier();
                
                vWD_nbMax = new WDEntier(vWD_gnMaxCase);
                
                vWD_i.SetValeur(1);
                while (vWD_i.OpInfEgal(vWD_nbMax))
                {
                    if ((((((vWD_gtabCase.GetSousElement(fWD_nCalcCol(vWD_i))).GetSousElement(fWD_nCalcLigne(vWD_i)))).OpEgal(0))))
                    {
                        // Returns the loop counter object itself.
                        return vWD_i;
                    }
                    vWD_i.vOpInc();
                }
                
                return new WDEntier(0);
            }
            
        }
        
        /// <summary>
        /// Looks for three equal non-zero values along one line of the grid passed in. It tests
        /// lines with a fixed second index first, then lines with a fixed first index, then the
        /// main diagonal and finally the anti-diagonal. It returns true at the first match and
        /// false when none is found.
        /// </summary>
        public static WDObjet fWD_bGagne(WDObjet vWD_ttabCase)
        {
            using (new ContexteExecution.GEN_AutoNotifieProcedure("bGagne", typeof(GWDCPpGestionCase)))
            {
                WDObjet vWD_k;
                WDObjet vWD_j;
                WDObjet vWD_nCase;
                WDObjet vWD_bGagne;
                WDObjet vWD_max;
                WDObjet vWD_bGagneDiag;
                WDObjet vWD_max1;
                vWD_k = new WDEntier();
                
                vWD_j = new WDEntier();
                
                vWD_nCase = new WDEntier();
                
                vWD_bGagne = new WDBooleen();
                
                // max and max1 both copy gnNbColonnes when the procedure starts. max bounds the
                // outer loop, and max1 bounds the inner comparisons, which start at 2.
                vWD_max = new WDEntier(vWD_gnNbColonnes);
                
                vWD_bGagneDiag = new WDBooleen();
                
                vWD_max1 = new WDEntier(vWD_gnNbColonnes);
                
                // First pass: for each k, compares [1][k] with [2][k] and [3][k], which is row k
                // under [column][row] indexing. For example, [1][2] = [2][2] = [3][2] = 1 returns
                // true at k = 2.
                vWD_k.SetValeur(1);
                while (vWD_k.OpInfEgal(vWD_max))
                {
                    ((vWD_bGagne)).SetValeur(true);
                    vWD_nCase.SetValeur(((vWD_ttabCase.GetSousElement(1)).GetSousElement(vWD_k)));
                    // A first cell of 0 means the line is not owned by any player, so it is
                    // skipped and cannot count as a win.
                    if (vWD_nCase.OpDiff(0))
                    {
                        vWD_j.SetValeur(2);
                        while (vWD_j.OpInfEgal(vWD_max1))
                        {
                            if (vWD_nCase.OpDiff(vWD_ttabCase.GetSousElement(vWD_j).GetSousElement(vWD_k)))
                            {
                                ((vWD_bGagne)).SetValeur(false);
                                break;
                            }
                            vWD_j.vOpInc();
                        }
                        
                        if ((((vWD_bGagne)).OpEgal(true)))
                        {
                            return new WDBooleen(true);
                        }
                    }
                    vWD_k.vOpInc();
                }
                
                // Second pass: runs the same test over [k][1..3], which is column k.
                vWD_k.SetValeur(1);
                while (vWD_k.OpInfEgal(vWD_max))
                {
                    ((vWD_bGagne)).SetValeur(true);
                    vWD_nCase.SetValeur(((vWD_ttabCase.GetSousElement(vWD_k)).GetSousElement(1)));
                    if (vWD_nCase.OpDiff(0))
                    {
                        vWD_j.SetValeur(2);
                        while (vWD_j.OpInfEgal(vWD_max1))
                        {
                            if (vWD_nCase.OpDiff(vWD_ttabCase.GetSousElement(vWD_k).GetSousElement(vWD_j)))
                            {
                                ((vWD_bGagne)).SetValeur(false);
                                break;
                            }
                            vWD_j.vOpInc();
                        }
                        
                        if ((((vWD_bGagne)).OpEgal(true)))
                        {
                            return new WDBooleen(true);
                        }
                    }
                    vWD_k.vOpInc();
                }
                
                // Main diagonal: compares [1][1] against [2][2] and [3][3].
                if ((vWD_ttabCase.GetSousElement(1).GetSousElement(1)).OpDiff(0))
                {
                    ((vWD_bGagneDiag)).SetValeur(true);
                    vWD_j.SetValeur(2);
                    while (vWD_j.OpInfEgal(vWD_max1))
                    {
                        if ((vWD_ttabCase.GetSousElement(1).GetSousElement(1)).OpDiff((vWD_ttabCase.GetSousElement(vWD_j)).GetSousElement(vWD_j)))
                        {
                            ((vWD_bGagneDiag)).SetValeur(false);
                            break;
                        }
                        vWD_j.vOpInc();
                    }
                    
                    if ((((vWD_bGagneDiag)).OpEgal(true)))
                    {
                        return new WDBooleen(true);
                    }
                }
                
                // Anti-diagonal: starts from [1][3] and compares it with [j][gnNbColonnes − j +
                // 1]. With 3 columns, j = 2 gives [2][2] and j = 3 gives [3][1].
                if ((vWD_ttabCase.GetSousElement(1).GetSousElement(3)).OpDiff(0))
                {
                    ((vWD_bGagneDiag)).SetValeur(true);
                    vWD_j.SetValeur(2);
                    while (vWD_j.OpInfEgal(vWD_max1))
                    {
                        if ((vWD_ttabCase.GetSousElement(1).GetSousElement(3)).OpDiff((vWD_ttabCase.GetSousElement(vWD_j)).GetSousElement((vWD_gnNbColonnes.OpMoins(vWD_j)).OpPlus(1))))
                        {
                            ((vWD_bGagneDiag)).SetValeur(false);
                            break;
                        }
                        vWD_j.vOpInc();
                    }
                    
                    if ((((vWD_bGagneDiag)).OpEgal(true)))
                    {
                        return new WDBooleen(true);
                    }
                }
                
                return new WDBooleen(false);
            }
            
        }
        
        /// <summary>
        /// Maps each procedure name to its implementing method by string, so renaming a method also
        /// needs the matching string changed here.
        /// </summary>
        protected override void GEN_vDeclareProcedures()
        {
            #region GEN{PROCEDURE}
            base.GEN_DeclareProcedure("nCalcCol", "fWD_nCalcCol");
            base.GEN_DeclareProcedure("nCalcLigne", "fWD_nCalcLigne");
            base.GEN_DeclareProcedure("CopieTab", "fWD_copieTab");
            base.GEN_DeclareProcedure("AffecterCase", "fWD_affecterCase");
            base.GEN_DeclareProcedure("bTableauComplet", "fWD_bTableauComplet");
            base.GEN_DeclareProcedure("nNumCaseVide", "fWD_nNumCaseVide");
            base.GEN_DeclareProcedure("bGagne", "fWD_bGagne");
            #endregion
        }
        
    }
    
}
