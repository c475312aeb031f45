using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using GARRIRO.Interne.Core;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;
using System;

namespace GARRIRO.Interne.IHM.IHMCore
{
	// Classe de base pour les champs WLangage
	public abstract class UIChampBase : UserControl, IUIControl, IUIControlPourPropriete
	{
		protected abstract UIPropManagerBase _UIPropManager { get; }

		// Active les evenements de ce controle pour la famille concernée
		public abstract void ActiveFamilleEvenement( FAMILLEEVENT eFamille );

		public abstract Panel BackgroundControl{ get; }
		public abstract FrameworkElement MainControl { get; }


		// Objet qui correspond à la FontControl utilisée pour les accès à certaines propriétés concernant la police
		public abstract IFontControl FontControl { get; }

		// Accède all Topmost Control (Utilé pour l'ancrage en grilles)
		public abstract UIChampBase TopMostControl { get; }

		// Hauteur et Largeur invalides pour un champ (0 par exemple). La valeur est memorisée afin que cela n'ai aucune incidence sur la disposition visuelle
		// Ce type de cas de figure peut se produire lors d'un ancrage de zone de scroll dont la largeur devient 0 (en mode paysage) lorsque l'utilisateur assigne une valeur à sa HScroll position
		System.Nullable<double> m_dLargeurInvalide = null;
		/// <summary>
		/// These hold a width or height of zero or below that cannot be given to Width or Height;
		/// while set, the control is drawn at size zero.
		/// </summary>
		System.Nullable<double> m_dHauteurInvalide = null;

		public virtual void vInitApresCreation()
		{
			// The handler added here is removed in vRelease; both must stay paired or the property
			// manager keeps this control alive.
			_UIPropManager.PropEtatChanged += this._UIPropManager_PropEtatChanged;
			_InitGestionSouris();
		}

		void _UIPropManager_PropEtatChanged( GARRIRO.Interne.Constantes.ChampEtat eAncienEtat, GARRIRO.Interne.Constantes.ChampEtat eNouvelEtat )
		{
			// Only a move into or out of the greyed state changes the visual state; other state
			// changes leave it as it is.
			if ( eAncienEtat != ChampEtat.Grisé && eNouvelEtat == ChampEtat.Grisé )
				this.__ChangeEtatVisuel( IHMCoreConst.eEtatVisuel.Grise );
			else if ( eAncienEtat == ChampEtat.Grisé && eNouvelEtat != ChampEtat.Grisé )
				this.__ChangeEtatVisuel( IHMCoreConst.eEtatVisuel.Normal );
		}

		// Methode de liberation de l'UI (appele par WDElementIHM.Release)
		public virtual void vRelease()
		{
			__ReleaseGestionSouris();
			_UIPropManager.PropEtatChanged -= this._UIPropManager_PropEtatChanged;
		}

		// Donner le focus: Dans Silverlight ce n'est pas le composant racine utilisé qui a implemente FocusÇ, il faut l'appeler sur le composant
		// Raccourcis sous silverlight
		public void DonneFocus()
		{
			// Focus must be set on the UI thread; MainControl gets it when it is a Control,
			// otherwise this UserControl does.
			SmartDispatch.s_DansThreadUI( () =>
			{
				if ( MainControl is Control )
					((Control) MainControl).Focus();
				else
					this.Focus();
			} );

			// Met à jour l'element focusé immédiatement (l'event GotFocus n'est eu qu'un peu après)
			IHM.IHMCore.FocusManager.Instance.ElementFocus = ChampWD;
		}

		// HauteurManipulable / LargeurManipulable permet d'utiliser la taille des champs en valeurs inferieures a 1
		// Utilise pour l'ancrage des champs et des zones scrollables en grille dont la valeur ne doit pas devenir null 
		public double HauteurManipulable
		{
			get 
			{
				// Returns the stored value of zero or below when there is one, so adding anchoring
				// offsets stays exact.
				return m_dHauteurInvalide != null ? (double) m_dHauteurInvalide : Height;
			}

			set
			{
				// For example, with a height of 10 and an offset of -15 the stored value is -5 and
				// Height is 0; a later +20 gives 15 again.
				if ( value > 0 )
				{
					m_dHauteurInvalide = null;
					Height = value;
				}
				else
				{
					m_dHauteurInvalide = value;
					Height = 0;
				}
			}
		}


		public double LargeurManipulable
		{
			get
			{
				return m_dLargeurInvalide != null ? (double) m_dLargeurInvalide : Width;
			}

			set
			{
				if ( value > 0 )
				{
					m_dLargeurInvalide = null;
					Width = value;
				}
				else
				{
					m_dLargeurInvalide = value;
					Width = 0;
				}
			}
		}


		public virtual WDElementIHM ChampWD
		{
			get;
			set;
		}

		// Accès aux proprietés WDL
		// Methodes faisant partie de l'interface IProprietesUIChampInterface
		public WDObjet GetPropriete( WDObjet.EPROPRIETE eProp )
		{
			WDObjet item = null;

			// voir V11604 pour utilisation de try engendrant des pbs de performances
			if ( _UIPropManager == null || ! _UIPropManager.bTryGetPropriete( eProp, out item ) )
			{
				// ChampWD must be set before this line runs, since it gives the type name in the
				// error message.
				Erreur.ThrowFatal( ErreurCore.PROPRIETE_INTERDITE, WDObjet.s_GetNomPropriete( eProp ), ChampWD.GetNomType() );
				return null;
			}
			
			return item;
		}

		// Voir V11604 motif d'utilisation du try
		public void SetPropriete( WDObjet.EPROPRIETE eProp, WDObjet newValue )
		{
			if ( _UIPropManager == null || ! _UIPropManager.bTrySetPropriete( eProp, newValue ) )
				Erreur.ThrowFatal( ErreurCore.PROPRIETE_INTERDITE, WDObjet.s_GetNomPropriete( eProp ), ChampWD.GetNomType() );
		}

		// L'etat visuel du controle (pour IPhone)
		public IHMCoreConst.eEtatVisuel EtatVisuel
		{
			get { return m_EtatVisuel; }
		}

		// Event du déclenchement de l'état visuel (pour IPhone)
		public event UtilIHMCore.EtatVisuelChangedEventHandler EtatVisuelChanged;


		//---------- Note sur les méthodes suivantes: les Add/Removehandler ne sont pas fait pour les champs dont les eventuelles hierarchies renvoient eux meme à des champs
		//  exemple: les hierarchies d'une table, d'une Hlist etc...

		protected void _ActiveEvenementFocus()
		{
			this.GotFocus += new RoutedEventHandler( UIChampBase_GotFocus );
			this.LostFocus += new RoutedEventHandler( UIChampBase_LostFocus );
		}

		void UIChampBase_GotFocus( object sender, RoutedEventArgs e )
		{
			ChampWD.Execute( TypePCODE.TRT_PRISE_FOCUS );
		}

		void UIChampBase_LostFocus( object sender, RoutedEventArgs e )
		{
			ChampWD.Execute( TypePCODE.TRT_PERTE_FOCUS );
		}

		/// <summary>
		/// Notifie que la valeur du champ a été modifiée par ui (pour les archi ref / cible et indique que la fenetre est en modif)
		/// </summary>
		protected void _NotifieModificationPourFenetre()
		{
			ChampWD.GEN_Fenetre.OnModificationChamp( ChampWD );
		}

		/// <summary>
		/// Deplacer le controle et ses accrochages
		/// </summary>
		/// <param name="dOffsetX"></param>
		/// <param name="dOffsetY"></param>
		public virtual void vAppliqueAncrage( double dOffsetX, double dOffsetY )
		{
			// Each axis is moved by its own offset times its ratio; with an offset of 100 and dX
			// of 0.5, Left grows by 50.
			if ( ChampWD.Ancrage().bAncreX || ChampWD.Ancrage().bAncreY )
			{
				Thickness _margin = this.Margin;
				if ( ChampWD.Ancrage().bAncreX ) _margin.Left += dOffsetX * ChampWD.Ancrage().dX;
				if ( ChampWD.Ancrage().bAncreY ) _margin.Top += dOffsetY * ChampWD.Ancrage().dY;
				this.Margin = _margin;
			}

			// Sizes go through the Manipulable properties so that a size pushed to zero or below
			// by a shrink can grow back exactly.
			if ( ChampWD.Ancrage().bAncreLargeur ) LargeurManipulable += dOffsetX * ChampWD.Ancrage().dLargeur;
			if ( ChampWD.Ancrage().bAncreHauteur ) HauteurManipulable += dOffsetY * ChampWD.Ancrage().dHauteur;
		} 

		//------ Evenements Souris

		// Evenements accessibles de l'exterieur

		// MouseDown
		public event MouseButtonEventHandler SourisBoutonGaucheEnfonceEvent;

		// MouseUp
		public event MouseButtonEventHandler SourisBoutonGaucheRelacheEvent;

		// MouseMove
		public event MouseEventHandler SourisSurvolEvent;

		// Emule MouseClick: AVEC ici les doubles clics ...
		protected event MouseButtonEventHandler EmuleClicEvent;

		// Activation des évenements selon implémentation du code des evenements en cours
		protected void _ActiveEvenementSouris()
		{
			if ( _ZoneDeClic != null )
			{
				_ZoneDeClic.SourisBoutonGaucheEnfonceEvent	+= new MouseButtonEventHandler( _ZoneDeClic_MouseLeftButtonDown_USER );
				_ZoneDeClic.SourisBoutonGaucheRelacheEvent	+= new MouseButtonEventHandler( _ZoneDeClic_MouseLeftButtonUp_USER );
				_ZoneDeClic.SourisSurvolEvent				+= new MouseEventHandler( _ZoneDeClic_MouseMove_USER );
			}
		}

		void __DesactiveEvenementSouris()
		{
			if ( _ZoneDeClic != null )
			{
				// Removing a new delegate works because delegates built on the same instance
				// method and target are equal.
				_ZoneDeClic.SourisBoutonGaucheEnfonceEvent	-= new MouseButtonEventHandler( _ZoneDeClic_MouseLeftButtonDown_USER );
				_ZoneDeClic.SourisBoutonGaucheRelacheEvent	-= new MouseButtonEventHandler( _ZoneDeClic_MouseLeftButtonUp_USER );
				_ZoneDeClic.SourisSurvolEvent				-= new MouseEventHandler( _ZoneDeClic_MouseMove_USER );
			}
		}

		// Evenements internes du control Gere (au cas ou des implementations perso voudraient utiliser ces events par defaut)
		void _ZoneDeClic_MouseLeftButtonUp_USER( object sender, MouseButtonEventArgs e )
		{
			// Only a sender that is a UIChampBase runs code; the code runs for the sender's own
			// field, which may differ from this one.
			if ( sender is UIChampBase )
				( (UIChampBase)sender ).ChampWD.Execute( TypePCODE.TRT_BOUTON_GAUCHE_RELACHE );
		}

		void _ZoneDeClic_MouseLeftButtonDown_USER( object sender, MouseButtonEventArgs e )
		{
			if ( sender is UIChampBase )
				( (UIChampBase)sender ).ChampWD.Execute( TypePCODE.TRT_BOUTON_GAUCHE_ENFONCE );
		}

		void _ZoneDeClic_MouseMove_USER( object sender, MouseEventArgs e )
		{
			if ( sender is UIChampBase )
				( (UIChampBase)sender ).ChampWD.Execute( TypePCODE.TRT_SURVOL_SOURIS );
		}

		protected virtual UIChampBase _ZoneDeClic { get { return this; } }

		public delegate void PositionSourisEventHandler( object sender, PositionSourisEventArgs e );

		public static event PositionSourisEventHandler PositionSourisChange;

		public static Point LastPositionRelative { get; private set; }

		// Initialisation de la gestion souris
		protected void _InitGestionSouris()
		{
			if ( _ZoneDeClic != null )
			{
				_ZoneDeClic.MouseLeftButtonDown += new MouseButtonEventHandler( UIChampBase_MouseLeftButtonDown );
				_ZoneDeClic.MouseLeftButtonUp += new MouseButtonEventHandler( _ZoneDeClic_MouseLeftButtonUp );
				_ZoneDeClic.MouseMove += new MouseEventHandler( UIChampBase_MouseMove );
				_ZoneDeClic.MouseEnter += new MouseEventHandler( _ZoneDeClic_MouseEnter );
				_ZoneDeClic.MouseLeave += new MouseEventHandler( _ZoneDeClic_MouseLeave );
			}
		}

		void _ZoneDeClic_MouseLeave( object sender, MouseEventArgs e )
		{
			__ChangeEtatVisuel( this.m_eEtatAvantSurvol );
		}

		IHMCoreConst.eEtatVisuel m_eEtatAvantSurvol;

		void _ZoneDeClic_MouseEnter( object sender, MouseEventArgs e )
		{
			// The state before hovering is saved so that MouseLeave can return to it.
			this.m_eEtatAvantSurvol = this.m_EtatVisuel;
			__ChangeEtatVisuel( IHMCoreConst.eEtatVisuel.Survol );
		}

		void __ReleaseGestionSouris()
		{
			if ( _ZoneDeClic != null )
			{
				_ZoneDeClic.MouseLeftButtonDown -= new MouseButtonEventHandler( UIChampBase_MouseLeftButtonDown );
				_ZoneDeClic.MouseLeftButtonUp -= new MouseButtonEventHandler( _ZoneDeClic_MouseLeftButtonUp );
				_ZoneDeClic.MouseMove -= new MouseEventHandler( UIChampBase_MouseMove );
				_ZoneDeClic.MouseEnter -= new MouseEventHandler( _ZoneDeClic_MouseEnter );
				_ZoneDeClic.MouseLeave -= new MouseEventHandler( _ZoneDeClic_MouseLeave );
			}
			// The user events added by _ActiveEvenementSouris are removed here too, so vRelease
			// undoes both.
			__DesactiveEvenementSouris();
		}

		/// <summary>
		/// Sealed so subclasses cannot override it; they override _vOnMouseLeftButtonUp, which the
		/// handler below calls.
		/// </summary>
		protected sealed override void OnMouseLeftButtonUp( MouseButtonEventArgs e )
		{
			base.OnMouseLeftButtonUp( e );
		}

		protected sealed override void OnMouseLeftButtonDown( MouseButtonEventArgs e )
		{
			base.OnMouseLeftButtonDown( e );			
		}

		protected virtual void _vOnMouseLeftButtonUp( MouseButtonEventArgs e )
		{ }

		protected virtual void _vOnMouseLeftButtonDown( MouseButtonEventArgs e )
		{ }


		void UIChampBase_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
		{
			__OnMouseEvent( sender, e );
	
			// Si le controle a l'état visuelle ChampEtat.eEtatInterditCliquer on empeche tout traitement, 
			// le bouton d'agenda traite par exemple cet état pour eviter de n'appliquer de filtre evenementiel par ctrl->WD
			if ( this._UIPropManager.Etat != ChampEtat.Actif )
			{
				// Le handled est necessaire pour eviter que le clic ne soit capté par le parent (souvent la fenetre)
				e.Handled = true;
				return;
			}

			// Normalement tous les champs on un etat visuel. Un boutton non sleectionnable à l'etat reflechi 
			__ChangeEtatVisuel( IHMCoreConst.eEtatVisuel.Enfonce );

			// Appel la methode virtuel avant evenement de l'user control pour que la couleur ne soit pas masquée voir q.1-26147
			_vOnMouseLeftButtonDown( e );

			// Emission de l'event non handled
			if ( this.SourisBoutonGaucheEnfonceEvent != null )
				this.SourisBoutonGaucheEnfonceEvent( sender, e );
		}

		void _ZoneDeClic_MouseLeftButtonUp( object sender, MouseButtonEventArgs e )
		{
			__OnMouseEvent( sender, e );

			// As for the press, a field that is not active runs no release code and no click
			// (a greyed button must not run its click code).
			if ( this._UIPropManager.Etat != ChampEtat.Actif )
			{
				e.Handled = true;
				return;
			}

			_vOnMouseLeftButtonUp( e );

			// Emission de l'event non handled
			if ( this.SourisBoutonGaucheRelacheEvent != null )
				this.SourisBoutonGaucheRelacheEvent( sender, e );

			// The click is marked handled only when someone listens to EmuleClicEvent, so the
			// parent does not also treat it.
			if ( this.EmuleClicEvent != null )
			{
				this.EmuleClicEvent( sender, e );
				e.Handled = true;
			}

			// Only an active field gets here, so the release always shows the selected look.
			__ChangeEtatVisuel( IHMCoreConst.eEtatVisuel.Selectionne );
		}

		int m_nCompteurMouseMove = 0;
		void UIChampBase_MouseMove( object sender, MouseEventArgs e )
		{
			// Drops one move in eight: calls 0 to 6 are handled, the eighth resets the counter.
			if ( m_nCompteurMouseMove++ == 7 )
				m_nCompteurMouseMove = 0;
			else
			{
				__OnMouseEvent( sender, e );

				// Emission de l'event non handled							
				if ( this.SourisSurvolEvent != null )
					this.SourisSurvolEvent( sender, e );
			}
		}

		// Repere ou  "se trouve" la souris dans le controle en cours
		void __OnMouseEvent( object sender, MouseEventArgs e )
		{
			// Kept in a static, so the value is shared by all fields and shows the last event from
			// any of them.
			LastPositionRelative = e.GetPosition( sender as UIElement );
			if ( PositionSourisChange != null )
				PositionSourisChange( sender, new PositionSourisEventArgs( LastPositionRelative ) );
		}

		// Etat Visuel iPhone pour gestion des états visuels. Pas de changement pour les états Grise et Selectionne
		IHMCoreConst.eEtatVisuel m_EtatVisuel;
		void __ChangeEtatVisuel( IHMCoreConst.eEtatVisuel eNouvelEtat )
		{
			// A greyed field always shows the greyed look, whatever state was asked for.
			if ( _UIPropManager.Etat == ChampEtat.Grisé )
				eNouvelEtat = IHMCoreConst.eEtatVisuel.Grise;

			// Listeners are told only of a real change, and get the old and new state.
			if ( eNouvelEtat != m_EtatVisuel )
			{
				IHMCoreConst.eEtatVisuel eAncienEtat = m_EtatVisuel;
				this.m_EtatVisuel = eNouvelEtat;
				if ( this.EtatVisuelChanged != null )
					this.EtatVisuelChanged( eAncienEtat, eNouvelEtat );
			}
		}

	}
}
