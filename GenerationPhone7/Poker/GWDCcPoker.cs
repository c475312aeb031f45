/*
 * Scores a five-card hand held in the inherited array mWD_tabJeu, whose 1-based entries 1 to 5
 * carry a value field "eNumCarte" (an ace counts as 14) and a suit field "sCouleurCarte".
 * fWD_analyse first calls the inherited fWD_trieJeu, then tries the hand tests from strongest to
 * weakest and returns the code of the first that passes. Those tests read the array after sorting
 * and count values through fWD_combienDeCarte, so they rely on the order the sort leaves.
 * GEN_vDeclareProcedures links each procedure name to its method by string.
 */
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
namespace GenerationPhone7
{
	//----------------------------------------------------------------------------
	// GWDCcPoker
	//----------------------------------------------------------------------------
	public class GWDCcPoker : GenerationPhone7.GWDCcDistrib
	{
		protected override WDObjet GEN_vGetMembreByName(string sNomMembre)
		{
			return base.GEN_vGetMembreByName(sNomMembre);
		}
		protected override bool GEN_vGetMembreByIndex(int nIndice, out WDObjet membre, out string sNomMembre, out bool bMembreStatique)
		{
			return base.GEN_vGetMembreByIndex(nIndice, out membre, out sNomMembre, out bMembreStatique);
		}
				
		//Constructeur
		public GWDCcPoker(  // (V24) Ne pas modifier
				WDObjet vWD__Fenetre
				, WDObjet vWD__NomImage
				, WDObjet vWD__RepCartes            
			) : base( vWD__Fenetre, vWD__NomImage, vWD__RepCartes )
		{
		}
		
		//Destructeur
		protected void destructeur()
		{
		}

		
		//Fonction locale Analyse
		public WDObjet fWD_analyse()
		{
			// The sort must run first, because fWD_suite compares neighbouring positions. The
			// royal test comes before the straight-flush test because every royal also passes that
			// test. For example, 14,13,12,11,10 all of one suit returns 10, while 6,5,4,3,2 of one
			// suit has no ace and returns 8. No branch returns 9.
			fWD_trieJeu();
			if(fWD_quinteFlushRoyale().GetBool())
			{
				return new WDEntier(10);
			}
			if(fWD_quinteFlush().GetBool())
			{
				return new WDEntier(8);
			}
			if(fWD_carre().GetBool())
			{
				return new WDEntier(7);
			}
			if(fWD_full().GetBool())
			{
				return new WDEntier(6);
			}
			if(fWD_couleur().GetBool())
			{
				return new WDEntier(5);
			}
			if(fWD_suite().GetBool())
			{
				return new WDEntier(4);
			}
			if(fWD_brelan().GetBool())
			{
				return new WDEntier(3);
			}
			if(fWD_doublePaire().GetBool())
			{
				return new WDEntier(2);
			}
			if(fWD_paire().GetBool())
			{
				return new WDEntier(1);
			}
			return new WDEntier(0);
		}
		
		//Fonction locale QuinteFlush
		public WDObjet fWD_quinteFlush()
		{
			if(fWD_couleur().GetBool()&&fWD_suite().GetBool())
			{
				return new WDBooleen(true);
			}
			return new WDBooleen(false);
		}
		
		//Fonction locale QuinteFlushRoyale
		public WDObjet fWD_quinteFlushRoyale()
		{
			// The result is true for any same-suit run that holds a value of 14, not only for a
			// hand whose highest card is the ace.
			if(fWD_couleur().GetBool()&&As().GetBool()&&fWD_suite().GetBool())
			{
				return new WDBooleen(true);
			}
			return new WDBooleen(false);
		}
		
		//Fonction locale Couleur
		public WDObjet fWD_couleur()
		{
			WDEntier vWD_II = new WDEntier();
			WDChaine vWD_sPremierCouleur = new WDChaine();
			// Each card's suit is compared with the suit of the card before it, so the hand passes
			// only if all five suits match. A mismatch at any position returns false at once.
			vWD_sPremierCouleur.SetValeur(mWD_tabJeu.GetSousElement(1).GetSousElement("sCouleurCarte")); 
			vWD_II.SetValeur(2);
			while (vWD_II.OpInfEgal(5))
			{
				if(vWD_sPremierCouleur.OpDiff(mWD_tabJeu.GetSousElement(vWD_II).GetSousElement("sCouleurCarte")))
				{
					return new WDBooleen(false);
				}
				vWD_sPremierCouleur.SetValeur(mWD_tabJeu.GetSousElement(vWD_II).GetSousElement("sCouleurCarte")); 
				vWD_II.vOpInc();
			}
			return new WDBooleen(true);
		}
		
		//Fonction locale As
		public WDObjet As()
		{
			WDEntier vWD_II = new WDEntier();
			vWD_II.SetValeur(1);
			while (vWD_II.OpInfEgal(5))
			{
				if(mWD_tabJeu.GetSousElement(vWD_II).GetSousElement("eNumCarte").OpEgal(14))
				{
					return new WDBooleen(true);
				}
				vWD_II.vOpInc();
			}
			return new WDBooleen(false);
		}
		
		//Fonction locale Suite
		public WDObjet fWD_suite()
		{
			WDEntier vWD_II = new WDEntier();
			vWD_II.SetValeur(1);
			while (vWD_II.OpInfEgal(4))
			{
				// Each card must be exactly one higher than the next card, so the run must go down
				// in steps of one. For example, 9,8,7,6,5 passes, but 5,6,7,8,9 fails at its first
				// comparison.
				if(mWD_tabJeu.GetSousElement(vWD_II).GetSousElement("eNumCarte").OpDiff(mWD_tabJeu.GetSousElement(vWD_II.OpPlus(1)).GetSousElement("eNumCarte").OpPlus(1)))
				{
					return new WDBooleen(false);
				}
				vWD_II.vOpInc();
			}
			return new WDBooleen(true);
		}
		
		//Fonction locale Carré
		public WDObjet fWD_carre()
		{
			WDEntier vWD_II = new WDEntier();
			vWD_II.SetValeur(2);
			// Values 2 to 14 are scanned, and the first value that appears four times ends the
			// search.
			while (vWD_II.OpInfEgal(14))
			{
				if(fWD_combienDeCarte(vWD_II).OpEgal(4))
				{
					return new WDBooleen(true);
				}
				vWD_II.vOpInc();
			}
			return new WDBooleen(false);
		}
		
		//Fonction locale CombienDeCarte
		public WDObjet fWD_combienDeCarte(
				WDObjet vWD__NumCarte
			)
		{
			WDEntier vWD_II = new WDEntier();
			WDEntier vWD_cpt = new WDEntier();
			vWD_II.SetValeur(1);
			// The count can range from 0 to 5. A value that is not in the hand returns 0.
			while (vWD_II.OpInfEgal(5))
			{
				if(mWD_tabJeu.GetSousElement(vWD_II).GetSousElement("eNumCarte").OpEgal(vWD__NumCarte))
				{
					vWD_cpt.vOpInc();
				}
				vWD_II.vOpInc();
			}
			return vWD_cpt;
		}
		
		//Fonction locale Full
		public WDObjet fWD_full()
		{
			WDEntier vWD_II = new WDEntier();
			WDBooleen vWD_trois = new WDBooleen();
			WDEntier vWD_NumTrois = new WDEntier();
			vWD_trois.SetValeur(false);
			vWD_II.SetValeur(2);
			while (vWD_II.OpInfEgal(14))
			{
				// If several values match, the last one found is kept, which is the highest. A
				// five-card hand can hold only one set of three.
				if(fWD_combienDeCarte(vWD_II).OpEgal(3))
				{
					vWD_trois.SetValeur(true);
					vWD_NumTrois.SetValeur(vWD_II);
				}
				vWD_II.vOpInc();
			}
			if(vWD_trois.GetBool())
			{
				vWD_II.SetValeur(2);
				while (vWD_II.OpInfEgal(14))
				{
					// The pair must have a different value from the three. For example, with
					// 9,9,9,4,4 the first loop keeps 9, and the search then finds 4 with a count
					// of 2.
					if(vWD_II.OpDiff(vWD_NumTrois)&&fWD_combienDeCarte(vWD_II).OpEgal(2))
					{
						return new WDBooleen(true);
					}
					vWD_II.vOpInc();
				}
			}
			return new WDBooleen(false);
		}
		
		//Fonction locale DoublePaire
		public WDObjet fWD_doublePaire()
		{
			WDEntier vWD_II = new WDEntier();
			WDBooleen vWD_paire = new WDBooleen();
			WDEntier vWD_NumPaire = new WDEntier();
			vWD_paire.SetValeur(false);
			vWD_II.SetValeur(2);
			while (vWD_II.OpInfEgal(14))
			{
				// The highest paired value is kept. For 13,13,5,5,2 it is 13, and the second loop
				// then finds 5 as a second pair.
				if(fWD_combienDeCarte(vWD_II).OpEgal(2))
				{
					vWD_paire.SetValeur(true);
					vWD_NumPaire.SetValeur(vWD_II);
				}
				vWD_II.vOpInc();
			}
			if(vWD_paire.GetBool())
			{
				vWD_II.SetValeur(2);
				while (vWD_II.OpInfEgal(14))
				{
					if(fWD_combienDeCarte(vWD_II).OpEgal(2)&&vWD_NumPaire.OpDiff(vWD_II))
					{
						return new WDBooleen(true);
					}
					vWD_II.vOpInc();
				}
			}
			return new WDBooleen(false);
		}
		
		//Fonction locale Paire
		public WDObjet fWD_paire()
		{
			WDEntier vWD_II = new WDEntier();
			// Only values 11 to 14 are counted here, so a hand like 10,10,7,4,2 does not match and
			// fWD_analyse returns 0.
			vWD_II.SetValeur(11);
			while (vWD_II.OpInfEgal(14))
			{
				if(fWD_combienDeCarte(vWD_II).OpEgal(2))
				{
					return new WDBooleen(true);
				}
				vWD_II.vOpInc();
			}
			return new WDBooleen(false);
		}
		
		//Fonction locale Brelan
		public WDObjet fWD_brelan()
		{
			WDEntier vWD_II = new WDEntier();
			vWD_II.SetValeur(2);
			while (vWD_II.OpInfEgal(14))
			{
				if(fWD_combienDeCarte(vWD_II).OpEgal(3))
				{
					return new WDBooleen(true);
				}
				vWD_II.vOpInc();
			}
			return new WDBooleen(false);
		}
		
		protected override void GEN_vDeclareProcedures()
		{
			// The procedure names are bound to method names by string, so renaming a method also
			// requires changing its string here.
			GEN_DeclareProcedure( "Analyse", "fWD_analyse" );
			GEN_DeclareProcedure( "QuinteFlush", "fWD_quinteFlush" );
			GEN_DeclareProcedure( "QuinteFlushRoyale", "fWD_quinteFlushRoyale" );
			GEN_DeclareProcedure( "Couleur", "fWD_couleur" );
			GEN_DeclareProcedure( "As", "As" );
			GEN_DeclareProcedure( "Suite", "fWD_suite" );
			GEN_DeclareProcedure( "Carré", "fWD_carre" );
			GEN_DeclareProcedure( "CombienDeCarte", "fWD_combienDeCarte" );
			GEN_DeclareProcedure( "Full", "fWD_full" );
			GEN_DeclareProcedure( "DoublePaire", "fWD_doublePaire" );
			GEN_DeclareProcedure( "Paire", "fWD_paire" );
			GEN_DeclareProcedure( "Brelan", "fWD_brelan" );
		}
		
						
	} // GWDCcPoker
	
} // namespace GenerationPhone7
