/*
 * Wraps one fill Color. The parameterless constructor leaves the default Color, whose zero alpha
 * makes DrawRectangle skip the fill, and Clone returns a new wrapper with the same color.
 */
using System.Windows.Media;

#pragma warning disable

namespace GARRIRO.Imaging.Effects
{
    #region Classes

    public class SolidColor
    {
        internal Color BaseColor;

        public SolidColor(Color cCouleur)
        {
            BaseColor = cCouleur;
        }

        public SolidColor()
        {
        }

        public Color Color
        {
            get { return BaseColor; }
            set { BaseColor = value; }
        }

        public SolidColor Clone()
        {
            return new SolidColor(BaseColor);
        }
    }

    #endregion
}
