using System;
using GARRIRO.Public.Core.Types;

namespace Bridge.PhoneAppBar
{
    /// <summary>
    /// Classe représentant un bouton de la barre d'application
    /// </summary>
    public partial class AppBarIconButtonHost : c
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public AppBarIconButtonHost()
        {
            // The native button starts enabled with empty text and an empty relative icon URI;
            // real values come through the property accessors.
            mButton = new Microsoft.Phone.Shell.ApplicationBarIconButton();
            mButton.IsEnabled = true;
            mButton.Text = "";
            mButton.IconUri = new Uri("", UriKind.Relative);
            // Subscribed once in the constructor, so every tap for the item's lifetime goes
            // through OnClick.
            mButton.Click += new EventHandler(OnClick);
            mChild = new Z(this);
        }

        /// <summary>
        /// Récupère un objet de type ApplicationBarIconButton
        /// </summary>
        public Microsoft.Phone.Shell.ApplicationBarIconButton IconButton
        {
            get { return mButton; }
        }

        /// <summary>
        /// Procèdure associée à un évènement
        /// </summary>
        public o Procedure
        {
            get { return mProcedure; }
            set { mProcedure = value; }
        }
    }

    /// <summary>
    /// Classe représentant une option de menu de la barre d'application
    /// </summary>
    public partial class AppBarMenuItemHost : c
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public AppBarMenuItemHost()
        {
            mButton = new Microsoft.Phone.Shell.ApplicationBarMenuItem();
            mButton.IsEnabled = true;
            mButton.Text = "";
            // Same wiring as the icon button: taps go to OnClick, which decides whether to run the
            // procedure.
            mButton.Click += new EventHandler(OnClick);
            mChild = new a(this);
        }

        /// <summary>
        /// Récupère un objet de type ApplicationBarMenuItem
        /// </summary>
        public Microsoft.Phone.Shell.ApplicationBarMenuItem MenuItem
        {
            get { return mButton; }
        }

        /// <summary>
        /// Procèdure associée à un évènement
        /// </summary>
        public o Procedure
        {
            get { return mProcedure; }
            set { mProcedure = value; }
        }

        /// <summary>
        /// Récupère une propriété du bouton
        /// </summary>
        /// <param name="eProp">Indique le propriété à lire</param>
        /// <returns>retourne la valeur de la propriété</returns>
        public WDObjet GetProperty(WDObjet.EPROPRIETE eProp)
        {
            WDObjet val = null;

            // Unknown properties are reported with the property name and the procedure's type
            // name, and the caller gets null instead of a value.
            if (!mChild.V(eProp, ref val)) {
                GARRIRO.U.U.c.T(GARRIRO.U.U.d.l(), new object[] { WDObjet.s_GetNomPropriete(eProp), Procedure.GetNomType() });
                return null;
            }
            return val;
        }

        /// <summary>
        /// Affecte une propriété du bouton
        /// </summary>
        /// <param name="eProp">Indique le propriété à modifier</param>
        /// <param name="newValue">Nouvelle valeur de la propriété</param>
        public void SetProperty(WDObjet.EPROPRIETE eProp, WDObjet newValue)
        {
            // A rejected property leaves the menu item unchanged; the only effect is the same
            // report GetProperty produces.
            if (!mChild.V(eProp, newValue)) {
                GARRIRO.U.U.c.T(GARRIRO.U.U.d.l(), new object[] { WDObjet.s_GetNomPropriete(eProp), Procedure.GetNomType() });
            }
        }

        private void OnClick(object o, System.EventArgs args)
		{
			// The procedure runs only when the child's state equals the enum's default value; any
			// other state ignores the tap.
			if (((j)mChild).V() == default(GARRIRO.U.T.V))
			{
                Procedure.W(GARRIRO.U.T.U.H, new WDObjet[0]);       // Activation de la procédure associée
			}
		}
    }
}
