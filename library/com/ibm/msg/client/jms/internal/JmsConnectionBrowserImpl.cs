/*
 * Represents a connection browser for one destination, on top of a provider-level browser. It
 * keeps the connection, selector, message-reference handler and quantity hint it was built with,
 * plus a subscription name and noLocal flag when built for a topic. The provider browser arrives
 * later through setProviderConnectionBrowser, and start, stop and close all call it without a null
 * check, so it must be set first. start and stop pass through to the provider browser; stop also
 * ends delivery on the reference handler. close is guarded by a State object and, on its full
 * path, detaches from the connection, lowers the destination's use count, stops, and closes the
 * provider browser. Java serialization is refused in both directions.
 */
namespace com.ibm.msg.client.jms.@internal
{
    [global::System.Serializable]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
            "com.ibm.msg.client.jms.JmsConnectionBrowser"})]
    public class JmsConnectionBrowserImpl : global::com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl, global::com.ibm.msg.client.jms.JmsConnectionBrowser, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map
    {
        // Java serialization checks this fixed id; changing it breaks compatibility with streams
        // written earlier.
        private const long serialVersionUID = -3527307861058577428L;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" + "                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Gov" + "ernment Users Restricted Rights - Use, duplication or disclosure " + "restricted by GSA ADP Schedule Contract with IBM Corp.";
        // Written to trace once, by the static constructor, and only if tracing is on.
        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsConnectionBrowserImpl.java";
        // close casts this to JmsDestinationImpl to lower its use count, so any other
        // implementation stored here makes close throw InvalidCastException.
        private global::com.ibm.msg.client.jms.JmsDestination destination;
        // Only stored here; nothing in this class reads the selector back.
        private string selector;
        // stop calls endDeliver on this handler, so it must be non-null before stop or close runs.
        private global::com.ibm.msg.client.jms.JmsMessageReferenceHandler messageRefHandler;
        // Stored as given and not read anywhere in this class.
        private int quantityHint;
        // Assigned only by the topic constructor; it stays null when the destination constructor
        // is used on its own.
        private string subName;
        // Assigned only by the topic constructor, and false otherwise.
        private bool noLocal;
        // Remains null until setProviderConnectionBrowser is called. start, stop and close all
        // dereference it.
        private global::com.ibm.msg.client.provider.ProviderConnectionBrowser providerConnectionBrowser;
        // close calls removeConnectionBrowser on this connection so it no longer lists this
        // browser.
        private global::com.ibm.msg.client.jms.@internal.JmsConnectionImpl connection;
        // Created with value 1 in the constructor. close asks it whether the browser is already
        // closed and sets it to 3 partway through the shutdown.
        private global::com.ibm.msg.client.jms.@internal.State state;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void ClassInit() {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                48, 232, 53, 236, 76, 103, 255, 18, 70, 103, 103, 104, 104, 
                199, 255, 5, 74, 226, 56, 97, 103, 246, 71, 103, 176})]
        public JmsConnectionBrowserImpl(global::com.ibm.msg.client.jms.@internal.JmsConnectionImpl conn, global::com.ibm.msg.client.jms.JmsDestination destination, string selector, global::com.ibm.msg.client.jms.JmsMessageReferenceHandler messageRefHandler, int quantityHint) : base()
        {
            // Assigned first, so every instance has a State, including those built by the topic
            // constructor, which chains into this one.
            this.state = new global::com.ibm.msg.client.jms.@internal.State(1);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "<in" + "it>(JmsConnectionImpl,JmsDestination,String,JmsMessageReferenceHa" + "ndler,int)", new object[] { conn, destination, selector, messageRefHandler, global::java.lang.Integer.valueOf(quantityHint) });
            }
            
        
            this.destination = destination;
            this.selector = selector;
            this.messageRefHandler = messageRefHandler;
            this.quantityHint = quantityHint;
            this.connection = conn;
            
        
            try
            {
                // Records identityHashCode as the XMSC_OBJECT_IDENTITY property, with the int
                // widened to long. A JMSException from the property set is only traced, so
                // construction never fails on it.
                setLongProperty("XMSC_OBJECT_IDENTITY", global::java.lang.System.identityHashCode(this));
            }
            catch (global::javax.jms.JMSException ignore)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "<in" + "it>(JmsConnectionImpl,JmsDestination,String,JmsMessageReferenceHa" + "ndler,int)", "Caught expected exception", ignore);
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "<in" + "it>(JmsConnectionImpl,JmsDestination,String,JmsMessageReferenceHa" + "ndler,int)");
            }
        }

        // Any JMSException thrown by a step stops the shutdown there and leaves the remaining
        // steps undone. The public close() passes false; other callers can pass true, which is
        // handed to the provider browser's close.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.jms.JMSException"})]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 86, 66, 103, 223, 0, 109, 103, 179, 225, 70, 204, 240, 
                73, 134, 108, 140, 103, 179})]
        public virtual void close(bool closingFromConnection) {
            // The flag is held as 0 or 1 and turned back into a bool both for the trace arguments
            // and for the provider call.
            int v_2_closingFromConnection = closingFromConnection ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "clo" + "se(boolean)", new object[] { global::java.lang.Boolean.valueOf(v_2_closingFromConnection != 0) });
            }
            // When state.close() returns true, the method returns after tracing exit code 1 and
            // does nothing else, so repeated closes have no further effect.
            if (state.close())
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "clo" + "se(boolean)", 1);
                }
                return;
                
            }
            // Unregisters from the connection before touching the destination or the provider
            // browser.
            connection.removeConnectionBrowser(this);
            // The cast needs the destination to be a JmsDestinationImpl; any other type throws
            // InvalidCastException here, after the connection has already dropped this browser.
            global::com.ibm.msg.client.jms.@internal.JmsDestinationImplProxy.decrementUseCount((global::com.ibm.msg.client.jms.admin.JmsDestinationImpl) destination);
            // Stops the provider browser and ends handler delivery before the state changes and
            // the provider browser is closed.
            stop();
            // The state is set to 3 before the provider close, so it is already set even if that
            // final call throws.
            state.setState(3);
            // Close the provider connection browser
            providerConnectionBrowser.close(v_2_closingFromConnection != 0);
            // Exit code 2 marks the full shutdown path, while code 1 marks the early return.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "clo" + "se(boolean)", 2);
            }
        }

        // Stops the provider browser first and then ends delivery on the message-reference
        // handler. Either call can throw a null reference if the provider browser or handler was
        // never set.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.jms.JMSException"})]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 70, 103, 240, 71, 171, 107, 103, 146})]
        internal virtual void stop() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "sto" + "p()");
            }
            providerConnectionBrowser.stop();
            messageRefHandler.endDeliver();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "sto" + "p()");
            }
        }

        // Chains to the destination constructor with the topic as the destination, so the State
        // and the identity property are set up before subName and noLocal. Because of that
        // chaining, this constructor's entry trace comes after the chained constructor's exit
        // trace.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 104, 67, 112, 103, 255, 32, 70, 103, 103, 103, 178})]
        public JmsConnectionBrowserImpl(global::com.ibm.msg.client.jms.@internal.JmsConnectionImpl conn, global::com.ibm.msg.client.jms.JmsTopic topic, string subName, string selector, global::com.ibm.msg.client.jms.JmsMessageReferenceHandler messageRefHandler, int quantityHint, bool noLocal) : this(conn, topic, selector, messageRefHandler, quantityHint)
        {
            // The flag is kept as 0 or 1 for the trace call and converted back to a bool when it
            // is stored.
            int v_7_noLocal = noLocal ? 1 : 0;
            
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "<in" + "it>(JmsConnectionImpl,JmsTopic,String,String,JmsMessageReferenceHa" + "ndler,int,boolean)", new object[] { conn, topic, subName, selector, messageRefHandler, global::java.lang.Integer.valueOf(quantityHint), global::java.lang.Boolean.valueOf(v_7_noLocal != 0) });
            }
            this.subName = subName;
            this.noLocal = v_7_noLocal != 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "<in" + "it>(JmsConnectionImpl,JmsTopic,String,String,JmsMessageReferenceHa" + "ndler,int,boolean)");
            }
        }

        // Only starts the provider browser and does nothing to the message-reference handler,
        // unlike stop.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.jms.JMSException"})]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                120, 103, 240, 69, 107, 103, 146})]
        internal virtual void start() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "sta" + "rt()");
            }
            providerConnectionBrowser.start();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "sta" + "rt()");
            }
        }

        // Closes with closingFromConnection set to false, so the provider browser is told the
        // close did not come from the connection.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "javax.jms.JMSException"})]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 94, 103, 144, 103, 103, 146})]
        public virtual void close() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "clo" + "se()");
            }
            close(false);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "clo" + "se()");
            }
        }

        // Returns null if setProviderConnectionBrowser has not yet been called.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 156, 103, 187})]
        protected internal virtual global::com.ibm.msg.client.provider.ProviderConnectionBrowser getProviderConnectionBrowser() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "get" + "ProviderConnectionBrowser()", "getter", providerConnectionBrowser);
            }
            return providerConnectionBrowser;
        }

        // The argument is traced before it is assigned. The setter does not check whether the
        // browser has started or closed.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 168, 103, 214, 135})]
        protected internal virtual void setProviderConnectionBrowser(global::com.ibm.msg.client.provider.ProviderConnectionBrowser providerConnectionBrowser) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "set" + "ProviderConnectionBrowser(ProviderConnectionBrowser)", "setter", providerConnectionBrowser);
            }
            this.providerConnectionBrowser = providerConnectionBrowser;
        }

        // Always throws NotSerializableException, so Java serialization of a browser fails even
        // though the base type is Serializable.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "java.io.IOException"})]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 179, 103, 186, 139, 103, 177})]
        private void writeObject(global::java.io.ObjectOutputStream s) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "wri" + "teObject(ObjectOutputStream)", new object[] { s });
            }
            global::java.io.NotSerializableException ex = new global::java.io.NotSerializableException("com.ibm.msg.client.jms.JmsConnectionBrowser");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "wri" + "teObject(ObjectOutputStream)", ex);
            }
            throw ex;
        }

        // Always throws NotSerializableException, so a browser can never be rebuilt from a Java
        // object stream.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                "java.io.IOException"})]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 193, 103, 186, 139, 103, 177})]
        private void readObject(global::java.io.ObjectInputStream s) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "rea" + "dObject(ObjectInputStream)", new object[] { s });
            }
            global::java.io.NotSerializableException ex = new global::java.io.NotSerializableException("com.ibm.msg.client.jms.JmsConnectionBrowser");
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "rea" + "dObject(ObjectInputStream)", ex);
            }
            throw ex;
        }

        #region Constant initializers
        // Calls the base ClassInit first so the base's static setup is complete. It then writes
        // sccsid1 to trace if tracing is on at class initialization.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 130, 101, 103, 187})]
        static JmsConnectionBrowserImpl() {
            global::com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl.ClassInit();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsConnectionBrowserImpl", "static", "SCCS id", sccsid1);
            }
        }
        #endregion
        
        [global::IKVM.Attributes.HideFromJavaAttribute]
        public static implicit operator global::java.io.Serializable(JmsConnectionBrowserImpl o)
        {
            global::java.io.Serializable __dummy = default(global::java.io.Serializable);
            __dummy.__n419d09ce27d40ccf8a2fb2a7 = o;
            return __dummy;
        }
        // Passes the stream data to the base only. Destination, connection, provider browser and
        // state are not restored here, so they stay null after this runs.
        [global::IKVM.Attributes.HideFromJavaAttribute]
        protected JmsConnectionBrowserImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
