/*
 * Wraps a WDImage field in a private adapter that pairs it with an ImageSurface built from the
 * field and fills that surface on demand. Refresh loads a bitmap only while the surface holds
 * none, then calls W on the field. Modified starts false and changes only through its setter.
 */
using T.T.T.T;
using System.Windows.Media.Imaging;
using GARRIRO.Public.IHM.ChampImage;
using System.Runtime.CompilerServices;


namespace Imaging.Fields
{
    public class ImageField : GARRIRO.U.U.T.FieldBase
    {
        private class ImageFieldAdapter : GARRIRO.U.U.ControlBase
        {
            private ImageSurface surface;
            private WDImage field;
            private bool modified;

            public ImageFieldAdapter(WDImage champ)
            {
                surface = new ImageSurface(champ.X());
                field = champ;
                modified = false;
            }


            public ImageSurface Surface
            {
                get
                {
                    return this.surface;
                }
            }


            public WDImage Field
            {
                get
                {
                    return this.field;
                }
            }


            public bool Modified
            {
                get
                {
                    return this.modified;
                }
                set
                {
                    this.modified = value;
                }
            }


            /// <summary>
            /// Yields null when no surface exists; otherwise yields whatever surface.U() returns,
            /// which can itself be null.
            /// </summary>
            public BitmapSource Bitmap
            {
                get
                {
                    if (this.surface == null)
                    {
                        return null;
                    }
                    return this.surface.U();
                }
            }


            public void Refresh()
            {
                // Once a bitmap is present, further Refresh calls do nothing, so an existing image
                // is not reloaded.
                if (!this.HasBitmap())
                {
                    this.surface.U(this.field.X());
                    this.field.W();
                }
            }


            /// <summary>
            /// True only when the surface's U() returns a non-null bitmap.
            /// </summary>
            public bool HasBitmap()
            {
                return this.surface.U() != null;
            }
        }
    }
}
