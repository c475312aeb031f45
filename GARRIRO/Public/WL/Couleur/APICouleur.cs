using System.Windows;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.Couleur;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Public.WL.Couleur
{
    /// <summary>
    /// Public colour functions. RGB integers put red in the low byte, green in the next byte and
    /// blue in bits 16-23, as built by UtilCouleur.s_nConstruitRGB.
    /// </summary>
    public static class APICouleur
    {
        /// <summary>
        /// These numeric values are the codes callers pass to GEN_SysCouleur, so changing them
        /// changes the public contract.
        /// </summary>
        private enum CodeSysCouleur
        {
            scFondFenetre = 5,
            scTexteFenetre = 8,
            scAccentuation = 65536
        }

        /// <summary>
        /// These values are returned as-is by GEN_SysTheme and are documented there, so they must
        /// stay stable.
        /// </summary>
        private enum SysThemeConst
        {
            themeInconnu = -1,
            themeDark = 1,
            themeLight = 2
        }

		/// <summary>
		/// Génère une valeur RVB à partir des composants rouge, vert et bleu.
		/// </summary>
		/// <param name="nRouge">Indique la valeur de l'intensité du rouge, une valeur entière entre 0 et 255.</param>
		/// <param name="nVert">Indique la valeur de l'intensité du vert, une valeur entière entre 0 et 255.</param>
		/// <param name="nBleu">Indique la valeur de l'intensité du bleu, une valeur entière entre 0 et 255.</param>
		/// <returns></returns>
        public static WDEntier GEN_RVB(int nRouge, int nVert, int nBleu)
		{
			// Components are not masked or range-checked, so a component above 255 spills into the
			// next channel. For example, red 0x12, green 0x34, blue 0x56 gives 0x563412.
			return new WDEntier(UtilCouleur.s_nConstruitRGB(nRouge, nVert, nBleu));
		}
		
		/// <summary>
		/// Retourne le composant bleu d'une valeur RVB.
		/// </summary>
		///<param name="nRVB">Variable contenant une valeur RVB.</param> 
		/// <returns></returns>
        public static WDEntier GEN_RVBBleu(int nRVB)
		{
			// Blue is stored in bits 16-23, so 0x563412 gives 0x56.
			return new WDEntier((nRVB >> 16) & 0xFF);
		}
			
		/// <summary>
		/// Retourne le composant vert d'une valeur RVB.
		/// </summary>
		///<param name="nRVB">Variable contenant une valeur RVB.</param> 
		/// <returns></returns>
        public static WDEntier GEN_RVBVert(int nRVB)
		{
			return new WDEntier((nRVB >> 8) & 0xFF);
		}

		/// <summary>
		/// Retourne le composant rouge d'une valeur RVB.
		/// </summary>
		///<param name="nRVB">Variable contenant une valeur RVB.</param> 
		/// <returns></returns>
        public static WDEntier GEN_RVBRouge(int nRVB)
		{
			// Red is the low byte, so 0x563412 gives 0x12.
			return new WDEntier(nRVB & 0xFF);
		}

		/// <summary>
		/// Retourne la luminosité d'une couleur RVB.
		/// </summary>
		///<param name="nRVB">Couleur à partir de laquelle la luminosité doit être calculée.</param> 
		/// <returns></returns>
		/// <remarks>
		/// La luminosité est la valeur de la troisième composante du modèle couleur Teinte / Saturation / Luminosité (ou TSL).
		/// </remarks>
        public static WDEntier GEN_CouleurLuminosite(int nRVB)
		{
			// Index 2 of the TSL array is the lightness as a truncated percentage, from 0 to 100.
			return new WDEntier(UtilCouleur.s_RGB2TSL(nRVB)[2]);
		}
	
		/// <summary>
		/// Retourne la saturation d'une couleur RVB.
		/// </summary>
		/// <param name="nRVB">Couleur à partir de laquelle la saturation doit être calculée.</param> 
		/// <returns></returns>
		/// <remarks>
		/// La saturation est la valeur de la deuxième composante du modèle couleur Teinte / Saturation / Luminosité (ou TSL).
		/// </remarks>
        public static WDEntier GEN_CouleurSaturation(int nRVB)
		{
			// Index 1 is the saturation as a truncated percentage, from 0 to 100.
			return new WDEntier(UtilCouleur.s_RGB2TSL(nRVB)[1]);
		}

		/// <summary>
		/// Retourne la teinte d'une couleur RVB.
		/// </summary>
		/// <param name="nRVB">Couleur à partir de laquelle la teinte doit être calculée.</param> 
		/// <returns></returns>
		/// <remarks>
		/// La teinte est la valeur de la première composante du modèle couleur Teinte / Saturation / Luminosité (ou TSL).
		/// </remarks>
        public static WDEntier GEN_CouleurTeinte(int nRVB)
		{
			// Index 0 is the hue in whole degrees, truncated, from 0 up to but not including 360.
			return new WDEntier(UtilCouleur.s_RGB2TSL(nRVB)[0]);
		}

		/// <summary>
		/// Retourne la couleur TSL définie par les valeurs de la teinte, de la saturation et de la luminosité
		/// dont les valeurs sont données en paramètres.
		/// </summary>
		/// <param name="nTeinte">Valeur de la teinte.</param>
		/// <param name="nSaturation">Valeur de la saturation.</param>
		/// <param name="nLuminosite">Valeur de la luminosité.</param>
		/// <returns></returns>
		/// <remarks>
		/// <para>
		/// Le modèle de coloration couleur teinte-saturation-luminosité (TSL) caractérise les couleurs par trois paramètres :
		///     <list type="bullet">
		///         <item><description>la teinte : degré d'intensité de la différence entre le rouge et le bleu.</description></item>
		///         <item><description>la saturation : degré d'intensité de la couleur par rapport au gris.</description></item>
		///         <item><description>la luminosité : degré d'intensité de la couleur par rapport au blanc.</description></item>
		///     </list>
		/// </para>
		/// <para>
		/// La teinte permettant de définir les couleurs est un angle compris entre 0° et 360°. La table suivante montre les couleurs
		/// en fonction de cet angle :
		///         <list type="bullet">
		///         <item><description>0° ou 360° = Rouge;</description></item>
		///         <item><description>60° = Jaune;</description></item>
		///         <item><description>120° = Vert;</description></item>
		///         <item><description>180° = Cyan;</description></item>
		///         <item><description>240° = Bleu;</description></item>
		///         <item><description>300° = Magenta.</description></item>
		///     </list>
		/// </para>
		/// <para>La saturation est la différence de couleur par rapport à la même couleur grise, comprise entre 0% et 100%</para>
		/// <para>La luminosité permet de régler l'écart par rapport à une couleur mélangée au blanc, comprise entre 0 et 100, 
		/// permet d'obtenir des couleurs claires ou foncées en fonction de la valeur utilisée.</para>
		/// </remarks>
        public static WDEntier GEN_TSL(int nTeinte, int nSaturation, int nLuminosite)
		{
            using (new AutoNotifieFonctionWL(MSG.WL.TSL))
			{
				// The bounds are inclusive. A hue of 360 is accepted and gives the same colour as
				// 0, because the conversion wraps it.
				if ((nTeinte < 0) || (nTeinte > 360))
				{
                    Erreur.ThrowFatal(GARRIRO.Interne.WL.Couleur.ErreurCouleur.TEINTE_INVALIDE);
				}
				if ((nSaturation < 0) || (nSaturation > 100))
				{
                    Erreur.ThrowFatal(GARRIRO.Interne.WL.Couleur.ErreurCouleur.SATURATION_INVALIDE);
				}
				if ((nLuminosite < 0) || (nLuminosite > 100))
				{
                    Erreur.ThrowFatal(GARRIRO.Interne.WL.Couleur.ErreurCouleur.LUMINOSITE_INVALIDE);
				}
                // For example, hue 120, saturation 100 and lightness 50 give pure green, 0x00FF00.
                return new WDEntier(UtilCouleur.s_nTSLToRGB(nTeinte, nSaturation, nLuminosite));
			}
		}

		/// <summary>
		/// Retourne la couleur associée à un code de couleur système.
		/// </summary>
		/// <param name="nCodeCouleur">Indique le code de la couleur système (voir remarques).</param>
		/// <returns></returns>
		/// <remarks>
		/// Les codes de couleurs systèmes disponibles sont les suivants :
		/// scFondFenetre, scTexteFenetre, scAccentuation.
		/// </remarks>
        public static WDObjet GEN_SysCouleur(int nCodeCouleur)
		{
			using (AutoNotifieFonctionWL autoNotifieFonction = new AutoNotifieFonctionWL(MSG.WL.SysCouleur))
			{
                WDObjet result = null;
                // Application resources must be read on the UI thread. The result is read after
                // this call, so the delegate has to have finished before the return.
                SmartDispatch.s_DansThreadUI(
                    () =>
                        {
                            switch ((CodeSysCouleur)nCodeCouleur)
                            {
                                case CodeSysCouleur.scFondFenetre:
                                    // The theme Color is turned into the same red-low-byte layout
                                    // that GEN_RVB produces.
                                    result = new WDEntier(UtilCouleur.s_Color2RGB(UtilCouleur.SystemColors.PhoneBackgroundColor));
                                    break;
                                case CodeSysCouleur.scTexteFenetre:
                                    result = new WDEntier(UtilCouleur.s_Color2RGB(UtilCouleur.SystemColors.PhoneForegroundColor));
                                    break;
                                case CodeSysCouleur.scAccentuation:
                                    result = new WDEntier(UtilCouleur.s_Color2RGB(UtilCouleur.SystemColors.PhoneAccentColor));
                                    break;
                                // An unknown code is only a non-fatal error. The caller then gets
                                // an empty string, not an integer, so callers must allow for both
                                // types.
                                default:
                                    Erreur.NotifieNonFatal(ErreurCore.PARAM_INVALIDE, 1);
                                    result = new WDChaine("");
                                    break;
                            }
                        });
                return result;
            }
        }


		/// <summary>
		/// Retourne le thème Phone utilisé actuellement.
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Les valeurs pouvant être retournées sont les suivantes :
		///     <list type="Bullet">
		///         <item><description>themeDark = 1;</description> </item>
		///         <item><description>themeLight = 2;</description> </item>
		///         <item><description>themeInconnu = -1.</description> </item>
		///     </list>
		/// </remarks>
        public static WDObjet GEN_SysTheme()
		{
            using (new AutoNotifieFonctionWL(MSG.WL.SysTheme))
			{
                WDObjet result = null;
                SmartDispatch.s_DansThreadUI(() =>
                    {
                        // The dark theme is tested first. If both resources were visible, the
                        // result would be dark.
                        if ((Visibility) Application.Current.Resources["PhoneDarkThemeVisibility"] == Visibility.Visible)
                        {
                            result = new WDEntier((int)SysThemeConst.themeDark);
                        }
                        else if ((Visibility)Application.Current.Resources["PhoneLightThemeVisibility"] == Visibility.Visible)
                        {
                            result = new WDEntier((int)SysThemeConst.themeLight);
                        }
                        else
                        {
                            // If neither theme resource is visible, a non-fatal error is raised
                            // and -1 is returned.
                            Erreur.NotifieNonFatal(GARRIRO.Interne.WL.Couleur.ErreurCouleur.THEME_INDETERMINE);
                            result = new WDEntier((int)SysThemeConst.themeInconnu);
                        }
                    });
                return result;
			}
		}
	}
}
