using System;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;

// The halves of the menu containers and bindings of WDMenuPrincipal.cs that it does not hold: their base classes, the option
// states, the fields, the tap handlers and the filling of the bar.
namespace GARRIRO.Public.IHM.Menu
{
	/// <summary>
	/// State of a menu option, as the option state property reads and writes it. NORMAL (the default) and GRISE have the
	/// values of the field states Actif and Grisé. Only a NORMAL option runs its selection code when tapped.
	/// </summary>
	public enum MenuState
	{
		NORMAL = (int)ChampEtat.Actif,
		GRISE = (int)ChampEtat.Grisé,
		INVISIBLE,
		INVISIBLE_GRISE,
		SELECTIONNE,
	}

	/// <summary>
	/// Property binding of a menu container: reads and writes the properties that the phone element shows. A property it
	/// does not handle gives false.
	/// </summary>
	public abstract class MenuBinding
	{
		/// <summary>State of the option.</summary>
		public MenuState Etat { get; protected set; }

		internal bool bTryGetPropriete(WDObjet.EPROPRIETE eProp, out WDObjet outValue)
		{
			return TryGetProperty(eProp, out outValue);
		}

		internal bool bTrySetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
		{
			return TrySetProperty(eProp, newValue);
		}

		protected virtual bool TryGetProperty(WDObjet.EPROPRIETE eProp, out WDObjet outValue)
		{
			outValue = null;
			return false;
		}

		protected virtual bool TrySetProperty(WDObjet.EPROPRIETE eProp, WDObjet newValue)
		{
			return false;
		}

		protected virtual void OnActivated()
		{
		}

		/// <summary>Called after a change of state, to enable or disable the phone element.</summary>
		protected virtual void UpdateEnabled()
		{
		}
	}

	/// <summary>
	/// Base of the containers of the phone elements (the bar, a button, a menu item). A property that the binding does not
	/// handle raises ProprieteInterditeException; the menu or option then hands it to its own base.
	/// </summary>
	public abstract class MenuContainer
	{
		protected abstract MenuBinding Binding { get; }

		public WDObjet GetPropriete(WDObjet.EPROPRIETE eProp)
		{
			WDObjet valeur;
			if (!Binding.bTryGetPropriete(eProp, out valeur))
				throw new ProprieteInterditeException();
			return valeur;
		}

		public void SetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
		{
			if (!Binding.bTrySetPropriete(eProp, newValue))
				throw new ProprieteInterditeException();
		}
	}

	public partial class IconButtonMenu
	{
		Microsoft.Phone.Shell.ApplicationBarIconButton iconButton;
		WDElementIHM owner;
		ButtonBinding menuBinding;

		protected override MenuBinding Binding { get { return menuBinding; } }

		/// <summary>A tap runs the option's selection code, unless the option is not NORMAL.</summary>
		void OnClick(object sender, EventArgs e)
		{
			if (menuBinding.Etat == MenuState.NORMAL)
				owner.Execute(TypePCODE.TRT_OPTION_MENU);
		}
	}

	public partial class MenuItemMenu
	{
		Microsoft.Phone.Shell.ApplicationBarMenuItem menuItem;
		WDElementIHM owner;
		MenuItemBinding menuItemBinding;

		protected override MenuBinding Binding { get { return menuItemBinding; } }

		/// <summary>A tap runs the option's selection code, unless the option is not NORMAL.</summary>
		void OnClick(object sender, EventArgs e)
		{
			if (menuItemBinding.Etat == MenuState.NORMAL)
				owner.Execute(TypePCODE.TRT_OPTION_MENU);
		}
	}

	public partial class AppBarMenu
	{
		Microsoft.Phone.Shell.ApplicationBar appBar;
		WDElementIHM owner;
		AppBarBinding appBarBinding;

		protected override MenuBinding Binding { get { return appBarBinding; } }

		/// <summary>Puts the buttons and menu items of the menu's options on the bar, in the order the options were added.</summary>
		void FillBar()
		{
			appBar.Buttons.Clear();
			appBar.MenuItems.Clear();
			foreach (MenuOptionBase option in ((WDMenuPrincipal)owner).Options)
			{
				if (option is WDOptionMenuBouton)
					appBar.Buttons.Add(((WDOptionMenuBouton)option).Button.IconButton);
				else if (option is WDOptionMenuItem)
					appBar.MenuItems.Add(((WDOptionMenuItem)option).MenuItem.MenuItem);
			}
		}
	}

	public partial class AppBarBinding
	{
		AppBarMenu barMenu;

		/// <summary>The menu's visibility is the bar's.</summary>
		protected override bool TrySetProperty(WDObjet.EPROPRIETE eProp, WDObjet newValue)
		{
			if (eProp != WDObjet.EPROPRIETE.PropVisible)
				return base.TrySetProperty(eProp, newValue);
			barMenu.ApplicationBar.IsVisible = newValue.GetBool();
			return true;
		}
	}

	public partial class ButtonBinding
	{
		IconButtonMenu buttonMenu;

		/// <summary>
		/// The caption is the button's text; the image is its icon, a resource of the package if the name is one, else the
		/// name as it is.
		/// </summary>
		protected override bool TrySetProperty(WDObjet.EPROPRIETE eProp, WDObjet newValue)
		{
			switch (eProp)
			{
				case WDObjet.EPROPRIETE.PropLibelle:
					buttonMenu.IconButton.Text = newValue.GetString();
					return true;
				case WDObjet.EPROPRIETE.PropImage:
					buttonMenu.IconButton.IconUri = ContexteRessources.GEN_Instance.GetUriRessource(newValue.GetString());
					return true;
			}
			return base.TrySetProperty(eProp, newValue);
		}

		/// <summary>As for a menu item: GRISE disables the button, NORMAL and SELECTIONNE enable it, other states leave it.</summary>
		protected override void UpdateEnabled()
		{
			switch (Etat)
			{
				case MenuState.GRISE:
					buttonMenu.IconButton.IsEnabled = false;
					break;
				case MenuState.NORMAL:
				case MenuState.SELECTIONNE:
					buttonMenu.IconButton.IsEnabled = true;
					break;
			}
		}
	}

	public partial class MenuItemBinding
	{
		MenuItemMenu itemMenu;
	}
}

namespace GARRIRO.Public.IHM.Menu
{
	public partial class WDMenuPrincipal
	{
		AppBarMenu appBarMenu;
	}

	public partial class WDOptionMenuBouton
	{
		IconButtonMenu button;
	}

	public partial class WDOptionMenuItem
	{
		MenuItemMenu menuItem;
	}
}
