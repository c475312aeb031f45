using System;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Media.Imaging;

#pragma warning disable

namespace Canvas.Effects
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
        /// Runs on the UI thread and returns only after the delegate has set the result. If
        /// rendering the element throws, a ManagedVisual falls back to a blank bitmap sized from
        /// its hosted control's Width and Height. Returns false when both attempts fail, and Bitmap
        /// keeps its previous value.
        /// </summary>
        public Boolean CaptureElement(UIElement eltSrc)
        {
            Boolean resultat = false;

            UiDispatcher.DispatcherInvoke(() => {
                try
                {
                    this.Bitmap = new WriteableBitmap(element: eltSrc, transform: new MatrixTransform());
                    resultat = true;
                }
                catch (Exception)
                {

                    if (eltSrc != null)
                    {
                        try
                        {
                            if (eltSrc is ManagedVisual)
                            {
                                var control = ((VisualHost)((ManagedVisual)eltSrc).GetHost()).GetVisual();
                                // Width and Height are cast to int, so NaN or fractional sizes are
                                // not kept exactly.
                                this.Bitmap = new WriteableBitmap((int)((FrameworkElement)control).Width, (int)((FrameworkElement)control).Height);
                                resultat = true;
                            }
                        }
                        catch (Exception) { }
                    }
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
                UiDispatcher.DispatcherInvoke(action);
        }

        /// <summary>
        /// The rectangle is rendered at its offset; fill and p must be non-null when the action
        /// runs.
        /// </summary>
        public void DrawRectangle(int x, int y, int width, int height, SolidColor fill, Pen p)
        {
            Action action = () =>
            {
                var rect = new Rectangle
                {
                    Width = width,
                    Height = height
                };
                SetColor(rect, fill);
                ApplyPen(p, rect);
                var positionTransform = new TranslateTransform { X = x, Y = y };
                // Render only queues drawing into the bitmap; Invalidate is what makes it visible.
                Bitmap.Render(rect, positionTransform);
                Bitmap.Invalidate();
            };

            if (Bitmap != null)
                UiDispatcher.DispatcherInvoke(action);

        }

        private void SetPixelValue(int x, int y, Color c)
        {
            // Pixels is row-major, so on a 100-pixel-wide bitmap (3, 2) is index 3 + 2 * 100 =
            // 203.
            if (x >= 0 && x < Bitmap.PixelWidth && y >= 0 && y < Bitmap.PixelHeight)
                Bitmap.Pixels[x + y * Bitmap.PixelWidth] = ColorConverter.ToArgb(c);
        }

        private void SetColor(Shape applyer, SolidColor p)
        {
            applyer.Fill = new SolidColorBrush(p.Color);
        }



        #region DrawLine
        /// <summary>
        /// Endpoints are absolute bitmap coordinates, so an identity transform is used rather than
        /// a translation.
        /// </summary>
        public void DrawLine(int X1, int Y1, int X2, int Y2, Pen p)
        {

            Action action = () =>
            {

                System.Windows.Shapes.Line line = new System.Windows.Shapes.Line();
                line.X1 = X1;
                line.Y1 = Y1;
                line.X2 = X2;
                line.Y2 = Y2;

                this.ApplyPen(p, line);

                Bitmap.Render(line, new MatrixTransform());
                Bitmap.Invalidate();
            };

            if (Bitmap != null)
                UiDispatcher.DispatcherInvoke(action);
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
                                            var hsl = ColorConverter.FromInt(Bitmap.Pixels[pixelIndex]);

                                            if (N_Nuance != 0)
                                                hsl.H = (hsl.H + N_Nuance) % 360.0;

                                            if (N_Gamma > 0) 
												hsl.S = Math.Min(hsl.S + N_Gamma / 100.0, 1.0);
                                            else if (N_Gamma < 0)
                                                hsl.S = Math.Max(hsl.S + N_Gamma / 100.0, -1.0);

                                            if (N_Vibrance > 0)
                                                hsl.L = Math.Min(hsl.L + N_Vibrance / 100.0, 1.0);
                                            else if (N_Vibrance < 0)
                                                hsl.L = Math.Max(hsl.L + N_Vibrance / 100.0, -1.0);

                                            // The four bytes are passed to ToInt in the order
                                            // ToArray returns them.
                                            byte[] rgbSave = hsl.ToArray();

                                            Bitmap.Pixels[pixelIndex] = ColorConverter.ToInt((int) rgbSave[0], (int) rgbSave[1], (int) rgbSave[2], (int) rgbSave[3]);
                                        }

                                        Bitmap.Invalidate();
                                    };

            if (Bitmap != null)
                UiDispatcher.DispatcherInvoke(action);
        }

    #endregion

    #endregion
    }

    #endregion
}
