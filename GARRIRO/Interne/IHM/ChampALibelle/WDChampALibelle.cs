/*
 * Base for shared field classes whose UI control carries a caption, giving access to the caption
 * style and the background colour.
 */
namespace GARRIRO.Interne.IHM.ChampALibelle
{
	using System;
	using System.Windows;

	using GARRIRO.Interne.IHM.IHMCore;

	/// <summary>
	/// Classe partagée de base des champs "à libellé"
	/// </summary>
	public abstract class WDChampALibelle : WDChamp
	{
		protected void GEN_SetStyleLibelle( String sNomPolice, Double dTaille, UInt32 nCouleur, Boolean bGras, Boolean bItalique, Boolean bSouligne, Int32 nPositionDansCadre, Int32 nPositionHorizontale, Int32 nPositionVerticale )
		{
			// The three position ints become a POSITIONLIBELLE through UtilStyle; a control that
			// is not IUIControlLibelle is left unchanged.
			IUIControlLibelle controlLibelle = base.UIControl as IUIControlLibelle;
			if ( controlLibelle != null )
			{
				controlLibelle.SetStyleLibelle( sNomPolice, dTaille, nCouleur, bGras, bItalique, bSouligne, UtilStyle.eCalculePositionLibelle( nPositionDansCadre, nPositionHorizontale, nPositionVerticale ) );
			}
		}

		protected UInt32 GEN_CouleurFond
		{
			// Direct cast: UIControl must be a UIChampALibelle, or an InvalidCastException is
			// thrown.
			get { return ( (UIChampALibelle)UIControl ).CouleurFond; }
			set { ( (UIChampALibelle)UIControl ).CouleurFond = value; }
		}
	}
}
