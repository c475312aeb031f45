/*
 * Wraps an internal Dictionary and raises an event after each successful add, indexer write,
 * lookup, removal and clear. Each event fires after the inner dictionary has changed and only if
 * the operation succeeded, so a duplicate add or a missed lookup raises nothing. Enumeration,
 * Keys, Values, Contains, CopyTo and ContainsKey pass straight through without events. Handlers
 * run synchronously on the caller's thread before the method returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 1591

namespace GARRIRO.Interne.Util
{
	/// <summary>
	/// Event payload carrying the key and value of the entry concerned.
	/// </summary>
	public class ObservableDictionaryEventArgs<TKey, TValue>
	{
		public ObservableDictionaryEventArgs(TKey key, TValue value)
		{
			this.Key = key;
			this.Value = value;
		}
		public TKey Key { get; private set; }
		public TValue Value{ get; private set;}
	}
	
	/// <summary>
	/// Permet de suivre les accès à un dictionnaire.
	/// </summary>
	public class ObservableDictionary<TKey, TValue> : IDictionary<TKey, TValue>
	{
		public delegate void ListClearedEventHandler(Object sender, EventArgs e);
		public delegate void KeyAddedEventHandler(Object sender, ObservableDictionaryEventArgs<TKey, TValue> e);
		public delegate void KeyModifiedEventHandler(Object sender, ObservableDictionaryEventArgs<TKey, TValue> e);
		public delegate void KeyRetrievedEventHandler(Object sender, ObservableDictionaryEventArgs<TKey, TValue> e);
		public delegate void KeyRemovedEventHandler(Object sender, ObservableDictionaryEventArgs<TKey, TValue> e);
		
		public event ListClearedEventHandler ListCleared;
		public event KeyAddedEventHandler KeyAdded;
		public event KeyModifiedEventHandler KeyModified;
		public event KeyRetrievedEventHandler KeyRetrieved;
		public event KeyRemovedEventHandler KeyRemoved;
		
		/// <summary>
		/// Always a Dictionary built by one of the constructors; the dictionary-taking constructors
		/// copy the given entries rather than wrapping that dictionary.
		/// </summary>
		private IDictionary<TKey, TValue> m_DicoInterne;

		#region constructeurs
		public ObservableDictionary()
		{
			m_DicoInterne = new Dictionary<TKey, TValue>();
		}
		public ObservableDictionary(IDictionary<TKey, TValue> dictionary)
		{
			m_DicoInterne = new Dictionary<TKey, TValue>(dictionary);
		}
		public ObservableDictionary(IEqualityComparer<TKey> comparer)
		{
			m_DicoInterne = new Dictionary<TKey, TValue>(comparer);
		}
		public ObservableDictionary(int capacity)
		{
			m_DicoInterne = new Dictionary<TKey, TValue>(capacity);
		}
		public ObservableDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
		{
			m_DicoInterne = new Dictionary<TKey, TValue>(dictionary, comparer);
		}
		public ObservableDictionary(int capacity, IEqualityComparer<TKey> comparer)
		{
			m_DicoInterne = new Dictionary<TKey, TValue>(comparer);
		}
		#endregion
		
		public void Add(TKey key, TValue value)
		{
			// Add throws ArgumentException on a duplicate key before the event, so KeyAdded fires
			// only for keys that were actually inserted.
			m_DicoInterne.Add(key, value);
			if (KeyAdded != null)
			{
				KeyAdded(this, new ObservableDictionaryEventArgs<TKey, TValue>(key, value));
			}
		}

		public bool ContainsKey(TKey key)
		{
			return m_DicoInterne.ContainsKey(key);
		}

		public ICollection<TKey> Keys
		{
			get { return m_DicoInterne.Keys; }
		}

		public bool Remove(TKey key)
		{
			TValue oValue;
			// The value is captured before removal so the event can still report it; for a missing
			// key it stays default and no event fires.
			m_DicoInterne.TryGetValue(key, out oValue);
			bool bResult = m_DicoInterne.Remove(key);
			if (bResult)
			{
				if (this.KeyRemoved != null)
				{
					KeyRemoved(this, new ObservableDictionaryEventArgs<TKey, TValue>(key, oValue));
				}
				return true;
			}
			return false;
		}

		public bool TryGetValue(TKey key, out TValue value)
		{
			// KeyRetrieved fires only on a hit; a miss returns false with value set to default.
			bool bResult = m_DicoInterne.TryGetValue(key, out value);
			if (bResult)
			{
				if (KeyRetrieved != null)
				{
					KeyRetrieved(this, new ObservableDictionaryEventArgs<TKey, TValue>(key, value));
				}
				return true;
			}
			return false;
		}

		public ICollection<TValue> Values
		{
			get { return m_DicoInterne.Values; }
		}

		public TValue this[TKey key]
		{
			get
			{
				// A missing key throws KeyNotFoundException here, before any event.
				TValue v = m_DicoInterne[key];
				if (KeyRetrieved != null)
				{
					KeyRetrieved(this, new ObservableDictionaryEventArgs<TKey, TValue>(key, v));
				}
				return v;
			}
			set
			{
				// The indexer both adds and replaces, and raises KeyModified in both cases;
				// KeyAdded is raised only by the Add overloads.
				m_DicoInterne[key] = value;
				if (KeyModified != null)
				{
					KeyModified(this, new ObservableDictionaryEventArgs<TKey, TValue>(key, value));
				}
			}
		}

		public void Add(KeyValuePair<TKey, TValue> item)
		{
			m_DicoInterne.Add(item.Key, item.Value);
			if (KeyAdded != null)
			{
				KeyAdded(this, new ObservableDictionaryEventArgs<TKey, TValue>(item.Key, item.Value));
			}
		}

		public void Clear()
		{
			// ListCleared fires after every Clear, even when the dictionary was already empty.
			m_DicoInterne.Clear();
			if (ListCleared != null)
			{
				ListCleared(this, EventArgs.Empty);
			}
		}

		public bool Contains(KeyValuePair<TKey, TValue> item)
		{
			return m_DicoInterne.Contains(item);
		}

		public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			m_DicoInterne.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get { return m_DicoInterne.Count; }
		}

		public bool IsReadOnly
		{
			get { return m_DicoInterne.IsReadOnly; }
		}

		public bool Remove(KeyValuePair<TKey, TValue> item)
		{
			// Through the collection interface, removal succeeds only when both the key and the
			// value match; the event then reports the given item's value.
			bool bResult = m_DicoInterne.Remove(item);
			if (bResult)
			{
				if (KeyRemoved != null)
				{
					KeyRemoved(this, new ObservableDictionaryEventArgs<TKey, TValue>(item.Key, item.Value));
				}
				return true;
			}
			return false;
		}

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			// Enumerating raises no KeyRetrieved events, unlike the indexer and TryGetValue.
			return m_DicoInterne.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_DicoInterne.GetEnumerator();
		}
	}
}
