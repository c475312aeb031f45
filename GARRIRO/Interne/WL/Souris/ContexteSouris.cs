namespace GARRIRO.Interne.WL.Souris {

	using GARRIRO.Interne.Core.Contexte;
	using GARRIRO.Interne.IHM.IHMCore;
	using System.Windows;


	public class ContexteSouris : IWDContexte {

		#region Propriétés

		/// <summary>
		/// Position relative au champ sous la souris
		/// </summary>
		public Point PositionRelative { get; private set; }

		#endregion

		#region Implémentation IWDContexte

		/// <summary>
		/// Type du contexte
		/// </summary>
		public override TypeContexte Type {
			get {
				return TypeContexte.CTX_SOURIS;
			}
		}

		/// <summary>
		/// Accesseur d'instance du contexte global
		/// </summary>
		public static ContexteSouris Instance {
			get {
				// The cast fails if the manager returns another context type for CTX_SOURIS.
				return (ContexteSouris)ContexteManager.Current.GetContexte(TypeContexte.CTX_SOURIS);
			}
		}

		/// <summary>
		/// Le contexte est-il global ?
		/// </summary>
		public override bool Global {
			get {
				return true;
			}
		}

		/// <summary>
		/// Déclaration du contexte.
		/// </summary>
		static ContexteSouris() {
			// The static constructor registers this type for CTX_SOURIS, which Instance relies on
			// to look it up.
			ContexteManager.s_DeclareContexte(TypeContexte.CTX_SOURIS, typeof(ContexteSouris));
		}

		/// <summary>
		/// Implémentation de l'interface IDispose
		/// </summary>
		public override void Dispose() {
			// Disposal resets the position to (0,0) before the base cleanup runs.
			PositionRelative = new Point();
			base.Dispose();
		}

		/// <summary>
		/// Constructeur de contexte
		/// </summary>
		public ContexteSouris() {
			// Initialisation avec la dernière position connue par le framework
			PositionRelative = UIChampBase.LastPositionRelative;
			// Subscribing after seeding keeps later UI moves flowing into this context.
			UIChampBase.PositionSourisChange += this.UIChampBase_PositionSourisChange;
		}

		#endregion

		#region Events

		/// <summary>
		/// Evènement de changement de la position de la souris au dessus d'un champ.
		/// </summary>
		private void UIChampBase_PositionSourisChange(object sender, PositionSourisEventArgs e) {
			// Only the latest position is kept; earlier ones are overwritten.
			PositionRelative = e.PositionRelative;
		}

		#endregion
	}
}
