/*
 * Wraps a java.util.Vector and ties it to one class that is looked up by name, so that element
 * arguments are checked against that class before they are stored or searched for. Each
 * constructor resolves the class with Class.forName and then builds the inner vector. Every other
 * method forwards to that vector. Methods that take an element first pass m_class.isInstance of it
 * to Assert.condition. Index-based reads, removals by index, sizing and copying go straight
 * through without a check.
 */
namespace com.ibm.disthub2.impl.util
{
	public sealed class TypeSafeVector : java.lang.Object
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		/// <summary>
		/// The class resolved from the constructor's name. Its isInstance returns false for null,
		/// so null elements do not pass the checks below.
		/// </summary>
		internal java.lang.Class m_class;
		internal java.util.Vector m_impl;

		public TypeSafeVector(string str, int i)
			: base()
		{
			try
			{
				m_class = java.lang.Class.forName(str);
			}
			catch (System.Exception exception)
			{
				// Converts the caught .NET exception to its Java form. A null result means it is
				// not a Java exception, and it is rethrown unchanged. Otherwise it is handed to
				// Assert.failure.
				java.lang.Exception exception2 = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				if (exception2 == null)
				{
					throw;
				}
				Assert.failure(exception2);
			}
			// i is the initial capacity of the inner vector.
			m_impl = new java.util.Vector(i);
		}

		public void setElementAt(object obj, int i)
		{
			Assert.condition(m_class.isInstance(obj));
			m_impl.setElementAt(obj, i);
		}

		public TypeSafeVector(string str, int i1, int i2)
			: base()
		{
			try
			{
				m_class = java.lang.Class.forName(str);
			}
			catch (System.Exception exception)
			{
				java.lang.Exception exception2 = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				if (exception2 == null)
				{
					throw;
				}
				Assert.failure(exception2);
			}
			// i1 is the initial capacity, and i2 is how much the capacity grows each time the
			// vector fills.
			m_impl = new java.util.Vector(i1, i2);
		}

		public TypeSafeVector(string str)
			: base()
		{
			try
			{
				m_class = java.lang.Class.forName(str);
			}
			catch (System.Exception exception)
			{
				java.lang.Exception exception2 = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				if (exception2 == null)
				{
					throw;
				}
				Assert.failure(exception2);
			}
			m_impl = new java.util.Vector();
		}

		public void copyInto(object[] objarr)
		{
			m_impl.copyInto(objarr);
		}

		public void trimToSize()
		{
			m_impl.trimToSize();
		}

		public void ensureCapacity(int i)
		{
			m_impl.ensureCapacity(i);
		}

		public void setSize(int i)
		{
			// Growing the size pads the vector with nulls and runs no class check.
			m_impl.setSize(i);
		}

		public int capacity()
		{
			return m_impl.capacity();
		}

		public int size()
		{
			return m_impl.size();
		}

		public bool isEmpty()
		{
			return m_impl.isEmpty();
		}

		public java.util.Enumeration elements()
		{
			return m_impl.elements();
		}

		public bool contains(object obj)
		{
			Assert.condition(m_class.isInstance(obj));
			return m_impl.contains(obj);
		}

		public int indexOf(object obj)
		{
			Assert.condition(m_class.isInstance(obj));
			return m_impl.indexOf(obj);
		}

		public int indexOf(object obj, int i)
		{
			Assert.condition(m_class.isInstance(obj));
			return m_impl.indexOf(obj, i);
		}

		public int lastIndexOf(object obj)
		{
			Assert.condition(m_class.isInstance(obj));
			return m_impl.lastIndexOf(obj);
		}

		public int lastIndexOf(object obj, int i)
		{
			Assert.condition(m_class.isInstance(obj));
			return m_impl.lastIndexOf(obj, i);
		}

		/// <summary>
		/// Reads are not checked. They return whatever is stored, including nulls left by setSize.
		/// </summary>
		public object elementAt(int i)
		{
			return m_impl.elementAt(i);
		}

		public object firstElement()
		{
			return m_impl.firstElement();
		}

		public object lastElement()
		{
			return m_impl.lastElement();
		}

		public void removeElementAt(int i)
		{
			m_impl.removeElementAt(i);
		}

		public void insertElementAt(object obj, int i)
		{
			Assert.condition(m_class.isInstance(obj));
			m_impl.insertElementAt(obj, i);
		}

		public void addElement(object obj)
		{
			Assert.condition(m_class.isInstance(obj));
			m_impl.addElement(obj);
		}

		public bool removeElement(object obj)
		{
			Assert.condition(m_class.isInstance(obj));
			return m_impl.removeElement(obj);
		}

		public void removeAllElements()
		{
			m_impl.removeAllElements();
		}

		/// <summary>
		/// Returns the inner Vector's clone rather than a TypeSafeVector, so the copy carries no
		/// class check.
		/// </summary>
		public override object clone()
		{
			return m_impl.clone();
		}

		public override string toString()
		{
			return m_impl.toString();
		}

		static TypeSafeVector()
		{
			debug = new com.ibm.disthub2.impl.client.DebugObject("TypeSafeVector");
		}
	}
}
