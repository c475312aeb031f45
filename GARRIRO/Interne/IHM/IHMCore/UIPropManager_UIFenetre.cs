using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Public.IHM.IHMCore;
using GARRIRO.Interne.Constantes;
using System.Windows.Shapes;
using UtilIHMCore = GARRIRO.Interne.IHM.IHMCore.UtilIHMCore;
using UtilCouleur = GARRIRO.Interne.Util.Couleur.UtilCouleur;

namespace GARRIRO.Interne.IHM.IHMCore
{
	/// <summary>
	/// Gestion des propriétés d'une fenêtre, même principe que <see cref="UIPropManager"/>
	/// </summary>
	public class UIPropManager_UIFenetre : UIPropManagerBase
	{
		#region _New

		public UIPropManager_UIFenetre( GARRIRO.Public.IHM.IHMCore.UIFenetre fen )
		{
			m_UIFenetre = fen;
		}

		#endregion //_New

		#region "Helper" virtuels

		protected override bool _vbTryGetPropriete( WDObjet.EPROPRIETE eProp, out WDObjet outValue )
		{
			// Aucune propriété lisible
			outValue = WDVoid.Instance;
			return false;
		}

		protected override bool _vbTrySetPropriete( WDObjet.EPROPRIETE eProp, WDObjet newValue )
		{
			switch( eProp )
			{
				// A window shows no text of its own: its font colour is taken and paints nothing, so
				// it leaves the background alone.
				case WDObjet.EPROPRIETE.PropCouleur:
					return true;
				case WDObjet.EPROPRIETE.PropCouleurFond:
				{
					// The rectangle is made once, on the first colour change, and reused
					// afterwards.
					if( m_FondFenetre == null )
					{
						m_FondFenetre = new Rectangle();
						UtilIHMCore.BindSizeToSource( m_FondFenetre, m_UIFenetre.ConteneurRacine );
						// Inserting at index 0 puts the rectangle behind every existing child of
						// the root container.
						m_UIFenetre.ConteneurRacine.Children.Insert( 0, m_FondFenetre );
					}

					m_FondFenetre.Fill = _GetBrushFromID( (uint) newValue.GetInt(), eProp );

					return true;
				}
			}

			return false;
		}

		protected override void _vOnChangeEtat()
		{
			// Pas d'état en fenetre pour l'instant, un peu bizarre...?
		}

		#endregion

		#region API PUBLIQUE

		public void InitAvantAffichage( GARRIRO.Public.IHM.IHMCore.WDFenetre fen )
		{
			// Properties already in the dictionary are applied first; the handler then only has to
			// follow later changes.
			var dico = fen.DicoProprieteUI;
			foreach( var kvp in dico )
			{
				this.bTrySetPropriete( kvp.Key, kvp.Value );
			}
			// The handler is added on every call, so calling this twice would apply each change
			// twice.
			dico.KeyModified += new ObservableDictionary<WDObjet.EPROPRIETE, WDObjet>.KeyModifiedEventHandler( DicoPropUI_KeyModified );
		}

		private void DicoPropUI_KeyModified( object sender, ObservableDictionaryEventArgs<WDObjet.EPROPRIETE, WDObjet> e )
		{
			this.bTrySetPropriete( e.Key, e.Value );
		}

		#endregion //API PUBLIQUE
		UIFenetre m_UIFenetre;
		Rectangle m_FondFenetre;
	}
}
