/*
 * Runs a list of send exits in sequence over one agent buffer. setExitChain checks that every
 * element is an MQSendExit, wraps the list in MQExitChain.ImmutableList, and flattens it with
 * MQExitChain.straighten. clumpen then merges each run of adjacent MQExternalSendExit entries into
 * a single exit. sendExit hands each exit's output buffer to the next one, stops once an exit sets
 * a non-zero exitResponse, and records the reasonCode from external exits.
 */
#pragma warning disable 108, 109

using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using java.util;
using IKVM.Attributes;
using ikvm.@internal;

namespace com.ibm.mq
{
    [Implements(new string[] { "com.ibm.mq.MQSendExit" })]
    public class MQSendExitChain : MQExitChain, MQSendExit
    {
        public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQSendExitChain.java";

        internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // A null list skips the type check and is passed on as is. On the first element that is
        // not an MQSendExit, a ClassCastException with no message is thrown before collection and
        // internals are assigned, so both keep their earlier values.
        public virtual void setExitChain(List collection)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQSendExitChain", "setExitChain(List)", collection);
            if (collection != null)
            {
                Iterator enumerator = collection.iterator();
                while (enumerator.hasNext())
                {
                    object obj = enumerator.next();
                    if (!(obj is MQSendExit))
                    {
                        ClassCastException classCastException = new ClassCastException();
                        if (Trace.isOn)
                            Trace.throwing(this, "com.ibm.mq.MQSendExitChain", "setExitChain(List)",
                            classCastException);
                        throw classCastException;
                    }
                }
            }
            this.collection = new MQExitChain.ImmutableList(this, collection);
            // straighten runs first, and its output is what clumpen regroups, so the merge works
            // on the flattened sequence.
            internals = MQExitChain.straighten(this.collection);
            internals = clumpen(internals);
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQSendExitChain", "setExitChain(List)");
        }

        // Keeps the order of entries and only joins consecutive MQExternalSendExit ones. For [E1,
        // E2, J, E3], where each E is external and J is not: E1 is held, E2 is merged into it with
        // cloneAdd, J flushes the merged exit and is then added, and E3 is held and added at the
        // end. The result is [E1+E2, J, E3].
        public virtual Vector clumpen(List collection)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQSendExitChain", "clumpen(List)", collection);
            Vector vector = new Vector();
            Iterator enumerator = collection.iterator();
            MQExternalSendExit mqexternalSendExit = null;
            while (enumerator.hasNext())
            {
                object obj = enumerator.next();
                if (mqexternalSendExit == null)
                {
                    if (obj is MQExternalSendExit)
                        mqexternalSendExit = (MQExternalSendExit)obj;
                    else
                        vector.add(obj);
                }
                else if (obj is MQExternalSendExit)
                {
                    // The result of cloneAdd replaces the held exit, so a run of three or more
                    // keeps growing one merged exit.
                    mqexternalSendExit = mqexternalSendExit.cloneAdd((MQExternalSendExit)obj);
                }
                else
                {
                    vector.add(mqexternalSendExit);
                    mqexternalSendExit = null;
                    vector.add(obj);
                }
            }
            // Flushes the held exit when the list ends on an external exit; otherwise a trailing
            // run would be lost.
            if (mqexternalSendExit != null)
                vector.add(mqexternalSendExit);
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQSendExitChain", "clumpen(List)", vector);
            return vector;
        }

        // Leaves internals unset, so sendExit returns the buffer unchanged until setExitChain is
        // called.
        public MQSendExitChain()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQSendExitChain", "<init>()");
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQSendExitChain", "<init>()");
        }

        public MQSendExitChain(List collection)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQSendExitChain", "<init>(List)", collection);
            setExitChain(collection);
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQSendExitChain", "<init>(List)");
        }

        public virtual byte[] sendExit(MQChannelExit channelExitParms, MQChannelDefinition channelDefinition, byte[] agentBuffer)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQSendExitChain", "sendExit(MQChannelExit,MQChannelDefinition,byte [ ])",
                new object[] {
                    channelExitParms,
                    channelDefinition,
                    agentBuffer})
                ;
            // With no exits the input buffer is returned as given, and exitResponse is left
            // untouched.
            if (internals == null || internals.isEmpty())
            {
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.mq.MQSendExitChain", "sendExit(MQChannelExit,MQChannelDefinition,byte [ ])", agentBuffer, 1);
                return agentBuffer;
            }
            Enumeration enumeration = internals.elements();
            // exitResponse is reset to 0 before the first exit runs, and any non-zero value an
            // exit sets stops the rest. With three exits where the second sets a non-zero
            // response, the third is skipped and the second's buffer is returned.
            for (channelExitParms.exitResponse = 0; enumeration.hasMoreElements() && channelExitParms.exitResponse == 0;)
            {
                MQSendExit mqsendExit = (MQSendExit)enumeration.nextElement();
                // The returned buffer is passed to the next exit and is what this method
                // returns.
                agentBuffer = mqsendExit.sendExit(channelExitParms, channelDefinition, agentBuffer);
                // reasonCode is overwritten by each external exit that runs, so it ends up holding
                // the value from the last one.
                if (mqsendExit is MQExternalSendExit)
                    reasonCode = ((MQExternalSendExit)mqsendExit).reasonCode;
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQSendExitChain", "sendExit(MQChannelExit,MQChannelDefinition,byte [ ])", agentBuffer, 2);
            return agentBuffer;
        }

        // MQExitChain.bp() runs before the id is traced, once, at type initialisation.
        static MQSendExitChain()
        {
            MQExitChain.bp();
            if (Trace.isOn)
                Trace.data("com.ibm.mq.MQSendExitChain", "static", "SCCS id", sccsid);
        }
    }
}
