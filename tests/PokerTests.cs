using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.Tableau;
using GenerationPhone7;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// L'application Poker lancée comme le fait le lanceur (bin/Poker/Poker.dll), puis jouée au doigt. Les images des cartes
	/// sont des fichiers vides : les cartes se lisent dans la main de gclPoker et dans la valeur des champs image.
	/// </summary>
	[Collection("Telephone")]
	public class PokerTests : IDisposable
	{
		// CodeBase : le dossier de sortie des tests, même quand le lanceur des tests en a fait une copie
		static readonly string s_sAppli = Path.Combine(Path.GetDirectoryName(new Uri(typeof(PokerTests).Assembly.CodeBase).LocalPath), "Poker", "Poker.dll");

		public PokerTests()
		{
			Host.Start(s_sAppli);
		}

		public void Dispose()
		{
			Host.Quit();
		}

		static void __SurUI(Action a)
		{
			Deployment.Current.Dispatcher.BeginInvoke(a);
			Host.RunPending();
		}

		static GWDFFEN_Principale __Fenetre()
		{
			GWDFFEN_Principale fen = null;
			__SurUI(() => fen = GWDPWP7_Poker.ms_Project.GetGWDFFEN_Principale());
			return fen;
		}

		static GWDCcPoker __Poker()
		{
			return (GWDCcPoker)__Fenetre().vWD_gclPoker.GetValeur();
		}

		/// <summary>Les cartes de la main ("" pour une carte retournée).</summary>
		static string[] __Main()
		{
			GWDCcPoker p = __Poker();
			return Enumerable.Range(1, 5).Select(i => p.mWD_tabJeu.GetSousElement(i).GetSousElement("sNom").GetString()).ToArray();
		}

		/// <summary>Les images affichées par IMG_Image1..5.</summary>
		static string[] __Images()
		{
			GWDFFEN_Principale fen = __Fenetre();
			string[] images = null;
			__SurUI(() => images = new WDObjet[] { fen.mWD_IMG_Image1, fen.mWD_IMG_Image2, fen.mWD_IMG_Image3, fen.mWD_IMG_Image4, fen.mWD_IMG_Image5 }
				.Select(c => c.GetString()).ToArray());
			return images;
		}

		/// <summary>Le montant qu'affiche la saisie au libellé donné (Reste, Mise, Gain), sans les centimes.</summary>
		static int __Montant(string sLibelle)
		{
			IList<string> ecran = Host.Screen();
			int n = ecran.IndexOf(ecran.First(l => l.Trim().StartsWith("TextBlock ") && l.Contains("\"" + sLibelle + "\"")));
			string sValeur = ecran.Skip(n + 1).First(l => l.Contains("UIZoneSaisie")).Split('"')[1];
			return int.Parse(Regex.Replace(Regex.Match(sValeur, @"^[\d\s\u00A0\u202F]+").Value, @"\s", ""));
		}

		static bool __bActif(string sTexte)
		{
			return Host.Screen().Any(l => l.EndsWith("\"" + sTexte + "\""));
		}

		/// <summary>Les images 1 à 5 : leur centre à l'écran.</summary>
		static Point __Carte(int n)
		{
			string[] m = Host.Screen().Where(l => l.Trim().StartsWith("UIImage ")).Skip(n).First().Trim().Split(' ');
			string[] xy = m[1].Split(','), wh = m[2].Split('x');
			Func<string, double> d = s => double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
			return new Point(d(xy[0]) + d(wh[0]) / 2, d(xy[1]) + d(wh[1]) / 2);
		}

		static void __TapCarte(int n)
		{
			Point p = __Carte(n);
			Host.Tap(p.X, p.Y);
		}

		/// <summary>Met ces cartes dans la main (valeur puis couleur, "14C") et les retire du paquet.</summary>
		static void __Donne(params string[] cartes)
		{
			GWDCcPoker p = __Poker();
			__SurUI(() =>
			{
				for (int i = 1; i <= 5; i++)
				{
					string s = cartes[i - 1];
					WDObjet c = p.mWD_tabJeu.GetSousElement(i);
					c.GetSousElement("sNom").SetValeur(s + ".png");
					c.GetSousElement("eNumCarte").SetValeur(int.Parse(s.Substring(0, s.Length - 1)));
					c.GetSousElement("sCouleurCarte").SetValeur(s.Substring(s.Length - 1));
					p.mWD_tabBase.GetSousElement(i).GetSousElement("sNom").SetValeur(s + ".png");
					for (int j = p.mWD_nbCartesRestantes.GetInt(); j >= 1; j--)
						if (p.mWD_tabCartes.GetSousElement(j).GetSousElement("sNom").GetString() == s + ".png")
						{
							APITableau.GEN_TableauSupprime(p.mWD_tabCartes, new WDEntier(j));
							p.mWD_nbCartesRestantes.vOpDec();
						}
				}
			});
		}

		[Fact]
		public void Demarrage_100CreditsEtLeDosDesCartes()
		{
			Assert.Equal(100, __Montant("Reste"));
			Assert.Equal(0, __Montant("Mise"));
			Assert.Equal(5, Host.Screen().Count(l => l.Trim().StartsWith("Image ") && l.EndsWith("src=/dos_52.png")));
			Assert.False(__bActif("Jouer"));
		}

		[Fact]
		public void Mises_1_10_50_SAjoutent()
		{
			Host.Tap("1");
			Host.Tap("10");
			Host.Tap("50");
			Assert.Equal(61, __Montant("Mise"));
			Assert.Equal(39, __Montant("Reste"));
			Assert.True(__bActif("Jouer"));
		}

		[Fact]
		public void Mise_PlusQueLeReste_RefuseeAvecLeMessage()
		{
			Host.Tap("50");
			Host.Tap("50");
			Host.Tap("1");
			Assert.Contains(Host.Messages, l => l.StartsWith("MessageBox: Il n'y a plus assez de crédits"));
			Assert.Equal(100, __Montant("Mise"));
			Assert.Equal(0, __Montant("Reste"));
		}

		[Fact]
		public void Jouer_DonneCinqCartes()
		{
			Host.Tap("10");
			Host.Tap("Jouer");
			string[] main = __Main();
			Assert.Equal(5, main.Distinct().Count(s => Regex.IsMatch(s, @"^([2-9]|1[0-4])[CQPT]\.png$")));
			Assert.Equal(main, __Images().Select(s => s.Split('\\', '/').Last()));
			// les fichiers extraits (fExtraitRessource) sont affichés à la place du dos
			Assert.Equal(5, Host.Screen().Count(l => l.Trim().StartsWith("Image ") && l.Contains("src=bitmap")));
			Assert.False(__bActif("Jouer"));
			Assert.True(__bActif("Change") && __bActif("Tout"));
		}

		[Fact]
		public void TapSurUneCarte_LaRetournePourLEchange()
		{
			Host.Tap("10");
			Host.Tap("Jouer");
			string[] avant = __Main();
			__TapCarte(2);
			Assert.Equal("", __Main()[1]);
			Assert.EndsWith("Dos.png", __Images()[1]);
			// un second tap la remet
			__TapCarte(2);
			Assert.Equal(avant, __Main());
		}

		[Fact]
		public void ToutChanger_EchangeLesCinqCartesEtPaie()
		{
			Host.Tap("10");
			Host.Tap("Jouer");
			string[] avant = __Main();
			Host.Tap("Tout");
			string[] apres = __Main();
			Assert.Empty(apres.Intersect(avant));
			Assert.Equal(5, apres.Distinct().Count(s => s != ""));
			GWDCcPoker p = __Poker();
			int nRang = 0;
			__SurUI(() => nRang = p.fWD_analyse().GetInt());
			Assert.Equal(10 * nRang, __Montant("Gain"));
			Assert.False(__bActif("Tout"));
		}

		[Fact]
		public void Change_EchangeLesCartesMarqueesEtPaieMiseFoisRang()
		{
			Host.Tap("10");
			Host.Tap("Jouer");
			__Donne("14C", "14Q", "14P", "14T", "2C");
			__TapCarte(5);
			Host.Tap("Change");
			string[] main = __Main();
			Assert.Subset(new HashSet<string>(main), new HashSet<string> { "14C.png", "14Q.png", "14P.png", "14T.png" });
			Assert.DoesNotContain("2C.png", main);
			// carré : 10 x 7, puis la mise de 1 de la donne suivante
			Assert.Contains(Host.Screen(), l => l.Contains("\"Carré ( X7 ) Gain : 70 €\""));
			Assert.Equal(70, __Montant("Gain"));
			Assert.Equal(90 + 70 - 1, __Montant("Reste"));
			Assert.Equal(1, __Montant("Mise"));
		}
	}

	/// <summary>Le classement de GWDCcPoker.Analyse sur des mains fixées (le rang est aussi le multiplicateur du gain).</summary>
	public class PokerAnalyseTests
	{
		public PokerAnalyseTests()
		{
			ContexteManager.s_ForceInitStatique();
		}

		[Theory]
		[InlineData(10, "14C 13C 12C 11C 10C")]   // quinte flush royale
		[InlineData(8, "5Q 9Q 7Q 6Q 8Q")]         // quinte flush
		[InlineData(7, "5C 9C 5Q 5P 5T")]         // carré
		[InlineData(6, "3C 8T 3Q 8C 3P")]         // full
		[InlineData(5, "2P 7P 13P 9P 11P")]       // couleur
		[InlineData(4, "6C 10C 8P 7Q 9T")]        // suite
		[InlineData(3, "4C 12C 4P 9T 4Q")]        // brelan
		[InlineData(2, "6C 11T 6Q 2C 11P")]       // double paire
		[InlineData(1, "11C 3P 7T 11Q 9C")]       // paire de valets
		[InlineData(0, "10C 3P 7T 10Q 9C")]       // paire de dix : rien
		[InlineData(0, "14C 3P 7T 12Q 9C")]       // rien
		public void Analyse_RangDeLaMain(int nRang, string sMain)
		{
			GWDCcPoker poker = new GWDCcPoker(new WDChaine("FEN_Principale"), new WDChaine("IMG_Image"), new WDChaine("/"));
			poker.mWD_tabJeu.vAllouerTableau(1, new int[1] { 5 }, 0, 36, typeof(GWDCcarte), false);
			string[] cartes = sMain.Split(' ');
			for (int i = 1; i <= 5; i++)
			{
				string s = cartes[i - 1];
				poker.mWD_tabJeu.GetSousElement(i).GetSousElement("eNumCarte").SetValeur(int.Parse(s.Substring(0, s.Length - 1)));
				poker.mWD_tabJeu.GetSousElement(i).GetSousElement("sCouleurCarte").SetValeur(s.Substring(s.Length - 1));
			}
			Assert.Equal(nRang, poker.fWD_analyse().GetInt());
		}
	}
}
