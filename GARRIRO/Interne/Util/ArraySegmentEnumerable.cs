/*
 * Wraps an ArraySegment<T> so that a slice of an array can be passed where an IEnumerable<T> is
 * needed, as UtilCore.AddArray and IndexOf do. The nested enumerator keeps a position relative to
 * the segment start and reads the wrapper's Segment on every access. Equals and GetHashCode
 * compare by element content, not by array identity or offset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GARRIRO.Interne.Util
{
	/// <summary>
	/// Permet des manipuler un tableau en itérateur pour .Net 3.5 ;-)
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class ArraySegmentEnumerable<T> : IEnumerable<T>
	{
		/// <summary>
		/// Permet de manipuler un tableau de type ArraySegment
		/// </summary>
		private class ArraySegmentEnumerator<U> : IEnumerator<U>
		{
			/// <summary>
			/// Segment à énumérer
			/// </summary>
			private ArraySegmentEnumerable<U> m_Segment;
			
			/// <summary>
			/// Offset dans le tableau
			/// </summary>
			private int m_nOffset = -1;

			public ArraySegmentEnumerator(ArraySegmentEnumerable<U> segment)
			{
				m_Segment = segment;
			}

			U IEnumerator<U>.Current
			{
				get
				{
					// Position -1 means before the first element. With offset 2 and count 3,
					// position 0 reads Array[2] and position 2 reads Array[4].
					if (m_nOffset < 0 || m_Segment.Segment.Count <= m_nOffset)
						throw new System.ArgumentOutOfRangeException();
				
					return m_Segment.Segment.Array[m_Segment.Segment.Offset+m_nOffset];
				}
			}

			/// <summary>
			/// After Dispose the wrapper reference is gone, so any later MoveNext or Current throws
			/// NullReferenceException.
			/// </summary>
			void System.IDisposable.Dispose()
			{
				m_Segment = null;
			}
			
			object System.Collections.IEnumerator.Current
			{
				get
				{
					if (m_nOffset < 0 || m_Segment.Segment.Count <= m_nOffset)
						throw new System.ArgumentOutOfRangeException();
					
					return m_Segment.Segment.Array[m_Segment.Segment.Offset+m_nOffset];
				}
			}

			/// <summary>
			/// The position keeps growing past the end, and every later call still returns false;
			/// an empty segment returns false on the first call.
			/// </summary>
			bool System.Collections.IEnumerator.MoveNext()
			{
				m_nOffset++;
				
				return m_nOffset < m_Segment.Segment.Count;
			}

			void System.Collections.IEnumerator.Reset()
			{
				m_nOffset = -1;
			}

		}

		/// <summary>
		/// ArraySegment à énumérer
		/// </summary>
		private ArraySegment<T> m_Segment;

		/// <summary>
		/// Permet de récupérer le segment d'origine
		/// </summary>
		public ArraySegment<T> Segment
		{
			get { return m_Segment; }
		}

		public ArraySegmentEnumerable(T[] array)
		{
			m_Segment = new ArraySegment<T>(array);
		}

		/// <summary>
		/// ArraySegment checks the bounds and throws if offset plus count exceeds the array length.
		/// </summary>
		public ArraySegmentEnumerable(T[] array, int offset, int count)
		{
			m_Segment = new ArraySegment<T>(array, offset, count);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return new ArraySegmentEnumerator<T>(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return new ArraySegmentEnumerator<T>(this);
		}

		/// <summary>
		/// Segments of different arrays can be equal: [1,2,3] with offset 1 and count 2 equals a
		/// whole [2,3].
		/// </summary>
		public override bool Equals(object OtherObj)
		{
			var other = OtherObj as ArraySegmentEnumerable<T>;
			if (other == null)
				return false;
			
			if (other.Segment.Count != Segment.Count) {
				return false;
			}
			
			var it1 = this.GetEnumerator();
			var it2 = other.GetEnumerator();
			it1.Reset();
			it2.Reset();
			
			bool done = false;
			// Counts already match, so both iterators run out on the same pass.
			do {
				done = !it2.MoveNext();
				done |= !it1.MoveNext();
				if (!done) {
					if (!it1.Current.Equals(it2.Current)) {
						return false;
					}
				}
			} while (!done);
			
			return true;
		}
		
		public override int GetHashCode()
		{
			if (m_Segment.Count == 0)
				return base.GetHashCode();
			
			int nHashCode = 0;
			foreach (T item in this) {
				// XOR ignores order and cancels pairs: int items [1,2] and [2,1] hash alike, and
				// [5,5] gives 0.
				nHashCode ^= item.GetHashCode();
			}
			
			return nHashCode;
		}
	}
}
