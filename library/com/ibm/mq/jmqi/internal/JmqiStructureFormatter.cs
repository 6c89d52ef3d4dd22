/*
 * Builds a text dump of structure fields for trace into one shared StringBuffer. Each entry is a
 * name left-justified to width1, a colon padded to width2, then the value with type-specific
 * delimiters, and then the separator. Entries appear in the order the add and append calls are
 * made, and toString returns everything collected so far. Text and objects go through
 * JmqiTools.safeString, byte arrays are shown as hex, and numbers and booleans are shown in
 * decimal or as true/false.
 */
using System;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.@internal
{
	public class JmqiStructureFormatter : JmqiObject
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/internal/JmqiStructureFormatter.java";

		private java.lang.StringBuffer buffer;

		/// <summary>
		/// Column width for field names. String-array element indexes are right-justified to the
		/// same width.
		/// </summary>
		private int width1;

		/// <summary>
		/// Width of the colon column that follows the name.
		/// </summary>
		private int width2;

		/// <summary>
		/// Appended after every entry, so it is what separates lines in the output.
		/// </summary>
		private string separator;

		static JmqiStructureFormatter()
		{
			// The identifier is traced once, at class initialisation, and only while trace is on.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.internal.JmqiStructureFormatter", "static", "SCCS id", sccsid);
			}
		}

		[LineNumberTable(new byte[] { 15, 105, 107, 103, 103, 104 })]
		public JmqiStructureFormatter(JmqiEnvironment env, int width1, int width2, string separator)
			: base(env)
		{
			this.buffer = new java.lang.StringBuffer();
			this.width1 = width1;
			this.width2 = width2;
			this.separator = separator;
		}

		[LineNumberTable(196)]
		public override string toString()
		{
			return this.buffer.toString();
		}

		[LineNumberTable(new byte[] { 75, 121 })]
		public virtual void add(string name, string value)
		{
			this.addField("'", "'", name, JmqiTools.safeString(value));
		}

		[LineNumberTable(new byte[] { 48, 121 })]
		public virtual void add(string name, int value)
		{
			this.addField("", "", name, java.lang.Integer.toString(value));
		}

		[LineNumberTable(new byte[] { 118, 121 })]
		public virtual void add(string name, byte[] value)
		{
			// Hex with two digits per byte, for example {0x0A, 0xFF} gives "0AFF". A null array
			// gives "<null>".
			this.addField("", "", name, JmqiTools.arrayToHexString(value));
		}

		[LineNumberTable(new byte[]
		{
			100, 120, 124, 113, 103, 100, 142, 239,
			60, 230, 70, 113
		})]
		public virtual void add(string name, int[] value)
		{
			// A null int array adds nothing, not even its name. This differs from the other
			// overloads, which print "<null>".
			if (value == null)
			{
				return;
			}
			this.buffer.append(JmqiTools.left(name, this.width1));
			this.buffer.append(JmqiTools.left(":", this.width2));
			this.buffer.append("(");
			// Commas go between elements only, so {1, 2, 3} gives "(1,2,3)" and an empty array
			// gives "()".
			for (int i = 0; i < value.Length; i++)
			{
				if (i > 0)
				{
					this.buffer.append(',');
				}
				this.buffer.append(value[i]);
			}
			this.buffer.append(")");
			this.buffer.append(this.separator);
		}

		[LineNumberTable(new byte[] { 127, 121 })]
		public virtual void add(string name, object value)
		{
			// Objects are shown inside square brackets.
			this.addField("[", "]", name, JmqiTools.safeString(value));
		}

		[LineNumberTable(new byte[] { 159, 113, 66, 121 })]
		public virtual void add(string name, bool value)
		{
			this.addField("", "", name, java.lang.Boolean.toString(value));
		}

		[LineNumberTable(new byte[] { 57, 121 })]
		public virtual void add(string name, long value)
		{
			this.addField("", "", name, java.lang.Long.toString(value));
		}

		[LineNumberTable(new byte[]
		{
			84, 99, 120, 113, 114, 103, 57, 198
		})]
		public virtual void add(string name, string[] value)
		{
			// A null array adds nothing. Otherwise the name line is written first, with its colon
			// unpadded, and then one line per element.
			if (value != null)
			{
				this.buffer.append(JmqiTools.left(name, this.width1));
				this.buffer.append(":");
				this.buffer.append(this.separator);
				for (int i = 0; i < value.Length; i++)
				{
					this.addField("(", ")", i, JmqiTools.safeString(value[i]));
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			24, 120, 124, 109, 110, 109, 114
		})]
		private void addField(string preSep, string postSep, string name, string v)
		{
			this.buffer.append(JmqiTools.left(name, this.width1));
			this.buffer.append(JmqiTools.left(":", this.width2));
			this.buffer.append(preSep);
			this.buffer.append(v);
			this.buffer.append(postSep);
			this.buffer.append(this.separator);
		}

		[LineNumberTable(new byte[]
		{
			34, 125, 124, 109, 110, 109, 114
		})]
		private void addField(string preSep, string postSep, int index, string v)
		{
			// Indexes are right-justified so that they line up under the name column. For example,
			// with width1 4 and width2 2, element 0 "ab" gives "   0: ('ab')", because safeString
			// adds its own quotes.
			this.buffer.append(JmqiTools.right(java.lang.Integer.toString(index), this.width1));
			this.buffer.append(JmqiTools.left(":", this.width2));
			this.buffer.append(preSep);
			this.buffer.append(v);
			this.buffer.append(postSep);
			this.buffer.append(this.separator);
		}

		/// <summary>
		/// Adds raw text with no name or padding. It returns this so that calls can be chained.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 72, 109, 114 })]
		public virtual JmqiStructureFormatter append(string value)
		{
			this.buffer.append(value);
			this.buffer.append(this.separator);
			return this;
		}
	}
}
