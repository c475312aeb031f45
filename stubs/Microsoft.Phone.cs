// Stand-in for the phone platform: Microsoft.Phone.Controls, Microsoft.Phone.Shell, Microsoft.Phone.Tasks and
// Microsoft.Phone.Marketplace.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Phone.Controls
{
	[Flags]
	public enum PageOrientation
	{
		None = 0, Portrait = 1, Landscape = 2, PortraitUp = 5, PortraitDown = 9, LandscapeLeft = 18, LandscapeRight = 34
	}

	public enum SupportedPageOrientation { Portrait = 1, Landscape = 2, PortraitOrLandscape = 3 }

	public class OrientationChangedEventArgs : EventArgs
	{
		public OrientationChangedEventArgs(PageOrientation orientation) { Orientation = orientation; }
		public PageOrientation Orientation { get; private set; }
	}

	public class PhoneApplicationFrame : Frame
	{
	}

	public class PhoneApplicationPage : Page
	{
		readonly Dictionary<string, object> m_State = new Dictionary<string, object>();
		PageOrientation m_Orientation = PageOrientation.PortraitUp;

		public Microsoft.Phone.Shell.IApplicationBar ApplicationBar { get; set; }

		public IDictionary<string, object> State { get { return m_State; } }

		public SupportedPageOrientation SupportedOrientations { get; set; }

		/// <summary>A new orientation raises OrientationChanged.</summary>
		public PageOrientation Orientation
		{
			get { return m_Orientation; }
			set
			{
				if (m_Orientation == value)
					return;
				m_Orientation = value;
				if (OrientationChanged != null)
					OrientationChanged(this, new OrientationChangedEventArgs(value));
			}
		}

		public event EventHandler<OrientationChangedEventArgs> OrientationChanged;

		protected virtual void OnBackKeyPress(CancelEventArgs e)
		{
		}

		internal void LeveBackKeyPress(CancelEventArgs e)
		{
			OnBackKeyPress(e);
		}
	}

	/// <summary>The touch tilt: no animation here, only the registrations.</summary>
	public static class TiltEffect
	{
		static readonly DependencyProperty IsTiltEnabledProperty =
			DependencyProperty.RegisterAttached("IsTiltEnabled", typeof(bool), typeof(TiltEffect), new PropertyMetadata(false));

		static readonly List<Type> s_TiltableItems = new List<Type>();

		public static IList<Type> TiltableItems { get { return s_TiltableItems; } }

		public static void SetIsTiltEnabled(DependencyObject source, bool value) { source.SetValue(IsTiltEnabledProperty, value); }
	}

	/// <summary>A web view: it keeps the HTML it was given.</summary>
	public sealed class WebBrowser : Control
	{
		public string Html { get; private set; }

		public void NavigateToString(string html)
		{
			Html = html;
		}

		internal override bool bToucheSeul { get { return true; } }
	}
}

namespace Microsoft.Phone.Shell
{
	public sealed class LaunchingEventArgs : EventArgs { }
	public sealed class ClosingEventArgs : EventArgs { }
	public sealed class DeactivatedEventArgs : EventArgs { }
	public sealed class ActivatedEventArgs : EventArgs { }

	/// <summary>The application's lifetime events; its constructor makes it the current one.</summary>
	public class PhoneApplicationService
	{
		readonly Dictionary<string, object> m_State = new Dictionary<string, object>();

		public PhoneApplicationService()
		{
			Current = this;
		}

		public static PhoneApplicationService Current { get; private set; }

		public IDictionary<string, object> State { get { return m_State; } }

		public event EventHandler<LaunchingEventArgs> Launching;
		public event EventHandler<ClosingEventArgs> Closing;
		/// <summary>
		/// Nothing in this stub raises Activated or Deactivated, which the phone raises when the
		/// application is resumed or sent to the background.
		/// </summary>
		public event EventHandler<ActivatedEventArgs> Activated;
		public event EventHandler<DeactivatedEventArgs> Deactivated;

		internal void LeveLaunching() { if (Launching != null) Launching(this, new LaunchingEventArgs()); }
		internal void LeveClosing() { if (Closing != null) Closing(this, new ClosingEventArgs()); }
	}

	public interface IApplicationBarMenuItem
	{
		bool IsEnabled { get; set; }
		string Text { get; set; }
		event EventHandler Click;
	}

	public interface IApplicationBarIconButton : IApplicationBarMenuItem
	{
		Uri IconUri { get; set; }
	}

	public interface IApplicationBar
	{
		bool IsVisible { get; set; }
		bool IsMenuEnabled { get; set; }
		double Opacity { get; set; }
		IList Buttons { get; }
		IList MenuItems { get; }
	}

	public sealed class ApplicationBar : IApplicationBar
	{
		readonly ArrayList m_Buttons = new ArrayList();
		readonly ArrayList m_MenuItems = new ArrayList();

		public ApplicationBar()
		{
			IsVisible = true;
			IsMenuEnabled = true;
			Opacity = 1;
		}

		public bool IsVisible { get; set; }
		public bool IsMenuEnabled { get; set; }
		public double Opacity { get; set; }
		public IList Buttons { get { return m_Buttons; } }
		public IList MenuItems { get { return m_MenuItems; } }
	}

	public class ApplicationBarMenuItem : IApplicationBarMenuItem
	{
		public ApplicationBarMenuItem() { IsEnabled = true; }
		public ApplicationBarMenuItem(string text) : this() { Text = text; }

		public bool IsEnabled { get; set; }
		public string Text { get; set; }
		public event EventHandler Click;

		internal void LeveClick() { if (Click != null) Click(this, EventArgs.Empty); }
	}

	public sealed class ApplicationBarIconButton : ApplicationBarMenuItem, IApplicationBarIconButton
	{
		public ApplicationBarIconButton() { }
		public ApplicationBarIconButton(Uri iconUri) { IconUri = iconUri; }
		public Uri IconUri { get; set; }
	}

	public static class SystemTray
	{
		public static bool IsVisible { get; set; }
	}
}

namespace Microsoft.Phone.Tasks
{
	/// <summary>No mail here: the message is printed.</summary>
	public sealed class EmailComposeTask
	{
		public string To { get; set; }
		public string Subject { get; set; }
		public string Body { get; set; }

		public void Show()
		{
			global::Phone.Host.Affiche("Email: to=" + To + " subject=" + Subject + Environment.NewLine + Body);
		}
	}
}

namespace Microsoft.Phone.Marketplace
{
	/// <summary>The application's licence: a trial (unpaid) unless a test sets Host.Trial.</summary>
	public sealed class LicenseInformation
	{
		public bool IsTrial()
		{
			return global::Phone.Host.Trial;
		}
	}
}
