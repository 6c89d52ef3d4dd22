/*
 * Defines an obsolete exception type, derived from java.lang's Exception, that takes an optional
 * reason string as its message. Both public constructors write trace entry and exit records when
 * Trace.isOn is set. The static constructor logs the sccsid once at type initialisation, and only
 * if tracing is already enabled. Deserialization goes straight to the base constructor with no
 * trace output.
 */
using java.lang;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms
{
	[System.Serializable]
	[System.Obsolete]
	public class ISSLException : Exception
	{
		private const long serialVersionUID = 8159701958930414316L;
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82\r\n                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/ISSLException.java";

		public ISSLException()
			: base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.ISSLException", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.ISSLException", "<init>()");
			}
		}

		public ISSLException(System.String reason)
			: base(reason)
		{
			if (Trace.isOn)
			{
				// The reason is recorded as the single trace argument before the constructor
				// returns.
				Trace.entry(this, "com.ibm.mq.jms.ISSLException", "<init>(String)", new object[1]
				{
					reason
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.ISSLException", "<init>(String)");
			}
		}

		static ISSLException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.ISSLException", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// IKVM hides this from Java; it exists for .NET serialization of the exception.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected ISSLException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
