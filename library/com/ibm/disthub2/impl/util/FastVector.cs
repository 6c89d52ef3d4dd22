using System;
namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// An unsynchronized growable array. The elements and the count are public fields, so callers
	/// read m_data[0..m_count-1] directly; reset empties the vector and keeps the storage.
	/// </summary>
	public class FastVector : java.lang.Object
	{
		public object[] m_data;
		public int m_count;

		public FastVector() : this(10)
		{
		}

		protected FastVector(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
		{
		}

		public FastVector(int i)
		{
			this.m_data = new object[i < 1 ? 1 : i];
			this.m_count = 0;
		}

		private void ensureCapacity(int n)
		{
			if (n > this.m_data.Length)
			{
				int len = this.m_data.Length * 2;
				if (len < n)
				{
					len = n;
				}
				object[] data = new object[len];
				Array.Copy(this.m_data, 0, data, 0, this.m_count);
				this.m_data = data;
			}
		}

		public virtual void addElement(object obj)
		{
			this.ensureCapacity(this.m_count + 1);
			this.m_data[this.m_count++] = obj;
		}

		/// <summary>
		/// Adds every element of fv at the end, in order.
		/// </summary>
		public virtual void append(FastVector fv)
		{
			this.ensureCapacity(this.m_count + fv.m_count);
			Array.Copy(fv.m_data, 0, this.m_data, this.m_count, fv.m_count);
			this.m_count += fv.m_count;
		}

		public virtual object elementAt(int i)
		{
			return this.m_data[i];
		}

		public virtual int size()
		{
			return this.m_count;
		}

		public virtual void reset()
		{
			this.m_count = 0;
		}

		public virtual int indexOf(object obj)
		{
			for (int i = 0; i < this.m_count; i++)
			{
				if (obj == null ? this.m_data[i] == null : obj.Equals(this.m_data[i]))
				{
					return i;
				}
			}
			return -1;
		}

		public virtual bool contains(object obj)
		{
			return this.indexOf(obj) >= 0;
		}

		/// <summary>
		/// Removes element i; the elements after it move down one slot, so the next one lands in
		/// slot i.
		/// </summary>
		public virtual void removeElementAt(int i)
		{
			this.m_count--;
			if (i < this.m_count)
			{
				Array.Copy(this.m_data, i + 1, this.m_data, i, this.m_count - i);
			}
			this.m_data[this.m_count] = null;
		}

		/// <summary>
		/// The same as removeElementAt: the next element shifts into slot i.
		/// </summary>
		public virtual void dropElementAt(int i)
		{
			this.removeElementAt(i);
		}

		/// <summary>
		/// The elements, in order, in a new array of their count.
		/// </summary>
		public virtual object[] toArray()
		{
			object[] result = new object[this.m_count];
			Array.Copy(this.m_data, 0, result, 0, this.m_count);
			return result;
		}

		public virtual java.util.Enumeration elements()
		{
			return new FastVector.Elements(this);
		}

		/// <summary>
		/// Copies the elements, in order, into a new java.util.Vector.
		/// </summary>
		public virtual java.util.Vector makeVector()
		{
			java.util.Vector v = new java.util.Vector(this.m_count);
			for (int i = 0; i < this.m_count; i++)
			{
				v.addElement(this.m_data[i]);
			}
			return v;
		}

		/// <summary>
		/// A shallow copy: a new array holding the same element references.
		/// </summary>
		public override object clone()
		{
			FastVector fv = new FastVector(this.m_data.Length);
			Array.Copy(this.m_data, 0, fv.m_data, 0, this.m_count);
			fv.m_count = this.m_count;
			return fv;
		}

		internal sealed class Elements : java.lang.Object, java.util.Enumeration
		{
			private readonly FastVector v;
			private int next;

			internal Elements(FastVector v)
			{
				this.v = v;
				this.next = 0;
			}

			public bool hasMoreElements()
			{
				return this.next < this.v.m_count;
			}

			public object nextElement()
			{
				if (this.next >= this.v.m_count)
				{
					throw new java.util.NoSuchElementException();
				}
				return this.v.m_data[this.next++];
			}
		}
	}
}
