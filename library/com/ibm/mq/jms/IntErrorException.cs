/*
 * Defines an obsolete JMSException subclass that code outside this assembly cannot construct,
 * because both message constructors are internal. The second constructor also passes an error code
 * to JMSException along with the detail text. Each constructor writes trace entry and exit records
 * when Trace.isOn is set. The static constructor logs the sccsid once at type initialisation if
 * tracing is already on, and the protected constructor supports .NET deserialization.
 */
using javax.jms;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms
{
	[System.Serializable]
	[System.Obsolete]
	public class IntErrorException : JMSException
	{
		private const long serialVersionUID = 1583240899725603715L;
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82\r\n                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/IntErrorException.java";

		internal IntErrorException(System.String detail)
			: base(detail)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.IntErrorException", "<init>(String)", new object[1]
				{
					detail
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.IntErrorException", "<init>(String)");
			}
		}

		/// <summary>
		/// Both strings go to the JMSException base; the trace entry lists them in the same order,
		/// detail first and error code second.
		/// </summary>
		internal IntErrorException(System.String detail, System.String errorCode)
			: base(detail, errorCode)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.IntErrorException", "<init>(String,String)", new object[2]
				{
					detail,
					errorCode
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.IntErrorException", "<init>(String,String)");
			}
		}

		static IntErrorException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.IntErrorException", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Deserialization bypasses tracing and defers entirely to JMSException.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected IntErrorException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
