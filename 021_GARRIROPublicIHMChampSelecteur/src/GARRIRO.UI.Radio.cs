using System;
using System.Windows;
using System.Windows.Controls;
using GARRIRO.Public.Core.Types;
using T.T.T.T;

namespace GARRIRO.Public.IHM.ChampSelecteur
{

	public class WDOptionSelecteur : SelectorOptionBase
	{
		GARRIRO.UI.Selector.OptionElement _calqueUI;

		#region Constructeurs

		public WDOptionSelecteur() : base()
		{
			_calqueUI = new GARRIRO.UI.Selector.OptionElement();
			// On défini le calque UI à utiliser dans la base du calque
			base.V(_calqueUI);
			base.W().V(this);
		}
		#endregion

		#region Propriétés

		protected override ControlWrapper V
		{
			get { return _calqueUI; }
		}
		#endregion

		#region Méthodes du langage

		public override void GEN_SetStyleOption(string sNomPolice, double dTaille, UInt32 nCouleur, bool bGras, bool bItalique, bool bSouligne)
		{
			_calqueUI.U(sNomPolice, dTaille, nCouleur, bGras, bItalique, bSouligne);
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
	public class WDSelecteur : SelectorBase
	{
		#region Constructeurs

		public WDSelecteur() : base()
		{
			var _calqueUI = new GARRIRO.UI.Selector.SelectorHost();
			// On défini le calque UI à utiliser dans la base du calque
			base.V(_calqueUI);
			base.W().V(this);
			this.T = _calqueUI.Selector;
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

		protected override void GEN_AjouteOption(SelectorOptionBase option)
		{
			WDOptionSelecteur _option = option as WDOptionSelecteur;
			// Only WDOptionSelecteur instances can join this selector. Any other option is
			// reported and never added, so it never gets the shared group name.
			if (_option == null) {
				GARRIRO.U.U.MessageInfo.T(GARRIRO.UI.Selector.SelectorFactory.DefaultInfo, new object[0]);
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
			// count, reports a message with the requested rank, the lower bound 1 and the count,
			// then returns null. For example, with 3 options, ranks 0 and 4 are both rejected.
			if (p1 <= 0 || c().Count < p1) {
				GARRIRO.U.U.MessageInfo.T(GARRIRO.U.U.MessageFactory.r(), new object[] { p1, 1, c().Count });
				return null;
			}
			WDOptionSelecteur selection = c()[GARRIRO.U.V.IndexHelper.T(p1)] as WDOptionSelecteur;
			GARRIRO.U.V.ObjectHelper.T(selection);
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.T.U", typeof(Strings).Assembly);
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
                return ResourceManager.GetString("U", CultureOverride);
            }
        }
        
        internal static string SecondaryText {
            get {
                return ResourceManager.GetString("W", CultureOverride);
            }
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal static class SelectorFactory {
        
        public static GARRIRO.U.U.MessageInfo DefaultInfo {
            get {
                // Each read builds a new MessageInfo from the current secondary text.
                return new GARRIRO.U.U.MessageInfo(GARRIRO.Resources.Strings.SecondaryText, null);
            }
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal partial class SelectorControl : SelectorControlBase {
        
        private event System.Windows.Controls.SelectionChangedEventHandler SelectionChanged;
        
        private OptionElement SelectedOption {
            get {
                // The stored rank is checked against the children count before it is converted to
                // an index. An out-of-range rank yields null instead of throwing.
                if (!GARRIRO.U.V.IndexHelper.T(this.ab, this.AE().Children.Count)) {
                    return null;
                }
                int i = GARRIRO.U.V.IndexHelper.T(this.ab);
                UIElement element;
                element = this.AE().Children[i];
                return (element as OptionElement);
            }
            set {
                // IndexOf gives -1 when the value is not among the children, and that result is
                // still converted and stored as the rank.
                var selectRang = this.AE().Children.IndexOf(value);
                ab = GARRIRO.U.V.IndexHelper.W(selectRang);
            }
        }
        
        protected override void ApplyOptionStyle(ControlWrapper option) {
            option.U(aa);
        }
        
        protected override void ClearOptionStyle(ControlWrapper option) {
            option.W(aa);
        }
        
        public int SelectedRank {
            get {
                return this.ab;
            }
            set {
                // The rank is stored first and X runs afterwards, so X sees the new value. The
                // getter returns the stored rank without checking it against the option count.
                ab= value;
                this.X();
            }
        }
        
        protected override void Refresh() {
            base.Refresh();
            this.X();
        }
        
        public override void HandleEventFamily(SelectorEventKind eFamille) {
            switch (eFamille) {
                case SelectorEventKind.TYPEOPERATION_SETFOCUS:
                    this.g();
                    break;
                case SelectorEventKind.TYPEOPERATION_CHGSEL:
                    this.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.OnSelectionChanged);
                    break;
                case SelectorEventKind.TYPEOPERATION_SETETAT:
                    this.j();
                    break;
            }
        }
        
        private void OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            ((GARRIRO.U.U.V.EventDispatcher)((IOptionElement)this).V()).W(GARRIRO.U.T.ActionCode.EVENT_VALIDATION, new WDObjet[0]);
            // i() runs after the validation event has been dispatched.
            this.i();
        }
        
        protected override void ApplyWrapping(UIElement option) {
            OptionElement _option = (option as OptionElement);
            if ((_option == null)) {
                return;
            }
            // Every option follows the control's wrapping setting. Elements that are not
            // OptionElement are left unchanged.
            if (this.AH()) {
                _option.U().TextWrapping = TextWrapping.Wrap;
            }
            else {
                _option.U().TextWrapping = TextWrapping.NoWrap;
            }
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal partial class OptionElement : ControlWrapper {
        
        public String GroupName { 
            get {
                return ac.GroupName;
            }
            set {
                ac.GroupName = value;
            }
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal partial class SelectorPropertySetter : PropertySetterBase {
        
        public SelectorPropertySetter(SelectorControl uiSelecteur): 
                base(uiSelecteur) {
            ad = uiSelecteur;
        }
        
        protected override bool TrySetProperty(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue) {
            switch (eProp) {
                case GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.EPROP_SELECTION:
                    // A selection value written through the property system goes straight to
                    // SelectedRank as an integer. Returning true stops the base setter from also
                    // handling it.
                    ad.SelectedRank = newValue.GetValeur().GetInt();
                    return true;
            }
            return base.TrySetProperty(eProp, newValue);
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal partial class OptionPropertyReader : PropertyReaderBase {
        
        public OptionPropertyReader(OptionElement uiElem): 
                base(uiElem) {
            ae = uiElem;
        }
        
        protected override bool TryGetProperty(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, out GARRIRO.Public.Core.Types.WDObjet outValue) {
            switch (eProp) {
                case GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE.EPROP_SELECTION:
                    // IsChecked is nullable. A checked or unchecked state comes back as a boolean,
                    // while the undetermined state comes back as the integer -1, so callers may
                    // receive either type.
                    bool? isChecked = ae.X().IsChecked;
                    if (isChecked.HasValue) {
                        outValue = new GARRIRO.Public.Core.Types.WDBooleen(ae.X().IsChecked.Value);
                    }
                    else {
                        outValue = new WDEntier(-1);
                    }
                    return true;
            }
            return base.TryGetProperty(eProp, out outValue);
        }
        
        protected override bool TrySetProperty(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue) {
            return base.TrySetProperty(eProp, newValue);
        }
    }
}
namespace GARRIRO.UI.Selector {
    
    
    internal partial class SelectorHost : ControlWrapper {
        
        public SelectorControl Selector {
            get {
                return af;
            }
        }
    }
}
