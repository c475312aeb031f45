using System;
using System.Windows;
using System.Windows.Controls;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.IHM.ChampOption;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Public.IHM.ChampSelecteur
{

	public class WDOptionSelecteur : WDOption
	{
		GARRIRO.UI.Selector.OptionElement _calqueUI;

		#region Constructeurs

		public WDOptionSelecteur() : base()
		{
			_calqueUI = new GARRIRO.UI.Selector.OptionElement();
			// On défini le calque UI à utiliser dans la base du calque
			UIControl = _calqueUI;
			UIControl.ChampWD = this;
		}
		#endregion

		#region Propriétés

		protected override UIOption GEN_UI
		{
			get { return _calqueUI; }
		}
		#endregion

		#region Accès aux types

		public override string GetNomType()
		{
			return GARRIRO.Resources.Strings.PrimaryText;
		}
		#endregion

		#region Méthodes du langage

		public override void GEN_SetStyleOption(string sNomPolice, double dTaille, UInt32 nCouleur, bool bGras, bool bItalique, bool bSouligne)
		{
			_calqueUI.SetStylePolice(sNomPolice, dTaille, nCouleur, bGras, bItalique, bSouligne);
		}
		#endregion

public String GroupName
{
get { return _calqueUI.GroupName; }
set { _calqueUI.GroupName = value; }
}
	}
}

namespace GARRIRO.Public.IHM.ChampSelecteur
{
	public class WDSelecteur : WDChampAOptions
	{
		#region Constructeurs

		public WDSelecteur() : base()
		{
			var _calqueUI = new GARRIRO.UI.Selector.SelectorHost();
			// On défini le calque UI à utiliser dans la base du calque
			UIControl = _calqueUI;
			UIControl.ChampWD = this;
			this.UICtrl = _calqueUI.Selector;
		}

		#endregion

		#region Accès aux types et aux options texte

		public override string GetNomType()
		{
			return GARRIRO.Resources.Strings.PrimaryText;
		}

		/// <summary>
		/// Remet à zéro les propriétés
		/// </summary>
		protected override void SetDefaultValue()
		{
			base.SetDefaultValue();

			// After the base reset, the first option (rank 1) becomes the default selection.
			this.SetValeur(1);
		}

		#endregion

		protected override void GEN_AjouteOption(WDOption option)
		{
			WDOptionSelecteur _option = option as WDOptionSelecteur;
			// Only WDOptionSelecteur instances can join this selector. Any other option is
			// reported and never added, so it never gets the shared group name.
			if (_option == null) {
				Erreur.ThrowFatal(GARRIRO.UI.Selector.SelectorFactory.DefaultInfo);
				return;
			}
			base.GEN_AjouteOption(_option);
			// Every option of one selector gets the same group name, built from this selector's
			// hash code, so WPF treats them as one radio group where checking one unchecks the
			// others. The name is set after the base call has added the option.
			_option.GroupName = this.GetHashCode().ToString();
		}


		public WDOptionSelecteur GetOption(int p1)
		{
			// Valid ranks run from 1 to the option count. A value of 0 or below, or above the
			// count, raises the error with the requested rank, the lower bound 1 and the count.
			// For example, with 3 options, ranks 0 and 4 are both rejected.
			if (p1 <= 0 || GEN_GetOption().Count < p1) {
				Erreur.ThrowFatal(ErreurCore.INDICE_INVALIDE, new object[] { p1, 1, GEN_GetOption().Count });
				return null;
			}
			WDOptionSelecteur selection = GEN_GetOption()[UtilCore.s_nToIndiceC(p1)] as WDOptionSelecteur;
			Throw.IfNull(selection);
			return selection;
		}

		public override WDObjet GetSousElement(int Indice)
		{
			// Sub-elements use the same 1-based range check as GetOption and can return null.
			return GetOption(Indice);
		}
	}
}
namespace GARRIRO.Resources {

    /// <summary>
    ///   Une classe de ressource fortement typ?e destin?e, entre autres choses, ? la consultation des cha?nes localis?es.
    /// </summary>
    // Cette classe a ?t? g?n?r?e automatiquement par la classe StronglyTypedResourceBuilder
    // via un outil tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis r?ex?cutez ResGen
    // avec l'option /str ou recompilez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        internal static global::System.Resources.ResourceManager ResourceManagerInstance;
        
        internal static global::System.Globalization.CultureInfo CultureOverride;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilis?e par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first access and then reused for every later lookup.
                if (object.ReferenceEquals(ResourceManagerInstance, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.Resources.Strings", typeof(Strings).Assembly);
                    ResourceManagerInstance = temp;
                }
                return ResourceManagerInstance;
            }
        }
        
        /// <summary>
        ///   Remplace la propri?t? CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources effectu?es ? l'aide de cette classe de ressource fortement typ?e.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return CultureOverride;
            }
            set {
                CultureOverride = value;
            }
        }
        
        internal static string PrimaryText {
            get {
                // When CultureOverride is null, ResourceManager falls back to the current UI
                // culture.
                return ResourceManager.GetString("PrimaryText", CultureOverride);
            }
        }
        
        internal static string SecondaryText {
            get {
                return ResourceManager.GetString("SecondaryText", CultureOverride);
            }
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal static class SelectorFactory {
        
        public static GARRIRO.Interne.Core.Erreur DefaultInfo {
            get {
                // Each read builds a new Erreur from the current secondary text.
                return new GARRIRO.Interne.Core.Erreur(GARRIRO.Resources.Strings.SecondaryText, null);
            }
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal partial class SelectorControl : UIClientOptions {
        
        private event System.Windows.Controls.SelectionChangedEventHandler SelectionChanged;
        
        public SelectorControl() {
            Owner = new SelectorPropertySetter(this);
        }
        
        /// <summary>
        /// A checked option becomes the selection; the change is reported once the field's
        /// initialisation has ended (FIN_INIT subscribes OnSelectionChanged).
        /// </summary>
        private void OnOptionChecked(object sender, RoutedEventArgs e) {
            this.SelectedOption = sender as OptionElement;
            if (this.SelectionChanged != null) {
                this.SelectionChanged(this, null);
            }
        }
        
        /// <summary>
        /// Checks the option at the stored rank and clears the others; with no option at that rank
        /// none is checked.
        /// </summary>
        private void ApplySelection() {
            OptionElement selection = this.SelectedOption;
            foreach (UIOption option in this.Options) {
                option.Toggle.IsChecked = (option == selection);
            }
        }
        
        private OptionElement SelectedOption {
            get {
                // The stored rank is checked against the children count before it is converted to
                // an index. An out-of-range rank yields null instead of throwing.
                if (!UtilCore.s_bIndiceWLValide(this.Index, this.LayoutRoot.Children.Count)) {
                    return null;
                }
                int i = UtilCore.s_nToIndiceC(this.Index);
                UIElement element;
                element = this.LayoutRoot.Children[i];
                return (element as OptionElement);
            }
            set {
                // IndexOf gives -1 when the value is not among the children, and that result is
                // still converted and stored as the rank.
                var selectRang = this.LayoutRoot.Children.IndexOf(value);
                Index = UtilCore.s_nToIndiceWL(selectRang);
            }
        }
        
        protected override void ConfigureOption(UIOption option) {
            option.DefineMethodeHandlerHigh(new RoutedEventHandler(this.OnOptionChecked));
        }
        
        protected override void ConfigureEvents(UIOption option) {
            option.DefineValueChangeMethodeHandler(new RoutedEventHandler(this.OnOptionChecked));
        }
        
        public int SelectedRank {
            get {
                return this.Index;
            }
            set {
                // The rank is stored first and ApplySelection runs afterwards, so it sees the new
                // value. The getter returns the stored rank without checking it against the option
                // count.
                Index= value;
                this.ApplySelection();
            }
        }
        
        protected override void Refresh() {
            base.Refresh();
            this.ApplySelection();
        }
        
        public override void HandleFamily(FamilleOption eFamille) {
            switch (eFamille) {
                case FamilleOption.INIT:
                    this.GererInit();
                    break;
                case FamilleOption.FIN_INIT:
                    this.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnSelectionChanged);
                    break;
                case FamilleOption.SORTIE:
                    this.GererSortie();
                    break;
            }
        }
        
        private void OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            this.ChampWD.Execute(GARRIRO.Interne.Constantes.TypePCODE.TRT_MODIFICATION);
            // The window is told after the modification code has run.
            this._NotifieModificationPourFenetre();
        }
        
        protected override void ApplyTextWrapping(UIElement option) {
            OptionElement _option = (option as OptionElement);
            if ((_option == null)) {
                return;
            }
            // Every option follows the control's wrapping setting. Elements that are not
            // OptionElement are left unchanged.
            if (this.ZoomRendPolices()) {
                _option.Label.TextWrapping = TextWrapping.Wrap;
            }
            else {
                _option.Label.TextWrapping = TextWrapping.NoWrap;
            }
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal partial class OptionElement : UIOption {
        
        public OptionElement(): 
                base(new RadioButton()) {
            Presenter = new OptionPropertyReader(this);
        }
        
        public String GroupName { 
            get {
                return ((RadioButton)Toggle).GroupName;
            }
            set {
                ((RadioButton)Toggle).GroupName = value;
            }
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal partial class SelectorPropertySetter : UIPropManager_Options {
        
        SelectorControl m_uiSelecteur;
        
        public SelectorPropertySetter(SelectorControl uiSelecteur): 
                base(uiSelecteur) {
            m_uiSelecteur = uiSelecteur;
        }
        
        /// <summary>
        /// The value of the selector is the rank of its selected option.
        /// </summary>
        protected override bool _vbTryGetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, out GARRIRO.Public.Core.Types.WDObjet outValue) {
            switch (eProp) {
                case GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropValeur:
                    outValue = new WDEntier(m_uiSelecteur.SelectedRank);
                    return true;
            }
            return base._vbTryGetPropriete(eProp, out outValue);
        }
        
        protected override bool _vbTrySetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue) {
            switch (eProp) {
                case GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropValeur:
                    // A selection value written through the property system goes straight to
                    // SelectedRank as an integer. Returning true stops the base setter from also
                    // handling it.
                    m_uiSelecteur.SelectedRank = newValue.GetValeur().GetInt();
                    return true;
            }
            return base._vbTrySetPropriete(eProp, newValue);
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal partial class OptionPropertyReader : UIPropManager_Option {
        
        OptionElement m_uiOption;
        
        public OptionPropertyReader(OptionElement uiElem): 
                base(uiElem) {
            m_uiOption = uiElem;
        }
        
        protected override bool _vbTryGetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, out GARRIRO.Public.Core.Types.WDObjet outValue) {
            switch (eProp) {
                case GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.PropValeur:
                    // IsChecked is nullable. A checked or unchecked state comes back as a boolean,
                    // while the undetermined state comes back as the integer -1, so callers may
                    // receive either type.
                    bool? isChecked = m_uiOption.Toggle.IsChecked;
                    if (isChecked.HasValue) {
                        outValue = new GARRIRO.Public.Core.Types.WDBooleen(m_uiOption.Toggle.IsChecked.Value);
                    }
                    else {
                        outValue = new WDEntier(-1);
                    }
                    return true;
            }
            return base._vbTryGetPropriete(eProp, out outValue);
        }
        
        protected override bool _vbTrySetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue) {
            return base._vbTrySetPropriete(eProp, newValue);
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal partial class SelectorHost : GARRIRO.Interne.IHM.ChampALibelle.UIChampALibelle {
        
        SelectorControl m_Selector;
        
        /// <summary>
        /// The selector is the client zone shown under the caption.
        /// </summary>
        public SelectorHost() {
            m_Selector = new SelectorControl();
            _SetZoneCliente(m_Selector);
        }
        
        public SelectorControl Selector {
            get {
                return m_Selector;
            }
        }
    }
}
