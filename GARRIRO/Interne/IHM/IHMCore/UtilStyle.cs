/*
 * Applies label styling (font, size, colour, weight, slant, underline, visibility and alignment)
 * to a Control or TextBlock through an IFontControl wrapper, with the writes sent to the UI
 * thread. eCalculePositionLibelle turns three position integers into a POSITIONLIBELLE, which the
 * styling step uses to show, align or collapse the label. InfoStyle is a plain IFontControl that
 * only stores the same properties, with extra accessors that convert them to a font name, an RGB
 * colour ID and booleans.
 */
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GARRIRO.Interne.IHM.IHMCore
{
	public static class UtilStyle
	{
        #region STYLE

        /// <summary>
        /// A plain Control gets no underline, because false is always passed for it.
        /// </summary>
        public static void SetStyleLibelle( this Control ctrl, string sNomPolice, double dTaille, Brush Couleur,
            bool bGras, bool bItalique, POSITIONLIBELLE ePosition )
        {
            __SetStyleIFontControl( new FontControlWrapperControl( ctrl ), sNomPolice,
                dTaille, Couleur, bGras, bItalique, false, ePosition );
        }

        /// <summary>
        /// The TextBlock overload is the only one that takes an underline flag.
        /// </summary>
        public static void SetStyleLibelle( this TextBlock ctrl, string sNomPolice, double dTaille, Brush Couleur,
            bool bGras, bool bItalique, bool bSouligne, POSITIONLIBELLE ePosition )
        {
            __SetStyleIFontControl( new FontControlWrapperTextBlock( ctrl ), sNomPolice,
                dTaille, Couleur, bGras, bItalique, bSouligne, ePosition );
        }

        private static void __SetStyleIFontControl( IFontControl ctrl, string sNomPolice, double dTaille, Brush Couleur,
            bool bGras, bool bItalique, bool bSouligne, POSITIONLIBELLE ePosition )
        {
            // All property writes run inside one action sent through SmartDispatch.s_DansThreadUI,
            // so they are made on the UI thread.
            SmartDispatch.s_DansThreadUI( new Action( () =>
            {
                ctrl.FontFamily = new FontFamily( sNomPolice );
                // dTaille is in logical units and is converted to pixels, as the PropPoliceTaille
                // setter does.
                ctrl.FontSize = DPI.s_dPoliceUniteLogique2Pixel( dTaille );
                ctrl.Foreground = Couleur;
                ctrl.FontWeight = bGras ? FontWeights.Bold : FontWeights.Normal;
                ctrl.FontStyle = bItalique ? FontStyles.Italic : FontStyles.Normal;
                ctrl.TextDecorations = bSouligne ? TextDecorations.Underline : null;

                // The five positions that show a label make it visible, left-aligned and
                // vertically centred, and SansLibelle collapses it. Any other value, such as
                // Inconnu, leaves visibility and alignment untouched.
                switch( ePosition )
                {
                    case POSITIONLIBELLE.AGauche:
                    case POSITIONLIBELLE.AGaucheCentre:
                    case POSITIONLIBELLE.Externe:
                    case POSITIONLIBELLE.ACheval:
                    case POSITIONLIBELLE.Interne:
                        ctrl.Visibility = Visibility.Visible;
                        ctrl.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        ctrl.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                        break;

                    case POSITIONLIBELLE.SansLibelle:
                        ctrl.Visibility = Visibility.Collapsed;
                        break;
                }
            } ) );
        }

        #endregion

        /// <summary>
        /// Renvoie le POSITIONLIBELLE correspondant à la position du libellé.
        /// </summary>
        /// <param name="nPositionDansCadre"> Position dans le cadre du libellé.</param>
        /// <param name="nPositionHorizontale">Position horizontale du libellé.</param>
        /// <param name="nPositionVerticale">Position verticale du libellé.</param>
        public static POSITIONLIBELLE eCalculePositionLibelle( int nPositionDansCadre, int nPositionHorizontale, int nPositionVerticale )
        {
            // For example (4, 0, 1) gives AGaucheCentre and (1, 0, 0) gives AGauche, while (0, 1,
            // 0) breaks out and gives Inconnu. Codes 2, -3, -1 and -2 ignore the other two
            // arguments.
            switch( nPositionDansCadre )
            {
                case 2:
                case -3:
                    return POSITIONLIBELLE.ACheval;
                case 0:
                    if( nPositionHorizontale == 0 && nPositionVerticale == 0 )
                        return POSITIONLIBELLE.Externe;
                    break;
                case 3:
                    if( nPositionHorizontale == 0 && nPositionVerticale == 0 )
                        return POSITIONLIBELLE.Interne;
                    break;
                case 1:
                case 4:
                    if( nPositionHorizontale == 0 && nPositionVerticale == 0 )
                        return POSITIONLIBELLE.AGauche;
                    if( nPositionHorizontale == 0 && nPositionVerticale == 1 )
                        return POSITIONLIBELLE.AGaucheCentre;
                    break;
                case -1:
                case -2:
                    return POSITIONLIBELLE.SansLibelle;
            }
            return POSITIONLIBELLE.Inconnu;
        }
    }

    /// <summary>
    /// Holds style values without touching any control; the auto-properties are only storage, and
    /// the accessors below derive their values from them.
    /// </summary>
    public class InfoStyle : IFontControl
    {
        // Note : clairement pas optimisé en mémoire, si un jour on le fait réutilisable
        //        il faudra passer en champs nullables et accès lazy si affecté
        public System.Windows.Media.FontFamily FontFamily { get; set; }
        public double FontSize { get; set; }
        public System.Windows.FontStyle FontStyle { get; set; }
        public System.Windows.FontWeight FontWeight { get; set; }
        public System.Windows.Media.Brush Foreground { get; set; }
        public System.Windows.Visibility Visibility { get; set; }
        public System.Windows.HorizontalAlignment HorizontalAlignment { get; set; }
        public System.Windows.VerticalAlignment VerticalAlignment { get; set; }
        public bool bProprieteEtenduesDispo { get; set; }
        public System.Windows.TextDecorationCollection TextDecorations { get; set; }

        public string NomPolice
        {
            get
            {
                // An unset family reads as an empty string rather than null.
                return (FontFamily == null) ? "" : FontFamily.Source;
            }
            set
            {
                FontFamily = new System.Windows.Media.FontFamily( value );
            }
        }

        /// <summary>
        /// Taille is the raw FontSize with no DPI conversion, unlike the size passed to
        /// SetStyleLibelle.
        /// </summary>
        public double Taille
        {
            get
            {
                return FontSize;
            }
            set
            {
                FontSize = value;
            }
        }

        public uint Couleur
        {
            get
            {
                // Only a solid brush gives an RGB value; no brush, or any other brush type, reads
                // as 0.
                if( Foreground != null )
                {
                    var solidColor = Foreground as System.Windows.Media.SolidColorBrush;
                    if( solidColor != null )
                        return GARRIRO.Interne.Util.Couleur.UtilCouleur.s_Color2RGB( solidColor.Color );
                }

                return 0; // Par defaut noir
            }
            set
            {
                // The Automatique ID selects the system foreground brush, so reading it back gives
                // that brush's RGB if it is solid, not the ID.
                Foreground = value == GARRIRO.Interne.Util.Couleur.UtilCouleur.IDCouleursSysteme.Automatique ? GARRIRO.Interne.Util.Couleur.UtilCouleur.SystemBrush.PhoneForegroundBrush : GARRIRO.Interne.Util.Couleur.UtilCouleur.s_RGB2Brush( value );
            }
        }

        public bool Gras
        {
            get
            {
                return FontWeight == System.Windows.FontWeights.Bold;
            }
            set
            {
                FontWeight = value ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal;
            }
        }

        public bool Italique
        {
            get
            {
                return FontStyle == System.Windows.FontStyles.Italic;
            }
            set
            {
                FontStyle = value ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal;
            }
        }

        public bool Souligne
        {
            get
            {
                // A null collection reads as false, and only a value equal to the Underline
                // collection reads as true.
                return TextDecorations == null ? false : TextDecorations == System.Windows.TextDecorations.Underline;
            }
            set
            {
                // False stores null rather than an empty collection.
                TextDecorations = value ? System.Windows.TextDecorations.Underline : null;
            }
        }
    }

}
