/*
 * Holds small privileged actions of a connection factory and its property validators. Each is a
 * PrivilegedAction whose run does one step: read the process user name, or mark on an
 * MQConnectionFactory that its message selection or its port was set explicitly. The flag actions
 * hold their target as a plain object and cast it only inside run.
 */
using System.Runtime.Serialization;

namespace com.ibm.msg.client.wmq.factories
{
	public partial class WMQConnectionFactory
	{
		// Serialization constructor the XA factory chains to.
		[IKVM.Attributes.HideFromJava]
		protected WMQConnectionFactory(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		// getProcessUserId: the user name the process runs under.
		internal sealed class ProcessUserIdAction : java.lang.Object, java.security.PrivilegedAction
		{
			private readonly WMQConnectionFactory this_0;

			internal ProcessUserIdAction(WMQConnectionFactory this_0)
			{
				this.this_0 = this_0;
			}

			public object run()
			{
				// Null when the user.name property is not set.
				return java.lang.System.getProperty("user.name");
			}
		}

		// WMQMessageSelectionPropertyValidator.updateMessageSelectionFlag: records on the factory
		// that its message selection was set explicitly.
		internal sealed class MessageSelectionFlagUpdateAction : java.lang.Object, java.security.PrivilegedAction
		{
			private readonly global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator validator;
			private readonly object properties;

			internal MessageSelectionFlagUpdateAction(global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator validator, object properties)
			{
				this.validator = validator;
				this.properties = properties;
			}

			/// <summary>
			/// properties must be an MQConnectionFactory; any other object makes the cast throw
			/// before the flag is set. Returns null because the action has no result.
			/// </summary>
			public object run()
			{
				((global::com.ibm.mq.jms.MQConnectionFactory)properties).mselSet = true;
				return null;
			}
		}

		internal sealed partial class WMQPortPropertyValidator
		{
			private static ikvm.@internal.CallerID callerID;

			// updatePortFlag: records on the factory that its port was set explicitly.
			internal sealed class PortFlagUpdateAction : java.lang.Object, java.security.PrivilegedAction
			{
				private readonly WMQPortPropertyValidator validator;
				private readonly object properties;

				internal PortFlagUpdateAction(WMQPortPropertyValidator validator, object properties)
				{
					this.validator = validator;
					this.properties = properties;
				}

				/// <summary>
				/// Same contract as the message-selection action, but here it sets portSet.
				/// </summary>
				public object run()
				{
					((global::com.ibm.mq.jms.MQConnectionFactory)properties).portSet = true;
					return null;
				}
			}
		}
	}
}
