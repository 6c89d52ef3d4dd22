/*
 * Rewrites the names of selector identifiers into message field paths so that a selector matcher
 * can find the values. The resolve method changes the identifier's name in place. Names starting
 * with "JMS" are looked up in a static table, and any name missing from it becomes "JMS_ERROR".
 * Every other name is prefixed as a user property under "Root.MQRFH2.usr.". The table is filled
 * once in the static constructor and shared by every instance, and the two context methods only
 * throw.
 */
#pragma warning disable 1591

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.matching.selector.Resolver"})]
[global::IKVM.Attributes.SourceFileAttribute("MQSubscription.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class JMSResolver : java.lang.Object , com.ibm.disthub2.impl.matching.selector.Resolver
	{
		// Maps JMS header and property names to field paths. It is written only by the static
		// constructor and read by resolve, so after type initialization it is effectively
		// read-only.
		private static global::java.util.Hashtable fields;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void alo()
		{
		}
		
		// Holds no per-instance state, so any instance resolves the same way through the shared
		// table.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(831)]
		internal JMSResolver()
		{
		}
		
		// Mutates and returns the same Identifier object it was given, and ignores
		// positionAssigner and context. For example, "JMSType" becomes "Root.MQRFH2.mcd.Type",
		// "JMSPriority" (absent from the table) becomes "JMS_ERROR", and "color" becomes
		// "Root.MQRFH2.usr.color".
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 21, 103, 223,
			3, 130, 146, 246, 73, 99,
			107, 130, 135, 162, 191, 6,
			103, 177 })]
		public global::com.ibm.disthub2.impl.matching.selector.Selector resolve(global::com.ibm.disthub2.impl.matching.selector.Identifier identifier, global::com.ibm.disthub2.impl.matching.selector.PositionAssigner positionAssigner, object context)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSResolver", "resolve(Identifier,PositionAssigner,Object)", new object[] { identifier, positionAssigner, context });
			// The prefix check is case-sensitive, so "jmsType" falls through to the user-property
			// branch. The "JMS_IBM_" names also take this branch and are matched by exact key.
			if (java.lang.String.instancehelper_startsWith(identifier.name, "JMS"))
			{
				string mappedName = (string)fields.get(identifier.name);
				// Hashtable stores no null values, so null here means only that the name is not in
				// the table.
				if (mappedName == null)
					identifier.name = "JMS_ERROR";
				else
					identifier.name = mappedName;
			}
			else
				identifier.name = new java.lang.StringBuilder().append("Root.MQRFH2.usr.").append(identifier.name).toString();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSResolver", "resolve(Identifier,PositionAssigner,Object)", identifier);
			return identifier;
		}
		
		// Always throws IllegalStateException after tracing, so this resolver cannot handle
		// identifiers that need a nested context.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 64, 103, 190,
			102, 103, 177 })]
		public object pushContext(object context, global::com.ibm.disthub2.impl.matching.selector.Identifier identifier)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSResolver", "pushContext(Object,Identifier)", new object[] { context, identifier });
			global::java.lang.IllegalStateException exception = new global::java.lang.IllegalStateException();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSResolver", "pushContext(Object,Identifier)", exception);
			throw exception;
		}
		
		// Always throws IllegalStateException, matching pushContext, because no context is ever
		// pushed that could be restored.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 78, 103, 186,
			102, 103, 177 })]
		public void restoreContext(object context)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSResolver", "restoreContext(Object)", new object[] { context });
			global::java.lang.IllegalStateException exception = new global::java.lang.IllegalStateException();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSResolver", "restoreContext(Object)", exception);
			throw exception;
		}
		
		// Runs once before the first use of the type, so resolve always sees a fully built table.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 207, 103, 249,
			72, 170, 103, 239, 84, 149,
			117, 149, 149, 117, 117, 149,
			117, 117, 117, 149, 103, 145 })]
		static JMSResolver()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.JMSResolver", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQSubscription.java");
			// The table must exist before the puts below, and before resolve calls get on it.
			fields = new global::java.util.Hashtable();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.JMSResolver", "static()");
			// Each entry maps one name to one path. Some map into the MQMD header and others into
			// the MQRFH2 folders. A repeated put of the same key would replace the earlier path.
			fields.put("JMSMessageID", "Root.MQMD.MsgId");
			fields.put("JMSCorrelationID", "Root.MQRFH2.jms.Cid");
			fields.put("JMSType", "Root.MQRFH2.mcd.Type");
			fields.put("JMSXGroupID", "Root.MQRFH2.jms.Gid");
			fields.put("JMSXUserID", "Root.MQMD.UserIdentifier");
			fields.put("JMSXAppID", "Root.MQMD.PutApplName");
			fields.put("JMSXDeliveryCount", "Root.MQMD.BackoutCount");
			fields.put("JMS_IBM_Format", "Root.MQRFH2.Format");
			fields.put("JMS_IBM_MsgType", "Root.MQMD.MsgType");
			fields.put("JMS_IBM_Feedback", "Root.MQMD.Feedback");
			fields.put("JMS_IBM_PutApplType", "Root.MQMD.PutApplType");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMSResolver", "static()");
		}
		
	}
}

#pragma warning restore 1591
