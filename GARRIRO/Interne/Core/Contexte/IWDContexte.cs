/*
 * Abstract base of the contexts: each context reports its type and whether it is global or static,
 * and can be saved to an object array and restored from one.
 */
using System;
using System.Collections.Generic;

namespace GARRIRO.Interne.Core.Contexte
{
	public abstract class IWDContexte : IDisposable
	{
		public abstract TypeContexte Type
		{
			get;
		}

		public abstract bool Global
		{
			get;
		}

		public virtual bool Statique
		{
			get
			{
				return false;
			}
		}

		protected virtual void _vSerialise(Queue<object> file)
		{
		}

		protected virtual void _vDeserialise(Queue<object> file)
		{
		}

		/// <summary>
		/// Getting fills a queue through _vSerialise and returns it in enqueue order; setting
		/// replays that array through _vDeserialise, so overrides must read values in the order
		/// they wrote them.
		/// </summary>
		public object[] __SERIALISATION
		{
			get
			{
				Queue<object> file = new Queue<object>();
				this._vSerialise(file);
				return file.ToArray();
			}
			set
			{
				Queue<object> file = new Queue<object>(value);
				this._vDeserialise(file);
			}
		}

		public virtual void Dispose()
		{
		}
	}
}
