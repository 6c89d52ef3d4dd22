/*
 * Prepares RXPB state for local queue manager connections. clearInheritedRXPB empties the
 * connection map held in a JmqiTls, but only when the static command level is 701 or higher.
 * setRXPBFlags attaches an RXPB to a LocalHconn and builds its flag word. When the parent
 * connection is a LocalHconn, setRXPBFlags also copies that parent's context token into the new
 * RXPB.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
namespace com.ibm.mq.jmqi.local
{
    public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, JmqiComponent
    {
        /// <summary>
        /// Removes every entry from the thread's connection map, which the trace calls cached
        /// context tokens, so none carry over. This happens only when cmdLevel is at least 701; for
        /// example, a cmdLevel of 700 leaves the map untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clearInheritedRXPB(JmqiTls tls)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "clearInheritedRXPB(JmqiTls)", new object[]
                {
                    tls
                });
            }
            if (LocalMQ.cmdLevel >= 701)
            {
                if (Trace.isOn)
                {
                    Trace.data(this, "clearInheritedRXPB(JmqiTls)", new java.lang.StringBuilder().append("cmdLevel: ").append(LocalMQ.cmdLevel).append(", The Queue Manager does support RXPB version 3").toString());
                }
                java.util.Map connections = tls.getConnections();
                if (Trace.isOn)
                {
                    Trace.data(this, "clearInheritedRXPB(JmqiTls)", new java.lang.StringBuilder().append("About to clear ").append(connections.size()).append(" cached context tokens").toString());
                }
                connections.clear();
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "clearInheritedRXPB(JmqiTls)");
            }
        }
        /// <summary>
        /// Stores rxpb on lhconn and then rewrites the flags of rxpb. The tls and omqt arguments
        /// are used here only for tracing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
        private void setRXPBFlags(LocalTls tls, JmqiTls omqt, LocalHconn lhconn, RXPB rxpb, com.ibm.mq.jmqi.handles.Hconn parentHconn)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", "setRXPBFlags(LocalTls,JmqiTls,LocalHconn,RXPB,Hconn)", new object[]
                {
                    tls,
                    omqt,
                    lhconn,
                    rxpb,
                    parentHconn
                });
            }
            if (Trace.isOn)
            {
                Trace.data(this, "setRXPBFlags(LocalTls,JmqiTls,LocalHconn,RXPB,Hconn)", "LocalMQ.setRXPBFlags() >>");
            }
            lhconn.setRxpb(rxpb);
            int num = rxpb.getFlags();
            // Bit 2 is always added with OR, so flags already present on rxpb are kept; for
            // example, existing flags of 0 become 2.
            num |= 2;
            // Only a parent that is a LocalHconn contributes here; a null or any other Hconn type
            // adds just bit 2. The parent's RXPB is dereferenced without a null check, so the
            // parent must already hold one.
            if (parentHconn != null && parentHconn is LocalHconn)
            {
                LocalHconn localHconn = (LocalHconn)parentHconn;
                RXPB rxpb2 = localHconn.getRxpb();
                rxpb.setCtxTkn(rxpb2.getCtxTkn());
                // With such a parent, starting flags of 0 end as 2 | 8 = 10.
                num |= 8;
                if (Trace.isOn)
                {
                    Trace.data(this, "setRXPBFlags(LocalTls,JmqiTls,LocalHconn,RXPB,Hconn)", "Creating a new context based on a parent context, setting copy uid flag");
                }
            }
            // The combined value is written back in one call, after both optional bits have been
            // decided.
            rxpb.setFlags(num);
            if (Trace.isOn)
            {
                Trace.data(this, "setRXPBFlags(LocalTls,JmqiTls,LocalHconn,RXPB,Hconn)", new java.lang.StringBuilder().append("LocalMQ.setRXPBFlags(): RXPB.Flags = ").append(num).toString());
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", "setRXPBFlags(LocalTls,JmqiTls,LocalHconn,RXPB,Hconn)");
            }
        }
    }
}
