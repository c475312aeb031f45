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
	/// Gestionnaire des propriétés du champ libellé
	/// </summary>
	class UIPropManager_Libelle : UIPropManager_Police {
		/// <summary>
		/// Elément graphique
		/// </summary>
		private UILibelle m_UILibelle;
		/// <summary>
		/// Couleur du texte lorsque le contrôle est actif
		/// </summary>
		private Brush __CacheCouleurTexteLibelle = null;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="uiLibelle">Elément graphique qui est géré par ce gestionnaire</param>
		public UIPropManager_Libelle( UILibelle uiLibelle )
			: base( uiLibelle ) {
			//
			m_UILibelle = uiLibelle;
		}
		/// <summary>
		/// Récupère la valeur d'une propriété
		/// </summary>
		/// <param name="eProp">Propriété dont on récupère la valeur</param>
		/// <param name="outValue">Valeur actuelle de la propriété</param>
		/// <returns>True si la propriété existe, False sinon</returns>
		protected override bool _vbTryGetPropriete( WDObjet.EPROPRIETE eProp, out WDObjet outValue ) {
			switch ( eProp ) {
				case WDObjet.EPROPRIETE.PropValeur:
					outValue = new WDChaine(m_UILibelle.ValeurInterne);
					return true;

				case WDObjet.EPROPRIETE.PropMasqueSaisie:
					// A clone is returned so the caller cannot change the label's mask value in
					// place.
					outValue = m_UILibelle.ValeurMasque.Clone();
					return true;

				default:
					return base._vbTryGetPropriete( eProp, out outValue );
			}
		}
		/// <summary>
		/// Modifie la valeur d'une propriété
		/// </summary>
		/// <param name="eProp">Propriété dont on modifie la valeur</param>
		/// <param name="newValue">Nouvelle valeur</param>
		/// <returns>True si la propriété existe, False sinon</returns>
		protected override bool _vbTrySetPropriete( WDObjet.EPROPRIETE eProp, WDObjet newValue ) {
			switch ( eProp ) {
				case WDObjet.EPROPRIETE.PropValeur:
					m_UILibelle.ValeurInterne = newValue.GetString();
					return true;

				case WDObjet.EPROPRIETE.PropMasqueSaisie:
					// The value is cloned before it is stored so later changes to the caller's
					// object do not reach the label.
					m_UILibelle.ValeurMasque = newValue.Clone();
					return true;

				case WDObjet.EPROPRIETE.PropCouleur:
					// The brush is always cached, because leaving the greyed state restores the
					// text colour from this cache.
					__CacheCouleurTexteLibelle = _GetBrushFromID( (uint) newValue.GetInt(), eProp );
					return (Etat == ChampEtat.Grisé) ?
						// Rien à faire si grisé : la couleur sera appliquée au retour à l'état actif
						true : base._vbTrySetPropriete( eProp, newValue );

				default:
					return base._vbTrySetPropriete( eProp, newValue );
			}
		}

		protected override void _vSetCadrageHorizontal ( int nCadrageHorizontal )
		{
			// The base class applies its own alignment handling first; this override then sets the
			// TextBlock's TextAlignment.
			base._vSetCadrageHorizontal(nCadrageHorizontal);

			// Allowed values are 0 for left, 1 for centre and 2 for right; any other value raises
			// a fatal invalid-property error.
			switch (nCadrageHorizontal) {
				case 0:
					m_UILibelle.TextControl.TextAlignment = System.Windows.TextAlignment.Left;
					break;
				case 1:
					m_UILibelle.TextControl.TextAlignment = System.Windows.TextAlignment.Center;
					break;
				case 2:
					m_UILibelle.TextControl.TextAlignment = System.Windows.TextAlignment.Right;
					break;
				default:
					Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE_INVALIDE, nCadrageHorizontal, MSG.WL.CadrageHorizontal);
					break;
			}
		}

		/// <summary>
		/// Fonction appelée à chaque changement d'état
		/// </summary>
		protected override void _vOnChangeEtat() {
			base._vOnChangeEtat();
			//
			if ( __CacheCouleurTexteLibelle == null ) {
				// When no colour has been set, the current foreground is captured once, before any
				// disabled brush is applied, so Actif can restore it.
				__CacheCouleurTexteLibelle = m_UILibelle.FontControl.Foreground;
			}
			//
			switch ( Etat ) {
				// Inactif shows the same colour as Actif; any state not listed here leaves the
				// foreground unchanged.
				case ChampEtat.Inactif:
				case ChampEtat.Actif:
					// Couleur du texte
					m_UILibelle.FontControl.Foreground = __CacheCouleurTexteLibelle;
					break;

				case ChampEtat.Grisé:
					// Couleur du texte
					m_UILibelle.FontControl.Foreground = UtilCouleur.SystemBrush.PhoneDisabledBrush;
					break;
			}
		}
	}
}
