using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.WL.Camera;
using GARRIRO.Public.WL.Fichier;
using GARRIRO.Public.WL.Souris;
using Microsoft.Phone.Tasks;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>Un projet d'une fenêtre : une image dont le code de clic lit la position de la souris.</summary>
	public class ProjetTestSouris : WDProjet
	{
		protected override void GEN_vOnInit()
		{
			GEN_DeclareFenetre("FEN_Souris", typeof(FEN_Souris));
			WDInfoProjet.GEN_Instance.GEN_NomPremiereFenetre = "FEN_Souris";
		}
	}

	public class FEN_Souris : WDFenetre
	{
		public static int s_nX, s_nY;
		IMG_Cible m_Image;

		protected override void GEN_vCreeChamp()
		{
			m_Image = new IMG_Cible();
		}

		protected override void GEN_vInitialiserObjet()
		{
			GEN_Nom = "FEN_Souris";
			GEN_Type = 1;
			GEN_SetModeOuverture(0x3);
			GEN_SetTailleTotale(320, 533);
			m_Image.Racine = this;
			m_Image.GEN_Parent = this;
			GEN_AjouteChamp(m_Image);
		}

		public class IMG_Cible : WDImage
		{
			public FEN_Souris Racine;

			protected override void GEN_vInitialiserObjet()
			{
				GEN_Fenetre = Racine;
				GEN_Nom = "IMG_Cible";
				GEN_Type = 30001;
				GEN_VisibleInitial = true;
				GEN_SetPositionInitiale(10, 100);
				GEN_SetTailleInitiale(200, 150);
				GEN_ActiveEvenement_Clic();
			}

			protected override WDObjet GEN_vPCODE_Clic(PCodeEnCours pcode)
			{
				s_nX = APISouris.GEN_SourisPosX().GetInt();
				s_nY = APISouris.GEN_SourisPosY().GetInt();
				return new WDVoid("GEN_vPCODE_Clic");
			}
		}
	}

	/// <summary>
	/// VideoLanceAppli avec la tâche caméra du substitut (la photo est le fichier que nomme GARRIRO_CAMERA_PHOTO),
	/// SourisPosX/Y dans le code de clic d'un champ touché au doigt.
	/// </summary>
	[Collection("Telephone")]
	public class CameraSourisTests : IDisposable
	{
		public CameraSourisTests()
		{
			Host.Start(typeof(ProjetTestSouris));
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable(CameraCaptureTask.VariablePhoto, null);
			Host.Quit();
		}

		/// <summary>Une photo JPEG de 16 x 8 pixels (moitié gauche rouge, droite bleue), avec un bloc EXIF d'orientation si demandé.</summary>
		static string __Photo(int nOrientation)
		{
			WriteableBitmap bmp = new WriteableBitmap(16, 8);
			for (int i = 0; i < bmp.Pixels.Length; i++)
				bmp.Pixels[i] = unchecked((int)(i % 16 < 8 ? 0xFFFF0000 : 0xFF0000FF));
			MemoryStream ms = new MemoryStream();
			bmp.SaveJpeg(ms, 16, 8, 0, 100);
			byte[] jpeg = ms.ToArray();
			byte[] exif = nOrientation == 0 ? new byte[0] : new byte[] { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0,
				(byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8, 0, 1, 0x01, 0x12, 0, 3, 0, 0, 0, 1, 0, (byte)nOrientation, 0, 0, 0, 0, 0, 0 };
			string sFichier = Path.Combine(Path.GetTempPath(), "garriro_photo_" + nOrientation + ".jpg");
			File.WriteAllBytes(sFichier, jpeg.Take(2).Concat(exif).Concat(jpeg.Skip(2)).ToArray());
			return sFichier;
		}

		[Fact]
		public void VideoLanceAppli_enregistre_la_photo_prise()
		{
			string sPhoto = __Photo(0);
			Environment.SetEnvironmentVariable(CameraCaptureTask.VariablePhoto, sPhoto);
			string sChemin = APICamera.GEN_VideoLanceAppli(2).GetString();
			Assert.EndsWith(".jpg", sChemin);
			Assert.Equal(File.ReadAllBytes(sPhoto), APIFichier.GEN_FChargeBuffer(sChemin).GetDonneeBinaire());
		}

		[Fact]
		public void VideoLanceAppli_redresse_la_photo_selon_son_orientation_EXIF()
		{
			// 6 : la photo se voit tournée d'un quart de tour à droite, la gauche (rouge) en haut.
			Environment.SetEnvironmentVariable(CameraCaptureTask.VariablePhoto, __Photo(6));
			string sChemin = APICamera.GEN_VideoLanceAppli(2).GetString();
			BitmapImage image = new BitmapImage();
			image.SetSource(new MemoryStream(APIFichier.GEN_FChargeBuffer(sChemin).GetDonneeBinaire()));
			WriteableBitmap bmp = new WriteableBitmap(image);
			Assert.Equal(8, bmp.PixelWidth);
			Assert.Equal(16, bmp.PixelHeight);
			Assert.True((bmp.Pixels[0] >> 16 & 0xFF) > 0xC0 && (bmp.Pixels[15 * 8] & 0xFF) > 0xC0);
		}

		[Fact]
		public void VideoLanceAppli_annulee_rend_une_chaine_vide()
		{
			Assert.Equal("", APICamera.GEN_VideoLanceAppli(2).GetString());
		}

		[Fact]
		public void VideoLanceAppli_refuse_la_capture_video()
		{
			Assert.Throws<WDException>(() => APICamera.GEN_VideoLanceAppli());
		}

		[Fact]
		public void SourisPos_donne_la_position_du_doigt_dans_le_champ_touche()
		{
			// Les positions sont en unités d'exécution, celles de l'écran (la fenêtre de 320 s'y montre sur 480), comme ..X du champ.
			string[] m = Host.Screen().Select(l => l.Trim().Split(' ')).First(l => l[0] == "UIImage");
			double[] xy = m[1].Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
			Host.Tap(xy[0] + 30, xy[1] + 40);
			Assert.Equal(30, FEN_Souris.s_nX);
			Assert.Equal(40, FEN_Souris.s_nY);
		}

		[Fact]
		public void SourisPos_hors_d_une_fenetre_en_execution_rend_moins_un()
		{
			Assert.Equal(-1, APISouris.GEN_SourisPosX().GetInt());
		}
	}
}
