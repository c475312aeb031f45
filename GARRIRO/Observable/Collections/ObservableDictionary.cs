using System;
using System.Collections;
using System.Collections.Generic;


namespace GARRIRO.Observable.Collections
{
	/// <summary>
	/// Dictionary with notifications. <br />
	/// </summary>
	public partial class ObservableDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
		public ObservableDictionary()
		{
			_dico = new Dictionary<TKey, TValue>();
		}

		public ObservableDictionary(IDictionary<TKey, TValue> dictionary)
		{
			// Entries are copied once, so later changes to the source are not seen, and no
			// ItemAdded is raised for them; a null source throws.
			_dico = new Dictionary<TKey, TValue>(dictionary);
		}

		public ObservableDictionary(IEqualityComparer<TKey> comparer)
		{
			_dico = new Dictionary<TKey, TValue>(comparer);
		}

		public ObservableDictionary(int capacity)
		{
			_dico = new Dictionary<TKey, TValue>(capacity);
		}

		public ObservableDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
		{
			_dico = new Dictionary<TKey, TValue>(dictionary, comparer);
		}

		public ObservableDictionary(int capacity, IEqualityComparer<TKey> comparer)
		{
			_dico = new Dictionary<TKey, TValue>(comparer);
		}
	}

	public partial class ObservableDictionary<TKey, TValue> 
        : IDictionary<TKey, TValue>
    {
        public event ObservableDictionary<TKey, TValue>.ClearedHandler Cleared
        {
            add
            {
                // Compare-and-swap loop: the combined list is stored only if _cleared still holds
                // the value read, otherwise the loop retries, so concurrent subscriptions are not
                // lost and no lock is needed.
                ClearedHandler action2, action = _cleared;
                do
                {
                    action2 = action;
                    var action3 = (ClearedHandler)Delegate.Combine(action2, value);
                    action = global::System.Threading.Interlocked.CompareExchange<ClearedHandler>(ref _cleared, action3, action2);
                } while (!ReferenceEquals(action, action2));
            }
            remove
            {
                ClearedHandler action2, action = _cleared;
                do
                {
                    action2 = action;
                    var action3 = (ClearedHandler)Delegate.Remove(action2, value);
                    action = global::System.Threading.Interlocked.CompareExchange<ClearedHandler>(ref _cleared, action3, action2);
                } while (!ReferenceEquals(action, action2));
            }
        }

        public event ObservableDictionary<TKey, TValue>.ItemAddedHandler ItemAdded
        {
            add
            {
                // Same lock-free retry as Cleared; delegates are immutable, so each pass builds a
                // new list from the latest value.
                ItemAddedHandler previous, current = _itemAdded;
                do
                {
                    previous = current;
                    var combined = (ItemAddedHandler)Delegate.Combine(previous, value);
                    current = global::System.Threading.Interlocked.CompareExchange(ref _itemAdded, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                ItemAddedHandler previous, current = _itemAdded;
                do
                {
                    previous = current;
                    var combined = (ItemAddedHandler)Delegate.Remove(previous, value);
                    current = global::System.Threading.Interlocked.CompareExchange(ref _itemAdded, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }

        public event ObservableDictionary<TKey, TValue>.ItemSetHandler ItemSet
        {
            add
            {
                ItemSetHandler action2, action = _itemSet;
                do
                {
                    action2 = action;
                    var action3 = (ItemSetHandler)Delegate.Combine(action2, value);
                    action = global::System.Threading.Interlocked.CompareExchange<ItemSetHandler>(ref _itemSet, action3, action2);
                } while (!ReferenceEquals(action, action2));
            }
            remove
            {
                ItemSetHandler action2, action = _itemSet;
                do
                {
                    action2 = action;
                    var action3 = (ItemSetHandler)Delegate.Remove(action2, value);
                    action = global::System.Threading.Interlocked.CompareExchange<ItemSetHandler>(ref _itemSet, action3, action2);
                } while (!ReferenceEquals(action, action2));
            }
        }

        public event ObservableDictionary<TKey, TValue>.ItemAccessedHandler ItemAccessed
        {
            add
            {
                ItemAccessedHandler previous, current = _itemAccessed;
                do
                {
                    previous = current;
                    var combined = (ItemAccessedHandler)Delegate.Combine(previous, value);
                    current = global::System.Threading.Interlocked.CompareExchange(ref _itemAccessed, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                ItemAccessedHandler previous, current = _itemAccessed;
                do
                {
                    previous = current;
                    var combined = (ItemAccessedHandler)Delegate.Remove(previous, value);
                    current = global::System.Threading.Interlocked.CompareExchange(ref _itemAccessed, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }

        public event ObservableDictionary<TKey, TValue>.ItemRemovedHandler ItemRemoved
        {
            add
            {
                ItemRemovedHandler previous, current = _itemRemoved;
                do
                {
                    previous = current;
                    var combined = (ItemRemovedHandler)Delegate.Combine(previous, value);
                    current = global::System.Threading.Interlocked.CompareExchange(ref _itemRemoved, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                ItemRemovedHandler previous, current = _itemRemoved;
                do
                {
                    previous = current;
                    var combined = (ItemRemovedHandler)Delegate.Remove(previous, value);
                    current = global::System.Threading.Interlocked.CompareExchange(ref _itemRemoved, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }

		/// <summary>
		/// Ajoute un clé et une valeurs <br />
		/// </summary>
		/// <param name="key">Key value</param>
        /// <param name="value">Any value</param>
		public void Add(TKey key, TValue value)
		{
			// Dictionary.Add throws on a duplicate or null key before the event, so ItemAdded
			// fires only for entries actually stored.
			_dico.Add(key, value);
            if (_itemAdded != null)
            {
                _itemAdded(this, new ItemEventArgs<TKey, TValue>(key, value));
            }
		}

		/// <summary>
		/// Test si la clé existe ou non. <br />
		/// </summary>
		/// <param name="key">Key value</param>
		public bool ContainsKey(TKey key)
		{
			return _dico.ContainsKey(key);
		}

		/// <summary>
		/// Aceeder à toutes les clés <br />
		/// </summary>
		public ICollection<TKey> Keys
        {
			get
			{
				// This is a live view of the underlying keys; reading it raises no event.
				return _dico.Keys;
			}
		}

		/// <summary>
		/// Supprimer la valeur à l'aide de son clé. <br />
		/// </summary>
		/// <param name="key">Key value</param>
		public bool Remove(TKey key)
		{
			// The value is read before removal because it cannot be fetched afterwards; for a
			// missing key it stays default, but no event is raised then.
			TValue value; _dico.TryGetValue(key, out value);

			if (_dico.Remove(key))
			{
				if (_itemRemoved != null)
                {
                    _itemRemoved(this, new ItemEventArgs<TKey, TValue>(key, value));
                }

				return true;
			}

			return false;
		}

		public bool TryGetValue(TKey key, out TValue value)
		{
			// ItemAccessed fires only on a hit; a miss returns false with value set to default and
			// no event.
			if (_dico.TryGetValue(key, out value))
			{
				if (_itemAccessed != null)
                {
                    _itemAccessed(this, new ItemEventArgs<TKey, TValue>(key, value));
                }

				return true;
			}

			return false;
		}


		public ICollection<TValue> Values
        {
			get
			{
				// Live view of the values; reading through it never raises ItemAccessed.
				return _dico.Values;
			}
		}


		public TValue this[TKey key]
        {
			get
			{
				// A missing key throws KeyNotFoundException here, so ItemAccessed is never raised
				// for absent keys.
				TValue value = _dico[key];

				if (_itemAccessed != null)
                {
                    _itemAccessed(this, new ItemEventArgs<TKey, TValue>(key, value));
                }

				return value;
			}

			set
			{
				// ItemSet fires both when the key is new and when it replaces a value; the indexer
				// never raises ItemAdded.
				_dico[key] = value;

				if (_itemSet != null)
                {
                    _itemSet(this, new ItemEventArgs<TKey, TValue>(key, value));
                }
			}
		}

		public void Add2(KeyValuePair<TKey, TValue> item)
		{
			_dico.Add(item.Key, item.Value);

			if (_itemAdded != null)
            {
                _itemAdded(this, new ItemEventArgs<TKey, TValue>(item.Key, item.Value));
            }
		}

		public void Clear()
		{
            ((IDictionary<TKey, TValue>)_dico).Clear();

			// Cleared fires even when the dictionary was already empty, and no ItemRemoved is
			// raised for the discarded entries.
			if (_cleared != null)
            {
                _cleared(this, EventArgs.Empty);
            }
		}

		public bool Contains2(KeyValuePair<TKey, TValue> item)
		{
			return ((IDictionary<TKey, TValue>)_dico).Contains(item);
		}

        /// <summary>
        /// Copies entries without raising ItemAccessed.
        /// </summary>
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			((IDictionary<TKey, TValue>)_dico).CopyTo(array, arrayIndex);
		}


		public int Count
        {
			get
			{
				return ((IDictionary<TKey, TValue>)_dico).Count;
			}
		}


		public bool IsReadOnly
        {
			get
			{
				return ((IDictionary<TKey, TValue>)_dico).IsReadOnly;
			}
		}

		public bool Remove2(KeyValuePair<TKey, TValue> item)
		{
			// Removes only when both the key and the value match, so a matching key with a
			// different value returns false and raises nothing.
			bool rc = ((IDictionary<TKey, TValue>)_dico).Remove(item);

			if (rc == true)
			{
				if (_itemRemoved != null)
                {
                    _itemRemoved(this, new ItemEventArgs<TKey, TValue>(item.Key, item.Value));
                }
			}

			return rc;
		}

		/// <summary>
		/// Routing the ICollection form through Add2 makes callers using the interface raise
		/// ItemAdded too.
		/// </summary>
		void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
		{
			Add2(item);
		}

		bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
		{
			return Contains2(item);
		}

		bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
		{
			return Remove2(item);
		}

		// 
		//  Summary:
		//     Returns an enumerator that iterates through the collection.
		//
		// Returns:
		//     A System.Collections.Generic.IEnumerator(T) that can be used to iterate through the
		//     collection.
		public System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			// Enumerating raises no events, and changing the dictionary during enumeration
			// invalidates the enumerator.
			return ((IDictionary<TKey, TValue>)_dico).GetEnumerator();
		}

		//
		// Summary:
		//     Returns an enumerator that iterates through a collection.
		//
		// Returns:
		//     An System.Collections.IEnumerator object that can be used to iterate through
		//     the collection.
		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable)_dico).GetEnumerator();
		}
	}
}
