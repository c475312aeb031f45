using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.IHM.MasqueSaisie;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampSaisie;

namespace GARRIRO.Interne.IHM.ChampSaisie
{
	/// <summary>
	/// Classe basique d'objet utilisateur.
	/// </summary>
	internal class UIClientSaisie
		: GARRIRO.Interne.IHM.ChampALibelle.UIClientBase, IUIControlPourMasque
	{
		internal UIZoneSaisie CtrlSaisie
		{
			get { return m_CtrlSaisie; }
		}

		// Le UIPropManager associé à l'objet utilisateur.
		private UIPropManager_Saisie			m_UIPropManager;

		// Premier controle
		private System.Windows.Controls.Grid	m_Grid;

		// Controle utilisateur interne.
		private UIZoneSaisie					m_CtrlSaisie;

		#region TYPE ET VALEURMASQUESAISIE

		// Type de saisie.
		private MasqueSaisieFactory.TYPESAISIE	m_eTypeSaisie;

		// Valeur de saisie.
		private WDObjet							m_ValeurMasqueSaisie;

		// Masque de saisie.
		private IMasqueSaisie					m_MasqueSaisie;

		#endregion

		#region PositionZoneSaisie, LargeurZoneSaisie

		// Position relative par rapport à la fenêtre.
		private double m_dPositionZoneSaisie;

		// La largeur de la zone des valeurs.
		private double m_dLargeurZoneSaisie;

		#endregion

		public UIClientSaisie()
		{
			// Le UIPropManager associé à l'objet utilisateur.
			m_UIPropManager = new UIPropManager_Saisie(this);

			m_Grid = new Grid();

			//*******************************
			// Controle utilisateur interne.

			m_CtrlSaisie = new UIZoneSaisie(m_UIPropManager);

			//*******************************
			// Type et masque de saisie

			m_eTypeSaisie = MasqueSaisieFactory.TYPESAISIE.Numerique;
			m_ValeurMasqueSaisie = new WDEntier( 0 );
			m_MasqueSaisie = MasqueSaisieFactory.CreateMasque(m_eTypeSaisie, m_ValeurMasqueSaisie, this );

			//**************************************************
			// Lie les évenements retransmis par le controle utilisateur.

			m_CtrlSaisie.GotFocus						+= UISaisie_GotFocusInterne;
			m_CtrlSaisie.TextChangedUnique				+= UISaisie_TextChangedInterne;
			m_CtrlSaisie.LostFocus						+= UISaisie_LostFocusInterne;
			m_CtrlSaisie.KeyDown						+= UISaisie_KeyDownInterne;

			//*************************
			// Position zone des data
			m_Grid.RowDefinitions.Add( new RowDefinition { Height = new GridLength( 100, GridUnitType.Star ) } );
			// Column 0 is the gap before the entry area when the label is above, and column 1 the
			// entry area; both widths are set later.
			m_Grid.ColumnDefinitions.Add( new ColumnDefinition { Width = new GridLength( 0, GridUnitType.Pixel ) } );
			m_Grid.ColumnDefinitions.Add( new ColumnDefinition { Width = new GridLength( 0, GridUnitType.Pixel ) } );
			m_Grid.ColumnDefinitions.Add( new ColumnDefinition { Width = new GridLength( 100, GridUnitType.Star ) } );
			m_Grid.Children.Add( m_CtrlSaisie );
			Grid.SetColumn( m_CtrlSaisie, 1 );
			Grid.SetRow( m_CtrlSaisie, 0 );

			//************************
			// Contenu de l'application
			Content = m_Grid;
		}

		public override void vRelease()
		{
			m_CtrlSaisie.GotFocus -= UISaisie_GotFocusInterne;
			m_CtrlSaisie.TextChangedUnique -= UISaisie_TextChangedInterne;
			m_CtrlSaisie.LostFocus -= UISaisie_LostFocusInterne;
			this.m_CtrlSaisie.KeyDown -= UISaisie_KeyDownInterne;

			m_CtrlSaisie.TextChangedUnique -= UISaisie_TextChanged;
			m_CtrlSaisie.GotFocus -= UISaisie_GotFocus;
			m_CtrlSaisie.LostFocus -= UISaisie_LostFocus;

			base.vRelease();
		}

		//-------------------------------------------------------------------------------
		// Active une nouvelle famille d'événements.
		//
		// fa famille à activer
		public override void ActiveFamilleEvenement(IHMCore.FAMILLEEVENT eFamille)
		{
			switch ( eFamille )
			{
				case FAMILLEEVENT.EvtModification:
					// Event code handlers are added on top of the internal ones; vRelease removes
					// both sets.
					m_CtrlSaisie.TextChangedUnique += UISaisie_TextChanged;
					break;
				case FAMILLEEVENT.EvtFocus:
					m_CtrlSaisie.GotFocus += UISaisie_GotFocus;
					m_CtrlSaisie.LostFocus += UISaisie_LostFocus;
					break;
				case FAMILLEEVENT.EvtSouris:
					_ActiveEvenementSouris();
					break;
				default:
					break;
			}
		}

		//-------------------------------------------------------------------------------
		// Le focus est récupéré sur la zone de saisie.
        private void UISaisie_GotFocusInterne(object sender, RoutedEventArgs e)
		{
			IHMCore.FocusManager.Instance.ElementFocus = ChampWD;

			if (__bDebutEvtTexte())
			{
				m_MasqueSaisie.EnSaisie = true;
				m_MasqueSaisie.vOnChampEntree();
				__FinEvtTexte();
			}
		}

		private int m_nOldPositionCaret = -1;
		private int m_nOldTailleSelection = -1;
		//-------------------------------------------------------------------------------
		// Maj de la taille et de la position de la sélection
		// 
		private void UISaisie_SelectionChangedInterne(object sender, RoutedEventArgs e)
		{
			// These become the reference point for the next text change; KeyDown also sets them
			// before each key.
			m_nOldPositionCaret = m_CtrlSaisie.SelectionStart;
			m_nOldTailleSelection = m_CtrlSaisie.SelectionLength;
			m_CtrlSaisie.SelectionChanged -= UISaisie_SelectionChangedInterne;
		}

		//-------------------------------------------------------------------------------
		// Une modification est effectuée sur la zone de saisie.
		private void UISaisie_TextChangedInterne( object sender, TextChangedEventArgs e )
		{
			// Au cas où le SelectedTextChanged ne déclenché pas avant ce message.
			m_CtrlSaisie.SelectionChanged += UISaisie_SelectionChangedInterne;

			// La modification n'est valide que si l'utilisateur est effectivement en mode saisie.
			if ( !m_MasqueSaisie.EnSaisie )
			{
				// On attend une modification effectuée par l'utilisateur.
				return;
			}

			// Only runs when no other text event is in progress; __bDebutEvtTexte copies text,
			// caret and selection into the fields first, so PositionCaret below is the new caret
			// and m_nOldPositionCaret the one before the change.
			if ( __bDebutEvtTexte() )
			{
				// L'utilisateur a ajouté des caractère à la valeur courante
				// il n'y a pas de suppression de caractère
				if ( m_nOldPositionCaret < this.PositionCaret )
				{
					// When no caret was recorded (-1, as after focus loss), the text is kept
					// unchecked.
					var eBonCaractere = ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;
				
					// On s'assure qu'il n'y a pas eu de modif par copier/coller
					if ( m_nOldPositionCaret >= 0 )
					{
						// Contrôle le ou les caractères insérés
						char cValeur = m_CtrlSaisie.Text[m_nOldPositionCaret];
						// Only the character at the old caret is checked; with a caret before the
						// change at 3 and after it at 5, only Text[3] goes to the mask.
						eBonCaractere = m_MasqueSaisie.veCaractereValide(cValeur, m_nOldPositionCaret);
					}

					// Mise à jour de la valeur interne si le caractère est accepté
					if (Option.bIsTrue((int)eBonCaractere, (int)ACTIONSAISIE.UpdateValeurInterne))
					{
						// The result is a set of flags tested one by one: an accepted character
						// updates the internal value, a refused one is removed and the caret moved
						// back.
						m_MasqueSaisie.vToValeurInterne();
					}

					// Les caractères sont-ils valides ?
					// Si non, la valeur ID_VALEURINTERNE de la classe de masque de saisie a été modifiée
					// on push la valeur interne -> valeur affiché
					if (Option.bIsFalse((int)eBonCaractere, (int)ACTIONSAISIE.Valide))
					{
						// Le caractère est à laisser ?
						// Si non, la valeur de la zone de saisie a été modifiée
						// Restore la dernière valeur affichée
						if (Option.bIsTrue((int)eBonCaractere, (int)ACTIONSAISIE.AnnuleSaisie))
						{
							// Remove le caractère non validé
							ValeurAffichée = m_CtrlSaisie.Text.Remove(m_nOldPositionCaret, 1);
						}

						// Le caractère est à laisser faire ?
						// Si non, la position du caret a été modifiée
						// Restore la dernière position du caret
						if (Option.bIsTrue((int)eBonCaractere, (int)ACTIONSAISIE.RestaureSelection))
						{
							// Puts the caret and selection back where they were before the
							// rejected character.
							PositionCaret = m_nOldPositionCaret;
							LongueurSelection = m_nOldTailleSelection;
						}
					}

					// The position after this change becomes the reference for the next one, so a
					// later change is compared with this state.
					m_nOldPositionCaret = PositionCaret;
					m_nOldTailleSelection = LongueurSelection;
				}
				else if ( m_nOldPositionCaret > PositionCaret )
				{
					// L'utilisateur a supprimé des caractères à la valeur courante, il n'y a pas d'ajout de caractère
					m_MasqueSaisie.vOnSupprimeCaractere(PositionCaret, 1);
				}
				else if ( m_nOldPositionCaret == PositionCaret
						  && m_nOldTailleSelection > LongueurSelection )
				{
					// La sélection d'origine a été effacée
					m_MasqueSaisie.vOnSupprimeCaractere(m_nOldPositionCaret, m_nOldTailleSelection);
				}
				// Pushes the display value, caret and selection that the mask may have changed
				// back into the text box, then allows text events again.
				__FinEvtTexte();
			}
		}

		//-------------------------------------------------------------------------------
		// Le focus est perdu sur la zone de saisie.
		private void UISaisie_LostFocusInterne(object sender, RoutedEventArgs e)
		{
			// With -1 the next insertion is taken as not typed and is not checked until a key or
			// selection change records a position.
			m_nOldPositionCaret = -1;
			m_nOldTailleSelection = -1;

			if ( __bDebutEvtTexte() )
			{
				m_MasqueSaisie.EnSaisie = false;
				// Leaving the field makes the display match the internal value and ends entry
				// mode, so later text changes are ignored until focus returns.
				m_MasqueSaisie.vForceValeurInterne2ValeurAffichee();
				__FinEvtTexte();
			}
		}

		/// <summary>
		/// Evènement KeyDown interne
		/// </summary>
        private void UISaisie_KeyDownInterne(object sender, KeyEventArgs e)
		{
			// Records the state before the key so the following text change can find what was
			// inserted or deleted.
			m_nOldPositionCaret = m_CtrlSaisie.SelectionStart;
			m_nOldTailleSelection = m_CtrlSaisie.SelectionLength;

		    // On ne peut pas écrire si on est en lecture seule
			if ( _UIPropManager.Etat != ChampEtat.Actif )
			{
				// Any state other than Actif blocks every key, so the text cannot be edited by
				// typing.
				e.Handled = true;
				return;
			}

			// Vérifie que la touche est valide ou pas
			if ( !m_MasqueSaisie.vbToucheValide(e.Key, e.PlatformKeyCode) )
			{
				// Marking the key handled stops the text box from taking a key the mask rejects.
				e.Handled = true;
			}
		}

		//-------------------------------------------------------------------------------
		// Le focus est récupéré sur la zone de saisie.
		//
		// object sender	contrôle qui envoie l'événement
		// args e			argument de l'événement
        private void UISaisie_GotFocus(object sender, RoutedEventArgs e)
		{
			ChampWD.Execute( TypePCODE.TRT_ENTREE );
		}

		//-------------------------------------------------------------------------------
		// Le focus est perdu sur la zone de saisie.
		//
		// object sender	contrôle qui envoie l'événement
		// args e			argument de l'événement
        private void UISaisie_LostFocus(object sender, RoutedEventArgs e)
		{
			ChampWD.Execute( TypePCODE.TRT_SORTIE );
		}

		//-------------------------------------------------------------------------------
		// Le texte à changé
		void UISaisie_TextChanged( object sender, TextChangedEventArgs e )
		{
			// On ne veut pas lancer le PCode de changement si on a mis un texte dans la zone de saisie
            if ( !m_bDesactiveEvtTexte )
            {
                // Set while a text event is being processed, so text set by the mask does not run
                // the change event code or mark the window as modified.
                ChampWD.Execute(TypePCODE.TRT_MODIFICATION);
                base._NotifieModificationPourFenetre();
            }
		}

		#region Ajout méthodes pour implémentation de IUIClient

		// Le contrỗle principal de l'objet utilisateur.
        public override FrameworkElement MainControl
		{
			get { return m_CtrlSaisie; }
		}

		// Le controle de changement des polices.
        public override IHMCore.IFontControl FontControl
		{
			get { return new FontControlWrapperControl(m_CtrlSaisie); }
		}

		#endregion

		#region TypeSaisie

		/// <summary>Le type de masque de saisie à utiliser</summary>
		public MasqueSaisieFactory.TYPESAISIE TypeSaisie
		{
			get
			{
				return m_eTypeSaisie;
			}

			set
			{
				if ( m_eTypeSaisie != value )
				{
					m_eTypeSaisie = value;
					__OnChangeTypeSaisie();
				}
			}
		}

		private void __OnChangeTypeSaisie()
		{
			__UpdateMasqueSaisie();
		}

		private void __UpdateParamSaisie()
		{
			MasqueSaisieFactory.STParamSaisie stParam = null;
			MasqueSaisieFactory.GetParamSaisie(m_eTypeSaisie, m_ValeurMasqueSaisie, out stParam);

			// The control properties may only be set on the UI thread.
			SmartDispatch.s_DansThreadUI(() =>
			{
				// Set the InputScope on the textbox
				var input = new InputScope();
				// The keyboard layout, wrapping, return key and alignment all follow the mask
				// type.
				input.Names.Add(new InputScopeName { NameValue = stParam.nInputScope });
				m_CtrlSaisie.InputScope = input;

				m_CtrlSaisie.TextWrapping = stParam.eTextWrapping;
			    m_CtrlSaisie.AcceptsReturn = stParam.bAcceptReturns;
				m_CtrlSaisie.TextAlignment = stParam.eTextAlignement;
			});
		}

		#endregion

		#region PositionZoneSaisie, LargeurZoneSaisie

		/// <summary>Position de la zone de saisie</summary>
		public double PositionZoneSaisie
		{
			get { return m_dPositionZoneSaisie; }
			set { m_dPositionZoneSaisie = value; OnChangeTailleChampSaisie(); }
		}

		/// <summary>Largeur de la zone de saisie</summary>
		public double LargeurZoneSaisie
		{
			get { return m_dLargeurZoneSaisie; }
			set { m_dLargeurZoneSaisie = value; OnChangeTailleChampSaisie(); }
		}

		public void OnChangeTailleChampSaisie()
		{
			SmartDispatch.s_DansThreadUI(() =>
			{
				try
				{
					// On a besoin de la position relative au libellé parent dans le cas où le positionnement du libellé est sur la gauche
					// Le newPosition passé en paramètre d'UpdateLayout est relatif à la page, il faut le calculer relativement au libellé dans le cas d'un libellé à gauche
					Point point = UtilIHMCore.TransformePointAbsolu2Relatif_NODPI( new Point( m_dPositionZoneSaisie, 0 ), ChampALibelle );
					// Gère le positionnement du libellé relativement à la zone de saisie
					if ( ChampALibelle.LibelleAGauche )
					{
						// Negative offsets become 0 because a grid length cannot be negative.
						ChampALibelle.ColumnLibelle.Width = new GridLength( point.X > 0 ? point.X : 0, GridUnitType.Pixel );
					}
					else
					{
						m_Grid.ColumnDefinitions[0].Width = new GridLength( point.X > 0 ? point.X : 0, GridUnitType.Pixel );
					}

					// Column 1 holds the text box, so its width is the width of the entry area.
					m_Grid.ColumnDefinitions[1].Width = new GridLength( m_dLargeurZoneSaisie );
				}
				catch ( System.ArgumentException )
				{
				}
			});
		}

		#endregion

		//-------------------------------------------------------------------------------
		// La valeur du champ a changé : réaffiche la valeur interne
		public void OnChangePropValeur()
		{
			// Zero rather than -1, so the next typed character after a value change is still
			// checked by the mask.
			m_nOldPositionCaret = 0;
			m_nOldTailleSelection = 0;

			if ( __bDebutEvtTexte() )
			{
				m_MasqueSaisie.vForceValeurInterne2ValeurAffichee();
				__FinEvtTexte();
			}
		}

		#region ValeurMasqueSaisie

		/// <summary>La valeur du masque de saisie</summary>
		public WDObjet ValeurMasqueSaisie
		{
			get
			{
				return m_ValeurMasqueSaisie;
			}

			set
			{
				// Compares by string form; two values with the same text do not rebuild the mask.
				if ( m_ValeurMasqueSaisie.GetString() != value.GetString() )
				{
					m_ValeurMasqueSaisie = value;
					__OnChangeMasqueSaisie();
				}
			}
		}

		public IMasqueSaisie MasqueSaisie
		{
			get { return m_MasqueSaisie; }
		}

		private void __OnChangeMasqueSaisie()
		{
			__UpdateMasqueSaisie();
		}

		private void __UpdateMasqueSaisie()
		{
			// Rebuilding the mask means forcing the display value, then the keyboard and wrap
			// settings, then writing the text box.
			m_MasqueSaisie = MasqueSaisieFactory.CreateMasque( m_eTypeSaisie, m_ValeurMasqueSaisie, this );

			// Initialise la zone de saisie avec la valeur interne
			m_MasqueSaisie.vForceValeurInterne2ValeurAffichee();

			__UpdateParamSaisie();
			__ToChampUI();
		}

		public GARRIRO.Public.IHM.ChampSaisie.WDSaisie.TYPERETOUR ValeurRetournee { get; set; }

		#endregion

		private bool			m_bDesactiveEvtTexte = false;

		/// <summary>Set le style de la saisie</summary>
		public void SetStyleSaisie( string sNomPolice, double dTaille, uint nCouleur, bool bGras, bool bItalique, IHMCore.POSITIONLIBELLE ePosition )
		{
			// This color value chooses the phone theme foreground brush instead of a fixed RGB
			// color.
			var brush = ( nCouleur == Util.Couleur.UtilCouleur.IDCouleursSysteme.Automatique ) ? Util.Couleur.UtilCouleur.SystemBrush.PhoneTextBoxForegroundBrush : Util.Couleur.UtilCouleur.s_RGB2Brush( nCouleur );
			UtilStyle.SetStyleLibelle( m_CtrlSaisie,
					sNomPolice, dTaille, brush, bGras, bItalique, ePosition );
		}

		/// <see cref="GARRIRO.Interne.IHM.MasqueSaisie.IUIControlPourMasque.ValeurInterne"/>
		public string ValeurInterne
		{
			get { return m_sValeurInterne; }
			set
			{
				// The mask is told only when the internal value really changes.
				if ( m_sValeurInterne != value )
				{
					m_sValeurInterne = value;
					m_MasqueSaisie.vOnChangeValeurInterne();
				}
			}
		}
		private string				m_sValeurInterne = "";

		/// <see cref="GARRIRO.Interne.IHM.MasqueSaisie.IUIControlPourMasque.ValeurAffichée"/>
		public string ValeurAffichée
		{
			get { return m_sValeurAffichee; }
			set
			{
				m_sValeurAffichee = value;
			}
		}
		private string				m_sValeurAffichee = "";

		/// <see cref="GARRIRO.Interne.IHM.MasqueSaisie.IUIControlPourMasque.PositionCaret"/>
		public int PositionCaret
		{
			get { return m_nPositionCaret; }
			set { m_nPositionCaret = value; }
		}
		private int					m_nPositionCaret;

		/// <see cref="GARRIRO.Interne.IHM.MasqueSaisie.IUIControlPourMasque.LongueurSelection"/>
		public int LongueurSelection
		{
			get { return m_nLongueurSelection; }
			set { m_nLongueurSelection = value; }
		}
		private int					m_nLongueurSelection;

		private void __ToChampUI()
		{
			// Masque mémorisé dans la zone de saisie
			var nOldPositionCaret		= m_CtrlSaisie.SelectionStart;
			var nOldLongueurSelection	= m_CtrlSaisie.SelectionLength;

			// Contenu de la zone de saisie mis à jour ?
			if(m_CtrlSaisie.Text != m_sValeurAffichee)
			{
				m_CtrlSaisie.Text = m_sValeurAffichee;
			}

			// Position de l'insertion
			if (m_nPositionCaret != nOldPositionCaret)
			{
				m_CtrlSaisie.SelectionStart = m_nPositionCaret;
			}
			else
			{
				m_CtrlSaisie.SelectionStart = nOldPositionCaret;
			}

			// Longueur de la sélection
			if (m_nLongueurSelection != nOldLongueurSelection)
			{
				m_CtrlSaisie.SelectionLength = m_nLongueurSelection;
			}
			else
			{
				m_CtrlSaisie.SelectionLength = nOldLongueurSelection;
			}

		}

		private void __FromChampUI()
		{
			m_sValeurAffichee = m_CtrlSaisie.Text;
			m_nPositionCaret = m_CtrlSaisie.SelectionStart;
			m_nLongueurSelection = m_CtrlSaisie.SelectionLength;
		}

		/// <summary>
		/// Re-entry guard: returns false while a text event is in progress, so nested text change,
		/// focus and value handlers do nothing.
		/// </summary>
		private bool __bDebutEvtTexte()
		{
			if ( m_bDesactiveEvtTexte )
				return false;
			m_bDesactiveEvtTexte = true;
			__FromChampUI();
			return true;
		}

		private void __FinEvtTexte()
		{
			// Only ends an event that was started, so it never writes the text box without a
			// matching start.
			if ( !m_bDesactiveEvtTexte )
				return;
			__ToChampUI();
			m_bDesactiveEvtTexte = false;
		}

        protected override IHMCore.UIPropManagerBase _UIPropManager
		{
			get { return m_UIPropManager; }
		}

		#region Margins

		public override int? nMargeLibelleTop
		{
			get
			{
				return 16;
			}
		}

		public override int? nMargeLibelleLeft
		{
			get
			{
				return 12;
			}
		}

		#endregion

		/// <see cref="IUIClient.UpdateLayoutContenuZoneCliente"/>
		public override void UpdateLayoutContenuZoneCliente()
		{
			OnChangeTailleChampSaisie();
		}

        public override void vAppliqueAncrage(double dOffsetX, double dOffsetY)
        {
            base.vAppliqueAncrage(dOffsetX, dOffsetY);

            // Layout is redone only if the anchor moves or resizes the entry area by a nonzero
            // ratio.
            if ((ChampWD.Ancrage().bAncreX && ChampWD.Ancrage().dX != 0) || (ChampWD.Ancrage().bAncreLargeur && ChampWD.Ancrage().dLargeur != 0))
            {
                // Modifie à partir de l'offset X la largeur et la position de la zone de saisie
                if ( ChampWD.Ancrage().bAncreX )
                {
                    // With dOffsetX 20 and dX 0.5, the entry area moves 10 pixels; with dLargeur 1
                    // it widens by 20.
                    m_dPositionZoneSaisie += dOffsetX * ChampWD.Ancrage().dX;
                }
                if ( ChampWD.Ancrage().bAncreLargeur )
                {
                    m_dLargeurZoneSaisie += dOffsetX * ChampWD.Ancrage().dLargeur;
                }

                OnChangeTailleChampSaisie();
            }
        }

    }
}
