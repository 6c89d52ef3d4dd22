/*
 * Reports fixed metadata for a JMS connection: the JMS spec version, the provider name and
 * version, and the names of the JMSX properties the provider supports. Each getter returns a
 * literal rather than reading a field, so there is no per-connection state. The static constructor
 * builds the debug object and the JMSX name array before any instance method can run.
 * getJMSXPropertyNames wraps that array in the nested XNameEnumeration, a cursor over a string
 * array that callers step through with hasMoreElements and nextElement and can rewind with reset.
 */
namespace com.ibm.disthub2.impl.jms {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using javax.jms;
    
    
    #line 8 "ConnectionMetaDataImpl.java"
    [Implements(new string[] {
        "javax.jms.ConnectionMetaData", 
        "com.ibm.disthub2.spi.ClientExceptionConstants"})]
    public class ConnectionMetaDataImpl : java.lang.Object, javax.jms.ConnectionMetaData, com.ibm.disthub2.spi.ClientExceptionConstants {

        #line 10 "ConnectionMetaDataImpl.java"
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000" +
                ", 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, dupl" +
                "ication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        
        #line 14 "ConnectionMetaDataImpl.java"
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static com.ibm.disthub2.impl.client.DebugObject debug;
        
        #line 16 "ConnectionMetaDataImpl.java"
        // Values returned by getJMSMajorVersion and getJMSMinorVersion; getJMSVersion reports the
        // fuller "1.0.2".
        public const int JMS_MAJOR_VERSION = 1;
        
        #line 17 "ConnectionMetaDataImpl.java"
        public const int JMS_MINOR_VERSION = 0;
        
        #line 18 "ConnectionMetaDataImpl.java"
        public const string JMS_VERSION = @"1.0.2";
        
        #line 20 "ConnectionMetaDataImpl.java"
        public const string JMS_PROVIDER_NAME = @"IBM Gryphon";
        
        #line 23 "ConnectionMetaDataImpl.java"
        // Shared by every enumeration that getJMSXPropertyNames creates; XNameEnumeration keeps
        // this same array reference rather than a copy, so any change to its contents would show
        // in all enumerations.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] XProps;

        #line 29 "ConnectionMetaDataImpl.java"
        // Holds no fields, so every instance answers identically and one instance can serve any
        // number of connections.
        [LineNumberTable(new byte[] {
            159, 189, 232, 112})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionMetaDataImpl() {
        }
        
        #line 34 "ConnectionMetaDataImpl.java"
        // The JMS interface declares JMSException on these getters, though this class always
        // returns constants and never throws.
        [Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual int getJMSMajorVersion() {
            // Returns the literal 1, not JMS_MAJOR_VERSION, so editing the constant alone would
            // not change this result; the same holds for the minor version, provider name and JMS
            // version getters below.
            return 1;
        }
        
        #line 35 "ConnectionMetaDataImpl.java"
        [Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual int getJMSMinorVersion() {
            return 0;
        }
        
        #line 36 "ConnectionMetaDataImpl.java"
        [Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual string getJMSProviderName() {
            return @"IBM Gryphon";
        }
        
        #line 37 "ConnectionMetaDataImpl.java"
        [Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual string getJMSVersion() {
            return @"1.0.2";
        }
        
        #line 63
        [LineNumberTable(80)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual java.util.Enumeration getJMSXPropertyNames() {
            // A fresh enumeration each call, so callers never share a cursor; it walks XProps,
            // which is empty, giving no JMSX names.
            return ((java.util.Enumeration)(object)new com.ibm.disthub2.impl.jms.ConnectionMetaDataImpl.XNameEnumeration(XProps));
        }
        
        #line 43
        [Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual int getProviderMajorVersion() {
            // Together with getProviderMinorVersion this matches the provider version string
            // "1.2"; change them together.
            return 1;
        }
        
        #line 52
        [Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual int getProviderMinorVersion() {
            // Paired with getProviderMajorVersion: major 1 and minor 2 give the "1.2" that
            // getProviderVersion reports.
            return 2;
        }
        
        #line 58
        [Throws(new string[] {
            "javax.jms.JMSException"})]
        public virtual string getProviderVersion() {
            return @"1.2";
        }
        
        #line 12
        [LineNumberTable(new byte[] {
            3, 239, 72})]
        static ConnectionMetaDataImpl() {
            
            #line 14
            // Static constructors run before first use of the type, so debug and XProps are set
            // before getJMSXPropertyNames can read XProps.
            ConnectionMetaDataImpl.debug = new com.ibm.disthub2.impl.client.DebugObject(@"ConnectionMetaDataImpl");
            // Zero-length array: hasMoreElements is false at once and nextElement throws.
            ConnectionMetaDataImpl.XProps = new string[0];
        }
        
        #line 96 "ConnectionMetaDataImpl.java"
        [InnerClass(null, Modifiers.Static)]
        [Implements(new string[] {
            "java.util.Enumeration"})]
        [SourceFile("ConnectionMetaDataImpl.java")]
        [Modifiers(Modifiers.Super)]
        internal sealed class XNameEnumeration : java.lang.Object, java.util.Enumeration {

            #line 98 "ConnectionMetaDataImpl.java"
            [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
            private static com.ibm.disthub2.impl.client.DebugObject debug;
            
            #line 99 "ConnectionMetaDataImpl.java"
            // Stored by reference from the constructor argument; a null array would make
            // hasMoreElements and nextElement throw NullReferenceException when they read Length.
            private string[] es;
            
            #line 100 "ConnectionMetaDataImpl.java"
            // Index of the next name to return, kept in the range 0 to es.Length; only nextElement
            // advances it and only reset lowers it.
            private int cur;

            #line 102 "ConnectionMetaDataImpl.java"
            [LineNumberTable(new byte[] {
                53, 104, 103, 103})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public XNameEnumeration(string[] es) {
                this.es = es;

                // Starts at the first name, so a new enumeration behaves the same as one just
                // reset.
                this.cur = 0;
            }
            
            #line 106 "ConnectionMetaDataImpl.java"
            [LineNumberTable(new byte[] {
                59, 113})]
            public bool hasMoreElements() {
                // The cursor only grows, so once it reaches the length the enumeration stays
                // exhausted until reset.
                if (this.cur >= this.es.Length) return false;
                return true;
            }

            #line 114 "ConnectionMetaDataImpl.java"
            [LineNumberTable(new byte[] {
                64, 111, 118})]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public object nextElement() {
                // Past the end, throws NoSuchElementException as the Enumeration contract requires
                // instead of an index error.
                if (this.cur >= this.es.Length) {
                    // The message comes from the shared exception builder, looked up by a numeric
                    // reason code with no insert values.
                    string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1790781823, null);
                    throw new java.util.NoSuchElementException(message);
                }
                // Post-increment: returns es[cur] and then advances, e.g. cur 0 yields es[0] and
                // leaves cur at 1.
                return ((string[])(object)this.es)[(this.cur += 1) - 1];
            }
            
            #line 123
            // Rewinds to the first name so the same enumeration can be walked again.
            public void reset() {
                this.cur = 0;
            }
            
            #line 98
            [LineNumberTable(97)]
            static XNameEnumeration() {
                // The nested class gets its own debug object, separate from the outer class's one.
                ConnectionMetaDataImpl.XNameEnumeration.debug = new com.ibm.disthub2.impl.client.DebugObject(@"XNameEnumeration");
            }
        }
    }
}
