/*
 * Fetches the full set of Java system properties in the form of a privileged action, the interface
 * used to run code with the action's own permissions. Its run method returns either the properties
 * or, when access is refused, the security exception itself. It traces entry and exit when tracing
 * is on.
 */
namespace com.ibm.msg.client.commonservices.propertystore {
    [IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Static)]
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
    [IKVM.Attributes.SourceFileAttribute("PIPropertyStore.java")]
    [IKVM.Attributes.ImplementsAttribute(new string[] {
        "java.security.PrivilegedAction"})]
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
    [IKVM.Attributes.EnclosingMethodAttribute("com.ibm.msg.client.commonservices.propertystore.PIPropertyStore", null, null)]
    internal sealed class GetSystemPropertiesAction : java.lang.Object, java.security.PrivilegedAction {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(86)]
        internal GetSystemPropertiesAction() {
        }
        
        // Returns object rather than Properties because the failure path hands back the exception
        // instead of throwing it, so callers must check the result's type before treating it as
        // properties.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                37,
                103,
                176,
                102,
                103,
                146,
                151,
                97,
                103,
                145,
                103,
                146})]
        public object run() {
            // Each trace call is guarded by isOn, so no trace work is done while tracing is off.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.propertystore.PIPropertyStore", "run()");
            }
            try {
                // getProperties can throw AccessControlException when a security manager forbids
                // reading all properties; that case is caught below.
                java.util.Properties systemProps = java.lang.System.getProperties();
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    // The trailing 1 marks this exit as the success path; the denied-access path
                    // exits with 2.
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.propertystore.null", "run()", systemProps, 1);
                    return systemProps;
                }
                return systemProps;
            }
            catch (java.security.AccessControlException securityException) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.propertystore.null", "run()", securityException);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.propertystore.null", "run()", securityException, 2);
                }
                // Returned rather than rethrown, so run never propagates a denied-access error;
                // the caller gets the exception object instead.
                return securityException;
            }
        }
    }
}
