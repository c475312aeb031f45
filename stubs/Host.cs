// Stand-in for the phone platform: the host that plays the phone's part (UI thread, layout pass, touch, keys, screen as text).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Phone
{
	/// <summary>Posts to the UI thread's queue, and counts the asynchronous operations (BackgroundWorker) under way.</summary>
	internal sealed class SynchronisationUI : SynchronizationContext
	{
		readonly Dispatcher m_Dispatcher;

		internal SynchronisationUI(Dispatcher dispatcher) { m_Dispatcher = dispatcher; }

		public override void Post(SendOrPostCallback d, object state) { m_Dispatcher.Poste(() => d(state)); }

		public override void Send(SendOrPostCallback d, object state)
		{
			if (m_Dispatcher.CheckAccess())
				d(state);
			else
				Host.SurUI(() => d(state));
		}

		public override void OperationStarted() { Interlocked.Increment(ref Host.s_nOperations); }
		public override void OperationCompleted() { Interlocked.Decrement(ref Host.s_nOperations); }
		public override SynchronizationContext CreateCopy() { return this; }
	}

	/// <summary>
	/// The phone, for a program or a test: starts an application (its Application class, Launching, then the root frame
	/// to "/First") on the UI thread, then acts as the finger, the keyboard and the back key, and tells what the screen
	/// shows. Each action runs on the UI thread and returns once the application is idle again.
	/// </summary>
	public static class Host
	{
		internal const double LargeurEcran = 480, HauteurEcran = 800;

		internal static int s_nOperations;
		static Frame s_Cadre;
		static Control s_Focus;
		static volatile bool s_bTermine;
		static string s_Repertoire;
		static HashSet<UIElement> s_Charges = new HashSet<UIElement>();
		static List<UIElement> s_Vus;
		static bool s_bEncore, s_bDansPasse;
		static readonly Dictionary<string, Type> s_Pages = new Dictionary<string, Type>();
		static readonly List<string> s_Messages = new List<string>();
		static readonly List<object> s_Applications = new List<object>();

		static Dispatcher Repartiteur { get { return Deployment.s_Dispatcher; } }

		/// <summary>Where the host's own lines go (message boxes, e-mails, errors); the console by default.</summary>
		public static Action<string> Output = Console.WriteLine;

		/// <summary>The longest wait for the application to become idle.</summary>
		public static TimeSpan Timeout = TimeSpan.FromSeconds(60);

		/// <summary>The marketplace's answer to the trial check: a trial (unpaid) unless a test sets it.</summary>
		internal static bool Trial = true;

		public static bool Exited { get { return s_bTermine; } }

		/// <summary>0 when the application was closed (back key, quit), 1 when an exception ended it.</summary>
		public static int ExitCode { get; private set; }

		/// <summary>Every line the host wrote since the start (message boxes, e-mails, errors).</summary>
		public static IList<string> Messages { get { lock (s_Messages) return s_Messages.ToList(); } }

		#region Start

		/// <summary>Loads the assembly and starts its one public, non-abstract Application class.</summary>
		public static void Start(string assemblyPath)
		{
			string sChemin = Path.GetFullPath(assemblyPath);
			Assembly a = Assembly.LoadFrom(sChemin);
			Type[] types;
			try
			{
				types = a.GetTypes();
			}
			catch (ReflectionTypeLoadException ex)
			{
				types = ex.Types.Where(t => t != null).ToArray();
			}
			Type[] apps = types.Where(t => t.IsPublic && !t.IsAbstract && typeof(Application).IsAssignableFrom(t)).ToArray();
			if (apps.Length != 1)
				throw new InvalidOperationException(string.Format("{0} public Application classes in {1}", apps.Length, sChemin));
			__Demarre(apps[0], Path.GetDirectoryName(sChemin));
		}

		public static void Start(Type applicationType)
		{
			__Demarre(applicationType, Path.GetDirectoryName(applicationType.Assembly.Location));
		}

		static void __Demarre(Type type, string sRepertoire)
		{
			Repartiteur.Demarre();
			SurUI(() =>
			{
				s_bTermine = false;
				ExitCode = 0;
				s_Repertoire = sRepertoire;
				s_Cadre = null;
				s_Focus = null;
				s_Charges = new HashSet<UIElement>();
				s_nOperations = 0;
				lock (s_Messages)
					s_Messages.Clear();
			});
			SurUI(() =>
			{
				try
				{
					// The phone ran one application per process and kept it to the end: the objects of the applications
					// started here stay alive, so that none is finalized while a later one runs.
					s_Applications.Add(Activator.CreateInstance(type));
				}
				catch (TargetInvocationException ex)
				{
					ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				}
				foreach (PhoneApplicationService service in Application.Current.ApplicationLifetimeObjects.OfType<PhoneApplicationService>())
					service.LeveLaunching();
				Frame f = __Cadre();
				if (f == null)
					throw new InvalidOperationException("The application created no frame");
				f.Navigate(new Uri("/First", UriKind.Relative));
			});
			RunPending();
		}

		/// <summary>The first frame the application creates is its root frame (unless RootVisual names another).</summary>
		internal static void NoteFrame(Frame f)
		{
			if (s_Cadre == null)
				s_Cadre = f;
		}

		static Frame __Cadre()
		{
			Frame f = Application.Current != null ? Application.Current.RootVisual as Frame : null;
			return f ?? s_Cadre;
		}

		static Page __Page()
		{
			Frame f = __Cadre();
			return f != null ? f.Content as Page : null;
		}

		#endregion

		#region Commands

		/// <summary>A finger on the screen: the top-most element there gets mouse down and up (bubbling), so a button clicks.</summary>
		public static void Tap(double x, double y)
		{
			if (__bFini())
				return;
			SurUI(() =>
			{
				UpdateLayout();
				Point p = new Point(x, y);
				UIElement e = __Cible(__Cadre(), p);
				if (e == null)
					Affiche(string.Format(CultureInfo.InvariantCulture, "tap: nothing at {0},{1}", x, y));
				else
					__Doigt(e, p);
			});
			RunPending();
		}

		/// <summary>The same on the element (top-most first) or the app-bar button or menu item that shows the text.</summary>
		public static bool Tap(string text)
		{
			if (__bFini())
				return false;
			bool bTrouve = false;
			SurUI(() =>
			{
				UpdateLayout();
				Page page = __Page();
				List<UIElement> liste = new List<UIElement>();
				if (page != null)
					__Visibles(page, liste);
				UIElement e = liste.LastOrDefault(x => __Texte(x) == text);
				if (e != null)
				{
					bTrouve = true;
					__Doigt(e, new Point(e.m_X + e.m_Largeur / 2, e.m_Y + e.m_Hauteur / 2));
					return;
				}
				ApplicationBarMenuItem item = __ElementsBarre(page).FirstOrDefault(x => x.Text == text);
				if (item != null)
				{
					bTrouve = true;
					if (item.IsEnabled)
						item.LeveClick();
					return;
				}
				Affiche("tap: nothing shows \"" + text + "\"");
			});
			RunPending();
			return bTrouve;
		}

		/// <summary>The keyboard: each character goes to the focused text box (KeyDown, bubbling, then the text unless handled).</summary>
		public static bool Type(string text)
		{
			return __Touches("type", text.Length, (tb, i) =>
			{
				char c = text[i];
				if (__bToucheLibre(tb, __Cle(c), char.IsLetter(c) ? char.ToUpperInvariant(c) : c))
					tb.InsereTexte(c.ToString());
			});
		}

		/// <summary>The keyboard's backspace, n times on the focused text box (KeyDown, bubbling, then the erasing unless handled).</summary>
		public static bool Erase(int n)
		{
			return __Touches("erase", n, (tb, i) =>
			{
				if (__bToucheLibre(tb, Key.Back, 8))
					tb.Efface();
			});
		}

		static bool __Touches(string sCommande, int n, Action<TextBox, int> touche)
		{
			if (__bFini())
				return false;
			bool bTape = false;
			SurUI(() =>
			{
				TextBox tb = s_Focus as TextBox;
				if (tb == null)
				{
					Affiche(sCommande + ": no text box has the focus");
					return;
				}
				bTape = true;
				for (int i = 0; i < n; i++)
					touche(tb, i);
			});
			RunPending();
			return bTape;
		}

		/// <summary>KeyDown bubbles from the text box; true when no handler marked it handled and the box is enabled.</summary>
		static bool __bToucheLibre(TextBox tb, Key k, int nCode)
		{
			KeyEventArgs bas = new KeyEventArgs(k, nCode, tb);
			foreach (UIElement e in __Chaine(tb))
			{
				e.LeveKeyDown(bas);
				if (bas.Handled)
					break;
			}
			return !bas.Handled && tb.IsEnabled;
		}

		/// <summary>The back key: the page's OnBackKeyPress, then (unless cancelled) back in the frame, or the end of the application.</summary>
		public static void Back()
		{
			if (__bFini())
				return;
			SurUI(() =>
			{
				PhoneApplicationPage page = __Page() as PhoneApplicationPage;
				CancelEventArgs e = new CancelEventArgs();
				if (page != null)
					page.LeveBackKeyPress(e);
				if (e.Cancel)
					return;
				Frame f = __Cadre();
				if (f != null && f.CanGoBack)
					f.GoBack();
				else
					__Ferme();
			});
			RunPending();
		}

		/// <summary>The application is closed by the user: Closing is raised and it ends.</summary>
		public static void Quit()
		{
			if (__bFini())
				return;
			SurUI(__Ferme);
			RunPending();
		}

		/// <summary>Waits until the UI queue is empty, no background operation is under way and nothing came for a while.</summary>
		public static void RunPending()
		{
			if (Repartiteur.CheckAccess())
				return;
			DateTime fin = DateTime.UtcNow + Timeout;
			while (!s_bTermine && DateTime.UtcNow < fin)
			{
				if (Volatile.Read(ref s_nOperations) <= 0 && Repartiteur.bInactif(TimeSpan.FromMilliseconds(30)))
					return;
				Thread.Sleep(5);
			}
		}

		/// <summary>Lets the application run for that long (timers tick), then waits until it is idle.</summary>
		public static void Wait(int milliseconds)
		{
			Thread.Sleep(milliseconds);
			RunPending();
		}

		/// <summary>
		/// Runs one command line: tap X Y, tap "TEXT", type TEXT, erase N, back, quit, wait MS (an empty line does nothing).
		/// False for an unknown command.
		/// </summary>
		public static bool Command(string line)
		{
			string s = (line ?? "").Trim();
			if (s.Length == 0)
				return true;
			int n = s.IndexOf(' ');
			string sVerbe = n < 0 ? s : s.Substring(0, n);
			string sReste = n < 0 ? "" : s.Substring(n + 1).Trim();
			switch (sVerbe)
			{
				case "tap":
					if (sReste.StartsWith("\""))
						return Tap(__SansGuillemets(sReste));
					string[] xy = sReste.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
					double x, y;
					if (xy.Length != 2 || !double.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
						|| !double.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
						break;
					Tap(x, y);
					return true;
				case "type":
					return Type(__SansGuillemets(sReste));
				case "erase":
					int nFois;
					if (!int.TryParse(sReste, out nFois))
						break;
					return Erase(nFois);
				case "back":
					Back();
					return true;
				case "quit":
					Quit();
					return true;
				case "wait":
					int ms;
					if (!int.TryParse(sReste, out ms))
						break;
					Wait(ms);
					return true;
			}
			Affiche("unknown command: " + s);
			return false;
		}

		static string __SansGuillemets(string s)
		{
			if (s.Length >= 2 && s.StartsWith("\"") && s.EndsWith("\""))
				return s.Substring(1, s.Length - 2);
			return s;
		}

		static bool __bFini()
		{
			if (s_bTermine)
				Affiche("the application has ended");
			return s_bTermine;
		}

		#endregion

		#region Screen

		/// <summary>
		/// One line per visible element of the page (indented by depth): kind, position and size on the screen, its text,
		/// value or image source, "disabled"; then the app bar's buttons and menu items; then "--".
		/// </summary>
		public static IList<string> Screen()
		{
			List<string> lignes = new List<string>();
			if (s_bTermine)
			{
				lignes.Add("--");
				return lignes;
			}
			SurUI(() =>
			{
				UpdateLayout();
				Page page = __Page();
				if (page != null)
					__Decrit(page, 0, lignes);
				PhoneApplicationPage pp = page as PhoneApplicationPage;
				if (pp != null && pp.ApplicationBar != null && pp.ApplicationBar.IsVisible)
				{
					foreach (object o in pp.ApplicationBar.Buttons)
					{
						IApplicationBarIconButton b = o as IApplicationBarIconButton;
						if (b != null)
							lignes.Add("AppBarIconButton \"" + b.Text + "\"" + (b.IconUri != null ? " icon=" + b.IconUri.OriginalString : "") + (b.IsEnabled ? "" : " disabled"));
					}
					if (pp.ApplicationBar.IsMenuEnabled)
						foreach (object o in pp.ApplicationBar.MenuItems)
						{
							IApplicationBarMenuItem m = o as IApplicationBarMenuItem;
							if (m != null)
								lignes.Add("AppBarMenuItem \"" + m.Text + "\"" + (m.IsEnabled ? "" : " disabled"));
						}
				}
			});
			lignes.Add("--");
			return lignes;
		}

		static void __Decrit(UIElement e, int nProfondeur, List<string> lignes)
		{
			if (e.Visibility != Visibility.Visible)
				return;
			StringBuilder sb = new StringBuilder();
			sb.Append(' ', nProfondeur * 2);
			sb.Append(e.GetType().Name).Append(' ');
			sb.Append(__Nombre(e.m_X)).Append(',').Append(__Nombre(e.m_Y)).Append(' ');
			sb.Append(__Nombre(e.m_Largeur)).Append('x').Append(__Nombre(e.m_Hauteur));
			sb.Append(__Details(e));
			if (!__bActif(e))
				sb.Append(" disabled");
			lignes.Add(sb.ToString());
			foreach (UIElement enfant in e.EnfantsVisuels)
				__Decrit(enfant, nProfondeur + 1, lignes);
		}

		static string __Nombre(double d)
		{
			return double.IsNaN(d) ? "?" : Math.Round(d, 1).ToString("0.#", CultureInfo.InvariantCulture);
		}

		static string __Cite(string s)
		{
			return "\"" + (s ?? "").Replace("\r", "").Replace("\n", "\\n") + "\"";
		}

		static string __Details(UIElement e)
		{
			string sTexte = __Texte(e);
			string s = sTexte != null ? " " + __Cite(sTexte) : "";
			ToggleButton tb = e as ToggleButton;
			if (tb != null)
				s += tb.IsChecked == true ? " checked" : tb.IsChecked == false ? " unchecked" : " indeterminate";
			if (e == s_Focus)
				s += " focused";
			Image i = e as Image;
			if (i != null)
			{
				BitmapImage bi = i.Source as BitmapImage;
				BitmapSource bs = i.Source as BitmapSource;
				s += " src=" + (bi != null && bi.UriSource != null ? bi.UriSource.OriginalString
					: bs != null ? "bitmap " + bs.PixelWidth + "x" + bs.PixelHeight : "none");
			}
			ProgressBar pb = e as ProgressBar;
			if (pb != null && pb.IsIndeterminate)
				s += " indeterminate";
			Selector sel = e as Selector;
			if (sel != null)
				s += " selected=" + sel.SelectedIndex;
			WebBrowser wb = e as WebBrowser;
			if (wb != null && wb.Html != null)
				s += " html=" + __Cite(wb.Html.Length > 60 ? wb.Html.Substring(0, 60) + "..." : wb.Html);
			return s;
		}

		/// <summary>The text an element shows: a text block's or box's text, a button's string content.</summary>
		static string __Texte(UIElement e)
		{
			TextBlock tb = e as TextBlock;
			if (tb != null)
				return tb.Text;
			TextBox tx = e as TextBox;
			if (tx != null)
				return tx.Text;
			ContentControl cc = e as ContentControl;
			if (cc != null)
				return cc.Content as string;
			return null;
		}

		static bool __bActif(UIElement e)
		{
			for (; e != null; e = e.m_Parent)
				if (!(bool)e.GetValue(Control.IsEnabledProperty))
					return false;
			return true;
		}

		static void __Visibles(UIElement e, List<UIElement> liste)
		{
			if (e.Visibility != Visibility.Visible)
				return;
			liste.Add(e);
			foreach (UIElement enfant in e.EnfantsVisuels)
				__Visibles(enfant, liste);
		}

		static IEnumerable<ApplicationBarMenuItem> __ElementsBarre(Page page)
		{
			PhoneApplicationPage pp = page as PhoneApplicationPage;
			if (pp == null || pp.ApplicationBar == null || !pp.ApplicationBar.IsVisible)
				return new ApplicationBarMenuItem[0];
			IEnumerable<object> items = pp.ApplicationBar.Buttons.Cast<object>();
			if (pp.ApplicationBar.IsMenuEnabled)
				items = items.Concat(pp.ApplicationBar.MenuItems.Cast<object>());
			return items.OfType<ApplicationBarMenuItem>();
		}

		#endregion

		#region Touch, keys, focus

		/// <summary>
		/// The top-most visible, hit-test-visible element at the point (children over parents, higher ZIndex first); a
		/// scroll viewer shows nothing outside itself.
		/// </summary>
		static UIElement __Cible(UIElement e, Point p)
		{
			if (e == null || e.Visibility != Visibility.Visible || !e.IsHitTestVisible || (e is ScrollViewer && !__bDans(e, p)))
				return null;
			foreach (UIElement enfant in __OrdreZ(e).Reverse())
			{
				UIElement r = __Cible(enfant, p);
				if (r != null)
					return r;
			}
			return __bTouchable(e) && __bDans(e, p) ? e : null;
		}

		/// <summary>An element takes taps by itself; a row of a list also does, since it sits in its item container.</summary>
		static bool __bTouchable(UIElement e)
		{
			return e.bToucheSeul || e.m_Parent is ItemsPresenter;
		}

		internal static bool ElementsSous(UIElement e, Point p, List<UIElement> liste)
		{
			if (e == null || e.Visibility != Visibility.Visible || !e.IsHitTestVisible || (e is ScrollViewer && !__bDans(e, p)))
				return false;
			bool bTouche = false;
			foreach (UIElement enfant in __OrdreZ(e).Reverse())
				bTouche |= ElementsSous(enfant, p, liste);
			if (bTouche || (__bTouchable(e) && __bDans(e, p)))
			{
				liste.Add(e);
				return true;
			}
			return false;
		}

		static IEnumerable<UIElement> __OrdreZ(UIElement e)
		{
			return e.EnfantsVisuels.Select((x, i) => new { x, i }).OrderBy(a => Canvas.GetZIndex(a.x)).ThenBy(a => a.i).Select(a => a.x);
		}

		static bool __bDans(UIElement e, Point p)
		{
			return p.X >= e.m_X && p.X < e.m_X + e.m_Largeur && p.Y >= e.m_Y && p.Y < e.m_Y + e.m_Hauteur;
		}

		/// <summary>The element and its ancestors, from the element up.</summary>
		static List<UIElement> __Chaine(UIElement e)
		{
			List<UIElement> l = new List<UIElement>();
			for (; e != null; e = e.m_Parent)
				l.Add(e);
			return l;
		}

		/// <summary>Enter, down, up (both bubbling until handled), leave.</summary>
		static void __Doigt(UIElement cible, Point p)
		{
			List<UIElement> chaine = __Chaine(cible);
			for (int i = chaine.Count - 1; i >= 0; i--)
				chaine[i].LeveMouseEnter(new MouseEventArgs(p, cible));
			MouseButtonEventArgs bas = new MouseButtonEventArgs(p, cible);
			foreach (UIElement e in chaine)
			{
				e.LeveMouseLeftButtonDown(bas);
				if (bas.Handled)
					break;
			}
			MouseButtonEventArgs haut = new MouseButtonEventArgs(p, cible);
			foreach (UIElement e in chaine)
			{
				e.LeveMouseLeftButtonUp(haut);
				if (haut.Handled)
					break;
			}
			foreach (UIElement e in chaine)
				e.LeveMouseLeave(new MouseEventArgs(p, cible));
		}

		static Key __Cle(char c)
		{
			if (c >= 'a' && c <= 'z') return Key.A + (c - 'a');
			if (c >= 'A' && c <= 'Z') return Key.A + (c - 'A');
			if (c >= '0' && c <= '9') return Key.D0 + (c - '0');
			if (c == ' ') return Key.Space;
			if (c == '\n') return Key.Enter;
			return Key.Unknown;
		}

		internal static bool bAFocus(Control c) { return s_Focus == c; }

		internal static void DonneFocus(Control c)
		{
			if (s_Focus == c)
				return;
			Control ancien = s_Focus;
			s_Focus = c;
			if (ancien != null)
			{
				RoutedEventArgs e = new RoutedEventArgs { OriginalSource = ancien };
				foreach (UIElement x in __Chaine(ancien))
					x.LeveLostFocus(e);
			}
			RoutedEventArgs g = new RoutedEventArgs { OriginalSource = c };
			foreach (UIElement x in __Chaine(c))
				x.LeveGotFocus(g);
		}

		/// <summary>The elements of a type in the shown tree.</summary>
		internal static IEnumerable<T> Tous<T>() where T : UIElement
		{
			List<UIElement> l = new List<UIElement>();
			Frame f = __Cadre();
			if (f != null)
				__Tous(f, l);
			return l.OfType<T>();
		}

		static void __Tous(UIElement e, List<UIElement> l)
		{
			l.Add(e);
			foreach (UIElement x in e.EnfantsVisuels)
				__Tous(x, l);
		}

		#endregion

		#region Layout

		/// <summary>A layout pass now, when on the UI thread.</summary>
		internal static void UpdateLayout()
		{
			if (Repartiteur.CheckAccess())
				PasseLayout();
		}

		/// <summary>
		/// Places the tree from the root frame (480x800): sizes from Width/Height or the parent, positions from Canvas.Left/Top,
		/// Margin, alignments and Grid cells. ArrangeOverride is called when an element's size changed; then Loaded and
		/// leaving the tree, then LayoutUpdated. True when a handler may have changed something (another pass is due).
		/// </summary>
		internal static bool PasseLayout()
		{
			Frame racine = __Cadre();
			if (s_bTermine || s_bDansPasse || racine == null)
				return false;
			s_bDansPasse = true;
			List<UIElement> vus = new List<UIElement>();
			try
			{
				s_bEncore = false;
				s_Vus = vus;
				Place(racine, 0, 0, LargeurEcran, HauteurEcran, false);
			}
			finally
			{
				s_Vus = null;
				s_bDansPasse = false;
			}

			HashSet<UIElement> presents = new HashSet<UIElement>(vus);
			HashSet<UIElement> anciens = s_Charges;
			s_Charges = presents;
			if (s_Focus != null && !presents.Contains(s_Focus))
				s_Focus = null;
			foreach (UIElement e in anciens)
				if (!presents.Contains(e))
					e.m_bCharge = false;
			foreach (UIElement e in vus)
				if (!e.m_bCharge)
				{
					e.m_bCharge = true;
					s_bEncore = true;
					if (e is FrameworkElement)
						((FrameworkElement)e).LeveLoaded();
				}
			foreach (UIElement e in vus)
				if (e is FrameworkElement)
					((FrameworkElement)e).LeveLayoutUpdated();
			return s_bEncore;
		}

		internal static Thickness Marges(UIElement e)
		{
			FrameworkElement fe = e as FrameworkElement;
			return fe != null ? fe.Margin : new Thickness();
		}

		/// <summary>Width/Height when set, else the natural size (text, bitmap, children).</summary>
		internal static Size TailleVoulue(UIElement e)
		{
			if (e.Visibility != Visibility.Visible)
				return new Size(0, 0);
			FrameworkElement fe = e as FrameworkElement;
			double w = fe != null ? fe.Width : double.NaN;
			double h = fe != null ? fe.Height : double.NaN;
			if (double.IsNaN(w) || double.IsNaN(h))
			{
				Size n = e.TailleNaturelle();
				if (double.IsNaN(w)) w = n.Width;
				if (double.IsNaN(h)) h = n.Height;
			}
			return new Size(w, h);
		}

		/// <summary>The room the children take (with their margins).</summary>
		internal static Size TailleEnfants(UIElement e)
		{
			double w = 0, h = 0;
			foreach (UIElement enfant in e.EnfantsVisuels)
			{
				Size s = TailleVoulue(enfant);
				Thickness m = Marges(enfant);
				w = Math.Max(w, s.Width + m.Left + m.Right);
				h = Math.Max(h, s.Height + m.Top + m.Bottom);
			}
			return new Size(w, h);
		}

		/// <summary>The height an element takes in a stack (with its margins).</summary>
		internal static double HauteurEmpilee(UIElement e)
		{
			Thickness m = Marges(e);
			return TailleVoulue(e).Height + m.Top + m.Bottom;
		}

		/// <summary>The elements one under the other, each as wide as the box.</summary>
		internal static void Empile(IEnumerable<UIElement> elements, double x, double y, double w)
		{
			foreach (UIElement e in elements)
			{
				double h = HauteurEmpilee(e);
				Place(e, x, y, w, h, false);
				y += h;
			}
		}

		internal static Size TailleEmpilee(IEnumerable<UIElement> elements)
		{
			double w = 0, h = 0;
			foreach (UIElement e in elements)
			{
				Thickness m = Marges(e);
				w = Math.Max(w, TailleVoulue(e).Width + m.Left + m.Right);
				h += HauteurEmpilee(e);
			}
			return new Size(w, h);
		}

		/// <summary>A rough size for a text: half the font size per character, 4/3 of it per line.</summary>
		internal static Size TailleTexte(string s, double dTaille, Thickness p)
		{
			string[] lignes = (s ?? "").Split('\n');
			return new Size(lignes.Max(l => l.Length) * dTaille * 0.5 + p.Left + p.Right, lignes.Length * dTaille * 4 / 3 + p.Top + p.Bottom);
		}

		/// <summary>
		/// Places an element in the box (x, y, w, h) given by its parent. In a canvas the element keeps its own size at
		/// the box's corner; elsewhere it is aligned in the box (stretched when it has no size).
		/// </summary>
		internal static void Place(UIElement e, double x, double y, double w, double h, bool bDansCanvas)
		{
			if (s_Vus != null)
				s_Vus.Add(e);
			FrameworkElement fe = e as FrameworkElement;
			Thickness m = Marges(e);
			double px, py, largeur, hauteur;
			if (e.Visibility != Visibility.Visible)
			{
				px = x + m.Left;
				py = y + m.Top;
				largeur = hauteur = 0;
			}
			else if (bDansCanvas || fe == null)
			{
				Size s = TailleVoulue(e);
				px = x + m.Left;
				py = y + m.Top;
				largeur = s.Width;
				hauteur = s.Height;
			}
			else
			{
				__Aligne(fe.Width, fe.HorizontalAlignment == HorizontalAlignment.Stretch, fe.HorizontalAlignment == HorizontalAlignment.Left,
					fe.HorizontalAlignment == HorizontalAlignment.Right, x, w, m.Left, m.Right, () => e.TailleNaturelle().Width, out px, out largeur);
				__Aligne(fe.Height, fe.VerticalAlignment == VerticalAlignment.Stretch, fe.VerticalAlignment == VerticalAlignment.Top,
					fe.VerticalAlignment == VerticalAlignment.Bottom, y, h, m.Top, m.Bottom, () => e.TailleNaturelle().Height, out py, out hauteur);
			}
			e.m_X = px;
			e.m_Y = py;
			e.m_Largeur = largeur;
			e.m_Hauteur = hauteur;
			if (fe != null && e.Visibility == Visibility.Visible)
			{
				Size taille = new Size(largeur, hauteur);
				if (e.m_TailleArrange != taille)
				{
					e.m_TailleArrange = taille;
					fe.Arrange(taille);
					s_bEncore = true;
				}
			}
			e.PlaceEnfants(px, py, largeur, hauteur);
		}

		static void __Aligne(double dTaille, bool bEtire, bool bDebut, bool bFin, double x, double w, double dMargeDebut, double dMargeFin,
			Func<double> naturelle, out double px, out double taille)
		{
			double dispo = Math.Max(0, w - dMargeDebut - dMargeFin);
			if (!double.IsNaN(dTaille))
				taille = dTaille;
			else if (bEtire)
				taille = dispo;
			else
				taille = Math.Min(naturelle(), dispo);
			px = x + dMargeDebut + (bDebut ? 0 : bFin ? dispo - taille : (dispo - taille) / 2);
		}

		#endregion

		#region UI thread, errors, resources

		/// <summary>Runs the action on the UI thread and waits for it (an exception in it goes to the application).</summary>
		internal static void SurUI(Action a)
		{
			if (Repartiteur.CheckAccess())
			{
				a();
				return;
			}
			ManualResetEvent fait = new ManualResetEvent(false);
			Repartiteur.Poste(() =>
			{
				try
				{
					a();
				}
				finally
				{
					fait.Set();
				}
			});
			while (!fait.WaitOne(50))
				if (s_bTermine)
					return;
		}

		/// <summary>
		/// An exception that escaped a callback goes to Application.UnhandledException; if no handler marks it handled,
		/// the application ends (without Closing).
		/// </summary>
		internal static void ExceptionNonGeree(Exception ex)
		{
			while (ex is TargetInvocationException && ex.InnerException != null)
				ex = ex.InnerException;
			if (s_bTermine)
				return;
			bool bGeree = false;
			try
			{
				bGeree = Application.Current != null && Application.Current.RaiseUnhandledException(ex);
			}
			catch (Exception ex2)
			{
				ex = ex2;
			}
			if (!bGeree)
				Termine(ex);
		}

		static void __Ferme()
		{
			try
			{
				foreach (PhoneApplicationService service in Application.Current.ApplicationLifetimeObjects.OfType<PhoneApplicationService>())
					service.LeveClosing();
			}
			catch (Exception ex)
			{
				Affiche("exception in Closing: " + ex.GetType().Name + ": " + ex.Message);
			}
			Termine(null);
		}

		/// <summary>The application ends: the queue and the timers are dropped.</summary>
		internal static void Termine(Exception ex)
		{
			if (s_bTermine)
				return;
			ExitCode = ex == null ? 0 : 1;
			Repartiteur.Vide();
			Affiche(ex == null ? "-- the application has ended" : "-- the application has ended: " + ex.GetType().Name + ": " + ex.Message);
			// last: the launcher's loop, on its own thread, stops as soon as it sees the end
			s_bTermine = true;
		}

		/// <summary>A line of the host (message box, e-mail, error).</summary>
		internal static void Affiche(string s)
		{
			lock (s_Messages)
				s_Messages.Add(s);
			Action<string> o = Output;
			if (o != null)
				o(s);
		}

		/// <summary>The file of a packaged resource ("/x.png", "/assembly;component/x.png"), beside the application; null if none.</summary>
		internal static string GetCheminRessource(Uri uri)
		{
			string s = uri.IsAbsoluteUri ? (uri.IsFile ? uri.LocalPath : null) : uri.OriginalString;
			if (s == null)
				return null;
			int n = s.IndexOf(";component/", StringComparison.OrdinalIgnoreCase);
			if (n >= 0)
				s = s.Substring(n + ";component/".Length);
			string sChemin = Path.Combine(s_Repertoire ?? AppDomain.CurrentDomain.BaseDirectory, s.Replace('\\', '/').TrimStart('/'));
			if (File.Exists(sChemin))
				return sChemin;
			// The phone's package ignored the case of names.
			string sDossier = Path.GetDirectoryName(sChemin);
			if (!Directory.Exists(sDossier))
				return null;
			return Directory.GetFiles(sDossier).FirstOrDefault(f => string.Equals(Path.GetFileName(f), Path.GetFileName(sChemin), StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The page class of a xaml path: the Page type named as the file, among the loaded assemblies.</summary>
		internal static Type TypePage(string sChemin)
		{
			string sNom = Path.GetFileNameWithoutExtension(sChemin);
			lock (s_Pages)
			{
				Type t;
				if (s_Pages.TryGetValue(sNom, out t))
					return t;
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] types;
					try
					{
						types = a.GetTypes();
					}
					catch (ReflectionTypeLoadException ex)
					{
						types = ex.Types.Where(x => x != null).ToArray();
					}
					t = types.FirstOrDefault(x => x.Name == sNom && !x.IsAbstract && typeof(Page).IsAssignableFrom(x));
					if (t != null)
					{
						s_Pages[sNom] = t;
						return t;
					}
				}
			}
			throw new InvalidOperationException("No page for " + sChemin);
		}

		#endregion
	}
}
