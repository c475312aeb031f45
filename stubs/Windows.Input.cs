// Stand-in for the phone platform: System.Windows.Input (mouse and key events, keys, input scopes).
using System;
using System.Collections.Generic;

namespace System.Windows.Input
{
	/// <summary>The phone's key codes (letters, digits and keypad digits are contiguous).</summary>
	public enum Key
	{
		None = 0, Back = 1, Tab = 2, Enter = 3, Shift = 4, Ctrl = 5, Alt = 6, CapsLock = 7, Escape = 8, Space = 9,
		PageUp = 10, PageDown = 11, End = 12, Home = 13, Left = 14, Up = 15, Right = 16, Down = 17, Insert = 18, Delete = 19,
		D0 = 20, D1, D2, D3, D4, D5, D6, D7, D8, D9,
		A = 30, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		F1 = 56, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		NumPad0 = 68, NumPad1, NumPad2, NumPad3, NumPad4, NumPad5, NumPad6, NumPad7, NumPad8, NumPad9,
		Multiply = 78, Add = 79, Subtract = 80, Decimal = 81, Divide = 82,
		Unknown = 255
	}

	public class MouseEventArgs : RoutedEventArgs
	{
		internal Point m_Position;

		internal MouseEventArgs(Point position, object source) { m_Position = position; OriginalSource = source; }

		/// <summary>The point relative to the element (to the screen when null).</summary>
		public Point GetPosition(UIElement relativeTo)
		{
			if (relativeTo == null)
				return m_Position;
			// Only the element's layout offset is subtracted. The platform would also undo the
			// element's render transforms.
			return new Point(m_Position.X - relativeTo.m_X, m_Position.Y - relativeTo.m_Y);
		}
	}

	public sealed class MouseButtonEventArgs : MouseEventArgs
	{
		internal MouseButtonEventArgs(Point position, object source) : base(position, source) { }
		public bool Handled { get; set; }
	}

	public sealed class KeyEventArgs : RoutedEventArgs
	{
		internal KeyEventArgs(Key key, int platformKeyCode, object source) { Key = key; PlatformKeyCode = platformKeyCode; OriginalSource = source; }
		public bool Handled { get; set; }
		public Key Key { get; private set; }
		public int PlatformKeyCode { get; private set; }
	}

	public delegate void MouseEventHandler(object sender, MouseEventArgs e);
	public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
	public delegate void KeyEventHandler(object sender, KeyEventArgs e);

	public enum InputScopeNameValue
	{
		Default = 0, CurrencyAmount = 20, Number = 29, TelephoneNumber = 32, Time = 36, TimeHour = 37
	}

	public sealed class InputScopeName : DependencyObject
	{
		public InputScopeNameValue NameValue { get; set; }
	}

	public sealed class InputScope : DependencyObject
	{
		readonly List<InputScopeName> m_Names = new List<InputScopeName>();
		public IList<InputScopeName> Names { get { return m_Names; } }
	}
}
