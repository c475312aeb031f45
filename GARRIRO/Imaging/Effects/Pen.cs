/*
 * Carries stroke settings as mutable fields behind matching properties; BitmapCanvas reads Color,
 * Width and Style when it draws lines and rectangle borders, while Cap and Join are only stored
 * and copied. Clone duplicates all five settings so one copy can be changed without touching the
 * other.
 */
using System.Windows.Media;

#pragma warning disable

namespace GARRIRO.Imaging.Effects
{
    #region Classes

    public class Pen
    {
        internal Color StrokeColor;
        internal int StrokeWidth;
        internal CapStyle cap;
        internal JoinStyle join;
        /// <summary>
        /// Neither constructor sets this, so a new pen starts at Solid, the enum's zero value.
        /// </summary>
        internal LineStyle style;

        public Pen(Color cCouleur, int nEpaisseur = 1)
        {
            StrokeColor = cCouleur;
            StrokeWidth = nEpaisseur;
            cap = CapStyle.None;
            join = JoinStyle.Miter;
        }

        /// <summary>
        /// Leaves StrokeColor at the default Color, whose alpha is zero, so BitmapCanvas draws
        /// nothing with this pen until Color is set.
        /// </summary>
        public Pen()
        {
            StrokeWidth = 1;
            cap = CapStyle.None;
            join = JoinStyle.Miter;
        }

        public Color Color
        {
            get { return StrokeColor; }
            set { StrokeColor = value; }
        }

        /// <summary>
        /// DrawLine treats a width below 1 as 1; DrawRectangle uses it as the border thickness, so
        /// 0 leaves no border.
        /// </summary>
        public int Width
        {
            get { return StrokeWidth; }
            set { StrokeWidth = value; }
        }

        public CapStyle Cap
        {
            get { return cap; }
            set { cap = value; }
        }

        public JoinStyle Join
        {
            get { return join; }
            set { join = value; }
        }

        public LineStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// Copies color, width, cap, join and style, so changes to the copy never touch this pen.
        /// </summary>
        public Pen Clone()
        {
            Pen copy = new Pen(StrokeColor, StrokeWidth);
            copy.cap = cap;
            copy.join = join;
            copy.style = style;
            return copy;
        }

        #region Enums

        public enum CapStyle
        {
            None = 0,
            Flat = 1,
            Round = 2,
            Square = 3,
            Triangle = 4,
            Arrow = 5,
        }

        public enum JoinStyle
        {
            Miter = 0,
            RoundJoin = 1,
            Bevel = 2,
            Clip = 3,
        }

        public enum LineStyle
        {
            Solid = 0,
            Dash = 1,
            Dot = 2,
            DashDot = 3,
            DashDotDot = 4,
            None = 5,
        }

        #endregion
    }

    #endregion
}
