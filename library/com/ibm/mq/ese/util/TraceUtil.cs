/*
 * Static helpers that turn values into text for trace output. objectsAsString flattens an argument
 * list and expands int and string arrays with a cap on shown elements, join concatenates with a
 * delimiter, and trim guards against null. Each params...asString method builds one "Entry"/"Exit"
 * line listing the arguments of a queue manager call. None of them keeps state, and each builds a
 * fresh StringBuffer per call. The static constructor only writes the SCCS id to the trace when
 * tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using global::com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.ese.util
{
	public class TraceUtil : global::java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/util/TraceUtil.java";

		private const int MAX_ARRAY_ELEMENTS_TO_SHOW = 20;

		/// <summary>
		/// Returned for a null array or string, which sets it apart from the plain "null" text that
		/// StringBuffer.append writes for null elements.
		/// </summary>
		private const string NULL = "<null>";

		/// <summary>
		/// These prefixes are chosen by the entry flag of the params...asString methods; the
		/// trailing space separates them from "Args:".
		/// </summary>
		public const string ENTRY = "Entry ";

		public const string EXIT = "Exit ";

		/// <summary>
		/// Writes each element followed by ';', so three plain values give "a;b;c;" with a trailing
		/// separator. A null element is written by StringBuffer as "null", while a null array
		/// returns "&lt;null&gt;".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			82,
			99,
			134,
			102,
			106,
			100,
			107,
			102,
			109,
			106,
			118,
			102,
			108,
			226,
			60,
			232,
			71,
			111,
			112,
			102,
			109,
			106,
			118,
			102,
			108,
			226,
			60,
			232,
			71,
			111,
			98,
			239,
			39,
			233,
			92
		})]
		public static string objectsAsString(object[] objects)
		{
			if (objects == null)
			{
				return "<null>";
			}
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			for (int i = 0; i < objects.Length; i++)
			{
				object obj = objects[i];
				if (obj is int[])
				{
					global::java.lang.StringBuffer stringBuffer2 = new global::java.lang.StringBuffer();
					int[] array = (int[])obj;
					int j = 0;
					while (j < array.Length)
					{
						global::java.lang.StringBuffer stringBuffer3 = stringBuffer2.append(array[j]).append(", ");
						// Indices 0 to 20 continue, and index 21 is written before "..." ends the
						// list. So a 30-element array shows 22 values, each followed by ", ", then
						// "...". Arrays of 22 or more values always get "..." and shorter ones
						// never do.
						if (j <= 20)
						{
							j++;
							continue;
						}
						stringBuffer3.append("...");
						break;
					}
					// The inner buffer is appended whole, so its trailing ", " stays before the
					// ';', e.g. {1, 2} becomes "1, 2, ;".
					stringBuffer.append(stringBuffer2).append(';');
				}
				else if (obj is string[])
				{
					global::java.lang.StringBuffer stringBuffer4 = new global::java.lang.StringBuffer();
					string[] array2 = (string[])obj;
					int k = 0;
					while (k < array2.Length)
					{
						// Uses the same cap as the int case: up to 22 strings are shown, then
						// "...". A null string element is written as "null".
						global::java.lang.StringBuffer stringBuffer5 = stringBuffer4.append(array2[k]).append(", ");
						if (k <= 20)
						{
							k++;
							continue;
						}
						stringBuffer5.append("...");
						break;
					}
					stringBuffer.append(stringBuffer4).append(';');
				}
				else
				{
					// Any other value goes through StringBuffer.append(Object) and so shows its
					// string form. This includes a null element and an array of another type.
					stringBuffer.append(obj).append(';');
				}
			}
			return stringBuffer.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(98)]
		public static string join(object[] array)
		{
			return TraceUtil.join(array, ", ");
		}

		/// <summary>
		/// Puts the delimiter only between elements, so {a, b, c} with "-" gives "a-b-c". One
		/// element gives just that element, and an empty array gives an empty string. A null array
		/// throws at array.Length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			62,
			134,
			103,
			100,
			136,
			234,
			60,
			230,
			71
		})]
		public static string join(object[] array, string delimiter)
		{
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			for (int i = 0; i < array.Length; i++)
			{
				// Skipping the first index keeps a delimiter from leading the result.
				if (i > 0)
				{
					stringBuffer.append(delimiter);
				}
				stringBuffer.append(array[i]);
			}
			return stringBuffer.toString();
		}

		[LineNumberTable(33)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceUtil()
		{
		}

		/// <summary>
		/// Each argument is written through its string form inside single quotes, with "; " between
		/// arguments. For example, entry true with qmgr "QM1" starts "Entry Args: qmgr = 'QM1';
		/// hconn = '". The other params...asString methods use the same layout, and null arguments
		/// appear as 'null'.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			122,
			98,
			112,
			113,
			120,
			159,
			14
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string paramsMQCONNasString(bool entry, string qmgr, global::com.ibm.mq.jmqi.handles.Phconn phconn, global::com.ibm.mq.jmqi.handles.Pint cc, global::com.ibm.mq.jmqi.handles.Pint rc)
		{
			bool flag = entry;
			string text = (!flag) ? "Exit " : "Entry ";
			return new global::java.lang.StringBuffer(text).append("Args: qmgr = '").append(qmgr).append("'; hconn = '").append(phconn).append("'; CC = '")
				.append(cc)
				.append("'; RC = '")
				.append(rc)
				.append("'")
				.toString();
		}

		/// <summary>
		/// Returns the trimmed text, or "&lt;null&gt;" for null, so callers can log it without a
		/// null check.
		/// </summary>
		[LineNumberTable(169)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string trim(string s)
		{
			return (s != null) ? java.lang.String.instancehelper_trim(s) : "<null>";
		}

		/// <summary>
		/// Lists hconn, objDesc and phobj, then CC and RC; CC and RC come last in every
		/// params...asString method.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			99,
			162,
			112,
			113,
			120,
			114,
			159,
			15
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string paramsMQOPENasString(bool entry, global::com.ibm.mq.jmqi.handles.Hconn hconn, global::com.ibm.mq.jmqi.MQOD objDesc, global::com.ibm.mq.jmqi.handles.Phobj phobj, global::com.ibm.mq.jmqi.handles.Pint cc, global::com.ibm.mq.jmqi.handles.Pint rc)
		{
			bool flag = entry;
			string text = (!flag) ? "Exit " : "Entry ";
			return new global::java.lang.StringBuffer(text).append("Args: hconn = '").append(hconn).append("'; objDesc = '").append(objDesc).append("'; phobj = '")
				.append(phobj)
				.append("'; CC = '")
				.append(cc)
				.append("'; RC = '")
				.append(rc)
				.append("'")
				.toString();
		}

		/// <summary>
		/// Writes hconn, hobj, the message descriptor and the put options, then CC and RC, in that
		/// order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			96,
			162,
			112,
			113,
			120,
			124,
			122,
			125
		})]
		public static string paramsMQPUTasString(bool entry, global::com.ibm.mq.jmqi.handles.Hconn hconn, global::com.ibm.mq.jmqi.handles.Hobj hobj, global::com.ibm.mq.jmqi.MQMD msgDesc, global::com.ibm.mq.jmqi.MQPMO putMsgOpts, global::com.ibm.mq.jmqi.handles.Pint cc, global::com.ibm.mq.jmqi.handles.Pint rc)
		{
			bool flag = entry;
			string text = (!flag) ? "Exit " : "Entry ";
			return new global::java.lang.StringBuffer(text).append("Args: hconn = '").append(hconn).append("'; hobj = '").append(hobj)
				.append("'; msgDesc = '")
				.append(msgDesc)
				.append("'; putMsgOpts = '")
				.append(putMsgOpts)
				.append("'; CC = '")
				.append(cc)
				.append("'; RC = '")
				.append(rc)
				.append("'")
				.toString();
		}

		/// <summary>
		/// The labels differ from the parameter names: md is written as msgDesc and gmo as
		/// getMsgOpts, matching the labels of the put and callback methods. dataLength sits between
		/// the get options and CC.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			93,
			162,
			112,
			113,
			120,
			124,
			122,
			115,
			125
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string paramsMQGETasString(bool entry, global::com.ibm.mq.jmqi.handles.Hconn hconn, global::com.ibm.mq.jmqi.handles.Hobj hobj, global::com.ibm.mq.jmqi.MQMD md, global::com.ibm.mq.jmqi.MQGMO gmo, global::com.ibm.mq.jmqi.handles.Pint dataLength, global::com.ibm.mq.jmqi.handles.Pint cc, global::com.ibm.mq.jmqi.handles.Pint rc)
		{
			bool flag = entry;
			string text = (!flag) ? "Exit " : "Entry ";
			return new global::java.lang.StringBuffer(text).append("Args: hconn = '").append(hconn).append("'; hobj = '").append(hobj).append("'; msgDesc = '")
				.append(md)
				.append("'; getMsgOpts = '")
				.append(gmo)
				.append("'; dataLength = '")
				.append(dataLength)
				.append("'; CC = '")
				.append(cc)
				.append("'; RC = '")
				.append(rc)
				.append("'")
				.toString();
		}

		/// <summary>
		/// operation is an int and is written as its decimal value; the other arguments use their
		/// string forms.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			89,
			98,
			112,
			113,
			120,
			114,
			115,
			115,
			115,
			115,
			125
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string paramsMQCBasString(bool entry, global::com.ibm.mq.jmqi.handles.Hconn hconn, int operation, global::com.ibm.mq.jmqi.MQCBD callbackDesc, global::com.ibm.mq.jmqi.handles.Hobj hobj, global::com.ibm.mq.jmqi.MQMD msgDesc, global::com.ibm.mq.jmqi.MQGMO getMsgOpts, global::com.ibm.mq.jmqi.handles.Pint cc, global::com.ibm.mq.jmqi.handles.Pint rc)
		{
			bool flag = entry;
			string text = (!flag) ? "Exit " : "Entry ";
			return new global::java.lang.StringBuffer(text).append("Args: hconn = '").append(hconn).append("'; operation = '").append(operation).append("'; callbackDesc = '")
				.append(callbackDesc)
				.append("'; hobj = '")
				.append(hobj)
				.append("'; msgDesc = '")
				.append(msgDesc)
				.append("'; getMsgOpts = '")
				.append(getMsgOpts)
				.append("'; CC = '")
				.append(cc)
				.append("'; RC = '")
				.append(rc)
				.append("'")
				.toString();
		}

		/// <summary>
		/// Uses objDesc where paramsMQPUTasString has hobj and otherwise keeps the same layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			85,
			66,
			112,
			113,
			120,
			124,
			122,
			125
		})]
		public static string paramsMQPUT1asString(bool entry, global::com.ibm.mq.jmqi.handles.Hconn hconn, global::com.ibm.mq.jmqi.MQOD objDesc, global::com.ibm.mq.jmqi.MQMD msgDesc, global::com.ibm.mq.jmqi.MQPMO putMsgOpts, global::com.ibm.mq.jmqi.handles.Pint cc, global::com.ibm.mq.jmqi.handles.Pint rc)
		{
			bool flag = entry;
			string text = (!flag) ? "Exit " : "Entry ";
			return new global::java.lang.StringBuffer(text).append("Args: hconn = '").append(hconn).append("'; objDesc = '").append(objDesc).append("'; msgDesc = '")
				.append(msgDesc)
				.append("'; putMsgOpts = '")
				.append(putMsgOpts)
				.append("'; CC = '")
				.append(cc)
				.append("'; RC = '")
				.append(rc)
				.append("'")
				.toString();
		}

		/// <summary>
		/// Runs once before the class is first used and only writes trace; it sets no state that
		/// the helpers depend on.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			178,
			103,
			187
		})]
		static TraceUtil()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.util.TraceUtil", "static", "SCCS id", sccsid);
			}
		}
	}
}
