/*
 * Defines a synchronous consumer shadow that keeps a session and a subscription id, and adjusts
 * the open and subscription option bit masks it inherits. Each override first takes the base class
 * value, then forces particular bits on or off, so the base result decides every bit these methods
 * leave alone. When tracing is on, both overrides record entry and record exit with the final
 * mask. The session and subId values are fixed at construction.
 */
namespace com.ibm.msg.client.wmq.@internal
{
    [global::IKVM.Attributes.InnerClassAttribute(null, 0)]
    [global::IKVM.Attributes.EnclosingMethodAttribute("com.ibm.msg.client.wmq.internal.WMQSession", "loadMessageReference", "(Lcom.ibm.msg.client.provider.ProviderMessageReference;)V")]
    [global::IKVM.Attributes.SourceFile("WMQSession.java")]
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synchronized)]
    internal sealed class AsfConsumerShadow : global::com.ibm.msg.client.wmq.@internal.WMQSyncConsumerShadow
    {
        /// <summary>
        /// Set once by the constructor and kept alongside the owner session that is handed to the
        /// base class.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal global::com.ibm.msg.client.wmq.@internal.WMQSession session;
        /// <summary>The id of the subscription whose message the reference names (null for a queue).</summary>
        internal byte[] subId;
        /// <summary>
        /// The owner and the JMS, destination, selector and subscription arguments go to the base
        /// constructor, while session and subId are stored only on this instance.
        /// </summary>
        internal AsfConsumerShadow(global::com.ibm.msg.client.wmq.@internal.WMQSession session, global::com.ibm.msg.client.jms.JmsPropertyContext jmsProps, global::com.ibm.msg.client.wmq.@internal.WMQSession owner, global::com.ibm.msg.client.wmq.common.@internal.WMQDestination destination, string selector, bool nolocal, string subscriptionName, byte[] subId) : base(jmsProps, owner, destination, selector, nolocal, subscriptionName)
        {
            this.session = session;
            this.subId = subId;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void InitializeClass()
        {
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 164, 51, 103, 144, 135, 232, 70, 100, 229, 69, 100, 104, 103, 150 })]
        internal override int computeQueueOpenOptions()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "computeQueueOpenOptions()");
            }
            // Starts from the base mask so the steps below only add or clear bits. For example, a
            // base value of 1 becomes 1|524288|2 = 524291, then clearing bit 1 gives 524290, and
            // 1048576 stays clear.
            int options = base.computeQueueOpenOptions();
            options |= 524288;
            options |= 2;
            // This runs after the ORs, so bit 1 is off in the result even when the base mask set
            // it.
            options &= ~1;
            options &= -1;
            options &= ~1048576;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // The exit trace records the final mask as a boxed Integer.
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.null", "computeQueueOpenOptions()", global::java.lang.Integer.valueOf(options));
            }
            return options;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 164, 78, 103, 144, 135, 168, 100, 104, 103, 150 })]
        internal override int computeSubscriptionOptions()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQSession", "computeSubscriptionOptions()");
            }
            // Same pattern as the queue options, but only 524288 is forced on and 1048576 forced
            // off. For example, a base value of 1048577 becomes 1572865, then 524289.
            int options = base.computeSubscriptionOptions();
            options |= 524288;
            options &= -1;
            options &= ~1048576;
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.null", "computeSubscriptionOptions()", global::java.lang.Integer.valueOf(options));
            }
            return options;
        }
        [global::IKVM.Attributes.HideFromJava]
        static AsfConsumerShadow()
        {
            // Calls the base class's aeu routine whenever this type is initialized.
            global::com.ibm.msg.client.wmq.@internal.WMQSyncConsumerShadow.aeu();
        }
    }
}
