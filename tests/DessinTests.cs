using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using GARRIRO.Public.Core;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Public.WL.Couleur;
using GARRIRO.Public.WL.Dessin;
using Xunit;

namespace GARRIRO.Tests
{
	/// <summary>Une fenêtre avec deux images de 100 x 80 où dessiner.</summary>
	public class FEN_TestDessin : WDFenetre
	{
		/// <summary>
		/// Set by the constructor; the tests reach both images through it.
		/// </summary>
		public static FEN_TestDessin s_Fenetre;

		public class GWDIMG_Test : WDImage
		{
			public FEN_TestDessin Racine;
			public string m_sNom;
			public int m_nY;

			protected override void GEN_vInitialiserObjet()
			{
				// Reads Racine, which the window assigns before it adds the image.
				GEN_Fenetre = Racine;
				GEN_Nom = m_sNom;
				GEN_Type = 30001;
				GEN_EtatInitial = 0;
				GEN_VisibleInitial = true;
				// The second image sits at y = 100, below the first one, which spans 10 to 90.
				GEN_SetPositionInitiale(10, m_nY);
				GEN_SetTailleInitiale(100, 80);
			}
		}

		public GWDIMG_Test mImage, mImage2;

		public FEN_TestDessin()
		{
			s_Fenetre = this;
		}

		protected override void GEN_vCreeChamp()
		{
			// Only created here; they are wired to the window in GEN_vInitialiserObjet.
			mImage = new GWDIMG_Test { m_sNom = "IMG_Test", m_nY = 10 };
			mImage2 = new GWDIMG_Test { m_sNom = "IMG_Test2", m_nY = 100 };
		}

		protected override void GEN_vInitialiserObjet()
		{
			GEN_Nom = "FEN_TestDessin";
			GEN_Type = 1;
			GEN_SetTailleTotale(480, 800);
			foreach (GWDIMG_Test image in new[] { mImage, mImage2 })
			{
				image.Racine = this;
				image.GEN_Parent = this;
				GEN_AjouteChamp(image);
			}
		}
	}

	/// <summary>
	/// Tests in the same xUnit collection never run in parallel, so they do not compete for the
	/// shared host.
	/// </summary>
	[Collection("Telephone")]
	public class DessinTests
	{
		/// <summary>
		/// Colours are written with red in the low byte. The pixels are read back as ARGB, so ROUGE
		/// reads as 0xFFFF0000.
		/// </summary>
		const int ROUGE = 0x0000FF, VERT = 0x00FF00, BLEU = 0xFF0000;
		readonly WDImage m_Image, m_Image2;

		public DessinTests()
		{
			// Must run before s_Fenetre is read.
			ProjetTestVM.s_Demarre();
			m_Image = FEN_TestDessin.s_Fenetre.mImage;
			m_Image2 = FEN_TestDessin.s_Fenetre.mImage2;
		}

		/// <summary>Le pixel (x, y) de ce qu'affiche l'image (ARGB).</summary>
		static uint s_nPixel(WDImage image, int x, int y)
		{
			// The image control is the first child of the Grid inside the field's UserControl, and
			// its source is a WriteableBitmap.
			Image controle = (Image)((Grid)((UserControl)image.GetFrameworkElementDessinChampImage()).Content).Children[0];
			WriteableBitmap bitmap = (WriteableBitmap)controle.Source;
			// Pixels are stored row by row: (30, 20) on a width of 100 is index 30 + 20 × 100 =
			// 2030.
			return (uint)bitmap.Pixels[x + y * bitmap.PixelWidth];
		}

		[Fact]
		public void DLigneTraceLeSegmentDansLesPixels()
		{
			APIDessin.GEN_DDebutDessin(m_Image);
			APIDessin.GEN_DLigne(10, 20, 30, 20, ROUGE, 1);
			// Both end points are drawn; nothing is drawn past x = 30 or on the next row.
			Assert.Equal(0xFFFF0000, s_nPixel(m_Image, 10, 20));
			Assert.Equal(0xFFFF0000, s_nPixel(m_Image, 30, 20));
			Assert.Equal(0u, s_nPixel(m_Image, 31, 20));
			Assert.Equal(0u, s_nPixel(m_Image, 20, 21));
		}

		[Fact]
		public void DRectangleRemplitEtEncadre()
		{
			APIDessin.GEN_DDebutDessin(m_Image);
			APIDessin.GEN_DStylo(VERT, 0, 2);
			// The corners are given in reverse order. With a pen width of 2, the border covers (6,
			// 5) and (29, 24), the blue fill covers (7, 7), and (30, 25) stays empty.
			APIDessin.GEN_DRectangle(30, 25, 5, 5, BLEU, VERT);
			Assert.Equal(0xFF00FF00, s_nPixel(m_Image, 6, 5));
			Assert.Equal(0xFF00FF00, s_nPixel(m_Image, 29, 24));
			Assert.Equal(0xFF0000FF, s_nPixel(m_Image, 7, 7));
			Assert.Equal(0u, s_nPixel(m_Image, 30, 25));
		}

		[Fact]
		public void AiguillesDuChronoFinissentSurLeCercle()
		{
			// Comme FEN_Chrono : une aiguille par angle depuis le centre.
			APIDessin.GEN_DDebutDessin(m_Image);
			for (int nAngle = 0; nAngle < 360; nAngle += 30)
			{
				double dAngle = nAngle * Math.PI / 180;
				// Each hand has radius 30 from (50, 40). Angle 180 ends at (80, 40), angle 90 at
				// (50, 10), and angle 30 at (50 − 26, 40 − 15), since 30·cos 30° ≈ 25.98 and
				// 30·sin 30° = 15. The point at distance 35 is never reached.
				APIDessin.GEN_DLigne(50, 40, 50 - (int)Math.Round(30 * Math.Cos(dAngle)), 40 - (int)Math.Round(30 * Math.Sin(dAngle)), ROUGE, 1);
			}
			Assert.Equal(0xFFFF0000, s_nPixel(m_Image, 80, 40));
			Assert.Equal(0xFFFF0000, s_nPixel(m_Image, 50, 10));
			Assert.Equal(0xFFFF0000, s_nPixel(m_Image, 50 - 26, 40 - 15));
			Assert.Equal(0u, s_nPixel(m_Image, 50 - 35, 40));
		}

		[Fact]
		public void DDebutDessinSansEffacerRepriseLImage()
		{
			APIDessin.GEN_DDebutDessin(m_Image);
			APIDessin.GEN_DPoint(1, 1, ROUGE);
			APIDessin.GEN_DDebutDessin(m_Image2);
			// The argument 1 resumes drawing without clearing, so (1, 1) survives, and nothing
			// drawn here reaches m_Image2.
			APIDessin.GEN_DDebutDessin(m_Image, 1);
			APIDessin.GEN_DPoint(2, 2, ROUGE);
			Assert.Equal(0xFFFF0000, s_nPixel(m_Image, 1, 1));
			Assert.Equal(0xFFFF0000, s_nPixel(m_Image, 2, 2));
			Assert.Equal(0u, s_nPixel(m_Image2, 2, 2));
		}

		[Fact]
		public void DModifieTeinteNegativeTourneLaTeinte()
		{
			// Rose (255, 128, 128) décalé de -300° : jaune pâle (255, 255, 128).
			APIDessin.GEN_DDebutDessin(m_Image);
			// 0x8080FF is (255, 128, 128) with red in the low byte. A shift of −300° equals +60°,
			// which moves hue 0 to yellow.
			APIDessin.GEN_DPoint(4, 4, 0x8080FF);
			APIDessin.GEN_DModifieTeinte(m_Image, -300);
			Assert.Equal(0xFFFFFF80, s_nPixel(m_Image, 4, 4));
		}

		[Fact]
		public void DModifieSaturationSArreteAuGris()
		{
			APIDessin.GEN_DDebutDessin(m_Image);
			APIDessin.GEN_DPoint(4, 4, ROUGE);
			// Saturation stops at 0: pure red at 50 % lightness becomes gray 128, or 0x80.
			APIDessin.GEN_DModifieSaturation(m_Image, -150);
			Assert.Equal(0xFF808080, s_nPixel(m_Image, 4, 4));
		}

		[Fact]
		public void FonctionsDeCouleur()
		{
			// RVB puts red in the low byte: (0x12, 0x34, 0x56) gives 0x563412.
			Assert.Equal(0x563412, APICouleur.GEN_RVB(0x12, 0x34, 0x56).GetInt());
			Assert.Equal(0x34, APICouleur.GEN_RVBVert(0x563412).GetInt());
			Assert.Equal(VERT, APICouleur.GEN_TSL(120, 100, 50).GetInt());
			Assert.Equal(240, APICouleur.GEN_CouleurTeinte(BLEU).GetInt());
			// A hue of 400 is out of range and throws.
			Assert.Throws<WDException>(() => APICouleur.GEN_TSL(400, 100, 50));
		}
	}
}
