using System.Windows.Media;
using System;
using System.Windows;

namespace GARRIRO.Interne.Util.Couleur
{
	/// <summary>
	/// Classe permettant de convertir une couleur du système RVB dans le système colorimétrique TSL (Teinte, Saturation, Luminosité)
	/// </summary>
	public static class UtilCouleur
	{
        /// <summary>
        /// Retourne une couleur .NET (de type Color) à partir d'une couleur du système RVB.
        /// </summary>
        /// <param name="nRGB">Couleur (valeur entière) du système RVB.</param>
        /// <returns></returns>
        /// <remarks>
        /// Dans la plupart des cas, nRGB sera directement une valeur RVB.
        /// Néanmoins, il peut également contenir la valeur d'une couleur système (comme les couleurs de scheme 
        /// pour le thème de Windows.
        /// </remarks>
        public static Color s_RGB2Color(uint nRGB)
        {
            // System colour codes are matched on the full 32-bit value first. Their high byte is
            // never zero, so a plain RGB value from s_nConstruitRGB, whose high byte is zero,
            // cannot match one.
            switch (nRGB)
            {                
                case IDCouleursSysteme.TexteFenetre:
                case IDCouleursSysteme.Texte:
                case IDCouleursSysteme.MenuTexte:
                    return   UtilCouleur.SystemColors.PhoneForegroundColor;
                case IDCouleursSysteme.FondFenetre:
                    return UtilCouleur.SystemColors.PhoneBackgroundColor;
                case IDCouleursSysteme.SelectionTexte:
                    return UtilCouleur.SystemColors.PhoneTextSelectionColor;
                case IDCouleursSysteme.Selection:
                    return UtilCouleur.SystemColors.PhoneAccentColor;
                case IDCouleursSysteme.FondAscenseur:
                case IDCouleursSysteme.MenuFond:
                    return UtilCouleur.SystemColors.PhoneChromeColor;
                case IDCouleursSysteme.Transparent:
                case IDCouleursSysteme.Transparent55:
                    {
                        // Transparent codes keep the background colour's RGB with alpha set to 0.
                        Color transparentColor = UtilCouleur.SystemColors.PhoneBackgroundColor;
                        transparentColor.A = 0;
                        return transparentColor;
                    }
            }

            // Any value not in the table is read as plain RGB and its high byte is ignored. The
            // low byte goes into Color.R and bits 16-23 into Color.B, which matches the
            // s_nConstruitRGB layout despite the local variable names.
            byte nBlue = (byte)(nRGB & 0xFF);
            byte nGreen = (byte)((nRGB >> 8) & 0xFF);
            byte nRed = (byte)((nRGB >> 16) & 0xFF);
            return Color.FromArgb(0xFF, nBlue, nGreen, nRed);
        }

        public static bool s_bCouleurTransparente(uint nCouleur)
        {
            return nCouleur == IDCouleursSysteme.Transparent
                || nCouleur == IDCouleursSysteme.Transparent55;
        }

        /// <summary>
        /// Retourne un brush .NET (de type SolidColorBrush) à partir d'une couleur du système RVB.
        /// </summary>
        /// <param name="nRGB">Couleur (valeur entière) du système RVB.</param>
        /// <returns></returns>
        /// <remarks>
        /// Dans la plupart des cas, nRGB sera directement une valeur RVB.
        /// Néanmoins, il peut également contenir la valeur d'une couleur système (comme les couleurs de scheme 
        /// pour le thème de Windows.
        /// </remarks>
        public static Brush s_RGB2Brush(uint nRGB)
        {
            // The transparent codes are handled before the switch so they map to the shared
            // TransparentBrush instead of a new brush.
            if (s_bCouleurTransparente(nRGB))
                return UtilCouleur.SystemBrush.TransparentBrush;

            switch (nRGB)
            {
                case IDCouleursSysteme.TexteFenetre:
                case IDCouleursSysteme.Texte:
                case IDCouleursSysteme.MenuTexte:
                    return UtilCouleur.SystemBrush.PhoneForegroundBrush;
                case IDCouleursSysteme.FondFenetre:
                    return UtilCouleur.SystemBrush.PhoneBackgroundBrush;
                case IDCouleursSysteme.SelectionTexte:
                    return UtilCouleur.SystemBrush.PhoneTextSelectionBrush;
                case IDCouleursSysteme.Selection:
                    return UtilCouleur.SystemBrush.PhoneAccentBrush;
                case IDCouleursSysteme.FondAscenseur:
                case IDCouleursSysteme.MenuFond:
                    return UtilCouleur.SystemBrush.PhoneChromeBrush;                
            }

            // Any other value gets a new opaque SolidColorBrush on each call.
            return new SolidColorBrush(s_RGB2Color(nRGB));
        }


        /// <summary>
        /// Retourne la valeur de la couleur représentée par une couleur .NET (de type Color).
        /// </summary>
        /// <param name="color">Une couleur (de type Color).</param>
        /// <returns></returns>
        public static uint s_Color2RGB(Color color)
        {
            // Alpha is dropped. The result is always in the red-low-byte layout.
            return (uint)s_nConstruitRGB(color.R, color.G, color.B);
        }

        /// <summary>
        /// Retourne la valeur de la couleur représentée par un brush .NET (de type SolidColorBrush).
        /// </summary>
        /// <param name="brush">Un brush .NET (de type SolidColorBrush).</param>
        /// <returns></returns>
        public static uint s_Brush2RGB(Brush brush)
        {
            // Any brush that is not a SolidColorBrush gives 0, which cannot be told apart from
            // black.
            if (brush is SolidColorBrush)
                return s_Color2RGB(((SolidColorBrush)brush).Color);

            return 0;
        }

		/// <summary>
		/// Génère une valeur RVB à partir des composants rouge, vert et bleu.
		/// </summary>
		/// <param name="nRouge">Intensité du rouge (entier entre 0 et 255)</param>
		/// <param name="nVert">Intensité du vert (entier entre 0 et 255)</param>
		/// <param name="nBleu">Intensité du bleu (entier entre 0 et 255)</param>
		/// <returns></returns>
        public static int s_nConstruitRGB(int nRouge, int nVert, int nBleu)
		{
			// Components must already be within 0-255, because overflow bits land in the next
			// channel. For example, (255, 0, 1) gives 0x0100FF.
			return nRouge | (nVert << 8) | (nBleu << 16);
		}


        /// <summary>
        /// Génère une valeur ARGB à partir des composants rouge, vert et bleu.
        /// </summary>
        /// <param name="nRouge">Intensité du rouge (entier entre 0 et 255)</param>
        /// <param name="nVert">Intensité du vert (entier entre 0 et 255)</param>
        /// <param name="nBleu">Intensité du bleu (entier entre 0 et 255)</param>
        /// <param name="nAlpha">Indice de transparence (entier entre 0 et 255)</param>
        /// <returns></returns>
        public static int s_nConstruitARGB(int nAlpha, int nRouge, int nVert, int nBleu)
        {
            // An alpha of 128 or more sets the sign bit, so the result is a negative int.
            return nRouge | (nVert << 8) | (nBleu << 16) | (nAlpha << 24);
        }


		/// <summary>
		/// Extrait les composants d'une couleur donnée sous la forme d'un tableau RVB.
		/// </summary>
		/// <param name="nRVB">Couleur au format RVB.</param>
		/// <returns></returns>
        public static int[] s_ExtraitRGB(int nRVB)
		{
			// Despite the names, the array returned is {low byte, middle byte, bits 16-23}. In the
			// s_nConstruitRGB layout that is {red, green, blue}, which is the order s_RGB2TSL
			// passes to FromRgb.
			int nRouge = (nRVB >> 16) & 0xFF;
			int nVert = (nRVB >> 8) & 0xFF;
			int nBleu = (nRVB) & 0xFF;
			return new int[] {nBleu, nVert, nRouge};
		}

        /// <summary>
        /// Extrait les composants d'une couleur donnée sous la forme d'un tableau ARGB.
        /// </summary>
        /// <param name="nRVB">Couleur au format RVB.</param>
        /// <returns></returns>
        public static int[] s_ExtraitARGB(int nRVB)
        {
            // The order returned is {alpha, low byte, middle byte, bits 16-23}, so
            // s_nConstruitARGB output comes back as {A, R, G, B}.
            int nAlpha = (nRVB >> 24) & 0xFF;
            int nRouge = (nRVB >> 16) & 0xFF;
            int nVert = (nRVB >> 8) & 0xFF;
            int nBleu = (nRVB) & 0xFF;
            return new int[] { nAlpha, nBleu, nVert, nRouge };
        }

        /// <summary>
        /// Retourne la valeur ARGB de la couleur représentée par une couleur .NET (de type Color).
        /// </summary>
        /// <param name="color">Une couleur (de type Color).</param>
        /// <returns></returns>
        public static int s_Color2ARGB(Color color)
        {
            // This layout puts R in bits 16-23 and B in the low byte, the reverse of
            // s_nConstruitARGB. Values from the two are not interchangeable.
            return (color.A << 24) | (color.R << 16) | (color.G << 8) | (color.B);
        }

        /// <summary>
		/// Retourne une couleur au format Teinte/Saturation/Luminosité (TSL) à partir d'une couleur au format RVB.
		/// </summary>
		/// <param name="nRVB">Couleur au format RVB.</param>
		/// <returns></returns>
        public static int[] s_RGB2TSL(int nRVB)
		{
			int[] aRVB = s_ExtraitRGB(nRVB);
			HslColor hsbColor = HslColor.FromRgb((byte)aRVB[0], (byte)aRVB[1], (byte)aRVB[2]);
			// Saturation and lightness are fractions from 0 to 1, scaled to percentages and
			// truncated. For example, pure red 0x0000FF gives {0, 100, 50}.
			return new int[] {(int) hsbColor.H, (int) (hsbColor.S*100), (int) (hsbColor.L*100)};
		}

        /// <summary>
        /// Retourne une couleur au format TSL à partir d'un entier définissant une couleur au format ARGB.
        /// </summary>
        /// <param name="nARGB">La couleur représentée par un entier en format RGBA</param>
        /// <returns></returns>
        public static HslColor s_ARGB2TSLColor(int nARGB)
        {
            int[] aRVB = s_ExtraitARGB(nARGB);
            // The bytes are passed as A, then the low, middle and high bytes, which become
            // HslColor's A, R, G and B.
            HslColor hsbColor = HslColor.FromArgb((byte)aRVB[0], (byte)aRVB[1], (byte)aRVB[2], (byte)aRVB[3]);
            return hsbColor;
        }

		/// <summary>
		/// Retourne une couleur au format RVB à partir d'une couleur définie selon le système Teinte/Saturation/Luminosité (TSL).
		/// </summary>
		/// <param name="nTeinte">Teinte de la couleur souhaitée (entier entre 0 et 360)</param>
		/// <param name="nSaturation">Saturation de la couleur souhaitée (entier entre 0 et 100)</param>
		/// <param name="nLuminosite">Luminosité de la couleur souhaitée (entier entre 0 et 100)</param>
		/// <returns></returns>
        public static int s_nTSLToRGB(int nTeinte, int nSaturation, int nLuminosite)
		{
			// Saturation and lightness are turned from percentages into the 0-1 fractions HslColor
			// expects. The hue stays in degrees.
			HslColor hsbColor = new HslColor()
			{
				A = 1.0,
				H = nTeinte,
				S = ((double)nSaturation)/100,
				L = ((double)nLuminosite)/100
			};
			byte[] aRVB = hsbColor.ToARGB();
			// ToARGB returns {A, R, G, B}, so alpha is dropped and the components are packed
			// red-low-byte.
			return s_nConstruitRGB(aRVB[1], aRVB[2], aRVB[3]);
		}

        /// <summary>
        /// Retourne une couleur au format ARGB à partir d'une couleur définie selon le système Teinte/Saturation/Luminosité (TSL).
        /// </summary>
        /// <param name="nTeinte">Teinte de la couleur souhaitée (entier entre 0 et 360)</param>
        /// <param name="nSaturation">Saturation de la couleur souhaitée (entier entre 0 et 100)</param>
        /// <param name="nLuminosite">Luminosité de la couleur souhaitée (entier entre 0 et 100)</param>
        /// <returns></returns>
        public static int s_nTSLToARGB(int nTeinte, int nSaturation, int nLuminosite)
        {
            // Alpha is fixed at fully opaque, so byte 0 is always 255 and the result is always
            // negative.
            HslColor hsbColor = new HslColor()
            {
                A = 1.0,
                H = nTeinte,
                S = ((double)nSaturation) / 100,
                L = ((double)nLuminosite) / 100
            };
            byte[] aRVB = hsbColor.ToARGB();
            // Byte 0 is alpha, and it ends up in the top byte.
            return s_nConstruitARGB(aRVB[0], aRVB[1], aRVB[2], aRVB[3]);
        }

		/// <summary>
		/// One colour channel is derived from two intermediate values and a hue in degrees. The
		/// result is clamped to 0-255.
		/// </summary>
		private static int __nCalculeComposantRGB(double fRm1, double fRm2, double fRelativeHue)
		{
			// Only a single wrap of 360 is applied, so the hue must lie within -360 to 720.
			if (fRelativeHue > 360d)
			{
				fRelativeHue -= 360;
			}
			else if (fRelativeHue < 0d)
			{
				fRelativeHue += 360;
			}

			if (fRelativeHue < 60d)
				fRm1 = fRm1 + (fRm2 - fRm1) * fRelativeHue / 60d;
			else if (fRelativeHue < 180d)
				fRm1 = fRm2;
			else if (fRelativeHue < 240d)
				fRm1 = fRm1 + (fRm2 - fRm1) * (240d - fRelativeHue) / 60d;

			// Rounding and then clamping keep small floating-point overshoot from wrapping past a
			// valid byte.
			int nChannel = (int) System.Math.Round(fRm1 * 255.0f);
			if (nChannel < 0)
				nChannel = 0;
			else if (nChannel > 255)
				nChannel = 255;
			return nChannel;

		}

        /// <summary>
        /// Hue is in degrees and should stay within 0 to 360. A, S and L are fractions from 0 to 1.
        /// </summary>
        public struct HslColor
        {
            public double A;
            public double H;
            public double S;
            public double L;

            private static double ByteToPct(byte v)
            {
                double ret = v;
                ret /= 255;
                return ret;
            }

            /// <summary>
            /// Adding 0.5 before truncating rounds to the nearest byte. Clamping covers values
            /// outside 0-1. For example, 0.5 becomes 128.
            /// </summary>
            private static byte PctToByte(double pct)
            {
                pct *= 255;
                pct += 0.5;
                if (pct > 255)
                    pct = 255;
                if (pct < 0)
                    pct = 0;
                return (byte)pct;
            }

            public static HslColor FromColor(Color c)
            {
                return FromArgb(c.A, c.R, c.G, c.B);
            }

            public static HslColor FromArgb(byte A, byte R, byte G, byte B)
            {
                HslColor ret = FromRgb(R, G, B);
                ret.A = ByteToPct(A);
                return ret;
            }

            public static HslColor FromRgb(byte R, byte G, byte B)
            {
                HslColor ret = new HslColor();
                ret.A = 1.0;

                double r = ByteToPct(R);
                double g = ByteToPct(G);
                double b = ByteToPct(B);

                double max = Math.Max(b, Math.Max(r, g));
                double min = Math.Min(b, Math.Min(r, g));

                // When max equals min, the colour is a grey. The hue is then undefined and set to
                // 0.
                if (max == min)
                {
                    ret.H = 0;
                }
                else if (max == r && g >= b)
                {
                    ret.H = 60 * ((g - b) / (max - min));
                }
                else if (max == r && g < b)
                {
                    // Adding 360 keeps the hue non-negative when red is the maximum and blue
                    // exceeds green.
                    ret.H = 60 * ((g - b) / (max - min)) + 360;
                }
                else if (max == g)
                {
                    ret.H = 60 * ((b - r) / (max - min)) + 120;
                }
                else if (max == b)
                {
                    ret.H = 60 * ((r - g) / (max - min)) + 240;
                }

                ret.L = 0.5 * (max + min);

                // The divisions below cannot divide by zero. L can only be 0 or 1 when max equals
                // min, and that case is handled here first.
                if (max == min)
                {
                    ret.S = 0;
                }
                else if (ret.L <= .5)
                {
                    ret.S = (max - min) / (2 * ret.L);
                }
                else if (ret.L > .5)
                {
                    ret.S = (max - min) / (2 - (2 * ret.L));
                }

                return ret;
            }

            public HslColor Lighten(double pct)
            {
                return new HslColor()
                           {
                               A = A,
                               H = H,
                               S = S,
                               L = Math.Min(Math.Max(L + pct, 0), 1)
                           };
            }

            public HslColor Darken(double pct)
            {
                return Lighten(-pct);
            }

            /// <summary>
            /// A single wrap is enough here, because h lies in 0-1 and the offsets used are only
            /// plus or minus 1/3.
            /// </summary>
            double norm(double d)
            {
                if (d < 0)
                    d += 1;
                if (d > 1)
                    d -= 1;
                return d;
            }

            /// <summary>
            /// This is a piecewise interpolation between p and q over the six sixths of the hue
            /// circle.
            /// </summary>
            double getComponent(double tc, double p, double q)
            {
                double retVal;
                if (tc < (1d/6))
                    retVal = p + (q - p) * 6 * tc;
                else if (tc < .5)
                    retVal = q;
                else if (tc < (2d/3))
                    retVal = p + (q - p) * 6 * ((2d/3) - tc);
                else
                    retVal = p;
                return retVal;
            }

            public byte[] ToARGB()
            {
                double q = 0;

                // q is the upper bound of the channel range and p is the lower bound, mirrored
                // around L.
                if (L < .5)
                    q = L * (1 + S);
                else
                    q = L + S - (L * S);

                double p = 2*L - q;

                double h = H/360;

                // Despite the names, a is the red channel, r is green and g is blue. The array is
                // therefore {A, R, G, B}. For example, H = 120, S = 1 and L = 0.5 give {255, 0,
                // 255, 0}.
                double a = getComponent(norm(h + (1d/3)), p, q);
                double r = getComponent(norm(h), p, q);
                double g = getComponent(norm(h - (1d/3)), p, q);

                return new byte[] { PctToByte(A), PctToByte(a), PctToByte(r), PctToByte(g) };
            }

            public Color ToColor()
            {
                byte[] a = ToARGB();
                // ToARGB's order matches Color.FromArgb(a, r, g, b).
                return Color.FromArgb(a[0], a[1], a[2], a[3]);
            }
        }


		#region Classes internes

        /// <summary>
        /// Palette de couleurs système sous Phone 8.
        /// </summary>
        public static class SystemColors
        {
            public static Color PhoneBackgroundColor
            {
                // Each getter casts a value from the application resources on every access. A
                // missing key or a wrong type throws, and the reads belong on the UI thread.
                get { return (Color)Application.Current.Resources["PhoneBackgroundColor"]; }
            }

            public static Color PhoneForegroundColor
            {
                get { return (Color) Application.Current.Resources["PhoneForegroundColor"]; }
            }

            public static Color PhoneContrastForegroundColor
            {
                get { return (Color)Application.Current.Resources["PhoneContrastForegroundColor"]; }
            }

            public static Color PhoneContrastBackgroundColor
            {
                get { return (Color) Application.Current.Resources["PhoneContrastBackgroundColor"]; }
            }

            public static Color PhoneAccentColor
            {
                get { return (Color) Application.Current.Resources["PhoneAccentColor"]; }
            }

            public static Color PhoneDisabledColor
            {
                get { return (Color) Application.Current.Resources["PhoneDisabledColor"]; }
            }

            public static Color PhoneTextSelectionColor
            {
                get { return (Color) Application.Current.Resources["PhoneTextSelectionColor"]; }
            }

            public static Color PhoneTextBoxForegroundColor
            {
                get { return (Color) Application.Current.Resources["PhoneTextBoxForegroundColor"]; }
            }

            public static Color PhoneTextBoxColor
            {
                get { return (Color) Application.Current.Resources["PhoneTextBoxColor"]; }
            }

            public static Color PhoneTextBoxEditBackgroundColor
            {
                get { return (Color) Application.Current.Resources["PhoneTextBoxEditBackgroundColor"]; }
            }

            public static Color PhoneChromeColor
            {
                get { return (Color) Application.Current.Resources["PhoneChromeColor"]; }
            }            
        }


        /// <summary>
        /// Brush système.
        /// </summary>
        /// <remarks>
        /// Les brush les plus intéressants sont :
        /// PhoneForegroundBrush (brush associé à la couleur PhoneForegroundColor)
        /// PhoneBackgroundBrush
        /// PhoneAccentBrush
        /// </remarks>
        public static class SystemBrush
        {
            public static Brush PhoneBackgroundBrush
            {
                // A shared theme brush is returned, not a copy.
                get { return (Brush)Application.Current.Resources["PhoneBackgroundBrush"]; }
            }

            public static Brush PhoneForegroundBrush
            {
                get { return (Brush)Application.Current.Resources["PhoneForegroundBrush"]; }
            }

            public static Brush PhoneAccentBrush
            {
                get { return (Brush)Application.Current.Resources["PhoneAccentBrush"]; }
            }

            public static Brush PhoneDisabledBrush
            {
                get { return (Brush)Application.Current.Resources["PhoneDisabledBrush"]; }
            }

            public static Brush PhoneTextSelectionBrush
            {
                get { return (Brush)Application.Current.Resources["PhoneTextSelectionBrush"]; }
            }

            public static Brush PhoneTextBoxForegroundBrush
            {
                get { return (Brush)Application.Current.Resources["PhoneTextBoxForegroundBrush"]; }
            }

            public static Brush PhoneTextBoxBrush
            {
                get { return (Brush)Application.Current.Resources["PhoneTextBoxBrush"]; }
            }

            public static Brush PhoneTextBoxEditBackgroundBrush
            {
                get { return (Brush)Application.Current.Resources["PhoneTextBoxEditBackgroundBrush"]; }
            }

            public static Brush TransparentBrush
            {
                get { return (Brush)Application.Current.Resources["TransparentBrush"]; }
            }

            public static Brush PhoneChromeBrush
            {
                get
                {
                    return (Brush)Application.Current.Resources["PhoneChromeBrush"];
                }
            }
        }


        public static class IDCouleursSysteme
        {
            /// <summary>
            /// These codes all have a non-zero high byte, so they cannot collide with plain RGB
            /// values.
            /// </summary>
            public const uint Automatique = 0xFF000001;
            public const uint Texte = 0xF4000000;
            public const uint FondFenetre = 0xF4800000;

            public const uint Selection = 0xF5000000;
            public const uint SelectionTexte = 0xF5800000;

            public const uint TexteFenetre = 0xF1000000;
            public const uint FondAscenseur = 0xF6800000;
            public const uint MenuFond = 0xF7000001;
            public const uint MenuTexte = 0xF7000000;

            // Couleurs transparentes 
            public const uint Transparent = 0xFF000000;
            /// <summary>
            /// As a uint this is all bits set, which is -1 when viewed as an int.
            /// </summary>
            public const uint Transparent55 = 0xFFFFFFFF;
            public const uint CODEInvalid = 0xFBADC0DE;
        }
		#endregion
	}
}
