/*
 * Translates identifiers used in message selectors into path strings rooted at "Root", which name
 * fields of the MQMD or MQRFH2 headers. A static constructor fills a shared table once, mapping a
 * fixed set of JMS header and property names to their header paths. postProcessIdentifier then
 * uses that table for any name with the "JMS" prefix and builds a path under the RFH2 usr folder
 * for every other name.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	[Implements(new String[] {"com.ibm.msg.client.wmq.v6.direct.internal.FieldProcessor", "com.ibm.disthub2.spi.ClientLogConstants"})]
	public sealed class SelectorFieldProcessor : global::java.lang.Object, com.ibm.msg.client.wmq.v6.direct.@internal.FieldProcessor, global::com.ibm.disthub2.spi.ClientLogConstants
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/SelectorFieldProcessor.java";
		
		// Shared by all instances; only the static constructor writes to it, so lookups see a
		// table that is already complete.
		private static global::java.util.Hashtable fields;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(37)]
		public SelectorFieldProcessor()
		  
		{
		}
		
		// Returns the path that stands for a selector identifier, tracing entry and exit when
		// tracing is on.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 55, 103, 186, 130, 141, 241, 73, 99, 102, 
			194, 155, 103, 177 })]
		public global::System.String postProcessIdentifier(global::System.String @field)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SelectorFieldProcessor", "postProcessIdentifier(String)", new object[] {
																														 @field});
			}
			global::System.String text;
			// The prefix test is case-sensitive, so "jmsType" is treated as a user property, while
			// "JMS_IBM_Format" still goes through the table.
			if (global::java.lang.String.instancehelper_startsWith(@field, "JMS"))
			{
				text = (global::System.String) SelectorFieldProcessor.fields.get(@field);
				if (text == null)
				{
					// A JMS-prefixed name with no table entry, such as "JMSPriority", yields this
					// marker value instead of null.
					text = "JMS_ERROR";
				}
			}
			else
			{
				// A user property "color" becomes "Root.MQRFH2.usr.color".
				global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder().append("Root.MQRFH2.usr.");
				text = stringBuilder.append(@field).toString();
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SelectorFieldProcessor", "postProcessIdentifier(String)", text);
			}
			return text;
		}
		[LineNumberTable(new byte[] { 159, 181, 103, 249, 83, 170, 103, 239, 84,
			149, 117, 149, 149, 117, 117, 149, 117, 117,
			117, 149, 103, 145 })]
		static SelectorFieldProcessor()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.SelectorFieldProcessor", "static", "SCCS id", sccsid);
			}
			// The table must exist before the puts below and before any call to
			// postProcessIdentifier.
			SelectorFieldProcessor.fields = new global::java.util.Hashtable();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.direct.internal.SelectorFieldProcessor", "static()");
			}
			// These entries cover JMS header and JMSX names, placing each in either the MQMD or an
			// RFH2 folder.
			SelectorFieldProcessor.fields.put("JMSMessageID", "Root.MQMD.MsgId");
			SelectorFieldProcessor.fields.put("JMSCorrelationID", "Root.MQRFH2.jms.Cid");
			SelectorFieldProcessor.fields.put("JMSType", "Root.MQRFH2.mcd.Type");
			SelectorFieldProcessor.fields.put("JMSXGroupID", "Root.MQRFH2.jms.Gid");
			SelectorFieldProcessor.fields.put("JMSXUserID", "Root.MQMD.UserIdentifier");
			SelectorFieldProcessor.fields.put("JMSXAppID", "Root.MQMD.PutApplName");
			SelectorFieldProcessor.fields.put("JMSXDeliveryCount", "Root.MQMD.BackoutCount");

			// These entries cover the JMS_IBM names, which also start with "JMS" and so are
			// resolved through this table.
			SelectorFieldProcessor.fields.put("JMS_IBM_Format", "Root.MQRFH2.Format");
			SelectorFieldProcessor.fields.put("JMS_IBM_MsgType", "Root.MQMD.MsgType");
			SelectorFieldProcessor.fields.put("JMS_IBM_Feedback", "Root.MQMD.Feedback");
			SelectorFieldProcessor.fields.put("JMS_IBM_PutApplType", "Root.MQMD.PutApplType");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.SelectorFieldProcessor", "static()");
			}
		}
	}
}
