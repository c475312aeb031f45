namespace GARRIRO.Interne.IHM.ChampALibelle
{
	using System.Windows;
	using System.Windows.Controls;

	using GARRIRO.Interne.IHM.IHMCore;

	/// <summary>
	/// Composant client de UIChampALibelle
	/// </summary>
	public abstract class UIClientBase : UIChampBase, IUIControlZoneCliente
	{
		#region IUIControlZoneCliente
		/// <summary>
		/// Contenu présent dans le champ zone cliente du champ à libellé
		/// </summary>
		public UIChampBase ContenuZoneCliente
		{
			get { return this; }
		}
		
		/// <summary>
		/// Compatible avec un WDChamp
		/// </summary>
		public IUIControl UIControl
		{
			get { return this; }
		}

		/// <summary>
		/// Renvoyer le champ-à-libellé qui embarque "this" dans sa zone-cliente
		/// </summary>
		public UIChampALibelle ChampALibelle
		{
			get;
			set;
		}

		public UIPropManagerBase UIPropManager
		{
			get { return _UIPropManager; }
		}

		/// <summary>
		/// Null means no margin row or column is added by the parent layout.
		/// </summary>
		public virtual int? nMargeLibelleTop
		{
			get { return null; }
		}

		public virtual int? nMargeLibelleLeft
		{
			get { return null; }
		}

		public virtual void UpdateLayoutContenuZoneCliente()
		{
		}

		void IUIControlZoneCliente.AppliqueAncrage( double dOffsetX, double dOffsetY )
		{
			vAppliqueAncrage( dOffsetX, dOffsetY );
		}
		#endregion IUIControlZoneCliente

		#region Override base
		/// <summary>
		/// Left empty on purpose so only the parent applies anchoring; without it the offset would
		/// be applied twice.
		/// </summary>
		public override void vAppliqueAncrage( double dOffsetX, double dOffsetY )
		{
			// Ne pas gérer l'ancrage depuis le contenuZoneCliente, c'est le parent UIChampALibelle qui s'en charge (en mode Grille)
		}

		public override Panel BackgroundControl
		{
			// Valid only after the parent has set ChampALibelle; before that this throws.
			get { return this.ChampALibelle.BackgroundControl; }
		}

		public override IFontControl FontControl
		{
			get { return this.ChampALibelle.FontControl; }
		}

		public override UIChampBase TopMostControl
		{
			get { return this.ChampALibelle.TopMostControl; }
		}
		#endregion Override base
	}
}
