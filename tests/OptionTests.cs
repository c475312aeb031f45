using System;
using System.Collections.Generic;
using GARRIRO.Interne.IHM.ChampOption;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampInterrupteur;
using GARRIRO.Public.IHM.ChampSelecteur;
using GARRIRO.Public.IHM.IHMCore;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>Un projet d'une fenêtre : un interrupteur et un sélecteur.</summary>
	public class ProjetTestOptions : WDProjet
	{
		protected override void GEN_vOnInit()
		{
			GEN_DeclareFenetre("FEN_Options", typeof(FEN_Options));
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Options";
		}
	}

	public class FEN_Options : WDFenetre
	{
		/// <summary>
		/// Static and shared across tests. It is cleared before each Host.Start.
		/// </summary>
		public static readonly List<string> s_Traces = new List<string>();
		public static FEN_Options s_Fenetre;
		public INT_Type INT;
		public SEL_Type SEL;

		protected override void GEN_vCreeChamp()
		{
			s_Fenetre = this;
			INT = new INT_Type();
			SEL = new SEL_Type();
		}

		protected override void GEN_vInitialiserObjet()
		{
			GEN_Nom = "FEN_Options";
			GEN_Type = 1;
			GEN_SetModeOuverture(0x3);
			GEN_SetTailleTotale(320, 533);
			// Each control's initialisation reads Racine as its window.
			INT.Racine = SEL.Racine = this;
			INT.GEN_Parent = SEL.GEN_Parent = this;
			GEN_AjouteChamp(INT);
			GEN_AjouteChamp(SEL);
		}

		public class OPT_Interrupteur : WDOptionInterrupteur
		{
			readonly string m_sLibelle;
			public OPT_Interrupteur(string sLibelle) { m_sLibelle = sLibelle; }
			protected override void GEN_vInitialiserObjet() { SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(m_sLibelle)); }
		}

		public class OPT_Selecteur : WDOptionSelecteur
		{
			readonly string m_sLibelle;
			public OPT_Selecteur(string sLibelle) { m_sLibelle = sLibelle; }
			protected override void GEN_vInitialiserObjet() { SetPropriete(EPROPRIETE.PropLibelle, new WDChaine(m_sLibelle)); }
		}

		/// <summary>Interrupteur Maison/Appartement : son code d'initialisation coche Maison.</summary>
		public class INT_Type : WDInterrupteur
		{
			public FEN_Options Racine;
			public OPT_Interrupteur Maison = new OPT_Interrupteur("Maison"), Appartement = new OPT_Interrupteur("Appartement");

			protected override void GEN_vInitialiserSousObjets()
			{
				GEN_AjouteOption(Maison);
				GEN_AjouteOption(Appartement);
			}

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "INT_Type";
				GEN_Type = 5;
				GEN_SetPositionInitiale(14, 20);
				GEN_SetTailleInitiale(293, 120);
				SetPropriete(EPROPRIETE.PropLibelle, new WDChaine("Type de bien"));
				GEN_SetStyleLibelle("Segoe WP", -11, 4278190081u, false, false, false, 0, 0, 0);
				GEN_NombreColonne = 1;
				GEN_SetStyleOption("Segoe WP", -11, 4278190081u, false, false, false);
			}

			protected override WDObjet GEN_vPCODE_Initialisation(PCodeEnCours pcode)
			{
				// Checks Maison at start. The tests show this does not run the modification code.
				SetValeur(true);
				return new WDVoid("GEN_vPCODE_Initialisation");
			}

			protected override WDObjet GEN_vPCODE_Modification(PCodeEnCours pcode)
			{
				// GetBool follows the first option, Maison.
				s_Traces.Add("Modification INT_Type " + GetBool());
				return new WDVoid("GEN_vPCODE_Modification");
			}

			/// <summary>
			/// Exposes the protected option adding so tests can try an option of the wrong type.
			/// </summary>
			public void Ajoute(WDOption option) { GEN_AjouteOption(option); }
		}

		/// <summary>Sélecteur de trois options, sans code d'initialisation.</summary>
		public class SEL_Type : WDSelecteur
		{
			public FEN_Options Racine;
			public OPT_Selecteur Un = new OPT_Selecteur("Un"), Deux = new OPT_Selecteur("Deux"), Trois = new OPT_Selecteur("Trois");

			protected override void GEN_vInitialiserSousObjets()
			{
				GEN_AjouteOption(Un);
				GEN_AjouteOption(Deux);
				GEN_AjouteOption(Trois);
			}

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "SEL_Type";
				GEN_Type = 6;
				GEN_SetPositionInitiale(14, 200);
				GEN_SetTailleInitiale(293, 150);
				GEN_SetStyleLibelle("Segoe WP", -11, 4278190081u, false, false, false, -1, 0, 0);
				GEN_SetStyleOption("Segoe WP", -11, 4278190081u, false, false, false);
				// With this event on, a tap runs the modification code below.
				GEN_ActiveEvenement_Modification();
			}

			protected override WDObjet GEN_vPCODE_Modification(PCodeEnCours pcode)
			{
				// GetInt is the 1-based rank of the checked option.
				s_Traces.Add("Modification SEL_Type " + GetInt());
				return new WDVoid("GEN_vPCODE_Modification");
			}

			/// <summary>
			/// Exposes option adding for the wrong-type test.
			/// </summary>
			public void Ajoute(WDOption option) { GEN_AjouteOption(option); }
		}
	}

	/// <summary>
	/// Interrupteur et sélecteur sur leur couche d'options : une fenêtre de test ouverte par le
	/// substitut du téléphone, dont on touche les options.
	/// </summary>
	[Collection("Telephone")]
	public class OptionTests : IDisposable
	{
		public OptionTests()
		{
			FEN_Options.s_Traces.Clear();
			Host.Start(typeof(ProjetTestOptions));
		}

		public void Dispose()
		{
			Host.Quit();
		}

		/// <summary>
		/// Read on every use, so each test reaches the window of its own Host.Start.
		/// </summary>
		static FEN_Options.INT_Type INT { get { return FEN_Options.s_Fenetre.INT; } }
		static FEN_Options.SEL_Type SEL { get { return FEN_Options.s_Fenetre.SEL; } }

		[Fact]
		public void Interrupteur_vaut_sa_premiere_option_et_un_tap_lance_le_code_de_modification()
		{
			// Le code d'initialisation a coché Maison sans lancer le code de modification.
			Assert.True(INT.GetBool());
			Assert.Empty(FEN_Options.s_Traces);
			Assert.True(Host.Tap("Maison"));
			// Tapping Maison unchecks it. Options are independent, so Appartement can then be
			// checked alone.
			Assert.False(INT.GetBool());
			Assert.True(Host.Tap("Appartement"));
			Assert.True(INT.GetSousElement(2).GetBool());
			// Both taps log False, because Maison stays unchecked after the first tap.
			Assert.Equal(new[] { "Modification INT_Type False", "Modification INT_Type False" }, FEN_Options.s_Traces);
		}

		[Fact]
		public void Interrupteur_options_numerotees_a_partir_de_1()
		{
			Assert.Same(INT.Appartement, INT.GetSousElement(2));
			// Options are numbered 1 and 2, so 0 and 3 throw.
			Assert.Throws<WDException>(() => INT.GetSousElement(0));
			Assert.Throws<WDException>(() => INT.GetSousElement(3));
		}

		[Fact]
		public void Interrupteur_valeur_indeterminee_seulement_a_trois_etats()
		{
			// -1 means indeterminate. It is refused until PropTroisEtats is true.
			Assert.Throws<WDException>(() => INT.SetValeur(-1));
			INT.SetPropriete(WDObjet.EPROPRIETE.PropTroisEtats, new WDBooleen(true));
			INT.SetValeur(-1);
			Assert.Equal(-1, INT.Valeur.GetInt());
		}

		[Fact]
		public void Interrupteur_refuse_une_option_de_selecteur()
		{
			Assert.Throws<WDException>(() => INT.Ajoute(new FEN_Options.OPT_Selecteur("Autre")));
		}

		[Fact]
		public void Selecteur_vaut_le_rang_de_l_option_cochee()
		{
			// Sans code d'initialisation, la première option est sélectionnée.
			Assert.Equal(1, SEL.GetInt());
			Assert.True(Host.Tap("Trois"));
			Assert.Equal(3, SEL.GetInt());
			// Checking Trois unchecks Un, so only one option is checked at a time.
			Assert.False(SEL.GetSousElement(1).GetBool());
			Assert.True(SEL.GetSousElement(3).GetBool());
			// A single trace, with the new rank 3.
			Assert.Equal(new[] { "Modification SEL_Type 3" }, FEN_Options.s_Traces);
		}

		[Fact]
		public void Selecteur_options_numerotees_a_partir_de_1_et_de_son_type()
		{
			Assert.Same(SEL.Deux, SEL.GetSousElement(2));
			// With three options, rank 4 throws.
			Assert.Throws<WDException>(() => SEL.GetSousElement(4));
			Assert.Throws<WDException>(() => SEL.Ajoute(new FEN_Options.OPT_Interrupteur("Autre")));
		}
	}
}
