using GARRIRO.Public.Core.Types;

namespace Bridge.PhoneAppBar
{
    /// <summary>
    /// Classe représentant la barre d'application
    /// </summary>
    public partial class AppBarHost : c, global::T.T.T.T.U
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public AppBarHost()
        {
            // The bar starts visible with its menu enabled, so entries added later show without
            // further setup.
            mApplicationBar = new Microsoft.Phone.Shell.ApplicationBar();
            mApplicationBar.IsVisible = true;
            mApplicationBar.IsMenuEnabled = true;
            mChild = new X(this);
        }

        /// <summary>
        /// Récupère un objet ApplicationBar (fonctionnalité windows phone 8.0)
        /// </summary>
        public Microsoft.Phone.Shell.ApplicationBar AppBar
        {
            get { return mApplicationBar; }
        }

        /// <summary>
        /// Procèdure associée à un évènement
        /// </summary>
        public o Procedure
        {
            get { return mProcedure; }
            set { mProcedure = value;  }
        }

        /// <summary>
        /// Lance l'initialisation des boutons de la barre d'application
        /// </summary>
        public void RunOnUiThread()
        {
            // Button setup is handed to a callback rather than run here, so the buttons exist only
            // once OnApplicationInitialized runs.
            GARRIRO.U.V.d.T(OnApplicationInitialized);
        }

        /// <summary>
        /// Callback target; it must stay parameterless to match the delegate passed in
        /// RunOnUiThread.
        /// </summary>
        private void OnApplicationInitialized()
        {
            InitApplicationBarButtons();
        }
    }
}
