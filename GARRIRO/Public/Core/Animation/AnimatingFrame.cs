using System;
using System.Windows;
using Microsoft.Phone.Controls;

namespace GARRIRO.Public.Core.Animation
{
	/// <summary>
	/// Cadre racine de l'application : affiche la page courante en fin de transition
	/// (sans animation) et notifie la fin de la transition.
	/// </summary>
	public class AnimatingFrame : PhoneApplicationFrame
	{
		/// <summary>Fin de la transition vers la page courante</summary>
		public event RoutedEventHandler TransitionCompleted;

		/// <summary>Affiche la page courante et notifie la fin de la transition</summary>
		public void GEN_StartTransition()
		{
			UIElement page = Content as UIElement;
			if (page != null)
			{
				page.Visibility = Visibility.Visible;
			}
			if (TransitionCompleted != null)
			{
				TransitionCompleted(this, new RoutedEventArgs());
			}
		}

		/// <summary>La prochaine transition est vers l'avant (sans animation : sans effet)</summary>
		public void GEN_SetTransitionForward()
		{
		}

		/// <summary>La prochaine transition est un retour arrière (sans animation : sans effet)</summary>
		public void GEN_SetTransitionBack()
		{
		}
	}
}
