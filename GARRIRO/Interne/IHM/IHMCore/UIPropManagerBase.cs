using GARRIRO.Interne.Util;
using GARRIRO.Interne.Constantes;
using System;

namespace GARRIRO.Interne.IHM.IHMCore
{
	/// <summary>
	/// Gestion des propriétés UI. Version "neutre" (i.e. libre de toute dépendance UI)
	/// </summary>
	public abstract class UIPropManagerBase
	{
		#region API PUBLIQUE

		/// <summary>
		/// Etat est un peu spécial (dépend de l'exécution sur Mobile ou Desktop, mais pas de l'UI en elle meme)
		/// </summary>
		public ChampEtat Etat
		{
			get
			{
				return m_eEtat;
			}
			protected set
			{
				// The setter only runs the shared change handling when the state really changes,
				// so re-assigning the same state raises no event.
				if( m_eEtat != value )
				{
					// The old state is kept so that PropEtatChanged can report both the old and
					// the new value.
					ChampEtat eAncienEtat = m_eEtat;
					m_eEtat = value;
					// Traitement partagé
					__OnChangePropEtat( eAncienEtat, m_eEtat );
				}
			}
		}
		private ChampEtat m_eEtat;

		public event UtilIHMCore.PropEtatChangedEventHandler PropEtatChanged;
		/// <summary>
		/// Safe to call from any thread: off the UI thread the read is marshalled and its two
		/// results travel back packed in a stResultGetProp.
		/// </summary>
		public bool bTryGetPropriete( GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, out GARRIRO.Public.Core.Types.WDObjet outValue  )
		{
			if( UtilCore.bDansThreadUI() )
				return _vbTryGetPropriete( eProp, out outValue );

			// On execute dans le threadUI
			var oResult = (stResultGetProp) SmartDispatch.s_ExecuteDansThreadUI( new __GetProprieteDispatchDelegate( __GetProprieteDispatch ), new object[] { eProp } );
			outValue = oResult.Valeur;
			return oResult.bExiste;
		}

		/// <summary>
		/// Off the UI thread the write is dispatched and this call returns the bool it produced.
		/// </summary>
		public bool bTrySetPropriete( GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue )
		{
			if( UtilCore.bDansThreadUI() )
				return _vbTrySetPropriete( eProp, newValue );

			// On execute dans le threadUI
			var bResult = (bool) SmartDispatch.s_ExecuteDansThreadUI( new __SetProprieteDispatchDelegate( _vbTrySetPropriete ), new object[] { eProp, newValue } );
			return bResult;
		}

		#region "Delegate" executées dans le ThreadUI

		/// <summary>
		/// Carries the result of a read that ran on the UI thread, since a delegate run through
		/// dispatch cannot hand back an out value.
		/// </summary>
		private struct stResultGetProp
		{
			public bool bExiste;
			public Public.Core.Types.WDObjet Valeur;
		}

		private delegate stResultGetProp __GetProprieteDispatchDelegate( Public.Core.Types.WDObjet.EPROPRIETE eProp );

		private stResultGetProp __GetProprieteDispatch( Public.Core.Types.WDObjet.EPROPRIETE eProp )
		{
			var result = new stResultGetProp();
			result.bExiste = _vbTryGetPropriete( eProp, out result.Valeur );
			return result;
		}

		private delegate bool __SetProprieteDispatchDelegate( Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue );

		#endregion //delegate
		#endregion //API PUBLIQUE

		#region METHOD VIRTUELLE

		protected abstract bool _vbTryGetPropriete( GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, out GARRIRO.Public.Core.Types.WDObjet outValue );
		protected abstract bool _vbTrySetPropriete( GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue );
		protected abstract void _vOnChangeEtat();

		#endregion

		/// <summary>
		/// Traitement commun lors du changement d'état
		/// </summary>
		private void __OnChangePropEtat( ChampEtat eAncienEtat, ChampEtat eNouvelEtat )
		{
			// The subclass reacts to the new state first; listeners are told only afterwards, so
			// they see a control already updated.
			_vOnChangeEtat();

			// Copied to a local so that a handler removed between the null check and the call
			// cannot cause a null call.
			var handler = PropEtatChanged;
			if( handler != null )
				handler( eAncienEtat, eNouvelEtat );
		}

		#region "helper" traitement des couleurs

		/// <summary>
		/// Permet d'accéder à une propriété de couleur auto
		/// </summary>
		protected System.Windows.Media.Brush _GetBrushFromID( uint nID, GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp )
		{
			// Cas spécial de la couleur Auto
			System.Windows.Media.Brush brush = null;
			// 0xFF000001 is the "auto" colour ID; it maps to a system brush and never goes through
			// the RGB conversion.
			if( Util.Couleur.UtilCouleur.IDCouleursSysteme.Automatique == nID )
			{
				brush = _vGetBrushAuto( eProp );
			}

			// Sinon couleur normale (pas PixelNatif)
			if( brush == null )
				brush = Util.Couleur.UtilCouleur.s_RGB2Brush( nID );

			return brush;
		}

		/// <summary>
		/// Lecture de la couleur spéciale AUTO
		/// </summary>
		protected virtual System.Windows.Media.Brush _vGetBrushAuto( GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp )
		{
			// Only background and font colour have an auto brush; any other property returns null.
			switch( eProp )
			{
				case GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleurFond:
					return Util.Couleur.UtilCouleur.SystemBrush.PhoneBackgroundBrush;

				case GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropCouleur:
					return Util.Couleur.UtilCouleur.SystemBrush.PhoneForegroundBrush;
			}
			return null;
		}


		#endregion
	}
}
