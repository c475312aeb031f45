// Stand-in for the phone platform: System.IO.IsolatedStorage.IsolatedStorageSettings (kept in a file of the isolated store).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

namespace System.IO.IsolatedStorage
{
	/// <summary>
	/// The application's settings: read at first use, written back by Save, in a file named after the application's
	/// assembly (Mono gives no application store: the store is the domain's).
	/// </summary>
	public sealed class IsolatedStorageSettings : IDictionary<string, object>
	{
		static IsolatedStorageSettings s_ApplicationSettings;
		readonly Dictionary<string, object> m_Valeurs;

		IsolatedStorageSettings(Dictionary<string, object> valeurs)
		{
			m_Valeurs = valeurs;
		}

		public static IsolatedStorageSettings ApplicationSettings
		{
			get
			{
				if (s_ApplicationSettings == null)
					s_ApplicationSettings = new IsolatedStorageSettings(__Lit());
				return s_ApplicationSettings;
			}
		}

		static string sFichier
		{
			get
			{
				System.Windows.Application app = System.Windows.Application.Current;
				return "ApplicationSettings" + (app != null ? "." + app.GetType().Assembly.GetName().Name : "");
			}
		}

		static Dictionary<string, object> __Lit()
		{
			using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
			{
				if (!store.FileExists(sFichier))
					return new Dictionary<string, object>();
				using (IsolatedStorageFileStream fs = store.OpenFile(sFichier, FileMode.Open, FileAccess.Read))
					return (Dictionary<string, object>)new BinaryFormatter().Deserialize(fs);
			}
		}

		/// <summary>
		/// Only this call writes the file here, whereas the phone platform also saves the settings
		/// when the application closes; every value must be serializable by BinaryFormatter.
		/// </summary>
		public void Save()
		{
			using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
			using (IsolatedStorageFileStream fs = store.OpenFile(sFichier, FileMode.Create, FileAccess.Write))
				new BinaryFormatter().Serialize(fs, m_Valeurs);
		}

		public bool Contains(string key) { return m_Valeurs.ContainsKey(key); }

		public bool TryGetValue<T>(string key, out T value)
		{
			object o;
			if (m_Valeurs.TryGetValue(key, out o) && o is T)
			{
				value = (T)o;
				return true;
			}
			value = default(T);
			return false;
		}

		public object this[string key] { get { return m_Valeurs[key]; } set { m_Valeurs[key] = value; } }
		public void Add(string key, object value) { m_Valeurs.Add(key, value); }
		public bool Remove(string key) { return m_Valeurs.Remove(key); }
		public void Clear() { m_Valeurs.Clear(); }
		public int Count { get { return m_Valeurs.Count; } }
		public ICollection<string> Keys { get { return m_Valeurs.Keys; } }
		public ICollection<object> Values { get { return m_Valeurs.Values; } }

		bool IDictionary<string, object>.ContainsKey(string key) { return m_Valeurs.ContainsKey(key); }
		bool IDictionary<string, object>.TryGetValue(string key, out object value) { return m_Valeurs.TryGetValue(key, out value); }
		void ICollection<KeyValuePair<string, object>>.Add(KeyValuePair<string, object> item) { m_Valeurs.Add(item.Key, item.Value); }
		bool ICollection<KeyValuePair<string, object>>.Contains(KeyValuePair<string, object> item) { return ((ICollection<KeyValuePair<string, object>>)m_Valeurs).Contains(item); }
		void ICollection<KeyValuePair<string, object>>.CopyTo(KeyValuePair<string, object>[] array, int index) { ((ICollection<KeyValuePair<string, object>>)m_Valeurs).CopyTo(array, index); }
		bool ICollection<KeyValuePair<string, object>>.Remove(KeyValuePair<string, object> item) { return ((ICollection<KeyValuePair<string, object>>)m_Valeurs).Remove(item); }
		bool ICollection<KeyValuePair<string, object>>.IsReadOnly { get { return false; } }
		IEnumerator<KeyValuePair<string, object>> IEnumerable<KeyValuePair<string, object>>.GetEnumerator() { return m_Valeurs.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return m_Valeurs.GetEnumerator(); }
	}
}
