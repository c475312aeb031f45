using System;
using System.Device.Location;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampHTML;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.WL.Geo;
using GARRIRO.Interne.WL.Geo;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>Un projet d'une fenêtre : un champ HTML.</summary>
	public class ProjetTestHTML : WDProjet
	{
		protected override void GEN_vOnInit()
		{
			GEN_DeclareFenetre("FEN_HTML", typeof(FEN_HTML));
			// Host.Start opens this window first.
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_HTML";
		}
	}

	public class FEN_HTML : WDFenetre
	{
		/// <summary>
		/// Static so the tests can reach the field without a window reference.
		/// </summary>
		public static HTM_Texte s_Champ;

		protected override void GEN_vCreeChamp()
		{
			s_Champ = new HTM_Texte();
		}

		protected override void GEN_vInitialiserObjet()
		{
			GEN_Nom = "FEN_HTML";
			GEN_Type = 1;
			GEN_SetModeOuverture(0x3);
			GEN_SetTailleTotale(320, 533);
			s_Champ.Racine = this;
			s_Champ.GEN_Parent = this;
			GEN_AjouteChamp(s_Champ);
		}

		public class HTM_Texte : WDChampHTML
		{
			public FEN_HTML Racine;

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "HTM_Texte";
				GEN_Type = 23;
				GEN_SetPositionInitiale(11, 275);
				GEN_SetTailleInitiale(298, 140);
				// The first test checks this initial HTML on screen.
				GEN_ValeurInitiale = new WDChaine("<html><body>Chargement...</body></html>");
			}
		}
	}

	/// <summary>
	/// Le champ HTML et la géolocalisation avec le GPS du substitut (la position est celle que nomme GARRIRO_GPS).
	/// </summary>
	[Collection("Telephone")]
	public class HtmlGeoTests : IDisposable
	{
		/// <summary>
		/// Stays −1 until the callback runs. It is static because the callback is the static method
		/// Statut, found by reflection.
		/// </summary>
		static int s_nStatut = -1;

		public HtmlGeoTests()
		{
			// Every test gets its own host, and Dispose quits it.
			Host.Start(typeof(ProjetTestHTML));
		}

		public void Dispose()
		{
			// Stops the provider and clears the position variable, so the next test starts with no
			// GPS; the test without GPS depends on this.
			GeoLocationProvider.Instance.Stop();
			Environment.SetEnvironmentVariable(GeoCoordinateWatcher.VariablePosition, null);
			Host.Quit();
		}

		public static WDObjet Statut(WDObjet nStatut)
		{
			s_nStatut = nStatut.GetInt();
			// The callback returns no value.
			return null;
		}

		[Fact]
		public void Le_champ_HTML_montre_le_HTML_recu()
		{
			// The browser's line on screen carries the HTML it shows as an html attribute.
			Assert.Contains(Host.Screen(), l => l.Trim().StartsWith("WebBrowser") && l.Contains("html=\"<html><body>Chargement...</body></html>\""));
			FEN_HTML.s_Champ.SetValeur("<html><body>T3, 72 m²</body></html>");
			Assert.Contains(Host.Screen(), l => l.Trim().StartsWith("WebBrowser") && l.Contains("html=\"<html><body>T3, 72 m²</body></html>\""));
		}

		[Fact]
		public void RecuperePosition_attend_la_position_du_GPS()
		{
			// The format is "latitude;longitude": here 45.5 and 4.25.
			Environment.SetEnvironmentVariable(GeoCoordinateWatcher.VariablePosition, "45.5;4.25");
			WDGeoPosition position = GeoLocationProvider.Instance.GetPosition(500);
			Assert.Equal(45.5, position.Latitude.GetDouble());
			Assert.Equal(4.25, position.Longitude.GetDouble());
		}

		[Fact]
		public void RecuperePosition_sans_GPS_est_une_erreur()
		{
			// With the variable unset, GetPosition throws, and the message mentions localisation.
			WDException e = Assert.ThrowsAny<WDException>(() => GeoLocationProvider.Instance.GetPosition());
			Assert.Contains("localisation", e.Message);
		}

		[Fact]
		public void Distance_en_metres()
		{
			WDGeoPosition paris = new WDGeoPosition { Latitude = new WDReel(48.8566), Longitude = new WDReel(2.3522) };
			WDGeoPosition lyon = new WDGeoPosition { Latitude = new WDReel(45.764), Longitude = new WDReel(4.8357) };
			// Paris to Lyon is about 392 km; the result is in metres.
			Assert.InRange(GeoLocationProvider.Instance.Distance(paris, lyon), 390000, 394000);
		}

		[Fact]
		public void Etat_et_notification_d_etat_concordent()
		{
			// Comme le code WL, sur le thread d'interface : la notification vient après.
			GeoLocationProvider geo = GeoLocationProvider.Instance;
			// Started on the UI thread, as the application does. RunPending then runs the queued
			// work, so the callback has fired before the checks.
			SmartDispatch.s_ExecuteDansThreadUI(new Action(() =>
				geo.StartStatusNotification(new WDCallback("Statut", typeof(HtmlGeoTests).GetMethod("Statut"), null))));
			Host.RunPending();
			Assert.Equal((int)GeoLocationProvider.GeoStatus.wdGEOSTATUS_DeniedByPolicy, s_nStatut);
			Assert.Equal(GeoLocationProvider.GeoStatus.wdGEOSTATUS_DeniedByPolicy, geo.GetStatus());
		}

		[Fact]
		public void GeoPosition_a_son_nom_de_type_et_ses_messages()
		{
			WDGeoPosition position = new WDGeoPosition();
			Assert.Equal("geoPosition", position.GetNomType());
			// A latitude of 100 is outside ±90. It throws, and the message names latitude.
			Assert.Contains("latitude", Assert.ThrowsAny<WDException>(() => position.Latitude = new WDReel(100)).Message);
		}
	}
}
