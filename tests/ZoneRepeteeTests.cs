/*
 * These tests start a one-window project whose window holds a repeated zone with two attributes
 * and one image per row. They drive that zone through the APIChampZR functions and check rows,
 * attribute values, search, scroll position, touch selection and the rejection of other objects.
 * Each test's constructor starts Host with ProjetTestZR and reads the zone through
 * FEN_ZR.s_Instance, which the window sets while creating its fields; Dispose quits Host. The
 * selection code writes static fields that the touch test reads back.
 */
using System.Globalization;
using System.Linq;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.ChampZR;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.WL.ChampZR;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>Un projet d'une fenêtre : une zone répétée (identifiant, nom ; une image par ligne pour le doigt).</summary>
	public class ProjetTestZR : WDProjet
	{
		/// <summary>
		/// Registers FEN_ZR under its name and makes it the first window, so Host.Start opens it.
		/// </summary>
		protected override void GEN_vOnInit()
		{
			GEN_DeclareFenetre("FEN_ZR", typeof(FEN_ZR));
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_ZR";
		}
	}

	public class FEN_ZR : WDFenetre
	{
		public static FEN_ZR s_Instance;
		public ZR_Liste m_ZR;

		protected override void GEN_vCreeChamp()
		{
			// The test constructor reads this right after Host.Start, so it relies on Start having
			// created the window's fields.
			s_Instance = this;
			m_ZR = new ZR_Liste();
		}

		protected override void GEN_vInitialiserObjet()
		{
			GEN_Nom = "FEN_ZR";
			GEN_Type = 1;
			GEN_SetModeOuverture(0x3);
			GEN_SetTailleTotale(320, 533);
			// The zone's own initialisation copies Racine into GEN_Fenetre, so Racine must be set
			// before the zone is initialised.
			m_ZR.Racine = this;
			m_ZR.GEN_Parent = this;
			GEN_AjouteChamp(m_ZR);
		}

		public class ZR_Liste : WDZoneRepetee
		{
			/// <summary>
			/// These fields are static, so the test can read the last selection through the class,
			/// and they keep their values from one test to the next.
			/// </summary>
			public static int s_nSelection;
			public static string s_sNomSelection;
			public FEN_ZR Racine;

			protected override ItemZR GEN_vCreeItemZR()
			{
				return new ZR_Liste_ITEM(this);
			}

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "ZR_Liste";
				GEN_Type = 30;
				GEN_SetPositionInitiale(0, 65);
				GEN_SetTailleInitiale(320, 400);
				GEN_HauteurLigne = 40;
				// Attributes are declared ID first, then name; added values follow this order, as
				// the row value "3\tNice" shows.
				GEN_DeclareAttribut("ATT_ID", "", WDObjet.EPROPRIETE.PropValeur);
				GEN_DeclareAttribut("ATT_Nom", "", WDObjet.EPROPRIETE.PropValeur);
				GEN_ActiveEvenement_Selection();
			}

			protected override WDObjet GEN_vPCODE_Selection(PCodeEnCours pcode)
			{
				// GetInt on the zone gives the selected row index, which is 2 after touching the
				// second row.
				s_nSelection = GetInt();
				s_sNomSelection = GEN_GetAttributParNom("ATT_Nom").GetString();
				return new WDVoid("GEN_vPCODE_Selection");
			}

			public class ZR_Liste_ITEM : ItemZR
			{
				/// <summary>
				/// Each item owns its own image, so n rows put n UIImage entries on screen.
				/// </summary>
				IMG_Puce m_Puce = new IMG_Puce();

				public ZR_Liste_ITEM(ZR_Liste zr) : base(zr)
				{
				}

				protected override void GEN_vInitialiserSousObjets()
				{
					m_Puce.GEN_Parent = this;
					GEN_AjouteChamp(m_Puce);
				}

				public class IMG_Puce : WDImage
				{
					protected override void GEN_vInitialiserObjet()
					{
						GEN_Nom = "IMG_Puce";
						GEN_Type = 30001;
						GEN_SetPositionInitiale(0, 0);
						GEN_SetTailleInitiale(300, 40);
					}
				}
			}
		}
	}

	/// <summary>
	/// Zone répétée par ses fonctions WL : lignes ajoutées, insérées, supprimées, occurrence, attributs par ligne,
	/// recherche, position, sélection au doigt et test de position (ZoneRépétéeInfoXY).
	/// </summary>
	[Collection("Telephone")]
	public class ZoneRepeteeTests : System.IDisposable
	{
		readonly WDZoneRepetee m_ZR;

		public ZoneRepeteeTests()
		{
			Host.Start(typeof(ProjetTestZR));
			m_ZR = FEN_ZR.s_Instance.m_ZR;
		}

		public void Dispose()
		{
			Host.Quit();
		}

		/// <summary>
		/// The ID is the position plus one: ("Paris", "Lyon") gives rows (1, Paris) and (2, Lyon).
		/// </summary>
		void __Remplit(params string[] noms)
		{
			for (int i = 0; i < noms.Length; i++)
				APIChampZR.GEN_ZoneRepeteeAjouteLigne(m_ZR, new WDEntier(i + 1), new WDChaine(noms[i]));
		}

		/// <summary>
		/// Rows are numbered from 1.
		/// </summary>
		string __Nom(int nLigne)
		{
			return m_ZR.GetSousElement(new WDEntier(nLigne)).GetSousElement("ATT_Nom").GetString();
		}

		[Fact]
		public void Ajout_et_insertion_rangent_les_valeurs_dans_les_attributs_de_chaque_ligne()
		{
			__Remplit("Paris", "Lyon");
			APIChampZR.GEN_ZoneRepeteeAjoute(m_ZR, "3\tNice");
			// Inserting at 1 puts Brest before Paris, which shifts the three other rows down.
			APIChampZR.GEN_ZoneRepeteeInsere(m_ZR, "0\tBrest", 1);
			Assert.Equal(4, APIChampZR.GEN_ZoneRepeteeOccurrence(m_ZR).GetInt());
			Assert.Equal(new[] { "Brest", "Paris", "Lyon", "Nice" }, Enumerable.Range(1, 4).Select(__Nom));
			// Indexing an attribute by row gives that row's value.
			Assert.Equal("Lyon", m_ZR.GEN_GetAttributParNom("ATT_Nom").GetSousElement(new WDEntier(3)).GetString());
			// La valeur d'une ligne : ses attributs séparés par des tabulations.
			Assert.Equal("3\tNice", m_ZR.GetSousElement(new WDEntier(4)).GetString());
		}

		[Fact]
		public void Suppression_d_une_ligne_puis_de_toutes()
		{
			__Remplit("Paris", "Lyon", "Nice");
			APIChampZR.GEN_ZoneRepeteeSupprime(m_ZR, 2);
			Assert.Equal(new[] { "Paris", "Nice" }, Enumerable.Range(1, 2).Select(__Nom));
			// Counts the screen-dump lines starting with UIImage: one per remaining row.
			Assert.Equal(2, Host.Screen().Count(l => l.Trim().StartsWith("UIImage")));
			APIChampZR.GEN_ZoneRepeteeSupprimeTout(m_ZR);
			Assert.Equal(0, APIChampZR.GEN_ZoneRepeteeOccurrence(m_ZR).GetInt());
			// Deleting row 0 from the now empty list throws.
			Assert.Throws<WDException>(() => APIChampZR.GEN_ZoneRepeteeSupprime(m_ZR, 0));
		}

		[Fact]
		public void Une_ligne_ajoutee_avec_l_attribut_d_une_autre_en_garde_la_valeur()
		{
			__Remplit("Paris");
			// After this add, row 2 keeps "Paris" even when row 1 is changed to "Lyon".
			APIChampZR.GEN_ZoneRepeteeAjouteLigne(m_ZR, new WDEntier(2), m_ZR.GEN_GetAttributParNom("ATT_Nom").GetSousElement(new WDEntier(1)));
			APIChampZR.GEN_ZoneRepeteeModifieLigne(m_ZR, 1, new WDEntier(1), new WDChaine("Lyon"));
			Assert.Equal("Paris", __Nom(2));
		}

		[Fact]
		public void Cherche_trouve_la_ligne_sans_tenir_compte_de_la_casse()
		{
			__Remplit("Paris", "Lyon", "Nice", "Lyon");
			WDObjet att = m_ZR.GEN_GetAttributParNom("ATT_Nom");
			Assert.Equal(2, APIChampZR.GEN_ZoneRepeteeCherche(att, "LYON").GetInt());
			// Searching from row 3 skips the first "Lyon" and finds row 4.
			Assert.Equal(4, APIChampZR.GEN_ZoneRepeteeCherche(att, "lyon", true, 3).GetInt());
			// With false, the partial "Ni" matches Nice at row 3.
			Assert.Equal(3, APIChampZR.GEN_ZoneRepeteeCherche(att, "Ni", false).GetInt());
			// -1 means no row matches.
			Assert.Equal(-1, APIChampZR.GEN_ZoneRepeteeCherche(att, "Brest").GetInt());
		}

		[Fact]
		public void Position_donne_la_premiere_ligne_visible_que_le_test_de_position_trouve()
		{
			__Remplit("Paris", "Lyon", "Nice", "Brest", "Lille");
			APIChampZR.GEN_ZoneRepeteePosition(m_ZR, 3);
			Assert.Equal(3, APIChampZR.GEN_ZoneRepeteePosition(m_ZR).GetInt());
			// Testing the position (10, 5) returns 3, the first visible row set just above.
			Assert.Equal(3, APIChampZR.GEN_ZoneRepeteeInfoXY(m_ZR, 1, 10, 5).GetInt());
			// Moved as little as needed: an index below 1 brings the first row in; an empty list has none.
			m_ZR.Positionne(0, true);
			Assert.Equal(1, APIChampZR.GEN_ZoneRepeteePosition(m_ZR).GetInt());
			APIChampZR.GEN_ZoneRepeteeSupprimeTout(m_ZR);
			// On an empty list this call must return without throwing, because the test has no
			// assertion after it.
			m_ZR.Positionne(1, true);
		}

		[Fact]
		public void Toucher_une_ligne_la_selectionne_et_lance_le_code_de_selection()
		{
			__Remplit("Paris", "Lyon", "Nice");
			// Splits each UIImage line and parses its second token as comma-separated coordinates
			// in the invariant culture; ElementAt(1) takes the second image, which is row 2,
			// "Lyon".
			double[] xy = Host.Screen().Select(l => l.Trim().Split(' ')).Where(l => l[0] == "UIImage")
				.Select(l => l[1].Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ElementAt(1);
			// Taps 5 points inside the image's origin.
			Host.Tap(xy[0] + 5, xy[1] + 5);
			Assert.Equal(2, FEN_ZR.ZR_Liste.s_nSelection);
			Assert.Equal("Lyon", FEN_ZR.ZR_Liste.s_sNomSelection);
			// Without a row index, the attribute returns the value of the selected row.
			Assert.Equal("Lyon", m_ZR.GEN_GetAttributParNom("ATT_Nom").GetString());
		}

		[Fact]
		public void Les_fonctions_refusent_ce_qui_n_est_pas_une_zone_repetee()
		{
			// A WDEntier is not a repeated zone, so the call throws WDException.
			Assert.Throws<WDException>(() => APIChampZR.GEN_ZoneRepeteeAjouteLigne(new WDEntier(3), new WDChaine("x")));
		}
	}
}
