/*
 * Forwards trace events raised by native code to the common trace service. Each of data, entry,
 * exit and ffst turns the numeric function id into a readable name through TraceNames.getName.
 * data and ffst also decode native byte buffers into strings using the codepage captured once at
 * construction. If decoding fails, they record a description of the failure so the event is not
 * lost.
 */
using System;

namespace com.ibm.mq.jmqi.local.@internal
{
	// Description: Native trace support

	using com.ibm.mq.jmqi;
	using com.ibm.mq.jmqi.system;
	using java.lang;

	public class NativeTraceHandler : Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/NativeTraceHandler.java";
		/// <summary>
		/// Native character set taken from the environment; every byte-to-string conversion in this
		/// class uses its charsetId.
		/// </summary>
		private JmqiCodepage nativeCp = null;

		public NativeTraceHandler(JmqiEnvironment env)
		{
			nativeCp = env.getNativeCharSet();
		}

		public virtual void data(int compID, int funcID, byte[] description, object data)
		{
			string desc = null;
			try
			{
				if (description != null)
				{
					desc = java.lang.String.newhelper(description, nativeCp.charsetId);
				}
			}
			catch (java.io.UnsupportedEncodingException x)
			{
				// On a decoding failure the trace text becomes the exception class, its message
				// and the codepage, so the event is still recorded.
				desc = java.lang.Object.instancehelper_getClass(x).getName() + ": " + x.getMessage() + ", nativeCp:" + nativeCp;
			}
			com.ibm.msg.client.commonservices.trace.Trace.data(TraceNames.getName(funcID), desc, data);
		}

		public virtual void entry(int compID, int funcID)
		{
            com.ibm.msg.client.commonservices.trace.Trace.entry("jmqi.local", TraceNames.getName(funcID));
		}

		public virtual void exit(int compID, int funcID, int value)
		{
            com.ibm.msg.client.commonservices.trace.Trace.exit("jmqi.local", TraceNames.getName(funcID), value);
		}

		public virtual void ffst(int compID, int funcID, int probe, int rc, int insert1, int insert2, byte[] insert3, byte[] insert4, byte[] insert5)
		{
			string ins3 = null;
			string ins4 = null;
			string ins5 = null;
			try
			{
				if (insert3 != null)
				{
					ins3 = java.lang.String.newhelper(insert3, nativeCp.charsetId);
				}
				if (insert4 != null)
				{
					ins4 = java.lang.String.newhelper(insert4, nativeCp.charsetId);
				}
				if (insert5 != null)
				{
					ins5 = java.lang.String.newhelper(insert5, nativeCp.charsetId);
				}
			}
			catch (java.io.UnsupportedEncodingException x)
			{
				// Only ins3 receives the error text. If insert4 fails, for example, ins3 is
				// overwritten and ins4 and ins5 stay null, because decoding stops at the
				// exception.
				ins3 = java.lang.Object.instancehelper_getClass(x).getName() + ": " + x.getMessage() + ", nativeCp:" + nativeCp;
			}
			// Inserts are passed as a map keyed Insert1 to Insert5, with null values for buffers
			// that were null or not decoded; the probe number travels as a decimal string.
			java.util.HashMap hashMap = new java.util.HashMap();
			hashMap.put("Insert1", Integer.valueOf(insert1));
			hashMap.put("Insert2", Integer.valueOf(insert2));
			hashMap.put("Insert3", ins3);
			hashMap.put("Insert4", ins4);
			hashMap.put("Insert5", ins5);
			com.ibm.msg.client.commonservices.trace.Trace.ffst("jmqi.local", TraceNames.getName(funcID), Integer.toString(probe), hashMap, null);
		}
	}
}
