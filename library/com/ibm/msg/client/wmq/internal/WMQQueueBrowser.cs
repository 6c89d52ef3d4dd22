/*
 * Lets callers browse a queue without removing messages by handing out one enumeration per
 * getEnumeration call over a fixed destination, session and selector. The constructor stores these
 * three values and then calls getEnumeration once, so the first enumeration is created while the
 * browser is built. That enumeration is parked in initialEnumeration and returned to the first
 * later caller. Every enumeration created is also added to the enumerations vector, which close
 * walks to shut each one down. Property handling comes from the WMQPropertyContext base, which
 * receives the JMS property context.
 */
using System;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;

namespace com.ibm.msg.client.wmq.@internal
{

    [Serializable]
    public class WMQQueueBrowser : WMQPropertyContext, com.ibm.msg.client.provider.ProviderQueueBrowser, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
    {
        private const long serialVersionUID = -7029065419554489524L;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQQueueBrowser.java";

        /// <summary>
        /// Holds every enumeration this browser has created, in creation order, so close can reach
        /// each of them.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/Vector<Lcom/ibm/msg/client/wmq/internal/WMQQueueEnumeration;>;")]
        private global::java.util.Vector enumerations;
        /// <summary>
        /// The destination being browsed; it is set once in the constructor and passed to each new
        /// enumeration.
        /// </summary>
        private com.ibm.msg.client.wmq.common.@internal.WMQDestination queue;
        /// <summary>
        /// The message selector given to every enumeration; null is passed on unchanged.
        /// </summary>
        private string selector;
        /// <summary>
        /// Enumeration built during construction and not yet handed out. It is not serialized, so
        /// after deserialization it is null and the next call builds a fresh one.
        /// </summary>
        [global::System.NonSerialized]
        private com.ibm.msg.client.wmq.@internal.WMQQueueEnumeration initialEnumeration;
        private com.ibm.msg.client.wmq.@internal.WMQSession session;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void aek()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Enumeration<Lcom/ibm/msg/client/provider/ProviderMessage;>;")]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
        public virtual global::java.util.Enumeration getEnumeration()
        {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQQueueBrowser", "getEnumeration()");
            }
            global::com.ibm.msg.client.wmq.@internal.WMQQueueEnumeration enumeration;
            // The first call after construction takes the parked enumeration and clears the field,
            // so that object is returned only once. Every later call goes to the else branch and
            // builds a new one.
            if (this.initialEnumeration != null)
            {
                enumeration = this.initialEnumeration;
                this.initialEnumeration = null;
            }
            else
            {
                global::com.ibm.msg.client.wmq.@internal.WMQQueueEnumeration.ael();
                enumeration = new global::com.ibm.msg.client.wmq.@internal.WMQQueueEnumeration(this, this.session, this.queue, this.selector);
                // Recording the new enumeration here lets close shut it down, including the one
                // created from the constructor.
                this.enumerations.addElement(enumeration);
            }
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQQueueBrowser", "getEnumeration()", enumeration);
            }
            return enumeration;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
        public WMQQueueBrowser(WMQSession session, com.ibm.msg.client.provider.ProviderDestination queue, string selector, com.ibm.msg.client.jms.JmsPropertyContext jmsProps) : base(jmsProps)
        {
          // The vector must exist before the getEnumeration call further down, because the create
          // branch adds to it.
          enumerations = new java.util.Vector();
          // Keeping this null sends the constructor's getEnumeration call into the create branch
          // rather than the take-the-parked branch.
          initialEnumeration = null;
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          {
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQQueueBrowser", "<init>(WMQSession,ProviderDestination,String,JmsPropertyContext)", new object[] { session, queue, selector, jmsProps });
          }
          // The cast throws InvalidCastException if the destination is not a WMQDestination.
          this.queue = (WMQDestination)queue;
          this.session = session;
          this.selector = selector;
          // These fields must be assigned before this call because the new enumeration is built
          // from them. Any JMSException from building it therefore propagates out of the
          // constructor. For example, a browser built and then asked twice returns the
          // construction-time enumeration first and a new second one next, and both remain in the
          // vector.
          this.initialEnumeration = (WMQQueueEnumeration)this.getEnumeration();
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQQueueBrowser", "<init>(WMQSession,ProviderDestination,String,JmsPropertyContext)");
          }
        }

        /// <summary>
        /// Closes each recorded enumeration in turn. The flag is used only in the trace entry
        /// record.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
        public virtual void close(bool closingFromSession)
        {
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          {
            object[] objArray = new object[] { global::java.lang.Boolean.valueOf(closingFromSession) };
            global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQQueueBrowser", "close(boolean)", objArray);
          }
          for (int num = 0; num < this.enumerations.size(); num++)
          {
            WMQQueueEnumeration wMQQueueEnumeration = (WMQQueueEnumeration)this.enumerations.elementAt(num);
            // Null entries in the vector are skipped.
            if (wMQQueueEnumeration != null)
            {
              try {
                wMQQueueEnumeration.close();
              } catch (global::javax.jms.JMSException jMSException) {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                  global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQQueueBrowser", "close(boolean)", jMSException);
                }
                global::java.util.HashMap info = new global::java.util.HashMap();
                info.put("Exception", jMSException);
                info.put("Message", "JMSWMQ2000");
                global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "close()", "XN00G001", info, global::ikvm.@internal.ClassLiteral<global::javax.jms.JMSException>.Value);
              } finally {
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                  global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.msg.client.wmq.internal.WMQQueueBrowser", "close(boolean)");
                }
              }
            }
          }
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          {
            global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQQueueBrowser", "close(boolean)");
          }
        }

        /// <summary>
        /// Runs the base class static hook, then writes the source identifier to trace once when
        /// the type is initialized with tracing enabled.
        /// </summary>
        static WMQQueueBrowser()
        {
            WMQPropertyContext.wc();
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.internal.WMQQueueBrowser", "static", "SCCS id", sccsid);
            }
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        public static implicit operator java.io.Serializable(WMQQueueBrowser value)
        {
            return java.io.Serializable.Cast(value);
        }

        /// <summary>
        /// The Map hash code is identity-based, taken from the object itself rather than from any
        /// property contents.
        /// </summary>
        [global::IKVM.Attributes.HideFromJavaAttribute]
        int java.util.Map.hashCode()
        {
            return global::java.lang.Object.instancehelper_hashCode(this);
        }

        /// <summary>
        /// Deserialization constructor. It restores state only through the base class, and no
        /// enumeration is created here.
        /// </summary>
        [global::IKVM.Attributes.HideFromJavaAttribute]
        protected WMQQueueBrowser(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

}
