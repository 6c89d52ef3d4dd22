/*
 * Wraps another exception as a JMS exception and attaches it as the linked exception, so the
 * underlying cause travels with it.
 */
using System;

namespace com.ibm.disthub2.impl.jms{
    [Serializable]
    public class JMSWrappedException:javax.jms.JMSException {
        protected internal JMSWrappedException(String str, java.lang.Exception e):base(str){
			setLinkedException(e);
		}
		/// <summary>
		/// The message comes from the wrapped exception itself, and the exception is also kept as
		/// the linked cause.
		/// </summary>
		protected internal JMSWrappedException(java.lang.Exception e):base(java.lang.Throwable.instancehelper_getMessage(e)){
			setLinkedException(e);
		}
        /// <summary>
        /// Restores a serialized instance through the base constructor.
        /// </summary>
        protected JMSWrappedException(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context):base(info, context){
        }
	}
}
