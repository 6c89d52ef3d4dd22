/*
 * Defines a JMS exception that carries either a caller-supplied message or a fixed default
 * message, and can be serialized.
 */
using System;

namespace com.ibm.disthub2.impl.jms{
    [Serializable]
	public class JMSListenerSetException:javax.jms.JMSException {
		public JMSListenerSetException(String str):base(str){
		}
		/// <summary>
		/// Private, so only code inside this class can raise the exception with the default
		/// message.
		/// </summary>
		private JMSListenerSetException():base("MessageListener is set on MessageConsumer or Session") {
		}
        protected JMSListenerSetException(System.Runtime.Serialization.SerializationInfo info,
		    System.Runtime.Serialization.StreamingContext context):base(info, context){
        }
	}
}
