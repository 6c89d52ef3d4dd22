/*
 * A capability property context that adds no storage or lookup of its own: reading values is left
 * to JmsReadablePropertyContextImpl, and this type supplies only constructors, tracing and
 * serialization hooks. An instance starts empty through the no-argument constructor, or from a Map
 * passed to the base together with the doCopy flag. The .NET serialization constructor likewise
 * hands its stream data to the base.
 */
namespace com.ibm.msg.client.jms.@internal
{
    [global::System.Serializable]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
            "com.ibm.msg.client.jms.JmsCapabilityContext"})]
    public class JmsCapabilityContextImpl : global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl, global::com.ibm.msg.client.jms.JmsCapabilityContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface
    {
        // Java serialization checks this fixed id, so changing it makes previously written streams
        // of this class fail to deserialize.
        private const long serialVersionUID = 8239416421696284451L;
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsCapabilityContextImpl.java";
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" + "                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Governmen" + "t Users Restricted Rights - Use, duplication or disclosure restri" + "cted by GSA ADP Schedule Contract with IBM Corp.";
        // Has an empty body, but calling it from a subclass's static constructor runs this class's
        // static constructor first.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void ClassInit() {
        }

        // Does no setup itself beyond what the base constructor does. It only writes entry and
        // exit trace records, and only while Trace.isOn is set.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                20, 104, 103, 144, 103, 146})]
        public JmsCapabilityContextImpl() : base() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsCapabilityContextImpl", "<init>()");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsCapabilityContextImpl", "<init>()");
            }
        }

        /// <summary>The capabilities the provider reports, copied when doCopy is set.</summary>
        public JmsCapabilityContextImpl(global::java.util.Map capabilities, bool doCopy) : base(capabilities, doCopy) {
        }

        #region Constant initializers
        // Calls the base ClassInit first, so the base class's static setup is complete before this
        // class writes its sccsid. The id is written to trace only if tracing is on when the class
        // is first initialized.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 132, 69, 103, 187})]
        static JmsCapabilityContextImpl() {
            com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.ClassInit();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsCapabilityContextImpl", "stati" + "c", "SCCS id", sccsid);
            }
        }
        #endregion
        
        [global::IKVM.Attributes.HideFromJavaAttribute]
        public static implicit operator global::java.io.Serializable(JmsCapabilityContextImpl o)
        {
            global::java.io.Serializable __dummy = default(global::java.io.Serializable);
            __dummy.__n419d09ce27d40ccf8a2fb2a7 = o;
            return __dummy;
        }
        // Restores nothing of its own and leaves all state to the base deserialization
        // constructor.
        [global::IKVM.Attributes.HideFromJavaAttribute]
        protected JmsCapabilityContextImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
