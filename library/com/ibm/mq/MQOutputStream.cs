/*
 * An in-memory byte stream built on ByteArrayOutputStream that adds trace entry and exit records
 * to its constructors and to toByteArray. All buffering, growth and writing come from the base
 * class.
 */
using System;
using System.Runtime.Serialization;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.mq
{
	internal sealed class MQOutputStream : ByteArrayOutputStream
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQOutputStream.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public MQOutputStream()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQOutputStream", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQOutputStream", "<init>()");
			}
		}

		/// <summary>
		/// The size is passed to the base as the buffer's starting capacity. It is not a limit: the
		/// base grows the buffer as bytes are written.
		/// </summary>
		public MQOutputStream(int size)
			: base(size)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQOutputStream", "<init>(int)", new object[1] { Integer.valueOf(size) });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQOutputStream", "<init>(int)");
			}
		}

		public override byte[] toByteArray()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQOutputStream", "toByteArray()");
			}
			if (Trace.isOn)
			{
				Trace.data(this, "toByteArray()", "Buffer is padded so returning a copy without the padding", "");
			}
			// The base returns a new array holding exactly the bytes written so far. Spare
			// capacity in the internal buffer is left out, and later writes do not change the
			// returned array.
			byte[] array = base.toByteArray();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQOutputStream", "toByteArray()", array);
			}
			return array;
		}

		/// <summary>
		/// Runs once for the type and logs the identifier string only if tracing is on at that
		/// moment.
		/// </summary>
		static MQOutputStream()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQOutputStream", "static", "SCCS id", sccsid);
			}
		}
	}
}
