/*
 * Startup page. It shows the splash image with a progress bar and runs WDProjet.WDDemarrage on a
 * BackgroundWorker. Back on the UI thread, it rethrows any startup exception, ends the program if
 * Back was pressed during loading, or else opens the first window. When the page is reached again
 * later, it goes further back, reloads if a restart is in progress, or ends the program with the
 * closing code.
 */
namespace GARRIRO.Public.Core.Navigation
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Navigation;
    using Microsoft.Phone.Controls;
    using GARRIRO.Interne.Core;
    using GARRIRO.Interne.Core.Navigation;
    using GARRIRO.Interne.Constantes.Core;

    public class FenetreDemarrage : PhoneApplicationPage
    {
        private ProgressBar    m_ProgressBar;
        /// <summary>
        /// Cleared on the first navigation away, so that later arrivals on this page take the
        /// return path in OnNavigatedTo.
        /// </summary>
        private bool           m_bPremierAffichage = true;
        private BackgroundWorker m_BackgroundWorker;
        /// <summary>
        /// Set by the Back key during loading and read when the loading completes.
        /// </summary>
        private bool           m_bFermeEnFinInit = false;

        public FenetreDemarrage()
        {
            Application.LoadComponent(this, new Uri("/garriro.core.res;component/FenetreDemarrage.xaml", UriKind.Relative));

            Canvas canvas = new Canvas();

		    canvas.Children.Add
            (
                new Image
                {
				    Height = ConstantesCore.nHAUTEUR_ECRAN_PORTRAIT, 
                    Width = ConstantesCore.nLARGEUR_ECRAN_PORTRAIT, 
                    Stretch = Stretch.Fill,
				    Source = new BitmapImage(new Uri("/SplashScreenImage.jpg", UriKind.Relative))
			    }
            );


		    // Position and width are fixed for the portrait screen size used by the image above.
		    m_ProgressBar              = new ProgressBar 
            {
                Margin      = new Thickness(46, 692, 0, 89),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                Width       = 383,
                IsIndeterminate = false
            };

		    canvas.Children.Add(m_ProgressBar);
		    base.Content = canvas;

            __StartChargementProjet();
        }

        
        private void __StartChargementProjet()
        {
            // The bar spins until the page is left.
            m_ProgressBar.IsIndeterminate = true;

            m_BackgroundWorker = new BackgroundWorker();
            m_BackgroundWorker.DoWork               += new DoWorkEventHandler(m_BackgroundWorker_DoWork);
            m_BackgroundWorker.RunWorkerCompleted   += new RunWorkerCompletedEventHandler(m_BackgroundWorker_RunWorkerCompleted);
            m_BackgroundWorker.RunWorkerAsync();
        }


        private void m_BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null Result means success; a caught exception is stored instead, so the completion
            // handler can rethrow it on the UI thread.
            e.Result = null;

            try
            {
                WDProjet.Instance.WDDemarrage();
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }


        private void m_BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The outcome is posted to the page's dispatcher, so the rethrow and the opening of
            // the first window happen on the UI thread.
            Dispatcher.BeginInvoke
            (
                new Action
                (
                    delegate()
                    {
                        // On récupère les exceptions avant toute chose
                        if (e.Result != null && e.Result is Exception)
                        {
                            // Rethrown before anything else, so a failed startup neither opens a
                            // window nor honours the pending Back request.
                            throw e.Result as Exception;
                        }

                        if (m_bFermeEnFinInit)
                        {
                            Util.FinProgramme(false);
                            return;
                        }

                        WDProjet.Instance.OuvrePremiereFenetre();
                    }
                )
            );
        }


        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            m_ProgressBar.IsIndeterminate = false;
            m_bPremierAffichage = false;
        }


        protected override void OnBackKeyPress(CancelEventArgs e)
        {
            // On empêche le bouton Retour pendant le chargement,
            // l'application sera fermée à la fin de l'initialisation.
            e.Cancel = true;
            // Back cannot interrupt WDDemarrage; the request is only remembered and acted on at
            // completion.
            m_bFermeEnFinInit = true;
        }


        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // On the first display nothing happens here, because the constructor has already
            // started the loading.
            if (!m_bPremierAffichage)
            {
                Frame f = (Frame)WDProjet.Instance.RootFrame;
                // If there are earlier pages, they are returned to rather than staying on the
                // splash screen.
                if (f.CanGoBack)
                {
                    f.GoBack();
                    return;
                }

                if (WDProjet.Instance.RedemarrageEnCours)
                {
                    __StartChargementProjet();
                    return;
                }

                // No earlier page and no restart means the user has gone back past the start, so
                // the program ends and the closing code runs.
                Util.FinProgramme(true);
            }
        }

    }
}
