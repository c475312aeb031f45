/*
 * Builds a button from a root Grid holding a stretched background image and an inner Grid for the
 * icon and the label. When the visual state changes, the matching style of the underlying WDBouton
 * is applied to font, colours and label position through SetPropriete, dispatched via
 * SmartDispatch.s_DansThreadUI. Setting the label position, or emptying or filling the label,
 * rebuilds the inner Grid's rows, columns, cell assignments and alignments in
 * __UpdatePositionLibelle. A left-button release raises OnClic. ActiveFamilleEvenement(EvtClic)
 * subscribes a handler that runs the field's click code.
 */
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using GARRIRO.Public.IHM.ChampBouton;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core.ObjetAPCode;
using Microsoft.Phone.Controls;

namespace GARRIRO.Interne.IHM.ChampBouton
{
	/// <summary>
	/// Registered as tiltable in the static constructor, but tilt is switched on per instance only
	/// when click events are activated.
	/// </summary>
	internal class UIBoutonGraphique : UIChampBase
	{
		/// <summary>
		/// Label placement modes; AppliqueStyleVisuel casts the style's integer nPositionLibelle
		/// straight to this type, so the numeric values must match that encoding.
		/// </summary>
		public enum POSITIONLIBELLEBOUTON
		{
			/// <summary>
			/// Initial value of m_ePositionLibelle; __UpdatePositionLibelle has no case for it, so
			/// the inner grid keeps whatever layout it already has.
			/// </summary>
			Indefini = -999,
			/// <summary>
			/// Also chosen by __UpdatePositionLibelle whenever the label text is empty, whatever
			/// position is stored.
			/// </summary>
			SansLibelle = -1,
			EnHaut = 0,
			/// <summary>
			/// From EnHaut = 0 the following members take consecutive values, so EnBas is 1,
			/// AuCentre is 4 and DroitePictoDroite is 8.
			/// </summary>
			EnBas,
			AGauche,
			ADroite,
			AuCentre,
			CentrePictoGauche,
			CentrePictoDroite,
			GauchePictoGauche,
			DroitePictoDroite,
		};

		/// <summary>
		/// Pixel margin used on both sides in AGauche and ADroite, and on the side away from the
		/// icon in the four picto layouts.
		/// </summary>
		const int __nMARGE_PICTO_BTN = 6;
		/// <summary>
		/// Wider pixel margin, placed on the icon's side in the CentrePicto and
		/// GauchePicto/DroitePicto layouts.
		/// </summary>
		const int __nMARGE_PICTO_BTN_LARGE = 10;

		/// <summary>
		/// Created in the constructor and handed to the base class through the _UIPropManager
		/// override.
		/// </summary>
		private UIPropManager_Bouton	m_UIPropManager	= null;
		/// <summary>
		/// Root panel: it becomes Content and is also returned as BackgroundControl.
		/// </summary>
		private Panel					m_Conteneur		= null;
		private TextBlock				m_Libelle		= null;
		/// <summary>
		/// Stretched to the container; whether it is empty decides the background colour in
		/// AppliqueStyleVisuel.
		/// </summary>
		private UIImageCtrlEx			m_ImageFond		= null;	// Image ajoutée en "fond"
		/// <summary>
		/// Icon shown in full-size mode; its cell and alignment are reassigned by every layout
		/// case.
		/// </summary>
		private UIImageCtrlEx			m_Picto			= null;
		/// <summary>
		/// Inner grid whose row and column definitions __UpdatePositionLibelle clears and rebuilds
		/// for each position.
		/// </summary>
		private Grid					m_GridLibPicto	= null;
 
		/// <summary>
		/// Exposes the background image so callers can load or inspect it; its emptiness also
		/// steers the background colour.
		/// </summary>
		public UIImageCtrlEx ImageFond
		{
			get { return m_ImageFond; }
		}

		/// <summary>
		/// Exposes the icon image so callers can set its content.
		/// </summary>
		public UIImageCtrlEx Picto
		{
			get { return m_Picto; }
		}

		// Statique

		static UIBoutonGraphique()
		{
			// Aligné sur le fonctionnement de UIBouton
			TiltEffect.TiltableItems.Add(typeof(UIBoutonGraphique));
		}

		#region Thread UI

		/// <summary>
		/// Stacks the layers in z-order, background image first and then the icon/label grid. No
		/// position is applied here, so until a style or setter assigns one the grid has no
		/// definitions and the icon and label share its single cell.
		/// </summary>
		public UIBoutonGraphique()
		{
			// Must exist before any property is set, because _UIPropManager returns this instance.
			m_UIPropManager = new UIPropManager_Bouton(this);

			// Panel racine
			m_Conteneur = new Grid();
			// Each layer has its size bound to the control, so all of them follow the button's
			// size.
			UtilIHMCore.BindSizeToSource(m_Conteneur, this);

			// Image de fond
			m_ImageFond = new UIImageCtrlEx(UIImageCtrlEx.ModeAffichage.eStretchConteneur);
			UtilIHMCore.BindSizeToSource(m_ImageFond, this);
			// Added before the label/icon grid, so it is drawn underneath it.
			m_Conteneur.Children.Add(m_ImageFond);

			// Grid pour afficher le pictogramme et le libellé
			m_GridLibPicto = new Grid();
			UtilIHMCore.BindSizeToSource(m_GridLibPicto, this);

			// Le pictogramme
			m_Picto = new UIImageCtrlEx(UIImageCtrlEx.ModeAffichage.e100pc);
			// Added before the label, so the text is drawn above the icon when both share a cell.
			m_GridLibPicto.Children.Add(m_Picto);

			// Le libellé
			m_Libelle = new TextBlock();
			// Initial text settings; TextAlignment is overwritten by each layout case, while
			// wrapping and vertical centring stay as set here.
			m_Libelle.TextAlignment = System.Windows.TextAlignment.Left;
			m_Libelle.TextWrapping = System.Windows.TextWrapping.Wrap;
			m_Libelle.VerticalAlignment = System.Windows.VerticalAlignment.Center;

			m_GridLibPicto.Children.Add(m_Libelle);
			// The inner grid goes in after the background image, so icon and label are drawn on
			// top of it.
			m_Conteneur.Children.Add(m_GridLibPicto);

			// On considère que le container est central
			Content = m_Conteneur;

			// Hooks visual-state changes so the label's enabled flag and the state style follow
			// every transition.
			EtatVisuelChanged += new UtilIHMCore.EtatVisuelChangedEventHandler(UIBoutonGraphique_EtatVisuelChanged);
		}

		/// <summary>
		/// Casts ChampWD to WDBouton, which throws InvalidCastException if the field is another
		/// type. The label's enabled flag is updated before the style lookup, so it changes even
		/// when no style exists.
		/// </summary>
		void UIBoutonGraphique_EtatVisuelChanged(IHMCoreConst.eEtatVisuel eAncienEtat, IHMCoreConst.eEtatVisuel eNouvelEtat)
		{
			// The label is enabled only in the Normal visual state; every other state
			// disables it.
			UtilIHMCore.SetEnabled(m_Libelle, (eNouvelEtat == IHMCoreConst.eEtatVisuel.Normal));

			WDBouton.stStyleEtatBouton	stStyle = ((WDBouton)ChampWD).GetStyleEtatVisuel(eNouvelEtat);

			// Without a style for the new state, fonts, colours and position keep their previous
			// values.
			if (stStyle == null)
				return;

			AppliqueStyleVisuel(stStyle);
		}

		/// <summary>
		/// Applies a state style in a fixed order: font name, size, weight, italic, underline, text
		/// colour, background colour, then label position. All of it runs inside the delegate
		/// handed to SmartDispatch.s_DansThreadUI.
		/// </summary>
		internal void AppliqueStyleVisuel(WDBouton.stStyleEtatBouton	stStyle)
		{
			SmartDispatch.s_DansThreadUI(delegate()
			{
				SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, WDObjet.Create(stStyle.sNomPolice));
				SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, WDObjet.Create(stStyle.dTaille));
				SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, WDObjet.Create(stStyle.bGras));
				SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, WDObjet.Create(stStyle.bItalique));
				SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, WDObjet.Create(stStyle.bSouligne));
				SetPropriete(WDObjet.EPROPRIETE.PropCouleur, WDObjet.Create(stStyle.nGetCouleurReelle()));
				
				// The style's background colour is used only when there is no background image;
				// with an image loaded, the fixed value 0xFF000000 is passed instead.
				if (m_ImageFond.EstVide)
					SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, WDObjet.Create(stStyle.nGetCouleurFondReelle()));
				else
					SetPropriete(WDObjet.EPROPRIETE.PropCouleurFond, WDObjet.Create(0xFF000000u));

				// The position setter relays out only when the value differs, and an integer with
				// no matching case leaves the grid unchanged.
				PositionLibelle = (POSITIONLIBELLEBOUTON)stStyle.nPositionLibelle;
			});
		}

		#region Propriétés

		/// <summary>
		/// Supplies the base class with the button-specific property manager.
		/// </summary>
		protected override UIPropManagerBase _UIPropManager
		{
			get { return m_UIPropManager; }
		}

		/// <summary>
		/// Label text. A relayout is needed only when emptiness changes, because emptiness alone
		/// switches between SansLibelle and the stored position.
		/// </summary>
		public string Libelle
		{
			get { return m_Libelle.Text; }
			set
			{
				// Computed before the assignment because it needs the old text. Example: "A" to
				// "B" gives false (no relayout); "" to "OK" gives true; "" to "" also gives true.
				bool	bMAJPositionLibelleNecessaire = (m_Libelle.Text.Length == 0) || (value.Length == 0);
				// Must come before __UpdatePositionLibelle, which reads Libelle to choose the
				// layout.
				m_Libelle.Text = value;

				if (bMAJPositionLibelleNecessaire)
					__UpdatePositionLibelle();
			}
		}

		/// <summary>
		/// The stored position survives an empty label, since SansLibelle is substituted only
		/// during layout. When text comes back, the stored position is applied again.
		/// </summary>
		internal POSITIONLIBELLEBOUTON PositionLibelle
		{
			get { return m_ePositionLibelle; }
			set
			{
				if (m_ePositionLibelle != value)
				{
					m_ePositionLibelle = value;
					__UpdatePositionLibelle();
				}
			}
		}

		#endregion

		/// <summary>
		/// Starts at Indefini, so the first real position assigned always differs and triggers a
		/// layout.
		/// </summary>
		POSITIONLIBELLEBOUTON m_ePositionLibelle = POSITIONLIBELLEBOUTON.Indefini;

		#region "Clic" / Traitement "appui"

		/// <summary>
		/// Raised from the left-button release; ActiveFamilleEvenement adds UIBouton_Click to it.
		/// </summary>
		public event MouseButtonEventHandler OnClic = null;

		/// <summary>
		/// The base handling runs first. The event is then raised, and the release marked handled,
		/// only when OnClic has subscribers.
		/// </summary>
		protected override void _vOnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base._vOnMouseLeftButtonUp(e);

			if (OnClic != null)
			{
				OnClic(this, e);
				e.Handled = true;
			}
		}

		/// <summary>
		/// In any state other than Actif, the press is marked handled here, so the base handler
		/// does not run. In Actif, the press is passed to the base class unchanged.
		/// </summary>
		protected override void _vOnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			// On ne peut pas intercepter le MouseDown sur le Canvas, il faut le faire sur le contrôle lui-même
			if (_UIPropManager.Etat != ChampEtat.Actif)
				e.Handled = true;
			else
				base._vOnMouseLeftButtonDown(e);
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Only the system event family is wired. Each call adds UIBouton_Click to OnClic again, so
		/// two calls with EvtClic run the click code twice per tap. Other families are
		/// ignored.
		/// </summary>
		public override void ActiveFamilleEvenement(FAMILLEEVENT eFamille)
		{
			switch (eFamille)
			{
				case FAMILLEEVENT.EvtClic:
				{
					// The only place tilt is enabled for an instance, so tilt feedback appears
					// only once click events are wired.
					TiltEffect.SetIsTiltEnabled(this, true);
					OnClic += UIBouton_Click;
					break;
				}
			}
		}

		#endregion

		#region Traitement événement

		/// <summary>
		/// Reached through OnClic on mouse release; it asks the field to execute its TRT_CLIC code.
		/// </summary>
		private void UIBouton_Click(object sender, MouseButtonEventArgs e)
		{
			ChampWD.Execute(TypePCODE.TRT_CLIC);
		}

		#endregion

		#endregion

		#region Thread UI + Thread Metier

		#region Structure interne au UI

		/// <summary>
		/// Fonts go to the label: FontControl builds a new TextBlock wrapper around m_Libelle on
		/// every read.
		/// </summary>
		public override Panel		BackgroundControl	{ get { return m_Conteneur; } }
		public override FrameworkElement	MainControl			{ get { return this; } }
		public override IFontControl		FontControl			{ get { return new FontControlWrapperTextBlock(m_Libelle); } }

		#endregion

		#region TopMostControl

		/// <summary>
		/// The button is its own top-most control; no overlay wraps it.
		/// </summary>
		public override UIChampBase TopMostControl
		{
			get { return this; }
		}

		#endregion

		#endregion
     
        /// <summary>
        /// Every case first clears both definition collections, so layouts never pile up, and then
        /// reassigns the cells and alignments of both label and icon. With no default case,
        /// Indefini or an unknown number leaves the previous layout in place.
        /// </summary>
        private void __UpdatePositionLibelle()
        {
            // Libellé vide ?
            POSITIONLIBELLEBOUTON ePositionLibelleADefinir = m_ePositionLibelle;

            // An empty label overrides the stored position and forces the icon-only layout.
            if (Libelle.Length == 0)
                ePositionLibelleADefinir = POSITIONLIBELLEBOUTON.SansLibelle;

            switch (ePositionLibelleADefinir)
            {
                // Two columns: a zero-width column 0 that holds the label, and a star column 1
                // with the icon centred in it, so the icon gets the whole width.
                case POSITIONLIBELLEBOUTON.SansLibelle:
                    {
                        // Sans libellé
                        m_GridLibPicto.RowDefinitions.Clear();
                        m_GridLibPicto.ColumnDefinitions.Clear();

                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(0) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });

                        // Position pour Grille 0,0
                        Grid.SetRow(m_Libelle, 0);
                        Grid.SetColumn(m_Libelle, 0);
                        // Ties the label to column 0, whose width is 0, so the empty label takes
                        // no space.
                        UtilIHMCore.BindLargeurToSource(m_Libelle, m_GridLibPicto.ColumnDefinitions[0]);

                        // Position pour Grille 0,1
                        Grid.SetRow(m_Picto, 0);
                        Grid.SetColumn(m_Picto, 1);

                        // Alignement
                        m_Libelle.TextAlignment = System.Windows.TextAlignment.Center;
                        m_Picto.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                        m_Picto.VerticalAlignment = VerticalAlignment.Center;
                        
                        break;
                    }

                // One star row, with label and icon sharing cell (0,0). The icon is pushed to the
                // bottom, while the label keeps the vertical centring set in the constructor.
                case POSITIONLIBELLEBOUTON.EnHaut:
                    {
                        m_GridLibPicto.RowDefinitions.Clear();
                        m_GridLibPicto.ColumnDefinitions.Clear();

                        m_GridLibPicto.RowDefinitions.Add(new RowDefinition() { Height= new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });

                        // Position pour Grille 0,0
                        Grid.SetRow(m_Libelle, 0);
                        Grid.SetColumn(m_Libelle, 0);
                        UtilIHMCore.BindHauteurToSource(m_Libelle, m_GridLibPicto.RowDefinitions[0]);

                        // Position pour Grille 0,1
                        Grid.SetRow(m_Picto, 0);
                        Grid.SetColumn(m_Picto, 0);

                        // Alignement
                        m_Libelle.TextAlignment = System.Windows.TextAlignment.Left;
                        m_Picto.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                        m_Picto.VerticalAlignment = VerticalAlignment.Bottom;

                        break;
                    }

                // Same single cell as EnHaut, but the icon is pushed to the top, so the centred
                // text reads below it.
                case POSITIONLIBELLEBOUTON.EnBas:
                    {
                        m_GridLibPicto.RowDefinitions.Clear();
                        m_GridLibPicto.ColumnDefinitions.Clear();

                        m_GridLibPicto.RowDefinitions.Add(new RowDefinition() { Height = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });

                        // Position pour Grille 0,0
                        Grid.SetRow(m_Libelle, 0);
                        Grid.SetColumn(m_Libelle, 0);
                        UtilIHMCore.BindHauteurToSource(m_Libelle, m_GridLibPicto.RowDefinitions[0]);

                        // Position pour Grille 0,1
                        Grid.SetRow(m_Picto, 0);
                        Grid.SetColumn(m_Picto, 0);

                        // Alignement
                        m_Libelle.TextAlignment = System.Windows.TextAlignment.Left;
                        m_Picto.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                        m_Picto.VerticalAlignment = VerticalAlignment.Top;

                        break;
                    }

                // Columns are 6 px, star, 6 px, and both label and icon sit in column 1. For a 100
                // px wide button the middle column is 88 px; the icon hugs its right edge and the
                // text is centred.
                case POSITIONLIBELLEBOUTON.AGauche:
                    {
                        m_GridLibPicto.RowDefinitions.Clear();
                        m_GridLibPicto.ColumnDefinitions.Clear();

                        m_GridLibPicto.RowDefinitions.Add(new RowDefinition() { Height = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN, System.Windows.GridUnitType.Pixel) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN, System.Windows.GridUnitType.Pixel) });

                        // Position pour Grille 0,0
                        Grid.SetRow(m_Libelle, 0);
                        Grid.SetColumn(m_Libelle, 1);
                        UtilIHMCore.BindHauteurToSource(m_Libelle, m_GridLibPicto.RowDefinitions[0]);

                        // Position pour Grille 0,1
                        Grid.SetRow(m_Picto, 0);
                        Grid.SetColumn(m_Picto, 1);

                        // Alignement
                        m_Libelle.TextAlignment = System.Windows.TextAlignment.Center;
                        m_Picto.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                        m_Picto.VerticalAlignment = VerticalAlignment.Center;

                        break;
                    }

                // Same three columns as AGauche, mirrored: the icon hugs the left edge of column 1
                // and the text is right-aligned.
                case POSITIONLIBELLEBOUTON.ADroite:
                    {
                        m_GridLibPicto.RowDefinitions.Clear();
                        m_GridLibPicto.ColumnDefinitions.Clear();

                        m_GridLibPicto.RowDefinitions.Add(new RowDefinition() { Height = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN, System.Windows.GridUnitType.Pixel) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN, System.Windows.GridUnitType.Pixel) });

                        // Position pour Grille 0,0
                        Grid.SetRow(m_Libelle, 0);
                        Grid.SetColumn(m_Libelle, 1);
                        UtilIHMCore.BindHauteurToSource(m_Libelle, m_GridLibPicto.RowDefinitions[0]);

                        // Position pour Grille 0,1
                        Grid.SetRow(m_Picto, 0);
                        Grid.SetColumn(m_Picto, 1);

                        // Alignement
                        m_Libelle.TextAlignment = System.Windows.TextAlignment.Right;
                        m_Picto.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        m_Picto.VerticalAlignment = VerticalAlignment.Center;

                        break;
                    }

                // One cell, with the icon centred on both axes and the label text left-aligned
                // over it.
                case POSITIONLIBELLEBOUTON.AuCentre:
                    {
                        m_GridLibPicto.RowDefinitions.Clear();
                        m_GridLibPicto.ColumnDefinitions.Clear();

                        m_GridLibPicto.RowDefinitions.Add(new RowDefinition() { Height = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });

                        // Position pour Grille 0,0
                        Grid.SetRow(m_Libelle, 0);
                        Grid.SetColumn(m_Libelle, 0);
                        UtilIHMCore.BindHauteurToSource(m_Libelle, m_GridLibPicto.RowDefinitions[0]);

                        // Position pour Grille 0,1
                        Grid.SetRow(m_Picto, 0);
                        Grid.SetColumn(m_Picto, 0);

                        // Alignement
                        m_Libelle.TextAlignment = System.Windows.TextAlignment.Left;
                        m_Picto.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                        m_Picto.VerticalAlignment = VerticalAlignment.Center;     // Doit écraser le Left du TextAlignment

                        break;
                    }

                // Columns are a 10 px margin, an Auto column sized to the icon, a star column for
                // the label, and a 6 px margin. Example: at 200 px wide with a 32 px icon, the
                // label column gets 200 - 10 - 32 - 6 = 152 px.
                case POSITIONLIBELLEBOUTON.CentrePictoGauche:
                    {
                        m_GridLibPicto.RowDefinitions.Clear();
                        m_GridLibPicto.ColumnDefinitions.Clear();

                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN_LARGE, System.Windows.GridUnitType.Pixel) });   // Marge. Utile pour éviter de recouvrir les images utilisées en fond de page
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(0, System.Windows.GridUnitType.Auto) });   // Pictos
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });  // Libellé
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN, System.Windows.GridUnitType.Pixel) });

                        Grid.SetRow(m_Libelle, 0);
                        Grid.SetColumn(m_Libelle, 2);    // Pour Grille 0,0
                        // The label is tied to column 2, the star column, so it wraps within
                        // whatever width is left after the icon and margins.
                        UtilIHMCore.BindLargeurToSource(m_Libelle, m_GridLibPicto.ColumnDefinitions[2]);

                        Grid.SetRow(m_Picto, 0);
                        Grid.SetColumn(m_Picto, 1);    // Pour Grille 0,1

                        // Alignement
                        m_Libelle.TextAlignment = System.Windows.TextAlignment.Left;
                        m_Picto.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        m_Picto.VerticalAlignment = VerticalAlignment.Center;

                        break;
                    }
                // Mirror of CentrePictoGauche: a 6 px margin, a star label column 1, an Auto icon
                // column 2, and a 10 px margin on the icon side. The text stays left-aligned.
                case POSITIONLIBELLEBOUTON.CentrePictoDroite:
                    {
                        m_GridLibPicto.RowDefinitions.Clear();
                        m_GridLibPicto.ColumnDefinitions.Clear();

                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN, System.Windows.GridUnitType.Pixel) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(0, System.Windows.GridUnitType.Auto) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN_LARGE, System.Windows.GridUnitType.Pixel) });   // Marge

                        Grid.SetRow(m_Libelle, 0);
                        Grid.SetColumn(m_Libelle, 1);    // Pour Grille 0,0
                        UtilIHMCore.BindLargeurToSource(m_Libelle, m_GridLibPicto.ColumnDefinitions[1]);

                        Grid.SetRow(m_Picto, 0);
                        Grid.SetColumn(m_Picto, 2);    // Pour Grille 0,1

                        // Alignement
                        m_Libelle.TextAlignment = System.Windows.TextAlignment.Left;
                        m_Picto.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        m_Picto.VerticalAlignment = VerticalAlignment.Center;

                        break;
                    }

                // Produces the same definitions, cells and alignments as CentrePictoGauche.
                case POSITIONLIBELLEBOUTON.GauchePictoGauche:
                    {
                        m_GridLibPicto.RowDefinitions.Clear();
                        m_GridLibPicto.ColumnDefinitions.Clear();

                        // This is the same column layout as CentrePictoGauche, with the label text
                        // left-aligned against the icon.
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN_LARGE, System.Windows.GridUnitType.Pixel) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(0, System.Windows.GridUnitType.Auto) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN, System.Windows.GridUnitType.Pixel) });

                        Grid.SetRow(m_Libelle, 0);
                        Grid.SetColumn(m_Libelle, 2);    // Pour Grille 0,0
                        UtilIHMCore.BindLargeurToSource(m_Libelle, m_GridLibPicto.ColumnDefinitions[2]);

                        Grid.SetRow(m_Picto, 0);
                        Grid.SetColumn(m_Picto, 1);    // Pour Grille 0,1

                        // Alignement
                        m_Libelle.TextAlignment = System.Windows.TextAlignment.Left;
                        m_Picto.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        m_Picto.VerticalAlignment = VerticalAlignment.Center;

                        break;
                    }
                // Same columns and cells as CentrePictoDroite. Only the label text alignment
                // differs: right instead of left, so the text sits against the icon.
                case POSITIONLIBELLEBOUTON.DroitePictoDroite:
                    {
                        m_GridLibPicto.RowDefinitions.Clear();
                        m_GridLibPicto.ColumnDefinitions.Clear();

                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN, System.Windows.GridUnitType.Pixel) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(100, System.Windows.GridUnitType.Star) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(0, System.Windows.GridUnitType.Auto) });
                        m_GridLibPicto.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(__nMARGE_PICTO_BTN_LARGE, System.Windows.GridUnitType.Pixel) });

                        Grid.SetRow(m_Libelle, 0);
                        Grid.SetColumn(m_Libelle, 1);    // Pour Grille 0,0
                        UtilIHMCore.BindLargeurToSource(m_Libelle, m_GridLibPicto.ColumnDefinitions[1]);

                        Grid.SetRow(m_Picto, 0);
                        Grid.SetColumn(m_Picto, 2);    // Pour Grille 0,1

                        // Alignement
                        m_Libelle.TextAlignment = System.Windows.TextAlignment.Right;
                        m_Picto.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        m_Picto.VerticalAlignment = VerticalAlignment.Center;

                        break;
                    }

            }
        }

    }
}
