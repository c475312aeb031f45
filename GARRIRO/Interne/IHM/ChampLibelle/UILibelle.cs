using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.IHM.MasqueSaisie;
using GARRIRO.Interne.Util.Couleur;

using GARRIRO.Public.Core.Types;


namespace GARRIRO.Interne.IHM.ChampLibelle {
	/// <summary>
	/// Représente le contrôle graphique du champ libellé
	/// </summary>
	internal class UILibelle :
		UIChampBase,
		IUIControlLibelle,
		MasqueSaisie.IUIControlPourMasque {
		//////////////////////////////////////////////////////////////////////
		/// Attributs

		/// <summary>
		/// Gestionnaire de propriétés
		/// </summary>
		private UIPropManager_Libelle m_UIPropManager;
		/// <summary>
		/// Récupère le contrôle graphique affichant le texte du libellé
		/// </summary>
		public TextBlock TextControl {
			get {
				return m_TextBlock;
			}
		}
		/// <summary>
		/// Contrôle graphique contenu à l'intérieur de ce contrôle
		/// </summary>
		private System.Windows.Controls.TextBlock m_TextBlock;
		//
		/// <summary>
		/// Conteneur global
		/// </summary>
		private Grid m_ConteneurGrid;

		/// <summary>
		/// Mask state: the input type and mask value pick which mask object the factory builds;
		/// changing either rebuilds it through __OnChangeTypeMasque.
		/// </summary>
		private MasqueSaisieFactory.TYPESAISIE	m_TypeSaisie;
		private WDObjet							m_ValeurMasque;
		private IMasqueSaisie					m_MasqueSaisie;
		/// <summary>
		/// Starts as an empty string so the first set of ValeurInterne compares against a non-null
		/// value and the mask is notified only on a real change.
		/// </summary>
		private string							m_sValeurInterne = "";

		//////////////////////////////////////////////////////////////////////
		/// Méthodes

		/// <summary>
		/// Constructeur
		/// </summary>
		public UILibelle() {
			//
			// Création du contrôle graphique du libellé
			m_TextBlock = new System.Windows.Controls.TextBlock();
			//
			// Création du conteneur du libellé
			m_ConteneurGrid = new Grid();
			// The TextBlock sits inside the grid so the grid can serve as BackgroundControl while
			// the TextBlock stays MainControl.
			m_ConteneurGrid.Children.Add( m_TextBlock );
			//
			// Création du gestionnaire de propriétés
			m_UIPropManager = new UIPropManager_Libelle( this );
			//
			// Gestion du multilignes
			m_TextBlock.TextWrapping = TextWrapping.Wrap;
			//
			m_ValeurMasque = new WDEntier ( 0 );
			// The mask is built with a default text input type and a WDEntier(0) value, so
			// m_MasqueSaisie is never null when ValeurInterne is set.
			m_TypeSaisie = MasqueSaisieFactory.TYPESAISIE.Texte;
			//
			m_MasqueSaisie = MasqueSaisieFactory.CreateMasque( m_TypeSaisie, m_ValeurMasque, this );
			//
			// Aucune interaction n'est possible avec le contrôle
			IsHitTestVisible = false;
			// Ajout du conteneur à l'intérieur du contrôle
			Content = m_ConteneurGrid;
		}
		/// <summary>
		/// Active la capture d'un événement
		/// </summary>
		/// <param name="eFamille">Événement à capter</param>
		public override void ActiveFamilleEvenement( FAMILLEEVENT eFamille ) {
			// Only EvtSouris turns on mouse events; every other family is ignored by this label.
			switch ( eFamille ) {
				case FAMILLEEVENT.EvtSouris:
					// Evenements de souris
					_ActiveEvenementSouris();
					break;
			}
		}
		//
		// Implémentation des méthodes et propriétés abstraites de UIChampBase
		//
		/// <summary>
		/// Récupère le gestionnaire de propriétés
		/// </summary>
		protected override UIPropManagerBase _UIPropManager {
			get {
				return m_UIPropManager;
			}
		}
		/// <summary>
		/// Récupère le contrôle du fond graphique
		/// </summary>
		public override Panel BackgroundControl {
			get {
				return m_ConteneurGrid;
			}
		}
		/// <summary>
		/// Récupère le contrôle graphique principal
		/// </summary>
		public override FrameworkElement MainControl {
			get {
				return m_TextBlock;
			}
		}
		/// <summary>
		/// Récupère le contrôle permettant d'utiliser les propriétés de fontes
		/// </summary>
		public override IFontControl FontControl {
			get {
				// Returns a new wrapper on each read, so callers should not rely on getting the
				// same instance twice.
				return new FontControlWrapperTextBlock( m_TextBlock );
			}
		}
		/// <summary>
		/// Récupère l'élément graphique <i>réellement</i> capteur des événements souris
		/// </summary>
		public override UIChampBase TopMostControl {
			get {
				// The label itself receives mouse events, even though IsHitTestVisible is false by
				// default.
				return this;
			}
		}
		/// <summary>
		/// Récupère ou modifie le contenu du libellé
		/// </summary>
		public string Libelle {
			get {
				// Le texte du contrôle graphique TextBlock
				return m_TextBlock.Text;
			}
			set {
				// Défini le texte du contrôle graphique TextBlock
				m_TextBlock.Text = value;
			}
		}
		/// <summary>
		/// Défini les propriétés de style du libellé
		/// </summary>
		public void SetStyleLibelle( string sNomPolice, double dTaille, uint nCouleur, bool bGras,
		bool bItalique, bool bSouligne, POSITIONLIBELLE ePosition ) {
			//
			// Couleur ?
			Brush brushCouleur = ( nCouleur == UtilCouleur.IDCouleursSysteme.Automatique /* Aucune couleur */) ?
				UtilCouleur.SystemBrush.PhoneForegroundBrush : UtilCouleur.s_RGB2Brush( nCouleur );
			//
			// Style
			UtilStyle.SetStyleLibelle( m_TextBlock, sNomPolice, dTaille, brushCouleur, bGras,
			bItalique, bSouligne, ePosition );
		}
		
		#region Masque de saisie

		public MasqueSaisieFactory.TYPESAISIE TypeSaisie {
			get {
				return m_TypeSaisie;
			}
			set {
				if ( m_TypeSaisie != value ) {
					m_TypeSaisie = value;
					__OnChangeTypeMasque();
				}
			}
		}

		/// <summary>
		/// (:VALEURMASQUE)
		/// </summary>
		public WDObjet ValeurMasque {
			get {
				return m_ValeurMasque;
			}
			set {
				// Compares by string form, so a value of another type with the same text does not
				// rebuild the mask; value must not be null.
				if ( m_ValeurMasque.GetString() != value.GetString() ) {
					m_ValeurMasque = value;
					__OnChangeTypeMasque();
				}
			}
		}

		/// <summary>
		/// Rebuilds the mask, then pushes the internal value into the displayed text so the display
		/// follows the new mask at once.
		/// </summary>
		private void __OnChangeTypeMasque() {
			m_MasqueSaisie = MasqueSaisieFactory.CreateMasque(
				m_TypeSaisie, m_ValeurMasque, this );
			
			// Without this the TextBlock would keep text formatted by the previous mask until the
			// next ValeurInterne change.
			m_MasqueSaisie.vForceValeurInterne2ValeurAffichee();
		}

		public string ValeurInterne {
			get {
				return m_sValeurInterne;
			}
			set {
				if ( m_sValeurInterne != value ) {
					m_sValeurInterne = value;
					// The mask is told after the field is stored, so it reads the new value when
					// it updates ValeurAffichée.
					m_MasqueSaisie.vOnChangeValeurInterne();
				}
			}
		}
		
		public string ValeurAffichée {
			get {
				return m_TextBlock.Text;
			}
			set {
				// Writes only when the text differs, which avoids a needless layout update on the
				// TextBlock.
				if ( m_TextBlock.Text != value ) {
					m_TextBlock.Text = value;
				}
			}
		}

		/// <summary>
		/// Position du curseur
		/// </summary>
		public int PositionCaret { get; set; }
		/// <summary>
		/// Nombre de caractères sélectionnés
		/// </summary>
		public int LongueurSelection { get; set; }

		#endregion

	}

}
