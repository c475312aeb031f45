/*
 * Error page. The static AfficheErreur stores the exception in one of two static properties and
 * navigates the root frame to this page with type=wl or type=system. OnNavigatedTo reads that
 * type, builds the title and detail text from the stored exception, and saves both in the page
 * State. After tombstoning, the page is rebuilt from State instead. The detail is shown in a
 * TextBlock, which the "Sélectionner tout" menu swaps for a TextBox whose whole text gets
 * selected. Closing, Back, or any navigation away other than the one started by the e-mail menu
 * ends the program.
 */
namespace GARRIRO.Public.Core.Navigation
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Navigation;
    using Microsoft.Phone.Shell;
    using Microsoft.Phone.Tasks;
    using GARRIRO.Interne.Core;
    using GARRIRO.Interne.Core.Navigation;
    using GARRIRO.Interne.Util;
    using GARRIRO.MSG;


    public partial class ErreurWL : Microsoft.Phone.Controls.PhoneApplicationPage
    {
        private static Signal __s_SignalAcces = new Signal(true);

        private TextBlock m_Titre;
        private TextBlock m_DetailErreur;
        private TextBox m_TextBoxDetail;
        private ApplicationBarMenuItem m_AppBarMenu_Fermer;
        private ApplicationBarMenuItem m_AppBarMenu_Email;
        private ApplicationBarMenuItem m_AppBarMenu_Copier;
        /// <summary>
        /// Stays false until the e-mail menu is used, so that the navigation caused by opening the
        /// mail client does not end the program.
        /// </summary>
        private bool m_bTombstoningAutorise;

        public static Exception ExceptionSystemeEnCours { get; private set; }
        public static WDException ExceptionWLEnCours { get; private set; }


        public static void AfficheErreur(Exception ex)
        {
            // Control-flow exceptions are not errors and never reach this page.
            if (ex is GARRIRO.Interne.Core.Exception.WDExceptionNormaleInterne)
            {
                return;
            }

            __s_SignalAcces.bAttend();  // On ne permet pas d'avoir deux erreurs en même temps,
                                        // si le programme rentre deux fois dans cette fonction,
                                        // on bloque ici, la deuxième exception ne trouvera pas de
                                        // contexte pour naviguer et ce sera l'exception UI inhibited.

            if (ex is WDException && ((WDException)ex).Pile.Count > 0)
            {
                __AfficheErreurWL((WDException)ex);
            }
            else
            {
                __AfficheErreurInterne(ex);
            }
        }


        private static void __AfficheErreurInterne(Exception ex)
        {
            // Exactly one of the two properties is set, and OnNavigatedTo picks the matching one
            // through the "type" query value.
            ExceptionSystemeEnCours = ex;
            ExceptionWLEnCours = null;

            String sUri = string.Format("/garriro.core.res;component/ErreurWL.xaml?type=system");
            // Navigation is posted to the UI thread because errors can be reported from other
            // threads.
            SmartDispatch.s_DansThreadUI(() => { ((Frame)WDProjet.Instance.RootFrame).Navigate(new Uri(sUri, UriKind.Relative)); });
        }


        private static void __AfficheErreurWL(WDException ex)
        {
            ExceptionSystemeEnCours = null;
            ExceptionWLEnCours = ex;

            String sUri = string.Format("/garriro.core.res;component/ErreurWL.xaml?type=wl");
            SmartDispatch.s_DansThreadUI(() => { ((Frame)WDProjet.Instance.RootFrame).Navigate(new Uri(sUri, UriKind.Relative)); });
        }


        public ErreurWL()
        {
            // The page stays collapsed here; only the tombstone branch of OnNavigatedTo sets it to
            // Visible.
            Visibility = System.Windows.Visibility.Collapsed;

            // The names passed to FindName below must match the elements of this XAML resource.
            Application.LoadComponent(this, new Uri("/garriro.core.res;component/ErreurWL.xaml", UriKind.Relative));

            m_Titre = (TextBlock)FindName("Titre");
            m_DetailErreur = (TextBlock)FindName("DetailErreur");
            m_TextBoxDetail = (TextBox)FindName("TextBoxDetail");

            m_AppBarMenu_Fermer = new ApplicationBarMenuItem();
            m_AppBarMenu_Fermer.Text = "Fermer";
            m_AppBarMenu_Fermer.Click += new EventHandler(m_AppBarBouton_Fermer_Click);

            m_AppBarMenu_Email = new ApplicationBarMenuItem();
            m_AppBarMenu_Email.Text = "Envoyer par e-mail...";
            m_AppBarMenu_Email.Click += new EventHandler(m_AppBarMenu_Mail_Click);

            m_AppBarMenu_Copier = new ApplicationBarMenuItem();
            m_AppBarMenu_Copier.Text = "Sélectionner tout";
            m_AppBarMenu_Copier.Click += new EventHandler(m_AppBarBouton_Copier_Click);

            ApplicationBar           = new ApplicationBar  { IsVisible = true, IsMenuEnabled = true };

            ApplicationBar.MenuItems.Add(m_AppBarMenu_Fermer);
            ApplicationBar.MenuItems.Add(m_AppBarMenu_Email);
            ApplicationBar.MenuItems.Add(m_AppBarMenu_Copier);

            Loaded += new RoutedEventHandler(ErreurWL_Loaded);
        }


        private void ErreurWL_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus handlers are attached once the page is loaded; together they select all the
            // text on focus and swap the TextBox back to the TextBlock when focus leaves.
            m_TextBoxDetail.GotFocus += new RoutedEventHandler(m_TextBoxDetail_GotFocus);
            m_TextBoxDetail.LostFocus += new RoutedEventHandler(m_TextBoxDetail_LostFocus);
        }


        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // A saved title and detail mean the page is being restored, so the stored exceptions
            // are not read again.
            if (__bFromTombstone())
            {
                Visibility = System.Windows.Visibility.Visible;
                return;
            }

            // The indexer throws if "type" is missing; an unknown value leaves the texts empty but
            // still saves them.
            string sType = NavigationContext.QueryString["type"];

            switch (sType)
            {
                case "wl":     __InitErreurWL();    break;
                case "system": __InitErreurSystem();break;
            }

            __ToTombstone();
            WDProjet.Instance.StartTransition();
        }


        private bool __bFromTombstone()
        {
            Object  o;

            // Both keys must be present. If only "titre" exists, the title is overwritten but the
            // method returns false, and the normal initialisation then replaces it.
            if (State.TryGetValue("titre", out o))
            {
                m_Titre.Text = o.ToString();
            }
            else
            {
                return false;
            }

            if (State.TryGetValue("detail", out o))
            {
                m_DetailErreur.Text = o.ToString();
            }
            else
            {
                return false;
            }

            m_TextBoxDetail.Text = m_DetailErreur.Text;

            return true;
        }


        private void __ToTombstone()
        {
            // Add throws if the key already exists, so this runs only on the first, non-restored
            // navigation.
            State.Add("titre", m_Titre.Text);
            State.Add("detail", m_DetailErreur.Text);        
        }


        private void __InitErreurWL()
        {
            m_Titre.Text = WDInfoProjet.GEN_Instance.GEN_NomProjet.ToUpper() + " - " + Core.IDS_ERREUR_FATALE.ToUpper();

            // Relies on ExceptionWLEnCours, which __AfficheErreurWL set with a non-empty Pile.
            m_DetailErreur.Text = ExceptionWLEnCours.sFormateMessageComplet();
            m_TextBoxDetail.Text = m_DetailErreur.Text;
        }


        private void __InitErreurSystem()
        {
            m_Titre.Text = WDInfoProjet.GEN_Instance.GEN_NomProjet.ToUpper()+ " - " + Core.IDS_FENETREEERREURWL_ERREURINTERNE.ToUpper();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Core.IDS_GPF_ERREUR_INTERNE);
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("-----------------------------------------------------");
            sb.AppendLine(Core.IDS_GPF_ERREUR_INTERNE_ALLEGE);
            sb.AppendLine("-----------------------------------------------------");
            sb.AppendLine(Core.IDS_SYSERR);
            // An empty message is shown as "<>" so the line is never blank.
            sb.AppendLine(string.IsNullOrEmpty(ExceptionSystemeEnCours.Message) ? "<>" : ExceptionSystemeEnCours.Message);
            sb.AppendLine("-----------------------------------------------------");

			if (!string.IsNullOrEmpty(ExceptionSystemeEnCours.StackTrace))
			{
				sb.AppendLine(ExceptionSystemeEnCours.StackTrace);
			}

            m_DetailErreur.Text = sb.ToString();
            m_TextBoxDetail.Text = m_DetailErreur.Text;
        }


#region Evènements

        /// <summary>
        /// Hides the TextBlock and shows the TextBox; focusing it triggers SelectAll through the
        /// GotFocus handler.
        /// </summary>
        private void m_AppBarBouton_Copier_Click(object sender, EventArgs e)
        {
            m_DetailErreur.Visibility = Visibility.Collapsed;

            m_TextBoxDetail.Visibility = Visibility.Visible;
            m_TextBoxDetail.Focus();
        }


        private void m_TextBoxDetail_GotFocus(object sender, RoutedEventArgs e)
        {
            m_TextBoxDetail.SelectAll();
        }


        private void m_TextBoxDetail_LostFocus(object sender, RoutedEventArgs e)
        {
            m_TextBoxDetail.Visibility = Visibility.Collapsed;

            m_DetailErreur.Visibility = Visibility.Visible;
        }


        private void m_AppBarMenu_Mail_Click(object sender, EventArgs e)
        {
            // Set before opening the mail client so that OnNavigatingFrom lets the page be left
            // without quitting.
            m_bTombstoningAutorise = true;

            GARRIRO.Public.COM.Email.APIEmail.GEN_EmailOuvreMessagerie("", m_Titre.Text.ToString(), m_DetailErreur.Text.ToString());
        }


        private void m_AppBarBouton_Fermer_Click(object sender, EventArgs e)
        {
            __Quitte();
        }


        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            base.OnNavigatingFrom(e);
            
            if (!m_bTombstoningAutorise)
            {
                __Quitte();
            }
        }


        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            // __Quitte throws FinProgrammeException, so the Back key ends the program instead of
            // navigating.
            __Quitte();
        }


        private void __Quitte()
        {
            // Force la fermeture de l'application
            Util.FinProgramme(false);
        }
#endregion
    }
}
