using System;
using System.Linq;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.COM.Email;
using GARRIRO.Public.Core;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.Capteur;
using GARRIRO.Synchronization;
using Holidays;
using Microsoft.Devices.Sensors;
using Microsoft.Xna.Framework;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>Le projet des tests du reste de la bibliothèque : une procédure appelée par les capteurs.</summary>
	public class ProjetTestReste : WDProjet
	{
		protected override void GEN_vOnInit()
		{
			WDInfoProjet.GEN_Instance.GEN_NomProjet = "Reste";
			// The collection must be declared for "COL_TestReste.Mouvement" to resolve to
			// fWD_Mouvement.
			GEN_DeclareCollection("COL_TestReste", typeof(COL_TestReste));
			GEN_DeclareFenetre("FEN_Reste", typeof(FEN_Reste));
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Reste";
		}
	}

	/// <summary>Une fenêtre vide, pour que l'application reste ouverte pendant le test.</summary>
	public class FEN_Reste : WDFenetre
	{
		protected override void GEN_vCreeChamp()
		{
		}

		protected override void GEN_vInitialiserObjet()
		{
			GEN_Nom = "FEN_Reste";
			GEN_SetTailleTotale(320, 533);
		}
	}

	public class COL_TestReste : WDCollectionProcedure
	{
		/// <summary>
		/// The field is static and outlives a test, so each test resets it before use.
		/// </summary>
		public static double[] s_dAxes;

		protected override void GEN_vDeclareProcedures()
		{
			GEN_DeclareProcedure("Mouvement", "fWD_Mouvement");
		}

		public static void fWD_Mouvement(WDObjet z, WDObjet y, WDObjet x)
		{
			// The values arrive in z, y, x order and are stored in that order.
			s_dAxes = new double[] { z.GetDouble(), y.GetDouble(), x.GetDouble() };
		}
	}

	/// <summary>
	/// E-mail, capteurs (lectures données par le substitut), signaux nommés
	/// et jours fériés.
	/// </summary>
	[Collection("Telephone")]
	public class RestTests : IDisposable
	{
		public RestTests()
		{
			Host.Start(typeof(ProjetTestReste));
		}

		public void Dispose()
		{
			Host.Quit();
		}

		[Fact]
		public void EmailOuvreMessagerie_donne_le_message_a_la_messagerie()
		{
			APIEmail.GEN_EmailOuvreMessagerie("a@b.fr", "Objet", "Corps");
			Assert.Contains("Email: to=a@b.fr subject=Objet" + Environment.NewLine + "Corps", Host.Messages);
		}

		[Fact]
		public void CapteurDetecteChangement_appelle_la_procedure_selon_le_seuil_et_les_axes()
		{
			COL_TestReste.s_dAxes = null;
			Assert.True(APICapteur.GEN_CapteurDetecteChangementAcceleration("COL_TestReste.Mouvement", 7, 1, 2.0).GetBool());
			// The first reading must not call the procedure, so s_dAxes stays null until the
			// second reading.
			Accelerometer.Report(new AccelerometerReading { Acceleration = new Vector3(0.1f, 0.1f, 0.1f) });
			Assert.Null(COL_TestReste.s_dAxes);
			Accelerometer.Report(new AccelerometerReading { Acceleration = new Vector3(0.1f, 0.1f, 0.5f) });
			Assert.Equal(new double[] { -5, 1, 1 }, COL_TestReste.s_dAxes.Select(d => Math.Round(d, 3)));

			// Orientation en degrés, sans seuil : Z (lacet) et X (tangage) seuls.
			APICapteur.GEN_CapteurDetecteChangementOrientation("COL_TestReste.Mouvement", 3);
			// Yaw of π radians is 180° and pitch of π/2 is 90°. The roll given is not reported, so
			// that axis reads 0.
			Motion.Report(new MotionReading { Attitude = new AttitudeReading { Pitch = (float)(Math.PI / 2), Roll = 1f, Yaw = (float)Math.PI } });
			Assert.Equal(new double[] { 180, 90, 0 }, COL_TestReste.s_dAxes.Select(d => Math.Round(d, 2)));
		}

		[Fact]
		public void CapteurDetecteChangement_procedure_inconnue_est_une_erreur()
		{
			Assert.Throws<WDException>(() => APICapteur.GEN_CapteurDetecteChangementOrientation("COL_TestReste.Inconnue"));
		}

		[Fact]
		public void Un_signal_nomme_se_prend_apres_avoir_ete_libere()
		{
			NamedLockManager.Instance.Register("SIG_Test", false, true);
			// With a timeout of 0 the call returns at once. Just after registration the signal
			// cannot be taken.
			Assert.False(NamedLockManager.Instance.TryAcquire("SIG_Test", 0));
			NamedLockManager.Instance.Release("SIG_Test");
			Assert.True(NamedLockManager.Instance.TryAcquire("SIG_Test", 0));
			// NamedLockManager.Instance outlives the test. Without Unregister, a later Register of
			// the same name would throw, as the next test shows.
			NamedLockManager.Instance.Unregister("SIG_Test");
		}

		[Fact]
		public void Un_signal_nomme_deja_declare_est_une_erreur()
		{
			NamedLockManager.Instance.Register("SIG_Double", false, true);
			WDException ex = Assert.Throws<WDException>(() => NamedLockManager.Instance.Register("SIG_Double", false, true));
			Assert.Contains("SIG_Double", ex.Message);
			NamedLockManager.Instance.Unregister("SIG_Double");
		}

		[Fact]
		public void Les_jours_feries_de_Paques_suivent_l_annee()
		{
			HolidayCalendar calendrier = new HolidayCalendar();
			calendrier.AddPattern("@1");
			calendrier.AddPattern("@5");
			// 31 March 2024 is Easter Sunday and 21 April 2025 is Easter Monday. 31 March 2025 is
			// a Monday but not Easter's, which shows the dates move with the year.
			Assert.True(calendrier.IsHoliday(new WDDate("20240331"), true));
			Assert.True(calendrier.IsHoliday(new WDDate("20250421"), true));
			Assert.False(calendrier.IsHoliday(new WDDate("20250331"), true));
		}

		[Fact]
		public void Sans_jour_ferie_defini_IsHoliday_est_une_erreur()
		{
			Assert.Throws<WDException>(() => new HolidayCalendar().IsHoliday(new WDDate("20240331"), true));
		}
	}
}
