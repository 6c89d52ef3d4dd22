/*
 * Adds block insert and remove to FastVector, working directly on its backing array m_data and
 * live count m_count by shifting the tail in place. Inserts grow the array through makeCapacity
 * when needed.
 */
using System;
using IKVM.Runtime;
using ikvm.runtime;
using java.lang;
using System.Runtime.Serialization;
using com.ibm.disthub2.impl.util;
using IKVM.Attributes;

namespace com.ibm.disthub2.impl.gd
{
	[Serializable]
	public class BlockVector : FastVector
	{
		private const string copyright =  "Licensed Material - Property of Example Vendor \n" +
		"5648-C63 (c) Copyright Example Vendor 2000, 2001 - All Rights Reserved. \n" +
		"US Government Users Restricted Rights - Use, duplication or disclosure \n" +
		"restricted by GSA ADP Schedule Contract with Example Vendor.";

		public BlockVector() {}

		/// <summary>
		/// With m_count 5, index 2, count 3, elements 2..4 move to 5..7, slots 2..4 become null and
		/// m_count becomes 8.
		/// </summary>
		public void insertNullElementsAt(int index, int count)
		{
			int newCount = m_count + count;
			// An index equal to m_count appends, so only larger values fail.
			if (index > m_count) {
				string c = new StringBuffer().append(index).append(" > ").append(m_count).ToString();
				throw new ArrayIndexOutOfBoundsException(c);
			}
			if (newCount > m_data.Length)
				makeCapacity(newCount);
			if (index < m_count)
			{
				ByteCodeHelper.arraycopy(m_data, index, m_data, index + count, m_count - index);
				for (int i = index; i < index + count; i++)
					m_data[i] = null;
			}
			m_count = newCount;
		}

		/// <summary>
		/// With m_count 6, index 1, count 2, last is 2, elements 3..5 move to 1..3, slots 4..5 are
		/// nulled and m_count becomes 4.
		/// </summary>
		public void removeElementsAt(int index, int count)
		{
			int last = index + count - 1;
			if (index < 0) {
				string c = new StringBuffer().append(index).append(" < ").append(0).ToString();
				throw new ArrayIndexOutOfBoundsException(c);
			}
			if (last >= m_count) {
				string c = new StringBuffer().append(last).append(" >= ").append(m_count).ToString();
				throw new ArrayIndexOutOfBoundsException(c);
			}
			// A count of zero or less makes last fall below index and is rejected here.
			if (last < index) {
				string c = new StringBuffer().append(last).append(" < ").append(index).ToString();
				throw new ArrayIndexOutOfBoundsException(c);
			}
			int tail = m_count - last - 1;
			if (tail > 0)
				ByteCodeHelper.arraycopy(m_data, last + 1, m_data, index, tail);
			int newCount = m_count - (last - index + 1);
			for (int i = m_count - 1; i >= newCount; i--)
				m_data[i] = null;
			m_count = newCount;
		}
		
		/// <summary>
		/// Doubles the length, or uses minCapacity if larger, as when the array is empty; copies
		/// only the first m_count elements.
		/// </summary>
		private void makeCapacity(int minCapacity)
		{
			int oldLength = m_data.Length;
			object[] oldData = m_data;
			int newLength = oldLength * 2;
			if (newLength < minCapacity)
				newLength = minCapacity;
			m_data = new object[newLength];
			ByteCodeHelper.arraycopy(oldData, 0, m_data, 0, m_count);
		}

		protected BlockVector(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
