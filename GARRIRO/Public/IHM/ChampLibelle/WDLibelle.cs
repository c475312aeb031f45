using GARRIRO.Interne.IHM.MasqueSaisie;


namespace GARRIRO.Public.IHM.ChampLibelle {
	/// <summary>
	/// Public field type that pairs the value side with a UILibelle control and exposes the input
	/// type as a generic property.
	/// </summary>
	public class WDLibelle : Interne.IHM.IHMCore.WDChamp {
		/// <summary>
		/// Interface utilisateur de ce champ
		/// </summary>
		private Interne.IHM.ChampLibelle.UILibelle m_UILibelle;

		/// <summary>
		/// Constructeur du champ Libellé
		/// </summary>
		public WDLibelle()
			: base() {
			//
			// Alloue et associe l'interface utilisateur du champ
			m_UILibelle = new Interne.IHM.ChampLibelle.UILibelle();
			//
			// Il faut quand même l'affecter à la classe mère !
			base.UIControl = m_UILibelle;
			//
			// Le type de champ de l'interface utilisateur doit bien sûr être affecté au champ
			base.UIControl.ChampWD = this;
		}
		/// <summary>
		/// Récupère le nom du Type du champ, en tant que type de catalogue.
		/// (Associé à la constante GEN_TYPE)
		/// </summary>
		/// <returns>Le nom du type du champ</returns>
		public override string GetNomType() {
			// Type name read from localized resources using the culture set on
			// GARRIRO.MSG.ChampLibelle.Culture.
			return GARRIRO.MSG.ChampLibelle.Libelle;
		}
		#region Propriétés

		/// <summary>
		/// Integer view of the input type; the value is cast to TYPESAISIE without a range check,
		/// and setting the current value again does nothing.
		/// </summary>
		protected int GEN_TypeSaisie {
			get {
				return (int) m_UILibelle.TypeSaisie;
			}
			set {
				m_UILibelle.TypeSaisie = (MasqueSaisieFactory.TYPESAISIE) value;
			}
		}


		#endregion
	}
}
