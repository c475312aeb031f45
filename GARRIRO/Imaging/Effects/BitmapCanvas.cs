using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.Couleur;

#pragma warning disable

namespace GARRIRO.Imaging.Effects
{
    #region Classes

    public partial class BitmapCanvas
    {
        internal WriteableBitmap Bitmap;

        public BitmapCanvas(int pixelWidth, int pixelHeight)
        {
            Bitmap = new WriteableBitmap(pixelWidth, pixelHeight);
        }

        /// <summary>
        /// A null element leaves Bitmap null, and every drawing method then does nothing.
        /// </summary>
        public BitmapCanvas(UIElement element)
        {
            if (element != null)
            {
                CaptureElement(element);
            }
        }

    #region .NET SL/UWP

    #region Méthodes

        public BitmapSource Source => Bitmap;

        /// <summary>
        /// Runs on the UI thread and returns only after the delegate has set the result. Returns
        /// false when rendering the element fails, and Bitmap keeps its previous value.
        /// </summary>
        public Boolean CaptureElement(UIElement eltSrc)
        {
            Boolean resultat = false;

            SmartDispatch.s_DansThreadUI(() => {
                try
                {
                    this.Bitmap = new WriteableBitmap(element: eltSrc, transform: new MatrixTransform());
                    resultat = true;
                }
                catch (Exception)
                {
                }
            });
            return resultat;
        }

        /// <summary>
        /// Coordinates outside the bitmap are ignored silently.
        /// </summary>
        public void DrawPixel(int x, int y, Color c)
        {
            Action action = () =>
            {
                SetPixelValue(x, y, c);
                Bitmap.Invalidate();

            };

            if (Bitmap != null)
                SmartDispatch.s_DansThreadUI(action);
        }

        /// <summary>
        /// Covers x to x + width - 1 and y to y + height - 1: the border, p.Width pixels wide, is
        /// drawn inside these bounds and fill covers the rest. A transparent fill or pen, or the
        /// None style, leaves that part untouched.
        /// </summary>
        public void DrawRectangle(int x, int y, int width, int height, SolidColor fill, Pen p)
        {
            Action action = () =>
            {
                int nTrait = (p.Style == Pen.LineStyle.None || p.Color.A == 0) ? 0 : p.Width;
                for (int j = y; j < y + height; j++)
                    for (int i = x; i < x + width; i++)
                    {
                        if (i < x + nTrait || i >= x + width - nTrait || j < y + nTrait || j >= y + height - nTrait)
                            SetPixelValue(i, j, p.Color);
                        else if (fill.Color.A != 0)
                            SetPixelValue(i, j, fill.Color);
                    }
                Bitmap.Invalidate();
            };

            if (Bitmap != null)
                SmartDispatch.s_DansThreadUI(action);

        }

        private void SetPixelValue(int x, int y, Color c)
        {
            // Pixels is row-major, so on a 100-pixel-wide bitmap (3, 2) is index 3 + 2 * 100 =
            // 203.
            if (x >= 0 && x < Bitmap.PixelWidth && y >= 0 && y < Bitmap.PixelHeight)
                Bitmap.Pixels[x + y * Bitmap.PixelWidth] = UtilCouleur.s_Color2ARGB(c);
        }

        /// <summary>
        /// Dash patterns counted in pen widths, drawn then skipped in turn; Solid draws every unit.
        /// </summary>
        private static bool __bTrace(Pen.LineStyle style, int nUnite)
        {
            int[] motif;
            switch (style)
            {
                case Pen.LineStyle.Dash: motif = new[] { 3, 1 }; break;
                case Pen.LineStyle.Dot: motif = new[] { 1, 1 }; break;
                case Pen.LineStyle.DashDot: motif = new[] { 3, 1, 1, 1 }; break;
                case Pen.LineStyle.DashDotDot: motif = new[] { 3, 1, 1, 1, 1, 1 }; break;
                default: return true;
            }
            int nTotal = 0;
            foreach (int n in motif)
                nTotal += n;
            int nPosition = nUnite % nTotal;
            for (int i = 0; i < motif.Length; i++)
            {
                if (nPosition < motif[i])
                    return i % 2 == 0;
                nPosition -= motif[i];
            }
            return true;
        }



        #region DrawLine
        /// <summary>
        /// Endpoints are absolute bitmap coordinates and both are drawn. Each step along the
        /// longer axis stamps a round dot as wide as the pen; a transparent pen or the None style
        /// draws nothing.
        /// </summary>
        public void DrawLine(int X1, int Y1, int X2, int Y2, Pen p)
        {

            Action action = () =>
            {
                if (p.Style == Pen.LineStyle.None || p.Color.A == 0)
                    return;

                int nPas = Math.Max(Math.Abs(X2 - X1), Math.Abs(Y2 - Y1));
                double dRayon = Math.Max(p.Width, 1) / 2.0;
                int nRayon = (int)dRayon;
                for (int n = 0; n <= nPas; n++)
                {
                    if (!__bTrace(p.Style, n / Math.Max(p.Width, 1)))
                        continue;
                    int x = nPas == 0 ? X1 : X1 + (int)Math.Round((double)(X2 - X1) * n / nPas);
                    int y = nPas == 0 ? Y1 : Y1 + (int)Math.Round((double)(Y2 - Y1) * n / nPas);
                    for (int dy = -nRayon; dy <= nRayon; dy++)
                        for (int dx = -nRayon; dx <= nRayon; dx++)
                            if (dx * dx + dy * dy <= dRayon * dRayon)
                                SetPixelValue(x + dx, y + dy, p.Color);
                }
                Bitmap.Invalidate();
            };

            if (Bitmap != null)
                SmartDispatch.s_DansThreadUI(action);
        }
        #endregion


        /// <summary>
        /// Hue shifts by degrees, saturation and lightness by hundredths, so 20 adds 0.2. All zero
        /// returns at once without visiting any pixel.
        /// </summary>
        public void AdjustHsv(int N_Nuance, int N_Gamma, int N_Vibrance)
        {
            
            if (N_Nuance == 0 && N_Gamma == 0 && N_Vibrance == 0)
                return;

            Action action = () =>
                                    {
                                        for (Int32 pixelIndex = 0, lenght = Bitmap.Pixels.Length; pixelIndex < lenght; pixelIndex++)
                                        {
                                            int nPixel = Bitmap.Pixels[pixelIndex];
                                            var hsl = UtilCouleur.HslColor.FromArgb((byte)(nPixel >> 24), (byte)(nPixel >> 16), (byte)(nPixel >> 8), (byte)nPixel);

                                            // The hue wraps into 0-360 for a shift of either sign.
                                            if (N_Nuance != 0)
                                                hsl.H = ((hsl.H + N_Nuance) % 360.0 + 360.0) % 360.0;

                                            if (N_Gamma > 0) 
												hsl.S = Math.Min(hsl.S + N_Gamma / 100.0, 1.0);
                                            else if (N_Gamma < 0)
                                                hsl.S = Math.Max(hsl.S + N_Gamma / 100.0, 0.0);

                                            if (N_Vibrance > 0)
                                                hsl.L = Math.Min(hsl.L + N_Vibrance / 100.0, 1.0);
                                            else if (N_Vibrance < 0)
                                                hsl.L = Math.Max(hsl.L + N_Vibrance / 100.0, 0.0);

                                            // Pixels hold A, R, G, B from the high byte down.
                                            Bitmap.Pixels[pixelIndex] = UtilCouleur.s_Color2ARGB(hsl.ToColor());
                                        }

                                        Bitmap.Invalidate();
                                    };

            if (Bitmap != null)
                SmartDispatch.s_DansThreadUI(action);
        }

    #endregion

    #endregion
    }

    #endregion
}
