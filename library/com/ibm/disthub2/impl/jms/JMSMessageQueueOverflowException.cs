/*
 * Signals a message queue overflow as a JMSException subtype, so callers can catch it like any
 * other JMS error.
 */
namespace com.ibm.disthub2.impl.jms {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using javax.jms;
    
    
    #line 7 "JMSMessageQueueOverflowException.java"
    [Serializable()]
    public class JMSMessageQueueOverflowException : javax.jms.JMSException {

        #line 9 "JMSMessageQueueOverflowException.java"
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000" +
                ", 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, dupl" +
                "ication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        
        #line 12 "JMSMessageQueueOverflowException.java"
        /// <summary>
        /// Passes the caller's text straight to JMSException as the message.
        /// </summary>
        [LineNumberTable(new byte[] {
            13, 105})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JMSMessageQueueOverflowException(string str) : 
                base(str) {
        }
        
        #line 14 "JMSMessageQueueOverflowException.java"
        /// <summary>
        /// This form fixes the message to "Message Queue overflow", but it is private, so code
        /// outside this class must supply text through the public constructor.
        /// </summary>
        [LineNumberTable(new byte[] {
            4, 109})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private JMSMessageQueueOverflowException() : 
                base(@"Message Queue overflow") {
        }

    /// <summary>
    /// Deserialization constructor that goes with the Serializable attribute. It passes the stored
    /// state to the base class and is hidden from the Java side.
    /// </summary>
    [HideFromJava]
    protected JMSMessageQueueOverflowException(System.Runtime.Serialization.SerializationInfo unnamed, System.Runtime.Serialization.StreamingContext context) :
        base(unnamed, context) {}
    }
}
