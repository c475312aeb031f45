/*
 * Wraps a client control in a grid with a caption TextBlock, placing the caption above or to the
 * left of a ContentControl that hosts the client's content. The client is attached through
 * _SetZoneCliente, which must run before layout, style or margin methods, because they read the
 * client's margins and forward calls to it. SetStyleLibelle styles the caption and rebuilds the
 * grid rows and columns when the position kind changes. The property manager calls AjustePosition
 * and AjusteTaille after X, Y, width or height changes so the client's caption margins are offset.
 * Lifecycle, anchoring, event families, the WD element and the main control are passed on to the
 * client.
 */
namespace GARRIRO.Interne.IHM.ChampALibelle
{
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;

	using GARRIRO.Interne.Util.Couleur;
	using GARRIRO.Interne.IHM.IHMCore;

	public class UIChampALibelle : UIChampBase, IUIControlLibelle
	{
		/// <summary>
		/// Root panel, set as Content; it holds the caption and the zone cliente, and its
		/// background is what CouleurFond reads and writes.
		/// </summary>
		Grid m_ConteneurGrid;
		TextBlock m_CtrlLibelle;
		ContentControl m_ZoneCliente;
		/// <summary>
		/// Client attached by _SetZoneCliente and null until then; only vInitApresCreation,
		/// vRelease, ActiveFamilleEvenement and _ZoneDeClic check it for null.
		/// </summary>
		IUIControlZoneCliente m_ChampZoneCliente;

		public TextBlock CtrlLibelle
		{
			get { return m_CtrlLibelle; }
		}

		/// <summary>
		/// Background colour as a packed uint, converted to and from the grid's Brush by
		/// UtilCouleur.
		/// </summary>
		public uint CouleurFond
		{
			get
			{
				return UtilCouleur.s_Brush2RGB( m_ConteneurGrid.Background );
			}
			set
			{
				m_ConteneurGrid.Background = UtilCouleur.s_RGB2Brush( value );
			}
		}

		/// <summary>
		/// Row and column holding the caption after the last grid rebuild; unset until
		/// SetStyleLibelle picks a top or left position.
		/// </summary>
		public RowDefinition RowLibelle
		{
			get;
			private set;
		}

		public ColumnDefinition ColumnLibelle
		{
			get;
			private set;
		}

		/// <summary>
		/// True after a left-caption grid was built, false after a top-caption one.
		/// </summary>
		public bool LibelleAGauche
		{
			get;
			private set;
		}

		UIPropManager_ChampALibelle m_UIPropManager;
		protected override UIPropManagerBase _UIPropManager { get { return m_UIPropManager; } }

		/// <summary>
		/// Starts at a value cast from -999, so the first SetStyleLibelle is not dropped by the
		/// equality check in __ChangePositionLibelle, as long as no POSITIONLIBELLE member has that
		/// value; PositionLibelle reports it until then.
		/// </summary>
		POSITIONLIBELLE m_ePositionLibelle = (POSITIONLIBELLE)( -999 );

		/// <summary>
		/// Rows and columns are only added later by the grid builders, so until then the caption
		/// and the content host share the grid's single default cell.
		/// </summary>
		public UIChampALibelle()
		{
			m_ConteneurGrid = new Grid();
			m_CtrlLibelle = new TextBlock();
			m_ZoneCliente = new ContentControl()
			{
				HorizontalContentAlignment = HorizontalAlignment.Stretch,
				VerticalContentAlignment = VerticalAlignment.Stretch
			};
			UtilIHMCore.BindSizeToSource( m_ConteneurGrid, this );

			m_ConteneurGrid.Children.Add( m_CtrlLibelle );
			m_ConteneurGrid.Children.Add( m_ZoneCliente );

			Content = m_ConteneurGrid;

			m_UIPropManager = new UIPropManager_ChampALibelle( this );
		}

		/// <summary>
		/// Attaches the client at once, so the style and layout methods can read its margins.
		/// </summary>
		public UIChampALibelle( IUIControlZoneCliente zoneCliente )
			: this()
		{
			_SetZoneCliente( zoneCliente );
		}

		/// <summary>
		/// Only passes initialisation on to the client content; nothing happens when no client is
		/// attached.
		/// </summary>
		public override void vInitApresCreation()
		{
			if ( m_ChampZoneCliente != null )
				m_ChampZoneCliente.ContenuZoneCliente.vInitApresCreation();
		}

		public override void vRelease()
		{
			// Client content is released before the base release of this field.
			if ( m_ChampZoneCliente != null )
			{
				m_ChampZoneCliente.ContenuZoneCliente.vRelease();
			}
			base.vRelease();
		}

		public string Libelle
		{
			get
			{
				return m_CtrlLibelle.Text;
			}
			set
			{
				m_CtrlLibelle.Text = value;
			}
		}

		public void SetStyleLibelle( string sNomPolice,
									    double dTaille,
									    uint nCouleur,
									    bool bGras,
									    bool bItalique,
									    bool bSouligne,
									    POSITIONLIBELLE ePosition )
		{
			// The system Automatique colour id maps to the platform foreground brush; any other
			// value is treated as an RGB colour.
			Brush couleur = ( nCouleur == UtilCouleur.IDCouleursSysteme.Automatique ) ? UtilCouleur.SystemBrush.PhoneForegroundBrush : UtilCouleur.s_RGB2Brush( nCouleur );
			UtilStyle.SetStyleLibelle( m_CtrlLibelle, sNomPolice, dTaille, couleur, bGras, bItalique, bSouligne, ePosition );
			// The grid is rebuilt after the caption is styled, and only when the position differs
			// from the current one.
			__ChangePositionLibelle( ePosition );
		}

		protected void _SetZoneCliente( IUIControlZoneCliente zoneCliente )
		{
			// The back-reference is set first; UIClientBase forwards its BackgroundControl,
			// FontControl and TopMostControl through it.
			m_ChampZoneCliente = zoneCliente;
			m_ChampZoneCliente.ChampALibelle = this;

			m_ZoneCliente.Content = m_ChampZoneCliente.ContenuZoneCliente;
			// Chains the property managers, so properties this field does not handle are looked up
			// on the client.
			m_UIPropManager.UIPropManagerClient = m_ChampZoneCliente.UIPropManager;
		}

		public POSITIONLIBELLE PositionLibelle
		{
			get { return m_ePositionLibelle; }
		}
		private void __ChangePositionLibelle( POSITIONLIBELLE eNouvellePosition )
		{
			if ( m_ePositionLibelle == eNouvellePosition )
				return;

			m_ePositionLibelle = eNouvellePosition;
			switch ( m_ePositionLibelle )
			{
				case POSITIONLIBELLE.Externe:
				case POSITIONLIBELLE.ACheval:
				case POSITIONLIBELLE.Interne:
					{
						__ConstruitGridLibelleDessus();
						break;
					}
				case POSITIONLIBELLE.AGauche:
				case POSITIONLIBELLE.AGaucheCentre:
					{
						__ConstruitGridLibelleAGauche();
						break;
					}
				// Any other position, including SansLibelle, keeps the previous grid but still records
				// the new value.
				default:
					return;
			}
		}

		/// <summary>
		/// Top caption: an Auto row for the caption over a star row for the content. Example with
		/// nMargeLibelleLeft 10: the columns are 10 px and star, the caption sits in row 0 column 1
		/// and is indented by 10, and the content fills row 1 across both columns. It reads the
		/// client's margin, so a client must be attached.
		/// </summary>
		private void __ConstruitGridLibelleDessus()
		{
			LibelleAGauche = false;

			m_ConteneurGrid.RowDefinitions.Clear();
			m_ConteneurGrid.ColumnDefinitions.Clear();

			// Ligne pour le libellé :
			m_ConteneurGrid.RowDefinitions.Add( new RowDefinition() { Height = GridLength.Auto } );
			// Ligne du contenu
			m_ConteneurGrid.RowDefinitions.Add( new RowDefinition() { Height = new GridLength( 100, GridUnitType.Star ) } );

			// Marge gauche éventuelle
			if ( m_ChampZoneCliente.nMargeLibelleLeft != null )
				m_ConteneurGrid.ColumnDefinitions.Add( new ColumnDefinition() { Width = new GridLength( m_ChampZoneCliente.nMargeLibelleLeft.Value ) } );
			// Une seule colonne pour le libellé et la zone cliente
			m_ConteneurGrid.ColumnDefinitions.Add( new ColumnDefinition() { Width = new GridLength( 100, GridUnitType.Star ) } );

			Grid.SetRow( m_CtrlLibelle, 0 );
			Grid.SetColumn( m_CtrlLibelle, ( m_ChampZoneCliente.nMargeLibelleLeft != null ) ? 1 : 0 );

			Grid.SetRow( m_ZoneCliente, 1 );
			Grid.SetColumn( m_ZoneCliente, 0 );
			Grid.SetColumnSpan( m_ZoneCliente, m_ConteneurGrid.ColumnDefinitions.Count );

			RowLibelle = m_ConteneurGrid.RowDefinitions[0];
			ColumnLibelle = m_ConteneurGrid.ColumnDefinitions[( m_ChampZoneCliente.nMargeLibelleLeft != null ) ? 1 : 0];
		}

		/// <summary>
		/// Caption left of the content. AGaucheCentre ignores nMargeLibelleTop; the other
		/// case puts an optional top-margin row above the caption.
		/// </summary>
		private void __ConstruitGridLibelleAGauche()
		{
			LibelleAGauche = true;

			m_ConteneurGrid.RowDefinitions.Clear();
			m_ConteneurGrid.ColumnDefinitions.Clear();

			if ( m_ePositionLibelle == POSITIONLIBELLE.AGaucheCentre )
			{
				// Une seule ligne :
				m_ConteneurGrid.RowDefinitions.Add( new RowDefinition() { Height = new GridLength( 100, GridUnitType.Star ) } );

				// 1ere colonne : le Libellé
				m_ConteneurGrid.ColumnDefinitions.Add( new ColumnDefinition() { Width = GridLength.Auto } );
				// 2eme colonne le contenu
				m_ConteneurGrid.ColumnDefinitions.Add( new ColumnDefinition() { Width = new GridLength( 100, GridUnitType.Star ) } );

				Grid.SetRow( m_CtrlLibelle, 0 );
				Grid.SetColumn( m_CtrlLibelle, 0 );

				Grid.SetRow( m_ZoneCliente, 0 );
				Grid.SetColumn( m_ZoneCliente, 1 );

				RowLibelle = m_ConteneurGrid.RowDefinitions[0];
				ColumnLibelle = m_ConteneurGrid.ColumnDefinitions[0];
				return;
			}

			// Marge en haut éventuelle
			if ( m_ChampZoneCliente.nMargeLibelleTop != null )
				m_ConteneurGrid.RowDefinitions.Add( new RowDefinition() { Height = new GridLength( m_ChampZoneCliente.nMargeLibelleTop.Value ) } );
			// 1ere ligne : le Libellé
			m_ConteneurGrid.RowDefinitions.Add( new RowDefinition() { Height = GridLength.Auto } );
			// 2ème ligne : le contenu
			m_ConteneurGrid.RowDefinitions.Add( new RowDefinition() { Height = new GridLength( 100, GridUnitType.Star ) } );

			// 1ere colonne : pour le libellé
			m_ConteneurGrid.ColumnDefinitions.Add( new ColumnDefinition() { Width = GridLength.Auto } );
			// 2eme colonne pour le contenu
			m_ConteneurGrid.ColumnDefinitions.Add( new ColumnDefinition() { Width = new GridLength( 100, GridUnitType.Star ) } );

			// Example with nMargeLibelleTop 5: the rows are 5 px, Auto and star; the caption goes
			// to row 1 and starts 5 px lower, while the content spans all three rows in column 1,
			// so its top is not shifted.
			Grid.SetRow( m_CtrlLibelle, ( m_ChampZoneCliente.nMargeLibelleTop != null ) ? 1 : 0 );
			Grid.SetColumn( m_CtrlLibelle, 0 );

			Grid.SetRow( m_ZoneCliente, 0 );
			Grid.SetColumn( m_ZoneCliente, 1 );
			Grid.SetRowSpan( m_ZoneCliente, m_ConteneurGrid.RowDefinitions.Count );

			RowLibelle = m_ConteneurGrid.RowDefinitions[( m_ChampZoneCliente.nMargeLibelleTop != null ) ? 1 : 0];
			ColumnLibelle = m_ConteneurGrid.ColumnDefinitions[0];
		}

		/// <summary>
		/// Delegated to the client control with no null check, so a client must be attached first.
		/// </summary>
		public override IHMCore.WDElementIHM ChampWD
		{
			get
			{
				return m_ChampZoneCliente.UIControl.ChampWD; // On délege à la zone cliente pour le WD
			}

			set
			{
				m_ChampZoneCliente.UIControl.ChampWD = value;
			}
		}

		/// <summary>
		/// Event families are enabled on the client control, not on this wrapper.
		/// </summary>
		public override void ActiveFamilleEvenement( FAMILLEEVENT eFamille )
		{
			if ( m_ChampZoneCliente != null )
				m_ChampZoneCliente.UIControl.ActiveFamilleEvenement( eFamille );
		}

		public override Panel BackgroundControl
		{
			get { return m_ConteneurGrid; }
		}

		/// <summary>
		/// The main control is the client's, so code acting on the main control reaches the wrapped
		/// field rather than the grid.
		/// </summary>
		public override FrameworkElement MainControl
		{
			get { return m_ChampZoneCliente.ContenuZoneCliente.MainControl; }
		}

		public override IFontControl FontControl
		{
			get { return null; } // ChampALibelle n'a pas de FontControl
		}

		/// <summary>
		/// UIClientBase forwards TopMostControl, BackgroundControl and FontControl here, so a
		/// wrapped client reports this field as topmost, the grid as its background and no font
		/// control.
		/// </summary>
		public override UIChampBase TopMostControl
		{
			get { return this; }
		}

		/// <summary>
		/// After the base arrange, the client rescales its content on every arrange pass; a client
		/// must be attached by then.
		/// </summary>
		protected override Size ArrangeOverride( Size finalSize )
		{
			Size ret = base.ArrangeOverride( finalSize );

			// Forcer la mise a l'échelle de la zone cliente
			m_ChampZoneCliente.UpdateLayoutContenuZoneCliente();
			return ret;
		}

		/// <summary>
		/// Shifts this field's Margin by the client margin on the other axis from the caption: the
		/// top margin for left captions and the left margin for top captions. Example: a top
		/// caption with nMargeLibelleLeft 10 and Margin.Left 100 gives Margin.Left 90. It returns
		/// early when the client has neither margin, and SansLibelle or unknown positions leave the
		/// Margin unchanged.
		/// </summary>
		public void AjustePosition()
		{
			if ( m_ChampZoneCliente.nMargeLibelleLeft == null && m_ChampZoneCliente.nMargeLibelleTop == null )
				return;

			Thickness UiMargin = this.Margin;

			switch ( m_ePositionLibelle )
			{
				case POSITIONLIBELLE.AGaucheCentre:
				case POSITIONLIBELLE.AGauche:
					{
						if ( m_ChampZoneCliente.nMargeLibelleTop != null )
							UiMargin.Top -= m_ChampZoneCliente.nMargeLibelleTop.Value;
						break;
					}
				case POSITIONLIBELLE.SansLibelle:
					break;
				case POSITIONLIBELLE.Externe:
				case POSITIONLIBELLE.ACheval:
				case POSITIONLIBELLE.Interne:
					{
						if ( m_ChampZoneCliente.nMargeLibelleLeft != null )
							UiMargin.Left -= m_ChampZoneCliente.nMargeLibelleLeft.Value;
						break;
					}
				default:
					break;
			}

			this.Margin = UiMargin;
		}

		/// <summary>
		/// Adds twice each client margin to the manipulable size, then lets the client relayout.
		/// Example: nMargeLibelleLeft 10 with a width just set to 200 gives 220. Every call adds
		/// the margins again, and the property manager calls it once after each accepted width or
		/// height set.
		/// </summary>
		public void AjusteTaille()
		{
			if ( m_ChampZoneCliente.nMargeLibelleLeft != null )
				this.LargeurManipulable += ( 2 * m_ChampZoneCliente.nMargeLibelleLeft.Value );
			if ( m_ChampZoneCliente.nMargeLibelleTop != null )
				this.HauteurManipulable += ( 2 * m_ChampZoneCliente.nMargeLibelleTop.Value );

			m_ChampZoneCliente.UpdateLayoutContenuZoneCliente();
		}

		/// <summary>
		/// Base anchoring runs first, then the client's; for a UIClientBase client that call
		/// reaches its vAppliqueAncrage override, which does nothing.
		/// </summary>
		public override void vAppliqueAncrage( double dOffsetX, double dOffsetY )
		{
			base.vAppliqueAncrage( dOffsetX, dOffsetY );
			m_ChampZoneCliente.AppliqueAncrage( dOffsetX, dOffsetY );
		}

		protected override UIChampBase _ZoneDeClic
		{
			get
			{
				// Le champ A libellé a deux ressources à tester pour la zone de clic : le contenu de la zone cliente, et sa marge
				// On va à minima faire la première
				if ( m_ChampZoneCliente == null )
					return null;
				return m_ChampZoneCliente.ContenuZoneCliente;
			}
		}
	}
}
