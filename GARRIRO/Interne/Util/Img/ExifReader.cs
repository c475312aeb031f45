using System;
using System.IO;
namespace GARRIRO.Interne.Util.Img
{
	/// <summary>
	/// Values of the EXIF orientation tag: where row 0 and column 0 of the stored pixels lie on
	/// the picture as it should be seen.
	/// </summary>
	public enum ExifOrientation
	{
		TopLeft = 1,
		TopRight = 2,
		BottomRight = 3,
		BottomLeft = 4,
		LeftTop = 5,
		RightTop = 6,
		RightBottom = 7,
		LeftBottom = 8
	}
	public class JpegInfo
	{
		/// <summary>0 when the image holds no orientation tag.</summary>
		public ExifOrientation Orientation {get;internal set;}
	}
	/// <summary>
	/// Reads the orientation tag from the EXIF block (APP1 segment) of a JPEG. The stream is left
	/// where the reading stopped.
	/// </summary>
	public static class ExifReader
	{
		const Int32 TAG_ORIENTATION = 0x0112;
		const Int32 MARQUEUR_SOI = 0xD8;
		const Int32 MARQUEUR_EOI = 0xD9;
		const Int32 MARQUEUR_SOS = 0xDA;
		const Int32 MARQUEUR_APP1 = 0xE1;
		public static JpegInfo ReadJpeg(Stream stream, string sNomFichier)
		{
			JpegInfo info = new JpegInfo();
			if ((stream.ReadByte() != 0xFF) || (stream.ReadByte() != MARQUEUR_SOI))
			{
				return info;
			}
			while (stream.ReadByte() == 0xFF)
			{
				Int32 nMarqueur;
				do
				{
					nMarqueur = stream.ReadByte();
				} while (nMarqueur == 0xFF);
				// The EXIF block comes before the image data: none is left after SOS or EOI.
				if ((nMarqueur < 0) || (nMarqueur == MARQUEUR_SOS) || (nMarqueur == MARQUEUR_EOI))
				{
					return info;
				}
				// The segment length is big-endian and counts its own two bytes.
				byte[] segment = __LitOctets(stream, ((stream.ReadByte() << 8) | stream.ReadByte()) - 2);
				if (segment == null)
				{
					return info;
				}
				if ((nMarqueur == MARQUEUR_APP1) && (segment.Length > 14) && (System.Text.Encoding.ASCII.GetString(segment, 0, 6) == "Exif\0\0"))
				{
					info.Orientation = __LitOrientation(segment, 6);
					return info;
				}
			}
			return info;
		}
		static byte[] __LitOctets(Stream stream, Int32 nTaille)
		{
			if (nTaille < 0)
			{
				return null;
			}
			byte[] tab = new byte[nTaille];
			Int32 nLu = 0;
			while (nLu < nTaille)
			{
				Int32 n = stream.Read(tab, nLu, nTaille - nLu);
				if (n <= 0)
				{
					return null;
				}
				nLu += n;
			}
			return tab;
		}
		// The TIFF header starts at nDebut: "II" (Intel, little-endian) or "MM" (Motorola,
		// big-endian), 42, then the offset of the first IFD from that header. Each IFD entry is 12
		// bytes: tag, type, count, then the value itself when it fits in 4 bytes (a SHORT here).
		static ExifOrientation __LitOrientation(byte[] segment, Int32 nDebut)
		{
			bool bMotorola = (segment[nDebut] == (byte)'M');
			Int32 nIFD = nDebut + __LitEntier(segment, nDebut + 4, 4, bMotorola);
			if ((nIFD < nDebut) || (nIFD + 2 > segment.Length))
			{
				return 0;
			}
			Int32 nNbEntrees = __LitEntier(segment, nIFD, 2, bMotorola);
			for (Int32 i = 0; i < nNbEntrees; i++)
			{
				Int32 nEntree = nIFD + 2 + i * 12;
				if (nEntree + 12 > segment.Length)
				{
					break;
				}
				if (__LitEntier(segment, nEntree, 2, bMotorola) == TAG_ORIENTATION)
				{
					return (ExifOrientation)__LitEntier(segment, nEntree + 8, 2, bMotorola);
				}
			}
			return 0;
		}
		static Int32 __LitEntier(byte[] tab, Int32 nPos, Int32 nTaille, bool bMotorola)
		{
			Int32 nValeur = 0;
			for (Int32 i = 0; i < nTaille; i++)
			{
				nValeur |= tab[nPos + i] << (8 * (bMotorola ? (nTaille - 1 - i) : i));
			}
			return nValeur;
		}
	}
}
