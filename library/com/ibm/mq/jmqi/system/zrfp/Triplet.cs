/*
 * Holds one labelled group of properties as three parallel lists of keys, values and integer type
 * codes. The lists stay aligned because every add appends to all three together. SendZRFP reads a
 * triplet entry by entry through size, getKey, getType and getValue, using the type code to choose
 * how each value is encoded. Two equals methods compare entries position by position, and
 * tripletArraysEqual applies that comparison to whole arrays.
 */
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.system.zrfp;

namespace com.ibm.mq.jmqi.system.zrfp
{
	public class Triplet : java.lang.Object
	{
		/// <summary>
		/// The label and capacity are checked only when assertions are enabled. The capacity only
		/// presizes the three lists, which still grow beyond it.
		/// </summary>
		[LineNumberTable(new byte[] { 15, 136, 122, 123, 103, 108, 108, 108 })]
		public Triplet(string labelIn, int initialCapacity)
		{
			if (!AssertionsDisabled && labelIn == null)
			{
				throw new AssertionError("Label is null!");
			}
			if (!AssertionsDisabled && initialCapacity <= 0)
			{
				throw new AssertionError("initialCapacity is invalid!");
			}
			this.label = labelIn;
			this.key = new ArrayList(initialCapacity);
			this.value = new ArrayList(initialCapacity);
			this.type = new ArrayList(initialCapacity);
		}

		/// <summary>
		/// Appends to all three lists in one step, so index i refers to the same entry in each.
		/// Duplicate keys are kept as separate entries, and null values are stored as they are.
		/// </summary>
		[LineNumberTable(new byte[] { 52, 159, 0, 109, 109, 109 })]
		public virtual void add(string keyIn, object valueIn, Integer typeIn)
		{
			if (!AssertionsDisabled && this.key == null)
			{
				throw new AssertionError("Key is null!");
			}
			this.key.add(keyIn);
			this.value.add(valueIn);
			this.type.add(typeIn);
		}

		/// <summary>
		/// The entry count is taken from the key list, which always has the same size as the other
		/// two.
		/// </summary>
		[LineNumberTable(161)]
		public virtual int size()
		{
			return this.key.size();
		}

		public virtual string getLabel()
		{
			return this.label;
		}

		[LineNumberTable(new byte[] { 67, 114 })]
		public virtual string getKey(int index)
		{
			return (string)this.key.get(index);
		}

		/// <summary>
		/// Unboxes the stored code; SendZRFP accepts codes 0 to 9 and 11 and rejects any other.
		/// </summary>
		[LineNumberTable(new byte[] { 94, 114 })]
		public virtual int getType(int index)
		{
			Integer integer = (Integer)this.type.get(index);
			return integer.intValue();
		}

		[LineNumberTable(new byte[] { 79, 109 })]
		public virtual object getValue(int index)
		{
			return this.value.get(index);
		}

		/// <summary>
		/// Two triplets are equal when they have the same entry count and, at each index, the same
		/// type, key and value in the same order; the label is not compared. Values are compared
		/// with their own equals, so two distinct byte arrays with equal contents compare unequal.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 115, 103, 167, 100, 194, 137, 104, 105, 101, 194, 105, 105, 107, 194, 105, 105, 107, 226, 45, 233, 88 })]
		public virtual bool equals(Triplet other)
		{
			int num = this.size();
			int num2 = other.size();
			bool result;
			if (num != num2)
			{
				result = false;
			}
			else
			{
				for (int i = 0; i < num; i++)
				{
					int num3 = this.getType(i);
					int num4 = other.getType(i);
					if (num3 != num4)
					{
						return false;
					}
					string x = this.getKey(i);
					string y = other.getKey(i);
					if (!java.lang.String.instancehelper_equals(x, y))
					{
						return false;
					}
					object obj = this.getValue(i);
					object obj2 = other.getValue(i);
					if (!java.lang.Object.instancehelper_equals(obj, obj2))
					{
						return false;
					}
				}
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Shortcut for a string entry: it stores the value with the type Constants.TYPE_STRING
		/// instead of an explicit code.
		/// </summary>
		[LineNumberTable(new byte[] { 33, 127, 0, 127, 0, 109, 109, 113 })]
		public virtual void add(string keyIn, string valueIn)
		{
			if (!AssertionsDisabled && this.key == null)
			{
				throw new AssertionError("Key is null!");
			}
			if (!AssertionsDisabled && this.value == null)
			{
				throw new AssertionError("Value is null!");
			}
			this.key.add(keyIn);
			this.value.add(valueIn);
			this.type.add(Constants.TYPE_STRING);
		}

		[LineNumberTable(169)]
		public virtual bool isEmpty()
		{
			return this.key.isEmpty();
		}

		/// <summary>
		/// Builds one segment per entry in the form label@index=[key,value,type]. Segments are
		/// separated by "], " and the last ends with "]. ", so label P with one entry k,v,0 gives
		/// "P@0=[k,v,0]. ". An empty triplet gives an empty string. If building throws, a short
		/// text holding only the entry count is returned instead.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 66, 135, 107, 105, 109, 108, 104, 108, 108, 120, 108, 115, 108, 115, 102, 108, 130, 236, 49, 233, 82, 159, 0, 129 })]
		public override string toString()
		{
			int num = this.size();
			string result;
			try
			{
				StringBuffer stringBuffer = new StringBuffer(256);
				for (int i = 0; i < num; i++)
				{
					stringBuffer.append(this.label);
					stringBuffer.append("@");
					stringBuffer.append(i);
					stringBuffer.append("=");
					stringBuffer.append("[");
					stringBuffer.append((string)this.key.get(i));
					stringBuffer.append(",");
					stringBuffer.append(this.value.get(i));
					stringBuffer.append(",");
					stringBuffer.append(this.type.get(i));
					if (i != num - 1)
					{
						stringBuffer.append("], ");
					}
					else
					{
						stringBuffer.append("]. ");
					}
				}
				result = stringBuffer.toString();
			}
			catch (System.Exception ex) when (ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) != null)
			{
				return new StringBuilder().append("Triplet sized ").append(num).toString();
			}
			return result;
		}

		/// <summary>
		/// Only another Triplet can compare equal; anything else, including null, gives false.
		/// </summary>
		[LineNumberTable(214)]
		public override bool equals(object other)
		{
			return other is com.ibm.mq.jmqi.system.zrfp.Triplet && this.equals((com.ibm.mq.jmqi.system.zrfp.Triplet)other);
		}

		/// <summary>
		/// Arrays of different length are unequal. Otherwise elements are compared pairwise in
		/// order, stopping at the first mismatch, and two empty arrays are equal.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 161, 99, 163, 100, 226, 71, 102, 100, 101, 106, 100, 226, 59, 230, 74 })]
		public static bool tripletArraysEqual(com.ibm.mq.jmqi.system.zrfp.Triplet[] first, com.ibm.mq.jmqi.system.zrfp.Triplet[] second)
		{
			int num = first.Length;
			int num2 = second.Length;
			bool result;
			if (num != num2)
			{
				result = false;
			}
			else
			{
				for (int i = 0; i < num; i++)
				{
					com.ibm.mq.jmqi.system.zrfp.Triplet triplet = first[i];
					com.ibm.mq.jmqi.system.zrfp.Triplet t = second[i];
					bool flag = triplet.equals(t);
					if (!flag)
					{
						return false;
					}
				}
				result = true;
			}
			return result;
		}

		/// <summary>
		/// With assertions disabled, every triplet hashes to -1, which still agrees with equals;
		/// with assertions enabled, the call throws.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 193, 119 })]
		public override int hashCode()
		{
			if (!AssertionsDisabled)
			{
				throw new AssertionError("hashCode not designed");
			}
			return -1;
		}

		[LineNumberTable(new byte[] { 159, 172, 149, 103, 187 })]
		static Triplet()
		{
			// Sets the flag that decides whether the assertion checks in this class run, and
			// traces the identifier when tracing is on.
			AssertionsDisabled = !ClassLiteral<com.ibm.mq.jmqi.system.zrfp.Triplet>.Value.desiredAssertionStatus();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.Triplet", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/Triplet.java");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/Triplet.java";

		/// <summary>
		/// Set once at construction; SendZRFP uses it to name and size the parent header of the
		/// group.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string label;

		/// <summary>
		/// Keys, values and type codes are parallel lists indexed by entry position.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/ArrayList<Ljava/lang/String;>;")]
		private ArrayList key;

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/ArrayList<Ljava/lang/Object;>;")]
		private ArrayList value;

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/ArrayList<Ljava/lang/Integer;>;")]
		private ArrayList type;

		public static void EmptyStaticInit()
		{
		}

		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		internal static bool AssertionsDisabled;
	}
}
