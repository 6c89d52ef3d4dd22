/*
 * Defines a JMSException subtype whose constructors pass a message, or a message and an error
 * code, to the base class. Each records entry and exit in the trace when tracing is on. A static
 * constructor traces the source identifier once per type load. A protected serialization
 * constructor restores instances through the base class.
 */
using System.Runtime.CompilerServices;

using Trace = com.ibm.msg.client.commonservices.trace.Trace;

using JMSException = javax.jms.JMSException;

using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;

using SerializableAttribute = System.SerializableAttribute;

using SerializationInfo = System.Runtime.Serialization.SerializationInfo;

using StreamingContext = System.Runtime.Serialization.StreamingContext;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	
	[SerializableAttribute]
	public class IntErrorException:JMSException
	{
		/// <summary>
		/// A fixed serialization identifier; if it changes, instances serialized earlier fail to
		/// deserialize under Java serialization.
		/// </summary>
		private const long serialVersionUID = 5962697188504691179L;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users " + "Restricted Rights - Use, duplication or disclosure restricted by GSA ADP " + "Schedule Contract with IBM Corp.";
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q " + "pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/IntErrorException.java";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void  ako()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{11, 105, 103, 186, 103, 178})]
		internal IntErrorException(string theErr):base(theErr)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.IntErrorException", "<init>(String)", new System.Object[]{theErr});
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.IntErrorException", "<init>(String)");
		}
		
		/// <summary>
		/// The second argument goes to the base class as the error code, next to the reason text in
		/// the first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{25, 106, 103, 190, 103, 178})]
		internal IntErrorException(string a, string b):base(a, b)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.IntErrorException", "<init>(String,String)", new System.Object[]{a, b});
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.IntErrorException", "<init>(String,String)");
		}
		
		[LineNumberTableAttribute(new byte[]{159, 177, 103, 187})]
		static IntErrorException()
		{
			// Runs once, when the type is first used, and traces only if tracing is on then.
			if (Trace.isOn)
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.IntErrorException", "static", "SCCS id", sccsid);
		}

		/// <summary>
		/// This constructor is used by .NET serialization and is hidden from Java code; it only
		/// delegates to the base class.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected IntErrorException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
