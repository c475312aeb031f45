using System;
using System.Collections.Generic;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.IHM.Menu;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>Un projet d'une fenêtre sans champ, avec un menu : deux boutons de la barre (l'un grisé) et une option du menu de la barre.</summary>
	public class ProjetTestMenu : WDProjet
	{
		protected override void GEN_vOnInit()
		{
			GEN_DeclareFenetre("FEN_Menu", typeof(FEN_Menu));
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Menu";
		}
	}

	public class FEN_Menu : WDFenetre
	{
		/// <summary>
		/// Static and shared by every test instance. It is cleared before each Host.Start so a test
		/// sees only its own taps.
		/// </summary>
		public static readonly List<string> s_Selections = new List<string>();
		public static FEN_Menu s_Fenetre;
		public GWDM_Menu mWD__Menu;

		protected override void GEN_vCreeChamp()
		{
			// Lets tests reach this window's fields after Host.Start has created it.
			s_Fenetre = this;
			mWD__Menu = new GWDM_Menu();
		}

		protected override void GEN_vInitialiserObjet()
		{
			GEN_Nom = "FEN_Menu";
			GEN_Type = 1;
			GEN_SetModeOuverture(0x3);
			GEN_SetTailleTotale(320, 533);
			// The menu's own initialisation reads Racine as its window.
			mWD__Menu.Racine = this;
			mWD__Menu.GEN_Parent = this;
			GEN_AjouteMenuPrincipal(mWD__Menu);
		}

		public class GWDM_Menu : WDMenuPrincipal
		{
			public FEN_Menu Racine;
			/// <summary>
			/// The third argument becomes GEN_EtatInitial. Supprimer's 4 appears as "disabled" on
			/// screen, while 0 does not.
			/// </summary>
			public GWDMOPT_Bouton mWD_OPT_Nouveau = new GWDMOPT_Bouton("OPT_Nouveau", "Nouveau", 0);
			public GWDMOPT_Bouton mWD_OPT_Supprimer = new GWDMOPT_Bouton("OPT_Supprimer", "Supprimer", 4);
			public GWDMOPT_Item mWD_OPT_APropos = new GWDMOPT_Item();

			protected override void GEN_vInitialiserSousObjets()
			{
				// Buttons and the item are added in this order. Buttons go to the bar's icons and
				// the item goes to its menu.
				foreach (MenuOptionBase option in new MenuOptionBase[] { mWD_OPT_Nouveau, mWD_OPT_Supprimer, mWD_OPT_APropos })
				{
					option.GEN_Parent = this;
					GEN_AjouteOption(option);
				}
			}

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "_Menu";
				GEN_Type = 40001;
				GEN_VisibleInitial = true;
			}
		}

		/// <summary>Bouton de la barre dont le code de sélection s'inscrit dans s_Selections.</summary>
		public class GWDMOPT_Bouton : WDOptionMenuBouton
		{
			readonly string m_sNom, m_sLibelle;
			readonly int m_nEtat;

			public GWDMOPT_Bouton(string sNom, string sLibelle, int nEtat) { m_sNom = sNom; m_sLibelle = sLibelle; m_nEtat = nEtat; }

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Nom = m_sNom;
				GEN_Type = 40001;
				SetPropriete(WDObjet.EPROPRIETE.PropImage, new WDChaine("plus.png"));
				SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine(m_sLibelle));
				GEN_EtatInitial = m_nEtat;
			}

			protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
			{
				base.GEN_vPCODE_SelectionMenu(pcode);
				// Records which option's selection code ran, in tap order.
				s_Selections.Add(m_sNom);
				return new WDVoid("GEN_vPCODE_SelectionMenu");
			}
		}

		public class GWDMOPT_Item : WDOptionMenuItem
		{
			protected override void GEN_vInitialiserObjet()
			{
				GEN_Nom = "OPT_APropos";
				GEN_Type = 40001;
				SetPropriete(WDObjet.EPROPRIETE.PropLibelle, new WDChaine("À propos"));
			}

			protected override WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours pcode)
			{
				s_Selections.Add("OPT_APropos");
				return new WDVoid("GEN_vPCODE_SelectionMenu");
			}
		}
	}

	/// <summary>Le menu d'une fenêtre : la barre d'application de la page, le doigt sur ses boutons et options.</summary>
	[Collection("Telephone")]
	public class MenuTests : IDisposable
	{
		/// <summary>
		/// Tests in the "Telephone" collection never run in parallel, so the single Host is started
		/// and quit by one test at a time.
		/// </summary>
		public MenuTests()
		{
			FEN_Menu.s_Selections.Clear();
			Host.Start(typeof(ProjetTestMenu));
		}

		public void Dispose()
		{
			Host.Quit();
		}

		[Fact]
		public void La_barre_montre_les_options_du_menu()
		{
			IList<string> ecran = Host.Screen();
			// Screen lines give the kind, the label in quotes, then the icon and state.
			Assert.Contains("AppBarIconButton \"Nouveau\" icon=plus.png", ecran);
			Assert.Contains("AppBarIconButton \"Supprimer\" icon=plus.png disabled", ecran);
			Assert.Contains("AppBarMenuItem \"À propos\"", ecran);
		}

		[Fact]
		public void Le_doigt_sur_une_option_lance_son_code_de_selection()
		{
			Assert.True(Host.Tap("Nouveau"));
			Assert.True(Host.Tap("À propos"));
			// Taps are recorded in the order they were made.
			Assert.Equal(new[] { "OPT_Nouveau", "OPT_APropos" }, FEN_Menu.s_Selections);
		}

		[Fact]
		public void Une_option_grisee_ne_fait_rien()
		{
			// The greyed button is still found and tapped, but its selection code never runs.
			Assert.True(Host.Tap("Supprimer"));
			Assert.Empty(FEN_Menu.s_Selections);
		}

		[Fact]
		public void La_hauteur_d_une_option_est_une_erreur()
		{
			// Height is not a property of a menu option, so reading it raises a WDException.
			Assert.ThrowsAny<WDException>(() => FEN_Menu.s_Fenetre.mWD__Menu.mWD_OPT_Nouveau.GetPropriete(WDObjet.EPROPRIETE.PropHauteur));
		}
	}
}
