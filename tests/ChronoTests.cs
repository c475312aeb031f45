using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// L'application Chrono lancée comme le fait le lanceur (bin/Chrono/Chrono.dll), puis utilisée au doigt. Le timer
	/// redessine toutes les 0,5 s : chaque compte est lu après une attente qui laisse passer un nombre connu de tics,
	/// choisie pour que le tic le plus proche de la lecture ne change pas la seconde affichée.
	/// </summary>
	[Collection("Telephone")]
	public class ChronoTests : IDisposable
	{
		static readonly string s_sAppli = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ChronoTests).Assembly.CodeBase).LocalPath), "Chrono", "Chrono.dll");

		public ChronoTests()
		{
			Host.Start(s_sAppli);
		}

		public void Dispose()
		{
			Host.Quit();
		}

		/// <summary>Le texte de SAI_Durée.</summary>
		static string __Duree()
		{
			string s = Host.Screen().First(l => l.Trim().StartsWith("UIZoneSaisie "));
			int n = s.IndexOf('"');
			return s.Substring(n + 1, s.IndexOf('"', n + 1) - n - 1);
		}

		static bool __bActif(string sBouton)
		{
			string s = Host.Screen().First(l => l.Trim().StartsWith("TextBlock ") && l.Contains("\"" + sBouton + "\""));
			return !s.EndsWith(" disabled");
		}

		/// <summary>
		/// Les pixels du cadran (IMG_Heure), le seul champ image dessiné par programme. Ils ne sont lus qu'après un tic ou
		/// un bouton : le dessin fait à l'ouverture part d'une capture du champ qui peut précéder sa mise en page.
		/// </summary>
		static int[] __Cadran()
		{
			Stack<UIElement> pile = new Stack<UIElement>();
			pile.Push((UIElement)((Frame)Application.Current.RootVisual).Content);
			while (pile.Count > 0)
			{
				UIElement e = pile.Pop();
				WriteableBitmap bmp = e is Image ? ((Image)e).Source as WriteableBitmap : null;
				if (bmp != null)
					return (int[])bmp.Pixels.Clone();
				if (e is Panel)
					foreach (UIElement x in ((Panel)e).Children)
						pile.Push(x);
				else if (e is UserControl && ((UserControl)e).Content != null)
					pile.Push(((UserControl)e).Content);
				else if (e is ContentControl && ((ContentControl)e).Content is UIElement)
					pile.Push((UIElement)((ContentControl)e).Content);
			}
			return null;
		}

		[Fact]
		public void DemarrageAZero()
		{
			Assert.Equal("00:00:00", __Duree());
			Assert.True(__bActif("Démarrer"));
			// rien ne compte avant Démarrer
			Host.Wait(1000);
			Assert.Equal("00:00:00", __Duree());
			// Pause avant tout Démarrer : Démarrer lance quand même le compte
			Host.Tap("Pause");
			Host.Tap("Démarrer");
			Host.Wait(1500);
			Assert.Equal("00:00:01", __Duree());
		}

		[Fact]
		public void DemarrerCompte()
		{
			Host.Tap("Démarrer");
			// tics à 0,5 s et 1 s (et peut-être 1,5 s)
			Host.Wait(1500);
			Assert.Equal("00:00:01", __Duree());
			int[] uneSeconde = __Cadran();
			// les aiguilles : heures et minutes en noir, trotteuse en gris
			Assert.Contains(unchecked((int)0xFF000000), uneSeconde);
			Assert.Contains(unchecked((int)0xFF808080), uneSeconde);
			// puis 1,5 s (ou non), 2 s et peut-être 2,5 s : la trotteuse a tourné
			Host.Wait(1000);
			Assert.Equal("00:00:02", __Duree());
			Assert.NotEqual(uneSeconde, __Cadran());
		}

		[Fact]
		public void PauseArretePuisDemarrerReprend()
		{
			Host.Tap("Démarrer");
			Host.Wait(1500);
			Assert.Equal("00:00:01", __Duree());
			Host.Tap("Pause");
			int[] fige = __Cadran();
			// pendant la pause les tics ne redessinent rien
			Host.Wait(2250);
			Assert.Equal("00:00:01", __Duree());
			Assert.Equal(fige, __Cadran());
			Host.Tap("Démarrer");
			// environ 2,5 s comptées hors pause (pause comptée : près de 5 s)
			Host.Wait(1000);
			Assert.Equal("00:00:02", __Duree());
		}

		[Fact]
		public void ArreterArreteEtRemetAZero()
		{
			Host.Tap("Démarrer");
			Host.Wait(1500);
			int[] uneSeconde = __Cadran();
			Host.Tap("Arrêter");
			Assert.Equal("00:00:00", __Duree());
			int[] zero = __Cadran();
			Assert.NotEqual(uneSeconde, zero);
			// le timer est arrêté : plus rien ne bouge
			Host.Wait(1000);
			Assert.Equal("00:00:00", __Duree());
			Assert.Equal(zero, __Cadran());
			// un nouveau départ repart de zéro : même cadran qu'à la première seconde
			Host.Tap("Démarrer");
			Host.Wait(1500);
			Assert.Equal("00:00:01", __Duree());
			Assert.Equal(uneSeconde, __Cadran());
		}

		[Fact]
		public void BoutonsRefusesSelonEtat()
		{
			Host.Tap("Démarrer");
			Assert.False(__bActif("Démarrer"));
			Assert.True(__bActif("Pause"));
			Assert.True(__bActif("Arrêter"));
			Host.Wait(1500);
			// Démarrer grisé : un second appui ne relance pas le chrono
			Host.Tap("Démarrer");
			Host.Wait(1000);
			Assert.Equal("00:00:02", __Duree());
			Host.Tap("Pause");
			Assert.False(__bActif("Pause"));
			Assert.True(__bActif("Démarrer"));
			Host.Tap("Arrêter");
			Assert.False(__bActif("Arrêter"));
			Assert.False(__bActif("Pause"));
			Assert.True(__bActif("Démarrer"));
			// Pause grisée après l'arrêt : un appui ne fait rien, Démarrer repart de zéro
			Host.Tap("Pause");
			Host.Tap("Démarrer");
			Host.Wait(1500);
			Assert.Equal("00:00:01", __Duree());
		}
	}
}
