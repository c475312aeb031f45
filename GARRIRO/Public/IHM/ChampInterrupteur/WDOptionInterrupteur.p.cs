using GARRIRO.Interne.IHM.ChampOption;
using GARRIRO.Public.Core.Types;
using GARRIRO.Resources;
using GARRIRO.Ui.Interrupteur.Bridge;

namespace GARRIRO.Public.IHM.ChampInterrupteur
{
	/// <summary>
	/// Description of WDOptionInterrupteur.
	/// </summary>
	public partial class WDOptionInterrupteur : WDOption
	{
		InterrupteurOption m_uiOption;

		#region Constructeur
		/// <summary>
		/// The UI option is created before it becomes the field's UIControl, so that GEN_UI returns a
		/// non-null element from then on.
		/// </summary>
		public WDOptionInterrupteur() : base()
		{
			m_uiOption = new InterrupteurOption();

			UIControl = m_uiOption;
			UIControl.ChampWD = this;
		}
		#endregion

		#region Propriete
		/// <summary>
		/// Exposes the same UI option created in the constructor; GEN_SetStyleOption relies on it
		/// too.
		/// </summary>
		protected override UIOption GEN_UI
		{
			get
			{
				return m_uiOption;
			}
		}
		#endregion

		#region Type
		/// <summary>
		/// Renvoie le nom du type de l'objet.
		/// </summary>
		/// <returns>Le type.</returns>
		public override string GetNomType()
		{
			return ResourceStrings.TypeName;
		}
		#endregion

		#region Style
		/// <summary>
		/// Fixe le style d'une option.
		/// </summary>
		/// <param name="sNomPolice">Nom de la police</param>
		/// <param name="dTaille">Taille de la police (en points)</param>
		/// <param name="nCouleur">Couleur au format RVB</param>
		/// <param name="bGras">Rendre le texte en gras ?</param>
		/// <param name="bItalique">Rendre le texte en italique ?</param>
		/// <param name="bSouligne">Rendre le texte souligné ?</param>
		public override void GEN_SetStyleOption( string sNomPolice, double dTaille, uint nCouleur, bool bGras, bool bItalique, bool bSouligne )
		{
			m_uiOption.SetStylePolice( sNomPolice, dTaille, nCouleur, bGras, bItalique, bSouligne );
		}
		#endregion
	}
}
