// Stand-in for the phone platform: System.Windows.Data (one-way bindings between dependency properties).
using System;
using System.Collections.Generic;

namespace System.Windows.Data
{
	public enum BindingMode { OneWay = 1, OneTime = 2, TwoWay = 3 }

	public sealed class PropertyPath
	{
		public PropertyPath(string path) { Path = path; }
		public string Path { get; private set; }
	}

	public class Binding
	{
		public Binding() { Mode = BindingMode.OneWay; }
		public Binding(string path) : this() { Path = new PropertyPath(path); }
		public PropertyPath Path { get; set; }
		public BindingMode Mode { get; set; }
		public object Source { get; set; }
	}

	public class BindingExpressionBase
	{
	}

	/// <summary>
	/// Copies the source's property (named by the path) into the target's property, now and at each change.
	/// A value of another type (a GridLength for a double) is not copied.
	/// </summary>
	public sealed class BindingExpression : BindingExpressionBase
	{
		readonly DependencyObject m_Cible;
		readonly DependencyProperty m_Propriete;
		readonly DependencyObject m_Source;
		readonly DependencyProperty m_ProprieteSource;

		internal BindingExpression(DependencyObject cible, DependencyProperty dp, Binding binding)
		{
			m_Cible = cible;
			m_Propriete = dp;
			m_Source = binding.Source as DependencyObject;
			if (cible.m_Bindings == null)
				cible.m_Bindings = new Dictionary<DependencyProperty, BindingExpression>();
			else if (cible.m_Bindings.ContainsKey(dp))
				cible.m_Bindings[dp].Detach();
			cible.m_Bindings[dp] = this;

			if (m_Source == null || binding.Path == null)
				return;
			m_ProprieteSource = DependencyProperty.Find(m_Source.GetType(), binding.Path.Path);
			if (m_ProprieteSource == null)
				return;
			__Copie(m_Source.GetValue(m_ProprieteSource));
			if (binding.Mode != BindingMode.OneTime)
				m_Source.ValueChanged += __OnSourceChange;
		}

		void __OnSourceChange(DependencyProperty dp, object valeur)
		{
			if (dp == m_ProprieteSource)
				__Copie(valeur);
		}

		void __Copie(object valeur)
		{
			if (valeur == null ? !m_Propriete.PropertyType.IsValueType : m_Propriete.PropertyType.IsInstanceOfType(valeur))
				m_Cible._SetValue(m_Propriete, valeur);
		}

		internal void Detach()
		{
			if (m_Source != null)
				m_Source.ValueChanged -= __OnSourceChange;
			m_Cible.m_Bindings.Remove(m_Propriete);
		}
	}
}
