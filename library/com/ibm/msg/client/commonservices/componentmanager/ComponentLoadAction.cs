/*
 * Packages a ComponentManager and a component list so that ComponentManager.createComponents can
 * be run as a java.security.PrivilegedAction. The constructor stores both references, run forwards
 * to LoadComponents, and LoadComponents hands back a caught java.lang.Exception as its return
 * value instead of throwing it. Callers therefore receive either the created result or the
 * exception object.
 */
using sl = global::System;
using System.Runtime.CompilerServices;

#pragma warning disable 1690, 0162, 0219, 0618, 0649, 1591
#pragma warning disable 809

namespace com.ibm.msg.client.commonservices.componentmanager
{
    [global::IKVM.Attributes.InnerClassAttribute(null, 0)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
        "java.security.PrivilegedAction"})]
    [global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
    [global::IKVM.Attributes.EnclosingMethodAttribute("com.ibm.msg.client.commonservices.componentmanager.ComponentManager", "init", "(Ljava.util.ArrayList;)V")]
    [global::IKVM.Attributes.SourceFileAttribute("ComponentManager.java")]
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
    internal sealed class ComponentLoadAction : global::java.lang.Object, global::java.security.PrivilegedAction
    {
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal global::java.util.ArrayList Components;
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal global::com.ibm.msg.client.commonservices.componentmanager.ComponentManager Manager;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(832)]
        internal ComponentLoadAction(global::com.ibm.msg.client.commonservices.componentmanager.ComponentManager manager, global::java.util.ArrayList components)
        {
            // Neither argument is checked, so a null manager or list is passed on unchanged to
            // createComponents.
            this.Manager = manager;
            this.Components = components;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 208, 159, 15, 97 })]
        public object LoadComponents()
        {
            try
            {
                // The two nulls are passed straight to ComponentManager.createComponents. The caller gets
                // either a Component[] or an exception as a plain object and has to test the type
                // to tell them apart.
                return global::com.ibm.msg.client.commonservices.componentmanager.ComponentManager.createComponents(this.Manager, this.Components, null, null);
            }
            catch (sl.Exception caught)
            {
                // Converts the caught runtime exception to its Java form; a null result means it
                // is not a java.lang.Exception, for example a java.lang.Error.
                global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                if (mapped != null)
                {
                    return mapped;
                }
                else
                {
                    // A bare throw rethrows the original exception with its stack trace intact, so
                    // non-Exception throwables still propagate.
                    throw;
                }
            }
        }

        // As an explicit interface implementation, this method is reachable only through a
        // PrivilegedAction reference; it adds no behaviour of its own.
        object global::java.security.PrivilegedAction.run()
        {
            return this.LoadComponents();
        }
    }
}
