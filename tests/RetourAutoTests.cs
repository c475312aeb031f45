using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media.Imaging;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.Fichier;
using GenerationPhone7;
using Microsoft.Phone.Tasks;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>
	/// L'application Retour Auto lancée comme le fait le lanceur (bin/RetourAuto/RetourAuto.dll), puis utilisée au doigt. Chaque test
	/// part sans voitures.txt (les 30 voitures de démonstration) ; la photo prise est le fichier que nomme GARRIRO_CAMERA_PHOTO.
	/// </summary>
	[Collection("Telephone")]
	public class RetourAutoTests : IDisposable
	{
		// CodeBase : le dossier de sortie des tests, même quand le lanceur des tests en a fait une copie
		static readonly string s_sAppli = Path.Combine(Path.GetDirectoryName(new Uri(typeof(RetourAutoTests).Assembly.CodeBase).LocalPath), "RetourAuto", "RetourAuto.dll");

		public RetourAutoTests()
		{
			// voitures.txt survives between tests. Deleting it makes the application start from
			// the 30 demonstration cars.
			if (APIFichier.GEN_FFichierExiste("voitures.txt").GetBool())
				APIFichier.GEN_FSupprime("voitures.txt");
			Host.Start(s_sAppli);
		}

		public void Dispose()
		{
			// This clears the photo path so that a later test does not take its photo from this
			// test's file.
			Environment.SetEnvironmentVariable(CameraCaptureTask.VariablePhoto, null);
			Host.Quit();
		}

		static void __SurUI(Action a)
		{
			Deployment.Current.Dispatcher.BeginInvoke(a);
			Host.RunPending();
		}

		static GWDCCVoiture __Voiture(int n)
		{
			return (GWDCCVoiture)GWDCPCOL_RetourAuto.vWD_gtabVoitures.GetSousElement(n).GetValeur();
		}

		static GWDCCReserve __Reserve(int n)
		{
			return (GWDCCReserve)GWDCPCOL_RetourAuto.vWD_gtabReserve.GetSousElement(n).GetValeur();
		}

		/// <summary>Les éléments visibles d'un type : position, taille et texte.</summary>
		static List<Tuple<Rect, string>> __Elements(string sType)
		{
			Func<string, double> d = s => double.Parse(s, CultureInfo.InvariantCulture);
			// The expected form is "Type x,y wxh" with optional quoted text. Group 5 is empty when
			// a line has no text.
			return Host.Screen().Select(l => Regex.Match(l, "^\\s*" + sType + " (\\S+),(\\S+) (\\S+)x(\\S+)(?: \"(.*?)\")?"))
				.Where(m => m.Success)
				.Select(m => Tuple.Create(new Rect(d(m.Groups[1].Value), d(m.Groups[2].Value), d(m.Groups[3].Value), d(m.Groups[4].Value)), m.Groups[5].Value))
				.ToList();
		}

		static Point __Centre(Rect r)
		{
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		/// <summary>Les textes de la liste (nom puis état, ligne après ligne).</summary>
		static List<string> __Liste()
		{
			// Dropping the header and empty texts leaves names and states in alternation.
			return __Elements("TextBlock").Select(t => t.Item2).Where(s => s != "Sélectionnez le véhicule" && s != "").ToList();
		}

		/// <summary>Une photo JPEG de 40 x 30 pixels (plus de 256 octets : plusieurs lignes hexa).</summary>
		static string __Photo()
		{
			WriteableBitmap bmp = new WriteableBitmap(40, 30);
			for (int i = 0; i < bmp.Pixels.Length; i++)
				bmp.Pixels[i] = unchecked((int)(0xFF000000u | ((uint)i * 2654435761u & 0xFFFFFFu)));
			MemoryStream ms = new MemoryStream();
			bmp.SaveJpeg(ms, 40, 30, 0, 90);
			string sFichier = Path.Combine(Path.GetTempPath(), "garriro_retourauto_photo.jpg");
			File.WriteAllBytes(sFichier, ms.ToArray());
			return sFichier;
		}

		/// <summary>
		/// Sur la fenêtre de retour : BTN_Ajouter, un tap sur le schéma (à dx, dy de son coin), les détails, la photo, BTN_Valider.
		/// Rend le coin de la croix par rapport au schéma, mesuré à l'écran et mis dans l'unité des positions des champs.
		/// </summary>
		static Point __AjouteReserve(double dx, double dy, string sDetails)
		{
			Host.Tap("Ajouter");
			// Before the tap the schema is the first UIImage. After the tap the cross is the
			// second.
			Rect schema = __Elements("UIImage")[0].Item1;
			Host.Tap(schema.X + dx, schema.Y + dy);
			Rect croix = __Elements("UIImage")[1].Item1;
			double dUnite = 0;
			// This is field units per screen unit. If the field is 40 wide and shown 20 wide, the
			// ratio is 2 and screen offsets are doubled.
			__SurUI(() => dUnite = GWDPWP_Retour_Auto_FENVALIN18.ms_Project.GetGWDFFEN_SaisieReserve().mWD_IMG_Croix.GetPropriete(WDObjet.EPROPRIETE.PropLargeur).GetDouble() / croix.Width);
			Point details = __Centre(__Elements("UIZoneSaisie").Single().Item1);
			Host.Tap(details.X, details.Y);
			Host.Type(sDetails);
			Host.Tap("Photo");
			// la photo est prise dans un thread WL : on attend qu'elle soit rangée dans la réserve
			GWDFFEN_SaisieReserve fen = null;
			__SurUI(() => fen = GWDPWP_Retour_Auto_FENVALIN18.ms_Project.GetGWDFFEN_SaisieReserve());
			// The wait is at most 200 × 20 ms, that is 4 s. After that it goes on to Valider even
			// without a photo.
			for (int i = 0; i < 200 && ((GWDCCReserve)fen.vWD_gclReserve.GetValeur()).mWD_m_sPhoto.GetString() == ""; i++)
				Host.Wait(20);
			Host.Tap("Valider");
			// The offset is measured on screen and converted to the unit of the field positions.
			return new Point((croix.X - schema.X) * dUnite, (croix.Y - schema.Y) * dUnite);
		}

		[Fact]
		public void Demarrage_SansFichier_ListeLes30VoituresDeDemonstrationSorties()
		{
			List<string> liste = __Liste();
			// Even indices hold the names and odd indices hold the states.
			Assert.Equal(Enumerable.Range(1, 30).Select(i => "Voiture " + i), liste.Where((s, i) => i % 2 == 0));
			// yyyyMMdd strings sort in date order, so string InRange checks the date range.
			string sHier = DateTime.Today.AddDays(-1).ToString("yyyyMMdd"), sIlYA7Jours = DateTime.Today.AddDays(-7).ToString("yyyyMMdd");
			for (int i = 1; i <= 30; i++)
			{
				Assert.True(__Voiture(i).mWD_m_bSortie.GetBool());
				string sDate = __Voiture(i).mWD_m_dhDateSortie.GetString();
				Assert.InRange(sDate, sIlYA7Jours, sHier);
				// yyyyMMdd is shown as dd/MM/yyyy, so "20240315" gives "15/03/2024".
				Assert.Equal(sDate.Substring(6, 2) + "/" + sDate.Substring(4, 2) + "/" + sDate.Substring(0, 4), liste[2 * i - 1]);
			}
		}

		[Fact]
		public void Liste_VoitureRentreeAvecReserves_EnReparation_SansReserve_Dispo()
		{
			__SurUI(() =>
			{
				__Voiture(2).mWD_m_bSortie.SetValeur(false);
				__Voiture(2).mWD_m_nNbReserve.SetValeur(1);
				__Voiture(3).mWD_m_bSortie.SetValeur(false);
				GWDPWP_Retour_Auto_FENVALIN18.ms_Project.GetGWDFFEN_Choix_du_vehicule().fWD_remplirZR();
			});
			List<string> liste = __Liste();
			// Skip(2) passes over the name and state of Voiture 1.
			Assert.Equal(new[] { "Voiture 2", "- réparation -", "Voiture 3", "- dispo -" }, liste.Skip(2).Take(4));
		}

		[Fact]
		public void Filtre_LaSaisieRestreintLaListeAuxNomsQuiLaContiennent()
		{
			Assert.True(Host.Tap("<Rechercher>"));
			Host.Type("ture 2");
			// "ture 2" matches Voiture 2 and 20 to 29, but not Voiture 12, whose text holds "ture
			// 12".
			Assert.Equal(new[] { "Voiture 2" }.Concat(Enumerable.Range(20, 10).Select(i => "Voiture " + i)), __Liste().Where((s, i) => i % 2 == 0));
		}

		[Fact]
		public void VoitureSortie_OuvreSonRetour_VoitureRentree_LeMessage()
		{
			__SurUI(() => __Voiture(2).mWD_m_bSortie.SetValeur(false));
			Host.Tap("Voiture 2");
			Assert.Contains(Host.Messages, m => m.Contains("Cette voiture n'est pas sortie"));
			Assert.DoesNotContain(__Elements("TextBlock"), t => t.Item2 == "Ajouter");

			Host.Tap("Voiture 1");
			List<string> textes = __Elements("TextBlock").Select(t => t.Item2).ToList();
			Assert.Contains("Voiture 1", textes);
			Assert.Contains("Retour le :", textes);
			Assert.Contains("Ajouter", textes);
		}

		[Fact]
		public void Reserve_TapSurLeSchema_PlaceLaCroixLa()
		{
			Host.Tap("Voiture 1");
			Host.Tap("Ajouter");
			Rect schema = __Elements("UIImage")[0].Item1;
			Point p = new Point(schema.X + 100, schema.Y + 60);
			Host.Tap(p.X, p.Y);
			Point croix = __Centre(__Elements("UIImage")[1].Item1);
			// A margin of 2 absorbs rounding between the tap and the cross's centre.
			Assert.InRange(croix.X, p.X - 2, p.X + 2);
			Assert.InRange(croix.Y, p.Y - 2, p.Y + 2);
		}

		[Fact]
		public void Reserve_Valider_AjouteLaReserveAvecSaPhoto_LeCompteDuRetourAugmente()
		{
			string sPhoto = __Photo();
			Environment.SetEnvironmentVariable(CameraCaptureTask.VariablePhoto, sPhoto);
			Host.Tap("Voiture 1");
			Point croix = __AjouteReserve(90, 45, "rayure");

			Assert.Contains("1 réserve", __Elements("TextBlock").Select(t => t.Item2));
			Assert.Equal(1, __Voiture(1).mWD_m_nNbReserve.GetInt());
			GWDCCReserve r = __Reserve(1);
			Assert.Equal("rayure", r.mWD_m_sDescription.GetString());
			// The stored position is an integer, so a margin of 1 covers rounding.
			Assert.InRange(r.mWD_m_nPosX.GetInt(), croix.X - 1, croix.X + 1);
			Assert.InRange(r.mWD_m_nPosY.GetInt(), croix.Y - 1, croix.Y + 1);
			Assert.Equal(File.ReadAllBytes(sPhoto), APIFichier.GEN_FChargeBuffer(r.mWD_m_sPhoto.GetString()).GetDonneeBinaire());

			__AjouteReserve(200, 100, "bosse");
			Assert.Contains("2 réserves", __Elements("TextBlock").Select(t => t.Item2));
			// rouvert, le retour montre le compte de la voiture
			Host.Tap("Annuler");
			Host.Tap("Voiture 1");
			Assert.Contains("2 réserves", __Elements("TextBlock").Select(t => t.Item2));
		}

		[Fact]
		public void Reinit_RemetLesReservesAZero()
		{
			Host.Tap("Voiture 1");
			Host.Tap("Ajouter");
			Host.Tap("Valider");
			Assert.Contains("1 réserve", __Elements("TextBlock").Select(t => t.Item2));
			Host.Tap("Réinit.");
			Assert.Contains("aucune réserve", __Elements("TextBlock").Select(t => t.Item2));
			Assert.Equal(0, __Voiture(1).mWD_m_nNbReserve.GetInt());
		}

		[Fact]
		public void Retour_Valider_RentreLaVoiture()
		{
			Host.Tap("Voiture 1");
			Host.Tap("Valider");
			Assert.False(__Voiture(1).mWD_m_bSortie.GetBool());
			Assert.Equal(new[] { "Voiture 1", "- dispo -" }, __Liste().Take(2));
		}

		[Fact]
		public void Fermeture_EcritVoituresTxt_UnNouveauDemarrageRelitVoituresReservesEtPhotoOctetPourOctet()
		{
			string sPhoto = __Photo();
			Environment.SetEnvironmentVariable(CameraCaptureTask.VariablePhoto, sPhoto);
			Host.Tap("Voiture 1");
			__AjouteReserve(150, 120, "rayure porte avant");
			Host.Tap("Valider");
			string[] avant = Enumerable.Range(1, 30).Select(i => string.Join("|", __Voiture(i).mWD_m_sNomVoiture.GetString(), __Voiture(i).mWD_m_dhDateSortie.GetString(),
				__Voiture(i).mWD_m_bSortie.GetBool(), __Voiture(i).mWD_m_nNbReserve.GetInt(), __Voiture(i).mWD_m_sListeReserve.GetString())).ToArray();
			GWDCCReserve r = __Reserve(1);
			string sReserve = string.Join("|", r.mWD_m_nPosX.GetInt(), r.mWD_m_nPosY.GetInt(), r.mWD_m_sDescription.GetString());
			string sFichierPhoto = r.mWD_m_sPhoto.GetString();

			// Closing the application writes voitures.txt.
			Host.Quit();
			Assert.True(APIFichier.GEN_FFichierExiste("voitures.txt").GetBool());
			// la photo de la réserve ne vient plus que de voitures.txt
			APIFichier.GEN_FSupprime(sFichierPhoto);
			Host.Start(s_sAppli);

			Assert.Equal(avant, Enumerable.Range(1, 30).Select(i => string.Join("|", __Voiture(i).mWD_m_sNomVoiture.GetString(), __Voiture(i).mWD_m_dhDateSortie.GetString(),
				__Voiture(i).mWD_m_bSortie.GetBool(), __Voiture(i).mWD_m_nNbReserve.GetInt(), __Voiture(i).mWD_m_sListeReserve.GetString())));
			Assert.Equal(1, GWDCPCOL_RetourAuto.vWD_gtabReserve.GetPropriete(WDObjet.EPROPRIETE.PropOccurrence).GetInt());
			r = __Reserve(1);
			Assert.Equal(sReserve, string.Join("|", r.mWD_m_nPosX.GetInt(), r.mWD_m_nPosY.GetInt(), r.mWD_m_sDescription.GetString()));
			// After restart only the file name of the photo is kept.
			Assert.Equal(Path.GetFileName(sFichierPhoto), r.mWD_m_sPhoto.GetString());
			Assert.Equal(File.ReadAllBytes(sPhoto), APIFichier.GEN_FChargeBuffer(r.mWD_m_sPhoto.GetString()).GetDonneeBinaire());
			Assert.Equal(new[] { "Voiture 1", "- réparation -" }, __Liste().Take(2));
		}

		[Fact]
		public void InfoVoiture_HorsDuTableau_ErreurWL()
		{
			// 31 is one past the 30 demonstration cars.
			Assert.Throws<WDException>(() => GWDCPCOL_RetourAuto.fWD_infoVoiture(new WDEntier(31)));
		}
	}
}
