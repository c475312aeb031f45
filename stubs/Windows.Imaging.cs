// Stand-in for the phone platform: System.Windows.Media.Imaging (bitmaps with a pixel array) and System.Windows.Shapes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Media;

namespace System.Windows.Media.Imaging
{
	[Flags]
	public enum BitmapCreateOptions { None = 0, DelayCreation = 2, IgnoreImageCache = 8, BackgroundCreation = 16 }

	/// <summary>A bitmap: its pixels are premultiplied ARGB, one int each, row after row.</summary>
	public abstract class BitmapSource : ImageSource
	{
		internal int[] m_Pixels = new int[0];
		internal int m_Largeur, m_Hauteur;
		// Set once the bitmap has opened, or failed (then with the error).
		internal bool m_bCharge;
		internal Exception m_Erreur;
		readonly List<Image> m_Images = new List<Image>();

		public int PixelWidth { get { return m_Largeur; } }
		public int PixelHeight { get { return m_Hauteur; } }

		/// <summary>Decodes a PNG, JPEG or BMP (an empty or unreadable stream gives one blank pixel).</summary>
		public void SetSource(Stream streamSource)
		{
			Decode(streamSource);
			__Ouvert(null);
		}

		internal void Decode(Stream s)
		{
			m_Largeur = 1;
			m_Hauteur = 1;
			m_Pixels = new int[1];
			try
			{
				MemoryStream ms = new MemoryStream();
				s.CopyTo(ms);
				if (ms.Length == 0)
					return;
				ms.Position = 0;
				using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(ms))
				{
					System.Drawing.Imaging.BitmapData data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
						System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
					int[] pixels = new int[bmp.Width * bmp.Height];
					for (int y = 0; y < bmp.Height; y++)
						Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * bmp.Width, bmp.Width);
					bmp.UnlockBits(data);
					m_Largeur = bmp.Width;
					m_Hauteur = bmp.Height;
					m_Pixels = pixels;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>Tells (from the dispatcher) the images showing this bitmap, and the bitmap's own listeners.</summary>
		internal void __Ouvert(Exception erreur)
		{
			m_bCharge = true;
			m_Erreur = erreur;
			Image[] images = m_Images.ToArray();
			Deployment.s_Dispatcher.Poste(() =>
			{
				LeveOuverture();
				foreach (Image i in images)
					__Previent(i);
			});
		}

		internal virtual void LeveOuverture() { }

		void __Previent(Image i)
		{
			if (i.Source != this)
				return;
			if (m_Erreur == null)
				i.LeveImageOpened();
		}

		internal void QuandOuvert(Image i)
		{
			if (!m_Images.Contains(i))
				m_Images.Add(i);
			if (m_bCharge)
				Deployment.s_Dispatcher.Poste(() => __Previent(i));
		}
	}

	public sealed class BitmapImage : BitmapSource
	{
		Uri m_UriSource;

		public BitmapImage() { }
		public BitmapImage(Uri uriSource) { UriSource = uriSource; }

		/// <summary>
		/// This stub stores the flags but never acts on them, unlike the platform, which delays or
		/// backgrounds creation as they ask.
		/// </summary>
		public BitmapCreateOptions CreateOptions { get; set; }

		/// <summary>A packaged file (beside the application) is decoded at once; a missing one fails.</summary>
		public Uri UriSource
		{
			get { return m_UriSource; }
			set
			{
				m_UriSource = value;
				if (value == null)
					return;
				string sChemin = global::Phone.Host.GetCheminRessource(value);
				if (sChemin == null)
				{
					__Ouvert(new FileNotFoundException("Image not found", value.OriginalString));
					return;
				}
				using (FileStream fs = File.OpenRead(sChemin))
					Decode(fs);
				__Ouvert(null);
			}
		}

		public event EventHandler<RoutedEventArgs> ImageOpened;
		public event EventHandler<ExceptionRoutedEventArgs> ImageFailed;

		internal override void LeveOuverture()
		{
			if (m_Erreur == null)
			{
				if (ImageOpened != null)
					ImageOpened(this, new RoutedEventArgs { OriginalSource = this });
			}
			else if (ImageFailed != null)
				ImageFailed(this, new ExceptionRoutedEventArgs { OriginalSource = this });
		}
	}

	public sealed class WriteableBitmap : BitmapSource
	{
		public WriteableBitmap(int pixelWidth, int pixelHeight)
		{
			m_Largeur = pixelWidth;
			m_Hauteur = pixelHeight;
			m_Pixels = new int[pixelWidth * pixelHeight];
			m_bCharge = true;
		}

		public WriteableBitmap(BitmapSource source)
		{
			m_Largeur = source.m_Largeur;
			m_Hauteur = source.m_Hauteur;
			m_Pixels = (int[])source.m_Pixels.Clone();
			m_bCharge = true;
		}

		/// <summary>No rendering here: a blank bitmap of the element's size.</summary>
		public WriteableBitmap(UIElement element, Transform transform)
			: this(Math.Max(1, (int)element.m_Largeur), Math.Max(1, (int)element.m_Hauteur))
		{
		}

		public int[] Pixels { get { return m_Pixels; } }

		/// <summary>
		/// Nothing is redrawn in this stub, unlike the platform, where this asks for the bitmap to
		/// be drawn again.
		/// </summary>
		public void Invalidate() { }
	}

	public static class Extensions
	{
		/// <summary>Encodes the bitmap as a JPEG of the given size and quality (the orientation is not used, as on the phone).</summary>
		public static void SaveJpeg(this WriteableBitmap bitmap, Stream targetStream, int targetWidth, int targetHeight, int orientation, int quality)
		{
			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(bitmap.m_Largeur, bitmap.m_Hauteur, System.Drawing.Imaging.PixelFormat.Format32bppPArgb))
			{
				System.Drawing.Imaging.BitmapData data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
					System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
				for (int y = 0; y < bmp.Height; y++)
					Marshal.Copy(bitmap.m_Pixels, y * bmp.Width, data.Scan0 + y * data.Stride, bmp.Width);
				bmp.UnlockBits(data);
				using (System.Drawing.Bitmap cible = new System.Drawing.Bitmap(bmp, targetWidth, targetHeight))
				{
					System.Drawing.Imaging.ImageCodecInfo codec = null;
					foreach (System.Drawing.Imaging.ImageCodecInfo c in System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders())
						if (c.FormatID == System.Drawing.Imaging.ImageFormat.Jpeg.Guid)
							codec = c;
					System.Drawing.Imaging.EncoderParameters parametres = new System.Drawing.Imaging.EncoderParameters(1);
					parametres.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
					cible.Save(targetStream, codec, parametres);
				}
			}
		}
	}
}

namespace System.Windows.Shapes
{
	public abstract class Shape : FrameworkElement
	{
		public Brush Fill { get; set; }
		internal override bool bToucheSeul { get { return Fill != null; } }
	}

	public sealed class Rectangle : Shape
	{
	}
}
