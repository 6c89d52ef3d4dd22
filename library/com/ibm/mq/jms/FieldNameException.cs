/*
 * Defines an obsolete exception type, derived from java.lang's Exception, that carries an optional
 * message. Each public constructor writes a trace entry and exit record when Trace.isOn is set.
 * The static constructor runs once per type initialisation, so the sccsid is logged only if
 * tracing was already on then. The serialization constructor rebuilds state through the base class
 * with no tracing.
 */
using java.lang;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms
{
	[System.Serializable]
	[System.Obsolete]
	public class FieldNameException : Exception
	{
		private const long serialVersionUID = 8856443597837875679L;
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82\r\n                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/FieldNameException.java";

		public FieldNameException()
			: base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.FieldNameException", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.FieldNameException", "<init>()");
			}
		}

		public FieldNameException(System.String fieldName)
			: base(fieldName)
		{
			if (Trace.isOn)
			{
				// The message is wrapped in a one-element array so the entry record shows the
				// value the exception was built with.
				Trace.entry(this, "com.ibm.mq.jms.FieldNameException", "<init>(String)", new object[1]
				{
					fieldName
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.FieldNameException", "<init>(String)");
			}
		}

		static FieldNameException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.FieldNameException", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// IKVM's HideFromJava keeps this constructor out of the Java view; .NET serialization uses
		/// it to restore the exception from info and context.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected FieldNameException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
