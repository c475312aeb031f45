// Stand-in for the phone platform: pages, the navigation frame and System.Windows.Navigation.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Navigation;

namespace System.Windows.Navigation
{
	public enum NavigationMode { New = 0, Back = 1, Forward = 2, Refresh = 3 }

	public class NavigationEventArgs : EventArgs
	{
		internal NavigationEventArgs(object content, Uri uri, NavigationMode mode) { Content = content; Uri = uri; NavigationMode = mode; }
		public object Content { get; private set; }
		public Uri Uri { get; private set; }
		public NavigationMode NavigationMode { get; private set; }
	}

	public sealed class NavigatingCancelEventArgs : CancelEventArgs
	{
		internal NavigatingCancelEventArgs(Uri uri, NavigationMode mode) { Uri = uri; NavigationMode = mode; }
		public Uri Uri { get; private set; }
		public NavigationMode NavigationMode { get; private set; }
	}

	public sealed class NavigationFailedEventArgs : EventArgs
	{
		internal NavigationFailedEventArgs(Uri uri, Exception ex) { Uri = uri; Exception = ex; }
		public Uri Uri { get; private set; }
		public Exception Exception { get; private set; }
		public bool Handled { get; set; }
	}

	public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);
	public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);

	public abstract class UriMapperBase
	{
		public abstract Uri MapUri(Uri uri);
	}

	public sealed class NavigationContext
	{
		internal NavigationContext(IDictionary<string, string> queryString) { QueryString = queryString; }
		public IDictionary<string, string> QueryString { get; private set; }
	}

	/// <summary>The page's view of its frame.</summary>
	public sealed class NavigationService
	{
		readonly System.Windows.Controls.Frame m_Frame;
		internal NavigationService(System.Windows.Controls.Frame frame) { m_Frame = frame; }
		/// <summary>
		/// This stub offers only GoBack. The platform's NavigationService can also navigate to a
		/// new Uri and go forward.
		/// </summary>
		public void GoBack() { m_Frame.GoBack(); }
	}
}

namespace System.Windows.Controls
{
	public class Page : UserControl
	{
		public Page()
		{
			HorizontalContentAlignment = HorizontalAlignment.Stretch;
			VerticalContentAlignment = VerticalAlignment.Stretch;
		}

		/// <summary>The content is placed on the side its content alignment names (stretched: over the whole page).</summary>
		internal override void PlaceEnfants(double x, double y, double w, double h)
		{
			foreach (UIElement e in EnfantsVisuels)
			{
				Size s = global::Phone.Host.TailleVoulue(e);
				Thickness m = global::Phone.Host.Marges(e);
				double cw = HorizontalContentAlignment == HorizontalAlignment.Stretch ? w : s.Width + m.Left + m.Right;
				double ch = VerticalContentAlignment == VerticalAlignment.Stretch ? h : s.Height + m.Top + m.Bottom;
				double cx = x + (HorizontalContentAlignment == HorizontalAlignment.Right ? w - cw : HorizontalContentAlignment == HorizontalAlignment.Center ? (w - cw) / 2 : 0);
				double cy = y + (VerticalContentAlignment == VerticalAlignment.Bottom ? h - ch : VerticalContentAlignment == VerticalAlignment.Center ? (h - ch) / 2 : 0);
				global::Phone.Host.Place(e, cx, cy, cw, ch, false);
			}
		}

		public string Title { get; set; }
		public NavigationService NavigationService { get; internal set; }
		public NavigationContext NavigationContext { get; internal set; }

		protected virtual void OnNavigatedTo(NavigationEventArgs e) { }
		protected virtual void OnNavigatedFrom(NavigationEventArgs e) { }
		protected virtual void OnNavigatingFrom(NavigatingCancelEventArgs e) { }

		internal void LeveNavigatedTo(NavigationEventArgs e) { OnNavigatedTo(e); }
		internal void LeveNavigatedFrom(NavigationEventArgs e) { OnNavigatedFrom(e); }
		internal void LeveNavigatingFrom(NavigatingCancelEventArgs e) { OnNavigatingFrom(e); }
	}

	/// <summary>
	/// Shows one page at a time. Navigate and GoBack run from the dispatcher: the mapper is applied, the page of the
	/// xaml file is created (or taken back from the back stack), the old page is told, then Navigated is raised and the
	/// new page is told. An exception on the way goes to NavigationFailed.
	/// </summary>
	public class Frame : ContentControl
	{
		sealed class Entree
		{
			public Page Page;
			public Uri Uri;
		}

		readonly Stack<Entree> m_Pile = new Stack<Entree>();
		readonly NavigationService m_Service;

		public Frame()
		{
			m_Service = new NavigationService(this);
			global::Phone.Host.NoteFrame(this);
		}

		Uri m_Source;

		public UriMapperBase UriMapper { get; set; }
		public bool CanGoBack { get { return m_Pile.Count > 0; } }

		public event NavigatedEventHandler Navigated;
		public event NavigationFailedEventHandler NavigationFailed;

		public bool Navigate(Uri source)
		{
			Dispatcher.BeginInvoke(new Action(() => __Navigue(source, NavigationMode.New)));
			return true;
		}

		public void GoBack()
		{
			if (!CanGoBack)
				throw new InvalidOperationException("No entries in back stack");
			Dispatcher.BeginInvoke(new Action(() => __Navigue(null, NavigationMode.Back)));
		}

		void __Navigue(Uri uri, NavigationMode mode)
		{
			if (global::Phone.Host.Exited)
				return;
			try
			{
				Entree retour = null;
				if (mode == NavigationMode.Back)
				{
					if (m_Pile.Count == 0)
						return;
					retour = m_Pile.Peek();
					uri = retour.Uri;
				}

				NavigatingCancelEventArgs navigation = new NavigatingCancelEventArgs(uri, mode);
				Page ancienne = Content as Page;
				if (ancienne != null)
					ancienne.LeveNavigatingFrom(navigation);
				if (navigation.Cancel)
					return;

				Uri cible = UriMapper != null ? (UriMapper.MapUri(uri) ?? uri) : uri;
				string sChemin = cible.OriginalString;
				string sRequete = "";
				int nQuery = sChemin.IndexOf('?');
				if (nQuery >= 0)
				{
					sRequete = sChemin.Substring(nQuery + 1);
					sChemin = sChemin.Substring(0, nQuery);
				}

				Page nouvelle;
				if (retour != null)
				{
					m_Pile.Pop();
					nouvelle = retour.Page;
				}
				else
				{
					try
					{
						nouvelle = (Page)Activator.CreateInstance(global::Phone.Host.TypePage(sChemin));
					}
					catch (TargetInvocationException ex)
					{
						throw ex.InnerException;
					}
					if (ancienne != null)
						m_Pile.Push(new Entree { Page = ancienne, Uri = m_Source });
				}

				nouvelle.NavigationContext = new NavigationContext(__Requete(sRequete));
				nouvelle.NavigationService = m_Service;
				Content = nouvelle;
				m_Source = uri;

				NavigationEventArgs e = new NavigationEventArgs(nouvelle, uri, mode);
				if (ancienne != null)
					ancienne.LeveNavigatedFrom(e);
				if (Navigated != null)
					Navigated(this, e);
				nouvelle.LeveNavigatedTo(e);
			}
			catch (Exception ex)
			{
				if (NavigationFailed == null)
					throw;
				NavigationFailedEventArgs echec = new NavigationFailedEventArgs(uri, ex);
				NavigationFailed(this, echec);
				if (!echec.Handled)
					global::Phone.Host.Termine(ex);
			}
		}

		static Dictionary<string, string> __Requete(string sRequete)
		{
			Dictionary<string, string> d = new Dictionary<string, string>();
			foreach (string sPaire in sRequete.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int n = sPaire.IndexOf('=');
				string sCle = Uri.UnescapeDataString(n >= 0 ? sPaire.Substring(0, n) : sPaire);
				d[sCle] = n >= 0 ? Uri.UnescapeDataString(sPaire.Substring(n + 1)) : "";
			}
			return d;
		}
	}
}
