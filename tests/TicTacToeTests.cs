using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.Hasard;
using GenerationPhone7;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>Le projet Tic Tac Toe dont l'initialisation échoue (Hasard(0) : paramètre invalide).</summary>
	public class ProjetTicTacToeEnErreur : GWDPWP7_Tic_Tac_Toe
	{
		protected override WDObjet GEN_vPCODE_InitialisationProjet(PCodeEnCours pcode)
		{
			return APIHasard.GEN_Hasard(0);
		}
	}

	/// <summary>
	/// L'application Tic Tac Toe lancée comme le fait le lanceur (bin/TicTacToe/TicTacToe.dll), puis jouée au doigt.
	/// Les cases se lisent à l'écran : "r" pour le rond de l'ordinateur, "c" pour la croix du joueur, "" pour une case vide.
	/// </summary>
	[Collection("Telephone")]
	public class TicTacToeTests : IDisposable
	{
		// CodeBase : le dossier de sortie des tests, même quand le lanceur des tests en a fait une copie
		static readonly string s_sAppli = Path.Combine(Path.GetDirectoryName(new Uri(typeof(TicTacToeTests).Assembly.CodeBase).LocalPath), "TicTacToe", "TicTacToe.dll");

		public TicTacToeTests()
		{
			__Termine();
			Host.Start(s_sAppli);
		}

		public void Dispose()
		{
			__Termine();
		}

		/// <summary>L'application se ferme (si elle ne s'est pas déjà terminée).</summary>
		static void __Termine()
		{
			if (System.Windows.Application.Current != null)
				Host.Quit();
		}

		/// <summary>Les neuf cases (Image1..9) : centre à l'écran et marque.</summary>
		static List<Tuple<double, double, string>> __Cases()
		{
			List<Tuple<double, double, string>> cases = new List<Tuple<double, double, string>>();
			IList<string> ecran = Host.Screen();
			for (int i = 0; i < ecran.Count; i++)
			{
				string[] m = ecran[i].Trim().Split(' ');
				if (m[0] != "UIImage")
					continue;
				string[] xy = m[1].Split(',');
				string[] wh = m[2].Split('x');
				double x = double.Parse(xy[0], CultureInfo.InvariantCulture), y = double.Parse(xy[1], CultureInfo.InvariantCulture);
				double w = double.Parse(wh[0], CultureInfo.InvariantCulture), h = double.Parse(wh[1], CultureInfo.InvariantCulture);
				// le fond et les séparateurs ne sont pas des cases
				if (w < 100 || w > 200 || h < 100 || h > 200)
					continue;
				string sImage = ecran.Skip(i + 1).First(l => l.Trim().StartsWith("Image "));
				string sMarque = sImage.Contains("src=/croix") ? "c" : sImage.Contains("src=/rond") ? "r" : "";
				cases.Add(Tuple.Create(x + w / 2, y + h / 2, sMarque));
			}
			return cases;
		}

		static string[] __Plateau()
		{
			return __Cases().Select(c => c.Item3).ToArray();
		}

		static void __Joue(params int[] numeros)
		{
			foreach (int n in numeros)
			{
				Tuple<double, double, string> c = __Cases()[n - 1];
				Host.Tap(c.Item1, c.Item2);
			}
		}

		static bool __bAffiche(string sTexte)
		{
			return Host.Screen().Any(l => l.Contains(sTexte));
		}

		/// <summary>Nouveau jusqu'à ce que le tirage donne le premier coup voulu (plateau vide : le joueur commence).</summary>
		static void __Commence(bool bJoueur)
		{
			for (int i = 0; i < 40 && __Plateau().All(m => m == "") != bJoueur; i++)
				Host.Tap("Nouveau");
			Assert.Equal(bJoueur, __Plateau().All(m => m == ""));
		}

		[Fact]
		public void PlateauAuDemarrage()
		{
			string[] plateau = __Plateau();
			Assert.Equal(9, plateau.Length);
			bool bJoueur = Host.Messages.Any(l => l.Contains("Vous commencez la partie"));
			Assert.NotEqual(bJoueur, Host.Messages.Any(l => l.Contains("Votre adversaire commence la partie")));
			Assert.Equal(bJoueur ? 0 : 1, plateau.Count(m => m == "r"));
			Assert.Equal(0, plateau.Count(m => m == "c"));
		}

		[Fact]
		public void CaseVideJoueurPuisOrdinateur()
		{
			string[] avant = __Plateau();
			int n = Array.IndexOf(avant, "") + 1;
			__Joue(n);
			string[] apres = __Plateau();
			Assert.Equal("c", apres[n - 1]);
			Assert.Equal(avant.Count(m => m == "r") + 1, apres.Count(m => m == "r"));
		}

		[Fact]
		public void CasePriseNeChangeRien()
		{
			__Joue(5);
			string[] avant = __Plateau();
			__Joue(5);
			Assert.Equal(avant, __Plateau());
		}

		[Fact]
		public void JoueurGagne()
		{
			__Commence(true);
			__Joue(5, 9, 3, 7);
			Assert.True(__bAffiche("Vous avez gagné !"));
			Assert.True(__bAffiche("Valider"));
		}

		[Fact]
		public void OrdinateurGagne()
		{
			__Commence(false);
			__Joue(5, 9);
			Assert.True(__bAffiche("Vous avez perdu !"));
		}

		[Fact]
		public void PlateauPleinMatchNul()
		{
			bool bJoueur = __Plateau().All(m => m == "");
			__Joue(5, 3, 4, 8);
			if (bJoueur)
				__Joue(9);
			Assert.True(__bAffiche("Match nul"));
		}

		[Fact]
		public void ValiderCommenceUnePartie()
		{
			__Commence(false);
			__Joue(5, 9);
			Host.Tap("Valider");
			Assert.False(__bAffiche("Valider"));
			Assert.True(__Plateau().Count(m => m != "") <= 1);
		}

		[Fact]
		public void AnnulerRevientAuPlateau()
		{
			__Commence(false);
			__Joue(5, 9);
			Host.Tap("Annuler");
			Assert.False(__bAffiche("Annuler"));
			Assert.Equal(new[] { "r", "r", "r", "", "c", "", "", "", "c" }, __Plateau());
		}

		[Fact]
		public void NouveauCommenceUnePartie()
		{
			__Joue(5);
			Host.Tap("Nouveau");
			Assert.True(__Plateau().Count(m => m != "") <= 1);
		}

		[Fact]
		public void QuitterTermine()
		{
			Host.Tap("Quitter");
			Assert.True(Host.Exited);
		}

		[Fact]
		public void RetourTermine()
		{
			Host.Back();
			Assert.True(Host.Exited);
		}

		[Fact]
		public void ErreurInitialisationAfficheErreurWL()
		{
			__Termine();
			Host.Start(typeof(ProjetTicTacToeEnErreur));
			Assert.False(Host.Exited);
			Assert.StartsWith("ErreurWL", Host.Screen()[0]);
		}
	}
}
