/*
 * An unchecked exception type that carries an ffdcFileName string alongside its message and
 * optional cause. Both public constructors hand the message, and the cause where given, to
 * RuntimeException and then store the file name. Their Trace entry and exit calls run only while
 * Trace.isOn is true. getFfdcFileName returns the stored name and traces it. A static constructor
 * writes the class's identifying string to trace once, when the class is first loaded.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.commonservices
{
	[Implements(new string[] { "java.io.Serializable" })]
	[Signature("Ljava/lang/RuntimeException;Ljava/io/Serializable;")]
	[Serializable]
	public class InternalException : java.lang.RuntimeException
	{
		// Has an empty body, so calling it changes no state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ReservedHook()
		{
		}

		[LineNumberTable(new byte[]
		{
			18,
			105,
			103,
			190,
			103,
			103,
			178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InternalException(string message, string ffdcFileName) : base(message)
		{
			// Checking Trace.isOn first means the argument array for Trace.entry is built only
			// while tracing is on.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.InternalException", "<init>(String,String)", new object[]
				{
					message,
					ffdcFileName
				});
			}
			// No null check is made, so a null name is kept and later returned as null by
			// getFfdcFileName.
			this.ffdcFileName = ffdcFileName;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.InternalException", "<init>(String,String)");
			}
		}

		[LineNumberTable(new byte[]
		{
			39,
			106,
			103,
			191,
			3,
			103,
			103,
			178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InternalException(string message, global::System.Exception cause, string ffdcFileName) : base(message, cause)
		{
			// Same pattern as the two-argument constructor; the cause goes both to the base
			// constructor and into the traced arguments.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.InternalException", "<init>(String,Throwable,String)", new object[]
				{
					message,
					cause,
					ffdcFileName
				});
			}
			this.ffdcFileName = ffdcFileName;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.InternalException", "<init>(String,Throwable,String)");
			}
		}

		[LineNumberTable(new byte[]
		{
			59,
			103,
			187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getFfdcFileName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The value is traced under the label getter on every read while tracing is on.
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.commonservices.InternalException", "getFfdcFileName()", "getter", this.ffdcFileName);
			}
			return this.ffdcFileName;
		}

		[LineNumberTable(new byte[]
		{
			159,
			177,
			103,
			187
		})]
		static InternalException()
		{
			// Runs once per class load, so the identifying string is traced only if tracing was
			// already on at that moment.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.InternalException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/InternalException.java");
			}
		}

		// Deserialization constructor; it forwards to the base and sets nothing itself.
		[HideFromJava]
		protected InternalException(SerializationInfo a, StreamingContext b) : base(a, b)
		{
		}

		// Must stay fixed for Java serialized forms of this exception to remain readable.
		private const long serialVersionUID = 179821735653335677L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/InternalException.java";

		private string ffdcFileName;
	}
}
