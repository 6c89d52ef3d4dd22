/*
 * Registers itself with a JMQI system environment when constructed and stores the returned
 * component id in the static MQSESSION.jmsv6CompId field. The environment can then ask it for a
 * fixed component name and for fresh JmsV6Tls objects. When tracing is on, the static constructor
 * writes one identifying trace record.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	using com.ibm.mq.exits;
	using com.ibm.mq.jmqi;
	using com.ibm.mq.jmqi.system;
	using com.ibm.msg.client.wmq.v6.@base.@internal;
	using com.ibm.msg.client.commonservices.trace;
	using IKVM.Attributes;
	using IKVM.Runtime;

	[Implements(new string[] {"com.ibm.mq.jmqi.system.JmqiComponent"})]
	[SourceFile("MQSESSION.java")]
	[Modifiers(Modifiers.Super)]
	[NonNestedInnerClass("com.ibm.msg.client.wmq.v6.base.internal.JmsV6TlsComponent$JmsV6Tls")]
	internal sealed class JmsV6TlsComponent : global::java.lang.Object, JmqiComponent
	{
		[LineNumberTable(new byte[] {168, 7, 
        136, 108}), MethodImpl(MethodImplOptions.NoInlining)]
		public JmsV6TlsComponent(JmqiSystemEnvironment hsysenv) : base()
		{
			// The id lives in a static field shared by every instance, so building a second
			// component replaces the first one's id.
			MQSESSION.jmsv6CompId = hsysenv.registerComponent(this);
		}

		public string getJmqiComponentName()
		{
			return "jms.v6";
		}

		[LineNumberTable(2189), MethodImpl(MethodImplOptions.NoInlining)]
		public JmqiComponentTls newTlsObject()
		{
			// Each call returns a new instance, and JmsV6Tls declares no state of its own.
			return new JmsV6Tls();
		}

		[LineNumberTable(new byte[] {167, 243, 
        103, 187}), HideFromJava]
		static JmsV6TlsComponent()
		{
			// With tracing off, class initialization does nothing.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.base.internal.JmsV6TlsComponent", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQSESSION.java");
				return;
			}
		}

	}

	[NonNestedOuterClass("com.ibm.msg.client.wmq.v6.base.internal.JmsV6TlsComponent")]
	[InnerClass("com.ibm.msg.client.wmq.v6.base.internal.JmsV6TlsComponent$JmsV6Tls", Modifiers.Public | Modifiers.Static)]
	[SourceFile("MQSESSION.java")]
	public class JmsV6Tls : JmqiComponentTls
	{
		[LineNumberTable(2160), MethodImpl(MethodImplOptions.NoInlining)]
		public JmsV6Tls() : base()
		{
		}
	}

}
