/*
 * Provides a static front for the commonservices trace class. The on, off and level calls pass
 * straight through to it, while the file count, file name, limit and append settings are written
 * as strings into PropertyStore under commonservices.trace keys. Those four setters act only while
 * tracing is off, so they must be called before setOn or setStatus(true); once tracing is on, they
 * return without effect.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.services;

namespace com.ibm.msg.client.services
{
	public class Trace : java.lang.Object
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/services/Trace.java";

		[LineNumberTable(new byte[]
		{
			159, 117, 98, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void setStatus(bool traceOn)
		{
			// The bool is turned into 0 or 1 and back, so setStatus(true) does the same as setOn()
			// and setStatus(false) the same as setOff().
			int num = traceOn ? 1 : 0;
			com.ibm.msg.client.commonservices.trace.Trace.setOn(num != 0);
		}

		/// <summary>
		/// The private constructor keeps the class static-only, since no instance can be created
		/// from outside.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			32, 136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Trace()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(92)]
		public static bool isOn()
		{
			// Reads the underlying static flag on every call, so the result follows any later
			// setOn or setOff.
			return com.ibm.msg.client.commonservices.trace.Trace.isOn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			58, 104
		})]
		public static void setOn()
		{
			com.ibm.msg.client.commonservices.trace.Trace.setOn(true);
		}

		[LineNumberTable(new byte[]
		{
			65, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void setOff()
		{
			com.ibm.msg.client.commonservices.trace.Trace.setOn(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			75, 104
		})]
		public static void setTraceLevel(int newTraceLevel)
		{
			// The level is passed on unchanged; no range check happens here.
			com.ibm.msg.client.commonservices.trace.Trace.setTraceLevel(newTraceLevel);
		}

		[LineNumberTable(134)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getTraceLevel()
		{
			return com.ibm.msg.client.commonservices.trace.Trace.getTraceLevel();
		}

		[LineNumberTable(new byte[]
		{
			100, 103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void setTraceFileCount(int count)
		{
			// The count is stored as a decimal string, so 5 becomes "5"; while tracing is on, the
			// call is ignored.
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				PropertyStore.set("com.ibm.msg.client.commonservices.trace.count", java.lang.Integer.toString(count));
			}
		}

		[LineNumberTable(new byte[]
		{
			116, 103, 141
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void setTraceFilename(string filename)
		{
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The name is stored as given, with no check on it here.
				PropertyStore.set("com.ibm.msg.client.commonservices.trace.outputName", filename);
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 72, 103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void setTraceLimit(int count)
		{
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Stored as a decimal string under the limit key, and skipped while tracing is on.
				PropertyStore.set("com.ibm.msg.client.commonservices.trace.limit", java.lang.Integer.toString(count));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 91, 66, 103, 146
		})]
		public static void setTraceFileAppend(bool append)
		{
			int num = append ? 1 : 0;
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Boolean.toString writes "true" or "false" under the append key.
				PropertyStore.set("com.ibm.msg.client.commonservices.trace.append", java.lang.Boolean.toString(num != 0));
			}
		}
	}
}
