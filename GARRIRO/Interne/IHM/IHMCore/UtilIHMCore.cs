using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System;
using GARRIRO.Interne.Constantes;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Core;
using System.Windows.Data;
using GARRIRO.Interne.Util;
using Microsoft.Phone.Controls;
using GARRIRO.Public.IHM.IHMCore;
namespace GARRIRO.Interne.IHM.IHMCore
{
    static public class UtilIHMCore
	{
		#region Taille

		/// <summary>
		/// Délégué pour les évènements de changements d'état.
		/// </summary>
		/// <param name="eAncienEtat">Ancien état</param>
		/// <param name="eNouvelEtat">Nouvel état</param>
		public delegate void EtatVisuelChangedEventHandler(IHMCoreConst.eEtatVisuel eAncienEtat, IHMCoreConst.eEtatVisuel eNouvelEtat);

		public delegate void PropEtatChangedEventHandler(ChampEtat eAncienEtat, ChampEtat eNouvelEtat);

		/// <summary>
		/// Structure de position et taille.
		/// </summary>
		public struct stPosTaille
		{
			public double? X;

			public double? Y;

			public double? Largeur;

			public double? Hauteur;
		}

		/// <summary>
		/// Positionne l'élément
		/// </summary>
		/// <param name="UIControl">Element à positionner</param>
		/// <param name="X">Position horizontale</param>
		/// <param name="Y">Position verticale</param>
		public static void SetPosition(this FrameworkElement UIControl, double? X, double? Y)
		{
			System.Windows.Thickness margin = UIControl.Margin;

			if (X.HasValue)
				margin.Left = X.Value;

			if (Y.HasValue)
				margin.Top = Y.Value;

			UIControl.Margin = margin;
		}

		/// <summary>
		/// Défini la taille de l'élément
		/// </summary>
		/// <param name="UIControl">Element à redimensionner</param>
		/// <param name="nLargeur">Largeur</param>
		/// <param name="nHauteur">Hauteur</param>
		public static void SetTaille(this FrameworkElement UIControl, double? nLargeur, double? nHauteur)
		{
			if (nHauteur.HasValue)
				UIControl.Height = nHauteur.Value;

			if (nLargeur.HasValue)
				UIControl.Width = nLargeur.Value;
		}


		/// <summary>
		/// Returns the source itself if it already has the wanted type; a string is taken as a
		/// field name and resolved through the project without checking the resulting type;
		/// anything else yields null.
		/// </summary>
		public static object s_WDObjet2Champ(WDObjet source, Type type)
		{
			Throw.IfNull(source);
			if (type.IsInstanceOfType(source))
			{
				// Ce n'est pas principalement pour les champ de type IWDCollection, mais plutôt pour tout ce qui n'est pas lié au champ 
				// mais par directement, par exemple pour les paramètres des procédures KO
				return source;
			}

			if (source is WDChaine)
			{
				string sNomChamp = source.GetString(); // attention c'est un nom (à traduire en instance de champ)
				return WDProjet.Instance.GetElementParIndirection(sNomChamp, TypeElementRecherche.IND_CHAMP);
			}
			return null;
		}

		/// <summary>
		/// Unlike s_WDObjet2Champ, a name resolved from a string is kept only if it matches the
		/// wanted type; a string is never returned as itself even when the type would accept it.
		/// </summary>
		public static bool s_bTryWDObjet2Champ(WDObjet source, Type type, out Object ChampResultat)
		{
			Throw.IfNull(source);
			ChampResultat = null;
			if (source is WDChaine)
			{
				string sNomChamp = source.Valeur.GetString(); // attention c'est un nom (à traduire en instance de champ)
				WDObjet objetChampRetrouve = null;
				if (WDProjet.Instance.bTryGetElementParIndirection(sNomChamp, TypeElementRecherche.IND_CHAMP, out objetChampRetrouve))
				{
					if (type.IsInstanceOfType(objetChampRetrouve))
					{
						ChampResultat = objetChampRetrouve;
					}
				}
			}
			else if (type.IsInstanceOfType(source))
			{
				ChampResultat = source;
			}
			return (ChampResultat != null);
		}

		#endregion

		#region Etat Enabled

		/// <summary>
		/// Permet d'activer/désactiver tous les champs d'un Panel.
		/// </summary>
		/// <param name="conteneur">Panel</param>
		/// <param name="bIsEnabled">Etat a appliquer</param>
		public static void SetEnabled(this Panel conteneur, bool bIsEnabled)
		{
			foreach (UIElement UIControl in conteneur.Children)
			{
				SetEnabled(UIControl, bIsEnabled);
			}
		}

		/// <summary>
		/// Permet d'activer/désactiver un Champ.
		/// </summary>
		/// <param name="Champ">Champ</param>
		/// <param name="bIsEnabled">Etat a appliquer</param>
		public static void SetEnabled(this UIElement Champ, bool bIsEnabled)
		{
			try
			{
				Champ.SetValue(Control.IsEnabledProperty, bIsEnabled);
			}
			catch (Exception) { }

			Panel conteneur;
			conteneur = Champ as Panel;
			if (conteneur != null)
			{
				foreach (UIElement ChampChild in conteneur.Children)
				{
					SetEnabled(ChampChild, bIsEnabled);
				}
			}
		}
		#endregion

		#region Transforme Point Absolu Relatif

		/// <summary>
		/// Points are measured against the page's root container rather than the page itself when
		/// the page is a screen; no DPI scaling is applied.
		/// </summary>
		public static System.Windows.Point TransformePointAbsolu2Relatif_NODPI(System.Windows.Point PtAbsolu, UIElement ChampReference)
		{
			var frame = (Frame)Application.Current.RootVisual;


			UIElement racine = (PhoneApplicationPage)frame.Content;
			if (racine is UIFenetre)
				racine = ((UIFenetre)racine).ConteneurRacine;

			var maTransformation = racine.TransformToVisual(ChampReference);
			var resultat = maTransformation.Transform(PtAbsolu);

			return resultat;
		}

		public static Point TransformePointRelatif2Absolu_NODPI(Point PtRelatif, UIElement ChampReference)
		{
			var frame = (Frame)Application.Current.RootVisual;

			UIElement racine = (PhoneApplicationPage)frame.Content;
			if (racine is UIFenetre)
				racine = ((UIFenetre)racine).ConteneurRacine;


			var maTransformation = ChampReference.TransformToVisual(racine);
			var resultat = maTransformation.Transform(PtRelatif);

			return resultat;
		}
		#endregion

		#region Gestion UI ICHamp
		/// <summary>
		/// Starts at the parent, so the starting object is never returned even if it is a control.
		/// </summary>
		public static IUIControl GetUIChampRoot(DependencyObject ObjetDepart)
		{
			System.Windows.DependencyObject ElementTraite = VisualTreeHelper.GetParent(ObjetDepart);
			while (ElementTraite != null)
			{
				if (ElementTraite is IUIControl)
				{
					return (IUIControl)ElementTraite;
				}
				ElementTraite = VisualTreeHelper.GetParent(ElementTraite);
			}
			return null;
		}
		#endregion Gestion UI ICHamp
		#region Gestion UI contrôles

		/// <summary>
		/// One-way bindings make the destination follow the source's Height and Width properties,
		/// not its rendered size.
		/// </summary>
		public static void BindSizeToSource(this FrameworkElement dest, DependencyObject source)
		{
			dest.BindHauteurToSource(source);
			dest.BindLargeurToSource(source);
		}
		public static void BindHauteurToSource(this FrameworkElement dest, DependencyObject source)
		{
			var bind = new Binding("Height");
			bind.Mode = BindingMode.OneWay;
			bind.Source = source;
			dest.SetBinding(FrameworkElement.HeightProperty, bind);
		}
		public static void BindLargeurToSource(this FrameworkElement dest, DependencyObject source)
		{
			var bind = new Binding("Width");
			bind.Mode = BindingMode.OneWay;
			bind.Source = source; 
			dest.SetBinding(FrameworkElement.WidthProperty, bind);
		}
		#endregion Gestion UI controles
	}
}
