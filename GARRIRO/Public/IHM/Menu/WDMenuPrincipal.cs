namespace GARRIRO.Public.IHM.Menu
{using global::System;using global::System.Collections.Generic;using global::GARRIRO.Public.Core.Types;using global::GARRIRO.Public.Core;using global::GARRIRO.Public.Core.Contexte;using global::GARRIRO.Interne.Constantes;using global::GARRIRO.Interne.Core;using global::GARRIRO.Interne.Core.Exception;using global::GARRIRO.Interne.IHM.IHMCore;using global::GARRIRO.Interne.Util;using global::Microsoft.Phone.Shell;public partial class WDMenuPrincipal : WDElementIHM, IWDMenuPrincipal { internal Dictionary<String, MenuOptionBase> options = new Dictionary<String, MenuOptionBase>();[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public WDMenuPrincipal() {GEN_VisibleInitial = true; CreateMenu();
		} public bool GEN_VisibleInitial { get {return visibleInitial;
			} protected set {visibleInitial = value;
			} } internal bool visibleInitial; private void CreateMenu() {appBarMenu = new AppBarMenu();appBarMenu.ChampWD = this;
		} protected override void _vFocus() {
		} protected override eResultatVisite GEN_vVisite(IVisiteur visiteur) {eResultatVisite etat = visiteur.VisiteMenu(this); if (etat == eResultatVisite.SousElement && visiteur.bVisiteOptionsMenu()) { foreach (MenuOptionBase option in Options) {etat = option.Visite(visiteur); if (etat == eResultatVisite.Abandon) return etat;
			} } else if (etat == eResultatVisite.Parent && this.GEN_Parent != null) { return this.GEN_Parent.Visite(visiteur); } return eResultatVisite.Termine;
		} public override Public.Core.Types.WDObjet Valeur {
			// The menu has no value. Both the getter and the setter raise the property error.
			get { Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE, global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(WDObjet.EPROPRIETE.PropValeur), GetNomType()); return null; } set { Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE, global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(WDObjet.EPROPRIETE.PropValeur), GetNomType()); }
		} protected sealed override Public.Core.Types.WDObjet _vDoExecute(Public.Core.Contexte.PCodeEnCours PCode, params Public.Core.Types.WDObjet[] args) {switch (PCode.Type) { case TypePCODE.TRT_INIT: return GEN_vPCODE_Initialisation(PCode); default: break;} return base._vDoExecute(PCode, args);
		} protected override void _vInitialiserObjet() {this.GEN_vInitialiserObjet(); GEN_vInitialiserSousObjets(); } public ICollection<MenuOptionBase> Options => this.options.Values; protected void GEN_AjouteOption(MenuOptionBase option) {option.InitialiserObjet(); this.options.Add(option.NomLogique, option);
		} public WDObjet ExecuteTraitementMenu(TypePCODE type, params WDObjet[] parametres) {return base.Execute(type, parametres);
		} public void InitialiserMenu() {base.InitialiserObjet();
		} public ApplicationBar MenuSysteme => appBarMenu.ApplicationBar; public override string GetNomType() {return "Menu";
		} protected virtual WDObjet GEN_vPCODE_Initialisation(PCodeEnCours PCode) {return WDVoid.Instance;
		} protected virtual void GEN_vInitialiserSousObjets() {
		} protected override void _vPostInitialiserObjet() {base._vPostInitialiserObjet(); appBarMenu.SetPropriete(WDObjet.EPROPRIETE.PropVisible, new WDBooleen(this.GEN_VisibleInitial)); appBarMenu.InvokeOnUi();
		} public override Public.Core.Types.WDObjet GetPropriete(WDObjet.EPROPRIETE eProp) {switch (eProp) { case WDObjet.EPROPRIETE.PropVisibleInitial: return new GARRIRO.Public.Core.Types.WDEntier(this.GEN_VisibleInitial); 
						// A menu has no size. Reading height or width raises the error against the
						// property name.
						case WDObjet.EPROPRIETE.PropHauteur:
						// Height and width share this branch with no fallback to the app bar or
						// the base; the null after the error call is what a caller receives if
						// that call returns. Note also that GEN_AjouteOption uses Dictionary.Add,
						// so a second option with the same NomLogique throws instead of replacing
						// the first.
						case WDObjet.EPROPRIETE.PropLargeur:
							// Any other property is tried on the app bar first. A
							// ProprieteInterditeException means the bar does not handle that property, so
							// the generic component handles it instead.
							Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE, global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(eProp), GetNomType()); return null; default:  try { return appBarMenu.GetPropriete(eProp); } catch(ProprieteInterditeException) { return base.GetPropriete(eProp); } }
		} public override void SetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue) {switch (eProp) { case WDObjet.EPROPRIETE.PropHauteur:
						case WDObjet.EPROPRIETE.PropLargeur:
							// Writing height or width raises the error; nothing falls back to the base.
							Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE, global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(eProp), GetNomType()); return; default:  try { appBarMenu.SetPropriete(eProp, newValue); } catch(ProprieteInterditeException) { base.SetPropriete(eProp, newValue); } break; }
		} } 
}

namespace GARRIRO.Public.IHM.Menu
{using global::System;public partial class WDOptionMenuBouton : MenuOptionBase { public override MenuContainer Container => this.button; public IconButtonMenu Button => this.button; public WDOptionMenuBouton() { CreateButton(); } private void CreateButton() {button = new IconButtonMenu();button.Owner = this;
		} } 
}

namespace GARRIRO.Public.IHM.Menu
{using global::System;public partial class WDOptionMenuItem : MenuOptionBase { public override MenuContainer Container => this.menuItem; public MenuItemMenu MenuItem => this.menuItem; public WDOptionMenuItem() { CreateMenuItem(); } private void CreateMenuItem() {menuItem = new MenuItemMenu();menuItem.Owner = this;
		} } 
}

namespace GARRIRO.MSG
{/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	// This class was auto-generated by the StronglyTypedResourceBuilder
	// class via a tool like ResGen or Visual Studio.
	// To add or remove a member, edit your .ResX file then rerun ResGen
	// with the /str option, or rebuild your VS project.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class Menu {
		/// <summary>
		/// Stays null until the first read of ResourceManager, which creates the manager and caches
		/// it here for every later read.
		/// </summary>
		internal static global::System.Resources.ResourceManager resourceManager;
		/// <summary>
		/// Stays null until Culture is assigned; nothing else in this class writes it.
		/// </summary>
		internal static global::System.Globalization.CultureInfo resourceCulture;[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Menu() {}
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			// Each read returns the cached manager, so every lookup through this class shares one
			// instance.
			get {
				// Only the first read, while the field is still null, builds a manager.
				if (object.ReferenceEquals(resourceManager, null)) {
					// The manager looks resources up under the given base name in the assembly
					// that contains this class.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.T.U", typeof(Menu).Assembly);
					// The manager is fully built in a local before it is published to the shared
					// field.
					resourceManager = temp;
				}
				// From the second read onward this returns the instance stored on the first read.
				return resourceManager;
			}
		}
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			// Returns whatever was last assigned, or null if Culture was never set.
			get {
				return resourceCulture;
			}
			// Assigning a culture here replaces the thread's UI culture only for lookups that pass
			// this value to the manager.
			set {
				// The value is kept in the static field, so it applies to every user of this
				// class.
				resourceCulture = value;
			}
		}
	/// <summary>
	/// The option type name returned by GetNomType is a fixed string set once by the initializer;
	/// it is not read through ResourceManager, so setting Culture does not change it.
	/// </summary>
	internal static string OptionMenu { get; } = "Option de menu"; } 
}

namespace GARRIRO.Public.IHM.Menu
{using global::GARRIRO.Public.Core.Types;public partial class MenuItemBinding : PropertyBinding { public MenuItemBinding(MenuItemMenu menu) {itemMenu = menu;
		} 
		/// <summary>
		/// A label read wraps the phone item's current Text in a WDChaine, so it reflects any
		/// change made directly on the item. Every other property goes to PropertyBinding, which
		/// answers the state and reports false for the rest.
		/// </summary>
		protected override bool TryGetProperty(Public.Core.Types.WDObjet.EPROPRIETE eProp, out Public.Core.Types.WDObjet outValue) {switch (eProp) { case WDObjet.EPROPRIETE.PropLibelle: outValue = new GARRIRO.Public.Core.Types.WDChaine(itemMenu.MenuItem.Text); return true; }return base.TryGetProperty(eProp, out outValue);
		} 
		/// <summary>
		/// A label write converts the new value with GetString and stores it straight into the
		/// phone item's Text, then reports success. Other properties, including the state, are left
		/// to PropertyBinding.
		/// </summary>
		protected override bool TrySetProperty(Public.Core.Types.WDObjet.EPROPRIETE eProp, Public.Core.Types.WDObjet newValue) {switch (eProp) { case WDObjet.EPROPRIETE.PropLibelle: itemMenu.MenuItem.Text = newValue.GetString(); return true; }return base.TrySetProperty(eProp, newValue);
		} 
		/// <summary>
		/// Maps the stored state onto the phone item's IsEnabled. GRISE disables the item; NORMAL
		/// and SELECTIONNE enable it; the two invisible states and any other value leave it
		/// unchanged. For example, GRISE then NORMAL sets IsEnabled to false and then to true,
		/// while GRISE then INVISIBLE leaves it false.
		/// </summary>
		protected override void UpdateEnabled() {switch (Etat) { default: return; case MenuState.GRISE:
							itemMenu.MenuItem.IsEnabled = false; return; case MenuState.INVISIBLE:
						case MenuState.INVISIBLE_GRISE:
							// Both invisible states return before the enabling line, so they keep
							// whatever enabled flag the item already had.
							return; case MenuState.NORMAL:
						case MenuState.SELECTIONNE:
							// Only NORMAL and SELECTIONNE break out of the switch and reach this
							// line, which enables the item.
							break; } itemMenu.MenuItem.IsEnabled = true;} } }
namespace GARRIRO.Public.IHM.Menu
{using global::System;using global::GARRIRO.Public.Core.Types;using global::GARRIRO.Public.Core.Contexte;using global::System.Collections.Generic;using global::GARRIRO.Interne.Constantes;using global::GARRIRO.Interne.Core;using global::GARRIRO.Interne.Core.Exception;using global::GARRIRO.Interne.IHM.IHMCore;using global::GARRIRO.Interne.Util;public abstract class MenuOptionBase : WDElementIHM, IWDOptionMenu { internal int initialState;public MenuOptionBase() {  GEN_EtatInitial = (int)MenuState.NORMAL; }
		/// <summary>
		/// The container of the option's phone element: the bar button or the menu item.
		/// </summary>
		public abstract MenuContainer Container { get; }
		/// <summary>
		/// Once the option is initialised, its initial state goes to the phone element: a greyed option
		/// is shown disabled and a tap on it runs nothing.
		/// </summary>
		protected override void _vPostInitialiserObjet() {base._vPostInitialiserObjet(); this.Container.SetPropriete(WDObjet.EPROPRIETE.PropEtat, new WDEntier(this.GEN_EtatInitial));
		} 
		 /// <summary>
		 /// Starts as NORMAL from the constructor, and subclasses may change it through the
		 /// protected setter. It is read when PropEtatInitial is requested and is pushed to the
		 /// container as PropEtat after initialisation.
		 /// </summary>
		 [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public int GEN_EtatInitial { get {return initialState;
			} protected set {initialState = value;
			} } public override GARRIRO.Public.Core.Types.WDObjet GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp) {switch (eProp) { case WDObjet.EPROPRIETE.PropEtatInitial: return new GARRIRO.Public.Core.Types.WDEntier(this.GEN_EtatInitial); 
						// Options have no size either. Reading width or height raises the error.
						case WDObjet.EPROPRIETE.PropLargeur:
						// As on the main menu, width and height never reach the container or the
						// base; the null is returned only if the error call comes back.
						case WDObjet.EPROPRIETE.PropHauteur:
							// This uses the same order as the main menu: the option's container
							// gets the property first, and the base handles it only if the
							// container raises ProprieteInterditeException.
							Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE, global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(eProp), GetNomType()); return null; default:  try { return this.Container.GetPropriete(eProp); } catch(ProprieteInterditeException) { return base.GetPropriete(eProp); } }
		} 
		/// <summary>
		/// When the container accepts the write, the base never sees it. The base is called only
		/// when the container raises ProprieteInterditeException.
		/// </summary>
		public override void SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue) {switch (eProp) { case WDObjet.EPROPRIETE.PropHauteur:
						case WDObjet.EPROPRIETE.PropLargeur:
							// A size write raises the error. Other writes go to
							// the container, then to the base on ProprieteInterditeException.
							Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE, global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(eProp), GetNomType()); return; default:  try { this.Container.SetPropriete(eProp, newValue);} catch(ProprieteInterditeException) { base.SetPropriete(eProp, newValue); } break; }
		} 
		/// <summary>
		/// An option takes no focus: there is nothing to do.
		/// </summary>
		protected override void _vFocus() {
		} 
		/// <summary>
		/// The visitor's result decides what happens next. Abandon is returned unchanged so the
		/// menu's loop over its options stops. Parent climbs to the parent when there is one. Every
		/// other result, SousElement included, ends as Termine, because an option has no children
		/// to walk.
		/// </summary>
		protected override eResultatVisite GEN_vVisite(IVisiteur visiteur) {eResultatVisite etat = visiteur.VisiteOptionMenu(this); if (etat == eResultatVisite.Abandon) return etat; if (etat == eResultatVisite.Parent && this.GEN_Parent != null) return this.GEN_Parent.Visite(visiteur); return eResultatVisite.Termine;
		} public override Public.Core.Types.WDObjet Valeur {
			// Options also have no value, so reading or writing Valeur raises the error.
			get { Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE, global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(WDObjet.EPROPRIETE.PropValeur), GetNomType()); return null; } set { Erreur.ThrowFatal(ErreurCore.PROPRIETE_INTERDITE, global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(WDObjet.EPROPRIETE.PropValeur), GetNomType()); }
		} public override string GetNomType() => global::GARRIRO.MSG.Menu.OptionMenu; protected sealed override GARRIRO.Public.Core.Types.WDObjet _vDoExecute(GARRIRO.Public.Core.Contexte.PCodeEnCours PCode, params GARRIRO.Public.Core.Types.WDObjet[] args) {switch (PCode.Type) { case TypePCODE.TRT_INIT:
								return GEN_vPCODE_Initialisation(PCode); case TypePCODE.TRT_OPTION_MENU:
								return GEN_vPCODE_SelectionMenu(PCode); default: break;} return base._vDoExecute(PCode, args);
		} public WDObjet ExecuteTraitementMenu(TypePCODE type, params GARRIRO.Public.Core.Types.WDObjet[] parametres) {return base.Execute(type, parametres);
		} protected virtual WDObjet GEN_vPCODE_Initialisation(PCodeEnCours PCode) {return WDVoid.Instance;
		} protected virtual WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours PCode) {return WDVoid.Instance;} } }
namespace GARRIRO.Public.IHM.Menu
{public partial class AppBarBinding : MenuBinding { public AppBarBinding(AppBarMenu menu) {barMenu = menu;
		} 
		/// <summary>
		/// Activating the app-bar binding performs no work here, unlike the property bindings,
		/// which react to state writes.
		/// </summary>
		protected override void OnActivated() {
		} } }
namespace GARRIRO.Public.IHM.Menu
{using global::System;using global::GARRIRO.Public.Core.Types;public abstract class PropertyBinding : MenuBinding { public PropertyBinding() {
		} 
		/// <summary>
		/// A state read returns the stored Etat as an integer. A state write casts the integer to
		/// MenuState and stores it, and it calls UpdateEnabled only when the value changes. So
		/// writing GRISE twice runs the update once, and the enabled flag is not re-applied on the
		/// second write.
		/// </summary>
		protected override bool TryGetProperty(Public.Core.Types.WDObjet.EPROPRIETE eProp, out Public.Core.Types.WDObjet outValue) {switch (eProp) { case WDObjet.EPROPRIETE.PropEtat: outValue = new GARRIRO.Public.Core.Types.WDEntier((int)this.Etat); return true; }
			// Any other property yields a null value and false. Derived bindings fall back here
			// for properties they do not handle themselves.
			outValue = null; return false;
		} protected override bool TrySetProperty(Public.Core.Types.WDObjet.EPROPRIETE eProp, Public.Core.Types.WDObjet newValue) {switch (eProp) { case WDObjet.EPROPRIETE.PropEtat: MenuState etat = (MenuState)newValue.GetInt(); if (this.Etat != etat) { Etat = etat; UpdateEnabled(); } return true;}return false;
		} } }
namespace GARRIRO.Public.IHM.Menu
{public partial class ButtonBinding : PropertyBinding { public ButtonBinding(IconButtonMenu menu) {buttonMenu = menu;
		} } }
namespace GARRIRO.Public.IHM.Menu
{using global::System;using global::GARRIRO.Interne.IHM.IHMCore;public partial class IconButtonMenu : MenuContainer { public IconButtonMenu() {iconButton = new Microsoft.Phone.Shell.ApplicationBarIconButton(); iconButton.IsEnabled = true; iconButton.Text = ""; iconButton.IconUri = new Uri("", UriKind.Relative); iconButton.Click += OnClick; menuBinding = new ButtonBinding(this);} public Microsoft.Phone.Shell.ApplicationBarIconButton IconButton => iconButton; 
		/// <summary>
		/// The owner is set to the option by WDOptionMenuBouton right after it builds the button.
		/// The constructor starts the phone button enabled, with empty text and an empty relative
		/// icon URI, and it wires its Click to OnClick. HandleClick does nothing, State always
		/// gives the default visual state, and StateChanged discards any handler added or removed.
		/// </summary>
		public WDElementIHM Owner {get { return owner; } set { owner = value; } } public void HandleClick(FAMILLEEVENT eFamille) {
		} public IHMCoreConst.eEtatVisuel State => default(IHMCoreConst.eEtatVisuel); public event UtilIHMCore.EtatVisuelChangedEventHandler StateChanged {add {} remove {} } } }
namespace GARRIRO.Public.IHM.Menu
{using global::System;using global::GARRIRO.Interne.IHM.IHMCore;public partial class MenuItemMenu : MenuContainer { public MenuItemMenu() {menuItem = new Microsoft.Phone.Shell.ApplicationBarMenuItem(); menuItem.IsEnabled = true; menuItem.Text = ""; menuItem.Click += OnClick; menuItemBinding = new MenuItemBinding(this);} public Microsoft.Phone.Shell.ApplicationBarMenuItem MenuItem => menuItem; 
		/// <summary>
		/// The owner is set to the option by WDOptionMenuItem right after it builds the item. The
		/// phone item starts enabled with empty text, its Click goes to OnClick, and its binding is
		/// a MenuItemBinding, so label and state writes reach the item. HandleClick, State and
		/// StateChanged behave as on the icon button.
		/// </summary>
		public WDElementIHM Owner {get { return owner; } set { owner = value; } } public void HandleClick(FAMILLEEVENT eFamille) {
		} public IHMCoreConst.eEtatVisuel State => default(IHMCoreConst.eEtatVisuel); public event UtilIHMCore.EtatVisuelChangedEventHandler StateChanged {add {} remove {} } } }
namespace GARRIRO.Public.IHM.Menu
{using global::System;using global::GARRIRO.Interne.IHM.IHMCore;public partial class AppBarMenu : MenuContainer,IUIControl { public AppBarMenu() { appBar = new Microsoft.Phone.Shell.ApplicationBar(); appBar.IsVisible = true; appBar.IsMenuEnabled = true; appBarBinding = new AppBarBinding(this);}public Microsoft.Phone.Shell.ApplicationBar ApplicationBar { get { return appBar; }}
		/// <summary>
		/// The bar refresh is posted through SmartDispatch rather than run inline. The phone's
		/// ApplicationBar is meant to be updated on the UI thread.
		/// </summary>
		public WDElementIHM ChampWD {get { return owner; } set { owner = value; } } public void InvokeOnUi() {global::GARRIRO.Interne.Util.SmartDispatch.s_DansThreadUI(()=>{RefreshBar();}); } public void ActiveFamilleEvenement(FAMILLEEVENT eFamille) {
		} public IHMCoreConst.eEtatVisuel EtatVisuel => default(IHMCoreConst.eEtatVisuel); public event UtilIHMCore.EtatVisuelChangedEventHandler EtatVisuelChanged {add {}remove {}
}
/// <summary>
/// Runs FillBar only through InvokeOnUi, which the main menu calls at the end of its
/// post-initialisation, after the initial visibility has been written to the bar.
/// </summary>
private void RefreshBar() { FillBar(); } } }
