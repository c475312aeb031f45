namespace GARRIRO.Public.Core.Navigation
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;


    /// <summary>
    /// Partie XAML de la page d'erreur (ErreurWL.xaml) : le titre, le détail de l'erreur et la zone
    /// de texte qui permet de le sélectionner, créés par Application.LoadComponent.
    /// </summary>
    public partial class ErreurWL : IComponentConnector
    {
        public void InitializeComponent()
        {
            StackPanel racine = new StackPanel { Margin = new Thickness(12, 24, 12, 0) };
            racine.Children.Add(new TextBlock { Name = "Titre", TextWrapping = TextWrapping.Wrap });
            racine.Children.Add(new TextBlock { Name = "DetailErreur", TextWrapping = TextWrapping.Wrap });
            racine.Children.Add(new TextBox { Name = "TextBoxDetail", TextWrapping = TextWrapping.Wrap, AcceptsReturn = true, Visibility = Visibility.Collapsed });
            Content = new ScrollViewer { Content = racine };
        }
    }
}
