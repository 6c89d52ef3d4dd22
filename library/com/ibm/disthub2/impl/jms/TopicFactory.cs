namespace com.ibm.disthub2.impl.jms {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using javax.jms;
    
    
    #line 6 "TopicFactory.java"
    [Modifiers(Modifiers.Super)]
    [Implements(new string[] {
        "com.ibm.disthub2.spi.ClientLogConstants", 
        "com.ibm.disthub2.spi.ClientExceptionConstants"})]
    internal sealed class TopicFactory : java.lang.Object, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.ClientExceptionConstants {
        
        #line 8 "TopicFactory.java"
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000" +
                ", 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, dupl" +
                "ication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        
        #line 9 "TopicFactory.java"
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static com.ibm.disthub2.impl.client.DebugObject debug;

        #line 16 "TopicFactory.java"
        [LineNumberTable(new byte[] {
            16, 110, 153, 130, 109, 137, 136, 110, 153})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static com.ibm.disthub2.impl.jms.TopicImpl createTopicImpl(string topic) {
            // Entry tracing is skipped unless the debug object enables it, and the exit trace at
            // the end uses its own separate check.
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, @"createTopicImpl", topic);
            }
            object result = null;
            if (java.lang.String.instancehelper_startsWith(topic, "\u0001TEMP/")) {
                result = new com.ibm.disthub2.impl.jms.TemporaryTopicImpl(topic);
            } else {
                // Both branches yield a TopicImpl, so callers get one type for temporary and
                // ordinary topics.
                result = new com.ibm.disthub2.impl.jms.TopicImpl(topic, true);
            }
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, @"createTopicImpl", topic);
            }
            return (com.ibm.disthub2.impl.jms.TopicImpl)result;
        }
        
        #line 13
        [LineNumberTable(53)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TopicFactory() {
        }
        
        #line 6
        [LineNumberTable(60)]
        static TopicFactory() {
            
            #line 9
            // Runs before createTopicImpl is first called, so debug is never null when the method
            // checks it.
            com.ibm.disthub2.impl.jms.TopicFactory.debug = new com.ibm.disthub2.impl.client.DebugObject(@"TopicFactory");
        }
    }
}
