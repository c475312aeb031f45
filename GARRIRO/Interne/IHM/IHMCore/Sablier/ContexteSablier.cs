using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using GARRIRO.Public.Core;
using System;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Contexte;
using System.Windows.Navigation;
using GARRIRO.Interne.Util.Couleur;
using System.Windows.Input;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.IHMCore.Sablier
{

	/// <summary>
	/// Contexte contenant les informations sur le Sablier
	/// </summary>
	public class ContexteSablier : IWDContexte
	{
		/// <summary>
		/// Count of nested busy requests; the overlay is shown while it is above zero.
		/// </summary>
		int m_nNombreSablier;
		ChampSablier m_ChampSablier;

		public override TypeContexte Type
		{
			get { return TypeContexte.CTX_SABLIER; }
		}

		public override bool Global
		{
			get
			{
				return true;
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			// Unhooking from the project-wide window change event lets the project instance
			// release this context.
			GARRIRO.Public.Core.WDProjet.Instance.AvantChangementFenetre -= this.__OnChangementFenetre;
		}

		static ContexteSablier()
		{
			// Registering the type in the static constructor lets the context manager create this
			// context on demand.
			ContexteManager.s_DeclareContexte( TypeContexte.CTX_SABLIER, typeof( ContexteSablier ) );
		}

		/// <summary>
		/// Obtient l'instance du contexte Sablier
		/// </summary>
		public static ContexteSablier Instance
		{
			get
			{
				// L'instance est locale au contexte d'execution courant
				return ( ContexteManager.Current.GetContexte( TypeContexte.CTX_SABLIER ) as ContexteSablier );
			}
		}

		/// <summary>
		/// Construction du contexte Sablier
		/// </summary>
		public ContexteSablier()
		{
			GARRIRO.Public.Core.WDProjet.Instance.AvantChangementFenetre += this.__OnChangementFenetre;
		}

		/// <summary>
		/// Appelé quand on ajoute un slablier (appelé par page WD : SablierDebut)
		/// </summary>
		public void AjouteSablier()
		{
			// Only the first request shows the overlay; nested requests only raise the count.
			m_nNombreSablier++;
			if ( m_nNombreSablier == 1 )
				this.__ActiveSablier( true );
		}

		/// <summary>
		/// Appelé quand on enlève un slablier (appelé par page WD : SablierFin)
		/// </summary>
		public void EnleveSablier()
		{
			// Extra removals are ignored so the count never goes negative; the overlay hides only
			// when the last request ends.
			if ( m_nNombreSablier > 0 )
			{
				m_nNombreSablier--;
				if ( m_nNombreSablier == 0 )
					this.__ActiveSablier( false );
			}
		}

		/// <summary>
		/// On desactive le champ sablier lors d'un changement de fenetre
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void __OnChangementFenetre( object sender, NavigationEventArgs e )
		{
			// The overlay belongs to the old window and is removed before the next one is shown.
			if ( m_ChampSablier != null )
				m_ChampSablier.Desactive();

			// Si le sablier était affiché, le sablier est affiché de nouveau (dans la nouvelle fenêtre)
			this.__ActiveSablier( m_nNombreSablier > 0 );
		}

		/// <summary>
		/// Active le champ sablier de la fenêtre courante
		/// </summary>
		/// <param name="bActif"></param>
		void __ActiveSablier( bool bActif )
		{
			// Overlay changes touch visual elements, so they run on the UI thread whatever thread
			// asked for them.
			SmartDispatch.s_DansThreadUI(
				() => 
				{
					if ( bActif )
					{
						IWDFenetre fenetre = FocusManager.Instance.FenetreFocus;
						// With no focused window nothing is shown, but the count is kept, so the
						// next window change shows the overlay.
						if ( fenetre != null )
						{
							// One overlay instance is created lazily and reused across windows.
							if ( m_ChampSablier == null ) 
								m_ChampSablier = new ChampSablier();
							m_ChampSablier.Active( fenetre );
						}
					}
					else
						if ( m_ChampSablier != null )
							m_ChampSablier.Desactive();
				}
			);
		}

		/// <summary>
		/// champ (XAML) représentant le ProgressBar en plus du fond grise
		/// </summary>
		class ChampSablier : UserControl
		{
			ProgressBar m_ProgressBar;
			IWDFenetre m_FenetreAttachee;	// fenêtre à laquelle le sablier est identifié

			public ChampSablier()
				: base()
			{
				// The overlay is sized to the root visual at creation time, so it covers the whole
				// screen as it was measured then.
				this.Height = ((FrameworkElement)Application.Current.RootVisual).ActualHeight;
				this.Width = ((FrameworkElement)Application.Current.RootVisual).ActualWidth;
				m_ProgressBar = new ProgressBar()
				{
					HorizontalAlignment = HorizontalAlignment.Center,
					VerticalAlignment = VerticalAlignment.Center,
					IsIndeterminate = false
				};
				UtilIHMCore.BindSizeToSource( m_ProgressBar, this );
				Canvas cnvsContent = new Canvas();
				UtilIHMCore.BindSizeToSource( cnvsContent, this );
				cnvsContent.Children.Add( m_ProgressBar );
				this.Content = cnvsContent;
				Color clr = UtilCouleur.SystemColors.PhoneBackgroundColor;
				// An alpha of 100 out of 255 gives a part-transparent grey that leaves the window
				// visible underneath.
				clr.A = 100;
				cnvsContent.Background = new SolidColorBrush( clr );
				// Clicks on the background are swallowed so they never reach the window below.
				cnvsContent.MouseLeftButtonDown += this.Content_MouseLeftButtonDown;
			}

			// En cas de clic dans le sablier, si on le laisse la fenetre enorme en dessous sera redimensionnée
			void Content_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
			{
				// Marking the click handled stops it from bubbling to the window underneath.
				e.Handled = true;
			}

			/// <summary>
			/// Active le champ sablier sur la fenetre en paramètre
			/// </summary>
			/// <param name="fen"></param>
			public void Active( IWDFenetre fen )
			{
				// Showing it again on the same window is a no-op, so the overlay is never added
				// twice.
				if ( m_FenetreAttachee == fen )
					return;
				m_FenetreAttachee = fen;
				// The bar animates only while the overlay is attached; it is stopped again in
				// Desactive.
				m_ProgressBar.IsIndeterminate = true;
				fen.UIElementsAffiches.Add( this );
			}

			/// <summary>
			/// Desactive le champ sablier
			/// </summary>
			public void Desactive()
			{
				// Calling this when nothing is attached does nothing.
				if ( m_FenetreAttachee == null )
					return;
				m_ProgressBar.IsIndeterminate = false;
				m_FenetreAttachee.UIElementsAffiches.Remove( this );
				m_FenetreAttachee = null;
			}

			protected override void OnMouseLeftButtonDown( MouseButtonEventArgs e )
			{
				// The base handler is not called, so no click passes through the overlay.
				e.Handled = true;
			}

		}

	}
}
