using global::System;using global::System.Reflection;using global::System.Runtime.InteropServices;using global::System.Security;using global::System.Threading;[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)] internal sealed class IntegrityGuard {
	/// <summary>
	/// When verify is true, the host check runs before the local checks. A SecurityException from
	/// it is reported under E_FullTrust. ReportError always ends by exiting the process or
	/// throwing, so control does not come back here normally.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "GetModuleHandle")] 	private extern static IntPtr GetModuleHandle(string p0); internal static void EnsureFullTrust(bool demand, bool verify) {if (verify){ try { VerifyHost(demand); } catch (SecurityException c) { ReportError("E_FullTrust", c); throw; } }
		// This runs whether or not verify was requested, so Initialize is always reached on
		// success.
		RunChecks();
	}
	private static void RunChecks() {Initialize();
	}
	/// <summary>
	/// As shown, this always returns false, so ReportError always uses its built-in messages. If it
	/// returned true, the hook would have to close the application itself; otherwise an
	/// InvalidOperationException naming the code is thrown.
	/// </summary>
	internal static bool IsErrorHandled(string code, Exception error) { return false;
	} internal static void ReportError(string code, Exception error) {if (IsErrorHandled(code, error)) {if (Environment.UserInteractive)Environment.Exit(1); throw new InvalidOperationException(string.Format("Custom error reporter did not close application for code '{0}'.", code));
		} string g = null; string h = null; switch (code) {case "E_FullTrust": g = string.Format("The assembly '{0}' requires Full Trust to run properly. Please contact the publisher for instructions on how to enable Full Trust.", Assembly.GetExecutingAssembly()); h = "Full Trust Required"; break;case "E_x86Required": g = "This software was designed for use with 32-bit versions of Windows. Please contact the publisher for a compatible version."; h = "32-bit Host Required"; break;case "E_TamperDetected": g = "This software is encrypted to provide copy protection. Certain virus scanning programs may prevent the software from starting due to their heuristic analysis. \r\n\r\nPlease add this software to the white-list of the anti-virus program and restart. Contact the software publisher for additional information and compatibility"; h = "Possible Tampering Detected"; break;} if (Environment.UserInteractive) {global::System.Windows.Forms.MessageBox.Show(null, g, h, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand); Environment.Exit(1);
		} throw new InvalidOperationException(g, error);
	} [SecuritySafeCritical] internal static void VerifyHost(bool demand) { IntPtr j = GetModuleHandle("kernel32.dll"); int n; Type l; Monitor.Enter((object)(l = typeof(object))); try { if (IntPtr.Size == 8) { 	ReportError("E_x86Required", null); } n = Marshal.GetHINSTANCE(Assembly.GetExecutingAssembly().ManifestModule).ToInt32(); try { if (!ValidateModule(j.ToInt32(), n)) { Environment.Exit(1); }
			} catch (Exception u) { try { if (!ValidateModule(j.ToInt32(), n)) { ReportError("E_TamperDetected", u); } } catch (InvalidOperationException) { throw; } catch { ReportError("E_TamperDetected", u); }
		} } finally { Monitor.Exit((object)l); }
	} [SecuritySafeCritical] private static bool ValidateModule(int kernelHandle, int moduleHandle) {return true;
	} private static void Initialize() {
	} 
}

namespace GARRIRO.Public.IHM.Menu
{using global::System;using global::System.Collections.Generic;using global::GARRIRO.Public.Core.Types;using global::GARRIRO.U.T;using global::GARRIRO.U.V;using global::GARRIRO.U.T.T;using global::GARRIRO.Public.Core;using global::GARRIRO.Public.Core.Contexte;public partial class WDMenuPrincipal : MenuComponent, global::GARRIRO.U.U.IMenuOwner, global::GARRIRO.U.U.IVisitable, global::GARRIRO.U.U.IMenuElement { internal Dictionary<String, MenuOptionBase> options = new Dictionary<String, MenuOptionBase>();[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public WDMenuPrincipal() {GEN_VisibleInitial = true; CreateMenu();
		} public bool GEN_VisibleInitial { get {return visibleInitial;
			} protected set {visibleInitial = value;
			} } internal bool visibleInitial; private void CreateMenu() {appBarMenu = new AppBarMenu();appBarMenu.Owner = this;
		} protected override void OnInitialized() {
		} protected override VisitResult GEN_vVisite(IVisitor visiteur) {VisitResult etat = visiteur.T((global::GARRIRO.U.U.IVisitable)this); if (etat == VisitResult.c_SOUS_ELEMENT && visiteur.c()) { foreach (MenuOptionBase option in Options) {etat = ((global::GARRIRO.U.U.V.IMenuOption)option).T(visiteur); if (etat == VisitResult.c_ARRET_VISITE) return etat;
			} } else if (etat == VisitResult.c_ELEMENT_SUIVANT) { return GARRIRO.Public.Core.WDProjet.d().T(visiteur); } return VisitResult.c_CONTINUE;
		} public override Public.Core.Types.WDObjet Valeur {
			// The menu has no value. Both the getter and the setter record a property error, and
			// the getter returns null.
			get { global::GARRIRO.U.U.CallRecord.T(global::GARRIRO.U.U.ErrorFactory.l(), global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(WDObjet.EPROPRIETE.PROP_VALEUR), GetNomType()); return null; } set { global::GARRIRO.U.U.CallRecord.T(global::GARRIRO.U.U.ErrorFactory.l(), global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(WDObjet.EPROPRIETE.PROP_VALEUR), GetNomType()); }
		} protected sealed override Public.Core.Types.WDObjet ProcessPCode(Public.Core.Contexte.PCodeEnCours PCode, params Public.Core.Types.WDObjet[] args) {switch (PCode.T()) { case PCodeOperation.INITIALISATION: return GEN_vPCODE_Initialisation(PCode); default: break;} return base.ProcessPCode(PCode, args);
		} protected override void InitializeSubObjects() {this.GEN_vInitialiserObjet(); GEN_vInitialiserSousObjets(); } public ICollection<MenuOptionBase> Options => this.options.Values; protected void GEN_AjouteOption(MenuOptionBase option) {((global::GARRIRO.U.U.V.IMenuOption)option).a(); this.options.Add(((global::GARRIRO.U.U.V.IMenuOption)option).GEN_Nom, option);
		} public WDObjet ExecuteOperation(PCodeOperation type, params WDObjet[] parametres) {return base.W(type, parametres);
		} public void Refresh() {base.a();
		} protected virtual WDObjet GEN_vPCODE_Initialisation(PCodeEnCours PCode) {return WDVoid.Instance;
		} protected virtual void GEN_vInitialiserSousObjets() {
		} protected override void ApplyInitialVisibility() {base.ApplyInitialVisibility(); appBarMenu.V(WDObjet.EPROPRIETE.PROP_VISIBLE, new WDBooleen(this.GEN_VisibleInitial)); appBarMenu.InvokeOnUi();
		} public override Public.Core.Types.WDObjet GetPropriete(WDObjet.EPROPRIETE eProp) {switch (eProp) { case WDObjet.EPROPRIETE.PROP_VISIBLEINITIAL: return new GARRIRO.Public.Core.Types.WDEntier(this.GEN_VisibleInitial); 
						// A menu has no size. Reading height or width records an error against the
						// property name and returns null.
						case WDObjet.EPROPRIETE.PROP_HAUTEUR:
						case WDObjet.EPROPRIETE.PROP_LARGEUR:
							// Any other property is tried on the app bar first. A
							// MenuAccessException means the bar does not handle that property, so
							// the generic component handles it instead.
							global::GARRIRO.U.U.CallRecord.T(global::GARRIRO.U.U.ErrorFactory.l(), global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(eProp), GetNomType()); return null; default:  try { return appBarMenu.V(eProp); } catch(global::GARRIRO.U.U.U.MenuAccessException) { return base.GetPropriete(eProp); } }
		} public override void SetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue) {switch (eProp) { case WDObjet.EPROPRIETE.PROP_HAUTEUR:
						case WDObjet.EPROPRIETE.PROP_LARGEUR:
							// Writing height or width only records the error. The value is ignored
							// and nothing falls back to the base.
							global::GARRIRO.U.U.CallRecord.T(global::GARRIRO.U.U.ErrorFactory.l(), global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(eProp), GetNomType()); return; default:  try { appBarMenu.V(eProp, newValue); } catch(global::GARRIRO.U.U.U.MenuAccessException) { base.SetPropriete(eProp, newValue); } break; }
		} } 
}

namespace GARRIRO.Public.IHM.Menu
{using global::System;using global::GARRIRO.U.T.T;public partial class WDOptionMenuBouton : MenuOptionBase { public override MenuContainer V => (IconButtonMenu)this.button; public IconButtonMenu Button => (IconButtonMenu)this.button; public WDOptionMenuBouton() { CreateButton(); } private void CreateButton() {button = new IconButtonMenu();button.Owner = this;
		} } 
}

namespace GARRIRO.Public.IHM.Menu
{using global::System;using global::GARRIRO.U.T.T;public partial class WDOptionMenuItem : MenuOptionBase { public override MenuContainer V => (MenuItemMenu)this.menuItem; public MenuItemMenu MenuItem => (MenuItemMenu)this.menuItem; public WDOptionMenuItem() { CreateMenuItem(); } private void CreateMenuItem() {menuItem = new MenuItemMenu();menuItem.Owner = this;
		} } 
}

namespace GARRIRO.T
{/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	// This class was auto-generated by the StronglyTypedResourceBuilder
	// class via a tool like ResGen or Visual Studio.
	// To add or remove a member, edit your .ResX file then rerun ResGen
	// with the /str option, or rebuild your VS project.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class U {
		internal static global::System.Resources.ResourceManager resourceManager;
		internal static global::System.Globalization.CultureInfo resourceCulture;[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal U() {}
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// The manager is created lazily on first access, with no lock. Two threads
				// arriving together may each create one, and the last assignment is the one kept.
				if (object.ReferenceEquals(resourceManager, null)) {
					// The base name must match the embedded resource name for this class.
					// Otherwise lookups fail when a string is requested, not here.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.T.U", typeof(U).Assembly);
					resourceManager = temp;
				}
				return resourceManager;
			}
		}
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				// A null culture means lookups use the current thread's CurrentUICulture.
				return resourceCulture;
			}
			set {
				// Setting this affects every lookup made through this class on every thread.
				resourceCulture = value;
			}
		}
	/// <summary>
	/// GetNomType of every option returns this value. It has no setter, so it stays at whatever it
	/// was given at initialization.
	/// </summary>
	internal static string Name { get; } } 
}

namespace GARRIRO.U.T.T
{using global::GARRIRO.Public.Core.Types;public partial class MenuItemBinding : PropertyBinding { public MenuItemBinding(MenuItemMenu menu) {itemMenu = menu;
		} 
		/// <summary>
		/// The label is read from the phone menu item's text. Every other property, including the
		/// option state, goes to the base binding.
		/// </summary>
		protected override bool TryGetProperty(Public.Core.Types.WDObjet.EPROPRIETE eProp, out Public.Core.Types.WDObjet outValue) {switch (eProp) { case WDObjet.EPROPRIETE.PROP_LIBELLE: outValue = new GARRIRO.Public.Core.Types.WDChaine(itemMenu.MenuItem.Text); return true; }return base.TryGetProperty(eProp, out outValue);
		} 
		/// <summary>
		/// The label is written through GetString. Properties not handled here are passed to the
		/// base binding, which returns false if it does not know them either.
		/// </summary>
		protected override bool TrySetProperty(Public.Core.Types.WDObjet.EPROPRIETE eProp, Public.Core.Types.WDObjet newValue) {switch (eProp) { case WDObjet.EPROPRIETE.PROP_LIBELLE: itemMenu.MenuItem.Text = newValue.GetString(); return true; }return base.TrySetProperty(eProp, newValue);
		} 
		/// <summary>
		/// GRISE disables the item. The invisible states return without touching IsEnabled, so the
		/// item keeps its last enabled value. NORMAL and SELECTIONNE fall through to enable it. Any
		/// other state value returns with no change.
		/// </summary>
		protected override void UpdateEnabled() {switch (W()) { default: return; case MenuState.GRISE:
							itemMenu.MenuItem.IsEnabled = false; return; case MenuState.INVISIBLE:
						case MenuState.INVISIBLE_GRISE:
							return; case MenuState.NORMAL:
						case MenuState.SELECTIONNE:
							break; } itemMenu.MenuItem.IsEnabled = true;} } }
namespace GARRIRO.U.T.T
{using global::System;using global::GARRIRO.Public.Core.Types;using global::GARRIRO.Public.Core.Contexte;using global::System.Collections.Generic;public abstract class MenuOptionBase : global::GARRIRO.U.T.T.MenuComponent, global::GARRIRO.U.U.IMenuOwner, global::GARRIRO.U.U.IVisitableOption, global::GARRIRO.U.U.IMenuElement { internal int initialState;public MenuOptionBase() {  GEN_EtatInitial = 0; }
		 /// <summary>
		 /// The initial state starts at 0 from the constructor. Derived setup can change it through
		 /// the protected setter.
		 /// </summary>
		 [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public int GEN_EtatInitial { get {return initialState;
			} protected set {initialState = value;
			} } public override GARRIRO.Public.Core.Types.WDObjet GetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp) {switch (eProp) { case WDObjet.EPROPRIETE.PROP_ETATINITIAL: return new GARRIRO.Public.Core.Types.WDEntier(this.GEN_EtatInitial); 
						// Options have no size either. Reading width or height records an error
						// and returns null.
						case WDObjet.EPROPRIETE.PROP_LARGEUR:
						case WDObjet.EPROPRIETE.PROP_HAUTEUR:
							// This uses the same order as the main menu: the option's container
							// gets the property first, and the base handles it only if the
							// container raises MenuAccessException.
							global::GARRIRO.U.U.CallRecord.T(global::GARRIRO.U.U.ErrorFactory.l(), global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(eProp), GetNomType()); return null; default:  try { return this.V.V(eProp); } catch(global::GARRIRO.U.U.U.MenuAccessException) { return base.GetPropriete(eProp); } }
		} 
		public override void SetPropriete(GARRIRO.Public.Core.Types.WDObjet.EPROPRIETE eProp, GARRIRO.Public.Core.Types.WDObjet newValue) {switch (eProp) { case WDObjet.EPROPRIETE.PROP_HAUTEUR:
						case WDObjet.EPROPRIETE.PROP_LARGEUR:
							// A size write is recorded as an error and dropped. Other writes go to
							// the container, then to the base on MenuAccessException.
							global::GARRIRO.U.U.CallRecord.T(global::GARRIRO.U.U.ErrorFactory.l(), global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(eProp), GetNomType()); return; default:  try { this.V.V(eProp, newValue);} catch(global::GARRIRO.U.U.U.MenuAccessException) { base.SetPropriete(eProp, newValue); } break; }
		} 
		/// <summary>
		/// Options need no extra work when initialized. Their setup code runs through the
		/// INITIALISATION operation instead.
		/// </summary>
		protected override void OnInitialized() {
		} 
		/// <summary>
		/// A stop result is passed straight up so the whole visit ends. A next-element result moves
		/// the visit on to the parent menu. If there is no parent, the visit simply continues.
		/// </summary>
		protected override global::GARRIRO.U.V.VisitResult GEN_vVisite(global::GARRIRO.U.V.IVisitor visiteur) {global::GARRIRO.U.V.VisitResult etat = visiteur.T((global::GARRIRO.U.U.IVisitableOption)this); if (etat == global::GARRIRO.U.V.VisitResult.c_ARRET_VISITE) return etat; if (etat == global::GARRIRO.U.V.VisitResult.c_ELEMENT_SUIVANT && this.GEN_Parent != null) return this.GEN_Parent.T(visiteur); return global::GARRIRO.U.V.VisitResult.c_CONTINUE;
		} public override Public.Core.Types.WDObjet Valeur {
			// Options also have no value, so reading or writing Valeur only records an error. The
			// getter returns null.
			get { global::GARRIRO.U.U.CallRecord.T(global::GARRIRO.U.U.ErrorFactory.l(), global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(WDObjet.EPROPRIETE.PROP_VALEUR), GetNomType()); return null; } set { global::GARRIRO.U.U.CallRecord.T(global::GARRIRO.U.U.ErrorFactory.l(), global::GARRIRO.Public.Core.Types.WDObjet.s_GetNomPropriete(WDObjet.EPROPRIETE.PROP_VALEUR), GetNomType()); }
		} public override string GetNomType() => global::GARRIRO.T.U.Name; protected sealed override GARRIRO.Public.Core.Types.WDObjet ProcessPCode(GARRIRO.Public.Core.Contexte.PCodeEnCours PCode, params GARRIRO.Public.Core.Types.WDObjet[] args) {switch (PCode.T()) { case PCodeOperation.INITIALISATION:
								return GEN_vPCODE_Initialisation(PCode); case PCodeOperation.SELECTION_MENU:
								return GEN_vPCODE_SelectionMenu(PCode); default: break;} return base.ProcessPCode(PCode, args);
		} public WDObjet ExecuteOperation(PCodeOperation type, params GARRIRO.Public.Core.Types.WDObjet[] parametres) {return base.W(type, parametres);
		} protected virtual WDObjet GEN_vPCODE_Initialisation(PCodeEnCours PCode) {return WDVoid.Instance;
		} protected virtual WDObjet GEN_vPCODE_SelectionMenu(PCodeEnCours PCode) {return WDVoid.Instance;} } }
namespace GARRIRO.U.T.T
{public partial class AppBarBinding : l { public AppBarBinding(AppBarMenu menu) {barMenu = menu;
		} 
		/// <summary>
		/// Activation needs no extra work for the bar binding. Visibility is pushed to the bar by
		/// the main menu instead.
		/// </summary>
		protected override void OnActivated() {
		} } }
namespace GARRIRO.U.T.T
{using global::System;using global::GARRIRO.Public.Core.Types;public abstract class PropertyBinding : l { public PropertyBinding() {
		} 
		/// <summary>
		/// The option state is exposed as the integer value of MenuState. Returning false tells the
		/// caller that this binding does not handle the property.
		/// </summary>
		protected override bool TryGetProperty(Public.Core.Types.WDObjet.EPROPRIETE eProp, out Public.Core.Types.WDObjet outValue) {switch (eProp) { case WDObjet.EPROPRIETE.PROP_ETATOPTION: outValue = new GARRIRO.Public.Core.Types.WDEntier((int)this.W()); return true; }
			// Only the option state is handled here. Derived bindings check their own properties
			// first and then defer to this one.
			outValue = null; return false;
		} protected override bool TrySetProperty(Public.Core.Types.WDObjet.EPROPRIETE eProp, Public.Core.Types.WDObjet newValue) {switch (eProp) { case WDObjet.EPROPRIETE.PROP_ETATOPTION: MenuState etat = (MenuState)newValue.GetInt(); if (this.W() != etat) { V(etat); UpdateEnabled(); } return true;}return false;
		} } }
namespace GARRIRO.U.T.T
{public partial class ButtonBinding : PropertyBinding { public ButtonBinding(IconButtonMenu menu) {buttonMenu = menu;
		} } }
namespace GARRIRO.U.T.T
{using global::System;public partial class IconButtonMenu : MenuContainer { public IconButtonMenu() {iconButton = new Microsoft.Phone.Shell.ApplicationBarIconButton(); iconButton.IsEnabled = true; iconButton.Text = ""; iconButton.IconUri = new Uri("", UriKind.Relative); iconButton.Click += OnClick; menuBinding = new ButtonBinding(this);} public Microsoft.Phone.Shell.ApplicationBarIconButton IconButton => iconButton; 
		/// <summary>
		/// The owner links the button back to the option that created it. It is assigned right
		/// after construction.
		/// </summary>
		public MenuComponent Owner {get { return owner; } set { owner = value; } } public void HandleClick(d eFamille) {
		} public c.V State => default(c.V); public event u.U StateChanged {add {} remove {} } } }
namespace GARRIRO.U.T.T
{using global::System;public partial class MenuItemMenu : MenuContainer { public MenuItemMenu() {menuItem = new Microsoft.Phone.Shell.ApplicationBarMenuItem(); menuItem.IsEnabled = true; menuItem.Text = ""; menuItem.Click += OnClick; menuItemBinding = new MenuItemBinding(this);} public Microsoft.Phone.Shell.ApplicationBarMenuItem MenuItem => menuItem; 
		/// <summary>
		/// The owner links the menu item back to its option. It is set by the option's constructor
		/// right after the item is created.
		/// </summary>
		public MenuComponent Owner {get { return owner; } set { owner = value; } } public void HandleClick(d eFamille) {
		} public c.V State => default(c.V); public event u.U StateChanged {add {} remove {} } } }
namespace GARRIRO.U.T.T
{using global::System;public partial class AppBarMenu : MenuContainer,global::T.T.T.T.U { public AppBarMenu() { appBar = new Microsoft.Phone.Shell.ApplicationBar(); appBar.IsVisible = true; appBar.IsMenuEnabled = true; appBarBinding = new AppBarBinding(this);}public Microsoft.Phone.Shell.ApplicationBar ApplicationBar { get { return appBar; }}
		/// <summary>
		/// The bar refresh is posted through UiDispatcher rather than run inline. The phone's
		/// ApplicationBar is meant to be updated on the UI thread.
		/// </summary>
		public MenuComponent Owner {get { return owner; } set { owner = value; } } public void InvokeOnUi() {global::GARRIRO.U.V.UiDispatcher.T(()=>{RefreshBar();}); } public void AppBar(d eFamille) {
		} public c.V State => default(c.V); public event u.U StateChanged {add {}remove {}
}
/// <summary>
/// This is the step that InvokeOnUi schedules. It must not be called directly from a background
/// thread.
/// </summary>
private void RefreshBar() { Y(); } } }
