/*
 * Defines an obsolete exception type, derived from java.lang's Exception, that holds an optional
 * detail message. Each public constructor writes a trace entry and exit record when Trace.isOn is
 * set. The static constructor runs once per type initialisation, so the sccsid is logged only if
 * tracing was already on at that moment. The serialization constructor restores state through the
 * base class without tracing.
 */
using java.lang;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms
{
	[System.Serializable]
	[System.Obsolete]
	public class FieldTypeException : Exception
	{
		private const long serialVersionUID = 4502500547036440177L;
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82\r\n                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/FieldTypeException.java";

		public FieldTypeException()
			: base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.FieldTypeException", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.FieldTypeException", "<init>()");
			}
		}

		public FieldTypeException(System.String detail)
			: base(detail)
		{
			if (Trace.isOn)
			{
				// The detail string goes into a one-element argument array, so the trace entry
				// records exactly what was passed to the base constructor.
				Trace.entry(this, "com.ibm.mq.jms.FieldTypeException", "<init>(String)", new object[1]
				{
					detail
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.FieldTypeException", "<init>(String)");
			}
		}

		static FieldTypeException()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.FieldTypeException", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Hidden from Java callers by IKVM; .NET serialization calls it to rebuild the exception
		/// from the stored info.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected FieldTypeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
