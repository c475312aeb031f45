/*
 * Provides the Windows Phone visual for a system-style button: a Canvas, sized to the field, that
 * hosts a Button subclass. ActiveFamilleEvenement links the inner control's OnClic to the field's
 * Execute with the click code. When the visual state changes, the font and colour style that the
 * WDBouton field returns for the new state is applied again. UIBoutonCtrl ignores presses
 * according to its Etat and raises OnClic when the left button is released.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.IHM.ChampBouton;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util.Couleur;
using Microsoft.Phone.Controls;

namespace GARRIRO.Interne.IHM.ChampBouton
{
	internal class UIBouton : UIChampBase, IUIControl, IUIControlPourPropriete
	{
		private UIPropManager_Bouton m_UIPropManager;
		
		protected override UIPropManagerBase _UIPropManager { get { return m_UIPropManager; } }
		
		private UIBoutonCtrl m_BoutonCtrl;
		public UIBoutonCtrl BoutonCtrl { get { return m_BoutonCtrl; } }
		
		private System.Windows.Controls.Canvas m_Conteneur;
		
		static UIBouton()
		{
			// Registers the type with TiltEffect, so an instance can tilt once
			// ActiveFamilleEvenement enables it for that instance.
			TiltEffect.TiltableItems.Add(typeof(UIBouton));
		}
		
		public UIBouton()
		{
			m_UIPropManager = new UIPropManager_Bouton(this);
			
			m_Conteneur = new Canvas();
			UtilIHMCore.BindSizeToSource(m_Conteneur, this);
			
			m_BoutonCtrl = new UIBoutonCtrl();
			UtilIHMCore.BindSizeToSource(m_BoutonCtrl, this);
			
			m_Conteneur.Children.Add(m_BoutonCtrl);

			Content = m_Conteneur;
			
			EtatVisuelChanged += new UtilIHMCore.EtatVisuelChangedEventHandler(UIBouton_EtatVisuelChanged);
		}
		
		private void UIBouton_EtatVisuelChanged(IHMCoreConst.eEtatVisuel eAncienEtat, IHMCoreConst.eEtatVisuel eNouvelEtat)
		{
			WDBouton.stStyleEtatBouton stStyle = ((WDBouton)(object)ChampWD).GetStyleEtatVisuel(eNouvelEtat);
			
			// GetStyleEtatVisuel returns the hover or pressed field directly. That field stays
			// null until a GEN_StyleSurvol_ or GEN_StyleEnfonce_ setter creates it, and in that
			// case the visual is left unchanged.
			if(stStyle == null)
				return;
			
			AppliqueStyleVisuel(stStyle);
		}
		
		internal void AppliqueStyleVisuel(WDBouton.stStyleEtatBouton stStyle)
		{
			// Each property is set inside a delegate passed to SmartDispatch. The colour is
			// resolved by nGetCouleurReelle, so the automatic marker becomes the theme foreground
			// colour.
			Util.SmartDispatch.s_DansThreadUI(delegate()
			{
				SetPropriete(WDObjet.EPROPRIETE.PropPoliceNom, WDObjet.Create(stStyle.sNomPolice));
				SetPropriete(WDObjet.EPROPRIETE.PropPoliceTaille, WDObjet.Create(stStyle.dTaille));
				SetPropriete(WDObjet.EPROPRIETE.PropPoliceGras, WDObjet.Create(stStyle.bGras));
				SetPropriete(WDObjet.EPROPRIETE.PropPoliceItalique, WDObjet.Create(stStyle.bItalique));
				SetPropriete(WDObjet.EPROPRIETE.PropPoliceSouligne, WDObjet.Create(stStyle.bSouligne));
				SetPropriete(WDObjet.EPROPRIETE.PropCouleur, WDObjet.Create(stStyle.nGetCouleurReelle()));
			});
		}

		public override void ActiveFamilleEvenement(FAMILLEEVENT eFamille)
		{
			switch(eFamille)
			{
				case FAMILLEEVENT.EvtClic:
					TiltEffect.SetIsTiltEnabled(this, true);	// comportement basique pour les boutons Windows Phone, qui bougent au clic
					// Each call adds one more handler, so activating the click family twice runs
					// the click processing twice per click.
					m_BoutonCtrl.OnClic += new MouseButtonEventHandler(UIBouton_Click);
					break;
			}
		}
		
		private void UIBouton_Click(object sender, MouseButtonEventArgs e)
		{
			ChampWD.Execute(Constantes.TypePCODE.TRT_CLIC);
		}
		
		public override Panel BackgroundControl { get { return m_Conteneur; } }
		public override FrameworkElement MainControl { get { return m_BoutonCtrl; } }
		public override IFontControl FontControl { get { return new FontControlWrapperControl(m_BoutonCtrl); } }
		public override UIChampBase TopMostControl { get { return this; } }
	}
	
	internal class UIBoutonCtrl : Button
	{
		public Constantes.ChampEtat Etat { get; set; }
		
		public string Libelle { get { return (string)Content; } set { Content = value; } }
		
		public UIBoutonCtrl()
		{
			// comportement "par défaut" sous Windows Phone
			VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
			HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
			Padding = new Thickness(0.0);
		}

		private MouseButtonEventHandler m_eventClic;
		public event MouseButtonEventHandler OnClic
		{
			add { m_eventClic += value; }
			remove { m_eventClic -= value; }
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			
			// Handled is set only when a handler exists, so without one the release event still
			// bubbles.
			if(m_eventClic != null)
			{
				m_eventClic(this, e);
				e.Handled = true;
			}
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			// In any state other than Actif, the press is marked handled and the base Button
			// handling is skipped.
			if(Etat != Constantes.ChampEtat.Actif)
			{
				e.Handled = true;
				return;
			}
			
			base.OnMouseLeftButtonDown(e);
		}
	}
}
