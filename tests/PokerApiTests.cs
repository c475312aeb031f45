/*
 * Tests the runtime's array, string, random-number and class APIs against a small card class built
 * in the generated style. GWDCcarteTest finds its members by lowercase name or by index, and it
 * declares two methods by name. The tests call those methods through vInvoquerMethode and also
 * round-trip the members to and from text. Paquet builds a 1-based dynamic array of cards for the
 * array tests. The constructor forces static context setup before each test runs.
 */
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.TypeComplexe.POO;
using GARRIRO.Public.TypeComplexe.Tableau;
using GARRIRO.Public.WL.Chaine;
using GARRIRO.Public.WL.Hasard;
using GARRIRO.Public.WL.Mathematique;
using GARRIRO.Public.WL.Tableau;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// Classe écrite comme le générateur écrit celles des applications (GWDCcarte du Poker) :
	/// un membre statique en tête, puis deux membres, et deux méthodes déclarées.
	/// </summary>
	public class GWDCcarteTest : WDClasse
	{
		/// <summary>
		/// Because this member is static, index 0 reports it with bMembreStatique true. The
		/// MembresVersChaine test expects it to be left out of the joined text.
		/// </summary>
		public static WDObjet mWD_nbCartes = new WDEntier();
		public WDObjet mWD_sNom = new WDChaine();
		public WDObjet mWD_sCouleur = new WDChaine();

		/// <summary>
		/// Keys are matched in lowercase only. Any other name falls through to the base class.
		/// </summary>
		protected override WDObjet GEN_vGetMembreByName(string sNomMembre)
		{
			switch (sNomMembre)
			{
				case "nbcartes": return mWD_nbCartes;
				case "snom": return mWD_sNom;
				case "scouleur": return mWD_sCouleur;
				default: return base.GEN_vGetMembreByName(sNomMembre);
			}
		}

		/// <summary>
		/// Indices 0 to 2 are this class's members. Higher indices are shifted down by 3 before
		/// they reach the base, so index 3 becomes the base's index 0.
		/// </summary>
		protected override bool GEN_vGetMembreByIndex(int nIndice, out WDObjet membre, out string sNomMembre, out bool bMembreStatique)
		{
			switch (nIndice)
			{
				case 0: membre = mWD_nbCartes; sNomMembre = "mWD_nbCartes"; bMembreStatique = true; return true;
				case 1: membre = mWD_sNom; sNomMembre = "mWD_sNom"; bMembreStatique = false; return true;
				case 2: membre = mWD_sCouleur; sNomMembre = "mWD_sCouleur"; bMembreStatique = false; return true;
				default: return base.GEN_vGetMembreByIndex(nIndice - 3, out membre, out sNomMembre, out bMembreStatique);
			}
		}

		/// <summary>
		/// Appends the suffix to the name. For example, "As" plus " de pique" gives "As de pique".
		/// </summary>
		public WDObjet fWD_nomComplet(WDObjet vWD_sSuffixe)
		{
			return new WDChaine(mWD_sNom.GetString() + vWD_sSuffixe.GetString());
		}

		public WDObjet fWD_valeurImpossible()
		{
			// A negative factorial raises a WL error. The test checks that its message, containing
			// "factorielle", still reaches the caller after passing through vInvoquerMethode.
			return APIMath.GEN_Factorielle(-1);
		}

		/// <summary>
		/// Maps the WL method names that vInvoquerMethode receives to C# method names. Any name not
		/// listed here makes the call fail with a "n'est pas gérée" error.
		/// </summary>
		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("NomComplet", "fWD_nomComplet");
			GEN_DeclareProcedure("ValeurImpossible", "fWD_valeurImpossible");
		}
	}

	public class PokerApiTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so this setup runs again before every test.
		/// </summary>
		public PokerApiTests()
		{
			// Les contextes d'exécution sont ceux du thread qui exécute le test.
			ContexteManager.s_ForceInitStatique();
		}

		private static WDObjet Paquet(params string[] tabNoms)
		{
			WDObjet tab = new WDTableauDynamique();
			// Allocates one dimension of tabNoms.Length elements typed as GWDCcarteTest.
			tab.vAllouerTableau(1, new int[1] { tabNoms.Length }, 0, (int)WDObjet.WLTYPE.WLT_OBJ, typeof(GWDCcarteTest), false);
			for (int i = 0; i < tabNoms.Length; i++)
			{
				// Elements count from 1, so name i goes into element i + 1.
				tab.GetSousElement(i + 1).GetSousElement("sNom").SetValeur(tabNoms[i]);
			}
			return tab;
		}

		[Fact]
		public void TableauSupprime_RetireLaCarteTiree()
		{
			WDObjet tab = Paquet("2C", "3C", "4C");
			// Removes element 2 ("3C"). The later elements shift down, so "4C" moves into position
			// 2.
			APITableau.GEN_TableauSupprime(tab, new WDEntier(2));
			Assert.Equal(2, APITableau.GEN_TableauOccurrence(tab).GetInt());
			Assert.Equal("4C", tab.GetSousElement(2).GetSousElement("sNom").GetString());
		}

		[Fact]
		public void TableauSupprime_IndiceHorsBornes_ErreurWL()
		{
			WDObjet tab = Paquet("2C", "3C");
			// Index 3 is past the last of the 2 elements. The error message must name both the
			// index and the valid range.
			WDException e = Assert.Throws<WDException>(() => APITableau.GEN_TableauSupprime(tab, new WDEntier(3)));
			Assert.Contains("3", e.Message);
			Assert.Contains("1 à 2", e.Message);
		}

		[Fact]
		public void ChaineConstruit_RemplaceLesParametres()
		{
			// %1 and %2 are replaced by the arguments in order, and %% becomes a single %.
			WDChaine s = APIChaine.GEN_ChaineConstruit("Gain : %1 € (%2%%)", new object[] { new WDEntier(50), new WDEntier(10) });
			Assert.Equal("Gain : 50 € (10%)", s.GetString());
		}

		[Fact]
		public void ExtraitChaine_AvecSeparateur()
		{
			// Fields count from 1, so field 2 of "a;b;c" is "b".
			Assert.Equal("b", APIChaine.GEN_ExtraitChaine(new WDChaine("a;b;c"), 2, new WDChaine(";")).GetString());
		}

		[Fact]
		public void Hasard_ResteDansLesBornes()
		{
			// A fixed seed makes the 200 draws repeatable, and that many draws should hit both
			// bounds.
			APIHasard.GEN_InitHasard(7);
			bool bMin = false, bMax = false;
			for (int i = 0; i < 200; i++)
			{
				// Bornes données à l'envers : elles sont échangées.
				int n = APIHasard.GEN_Hasard(3, 1).GetInt();
				Assert.InRange(n, 1, 3);
				bMin |= n == 1;
				bMax |= n == 3;
			}
			Assert.True(bMin && bMax);
		}

		[Fact]
		public void Hasard_MaximumInferieurA1_ErreurWL()
		{
			// A maximum of 0 is below the allowed minimum of 1.
			Assert.Throws<WDException>(() => APIHasard.GEN_Hasard(0));
		}

		[Fact]
		public void Methode_DeclareeParLaClasse_AppeleeParSonNom()
		{
			GWDCcarteTest carte = new GWDCcarteTest();
			carte.mWD_sNom.SetValeur("As");
			WDObjet res = carte.vInvoquerMethode("NomComplet", new WDObjet[] { new WDChaine(" de pique") });
			Assert.Equal("As de pique", res.GetString());
		}

		[Fact]
		public void Methode_Inconnue_ErreurMethodeInconnue()
		{
			WDException e = Assert.Throws<WDException>(() => new GWDCcarteTest().vInvoquerMethode("Absente", new WDObjet[0]));
			Assert.Contains("Absente", e.Message);
			Assert.Contains("n'est pas gérée", e.Message);
		}

		[Fact]
		public void Methode_ErreurWLDansLaMethode_GardeSonMessage()
		{
			WDException e = Assert.Throws<WDException>(() => new GWDCcarteTest().vInvoquerMethode("ValeurImpossible", new WDObjet[0]));
			Assert.Contains("factorielle", e.Message);
		}

		[Fact]
		public void MembresVersChaine_PremierMembreStatique_SansTabulationEnTete()
		{
			GWDCcarteTest carte = new GWDCcarteTest();
			carte.mWD_sNom.SetValeur("As");
			carte.mWD_sCouleur.SetValeur("P");
			// The static member is skipped and the two instance members are joined by one tab.
			Assert.Equal("As\tP", carte.MembresVersChaine());
		}

		[Fact]
		public void RazVariable_MembreNul_RemetLesAutres()
		{
			GWDCcarteTest carte = new GWDCcarteTest();
			carte.mWD_sNom.SetValeur("As");
			// A null member must not stop the other members from being reset.
			carte.mWD_sCouleur = null;
			carte.RazVariable();
			Assert.Equal("", carte.mWD_sNom.GetString());
		}

		[Fact]
		public void ChaineVersTableau_GardeLesDimensionsDuTableau()
		{
			// Une dimension : chaque ligne est une valeur, séparateur de colonne compris.
			WDObjet tab1 = new WDTableauSimple(1, new int[] { 0 }, 0, (int)WDObjet.WLTYPE.WLT_DSTR, null, false, null);
			// "\r\n" splits the text into 2 rows, and the tab stays inside the first value.
			APITableau.GEN_ChaineVersTableau(new WDChaine("a\tb\r\nc"), tab1);
			Assert.Equal(2, APITableau.GEN_TableauOccurrence(tab1).GetInt());
			Assert.Equal("a\tb", tab1.GetSousElement(1).GetString());
			// Deux dimensions, une seule colonne dans le texte.
			WDObjet tab2 = new WDTableauSimple(2, new int[] { 0, 0 }, 0, (int)WDObjet.WLTYPE.WLT_DSTR, null, false, null);
			APITableau.GEN_ChaineVersTableau(new WDChaine("a\r\nb"), tab2);
			Assert.Equal("b", tab2.GetSousElement(2).GetSousElement(1).GetString());
		}

		[Fact]
		public void ChaineVersMembre_ValeursEnTrop_JointesAvecTabulation()
		{
			GWDCcarteTest carte = new GWDCcarteTest();
			// Three values for two instance members: the surplus is joined onto the last member
			// with a tab.
			carte.ChaineVersMembre(new string[] { "As", "P", "x" });
			Assert.Equal("As", carte.mWD_sNom.GetString());
			Assert.Equal("P\tx", carte.mWD_sCouleur.GetString());
		}
	}
}
