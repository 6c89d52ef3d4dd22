/*
 * Adapts a connection handle to the javax.transaction.xa XAResource contract so a transaction
 * manager can drive it. The constructor builds one JmqiXAResource from the session's JMQI object
 * and the handle. Each XA verb (start, end, prepare, commit, rollback, forget, recover and close)
 * then forwards its arguments unchanged to that object, wrapped in trace entry and exit records.
 * isSameRM unwraps either a bare JmqiXAResource or another instance of this class before
 * comparing. The timeout methods answer locally and never reach the JMQI object.
 */
using System;
using IKVM.Attributes;
using javax.transaction.xa;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;

using Boolean = java.lang.Boolean;
using Integer = java.lang.Integer;

namespace com.ibm.mq
{
    /// <summary>
    /// The constructor is protected internal, so instances come only from code in the same assembly
    /// or from subclasses, and each instance keeps its handle and inner resource for its whole
    /// life.
    /// </summary>
    [Implements(new [] { "javax.transaction.xa.XAResource" })]
    public class MQXAResource : JmqiObject, XAResource
    {
        internal const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQXAResource.java";
        internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // The connection handle this resource was built on; within this class it is read only by
        // getResourceString, to obtain its uid.
        internal Hconn hConn;

        // The object every XA call is forwarded to; it is created once in the constructor and
        // never reassigned, so all calls on one instance reach the same JMQI resource.
        private JmqiXAResource jmqiXaResource;

        [LineNumberTable(new byte[] { 53, 109, 103, 222, 231, 69, 108, 146, 103, 146 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        protected internal MQXAResource(MQSESSION session, Hconn hConn)
            : base(MQSESSION.getJmqiEnv())
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "<init>(MQSESSION,Hconn)", new Object[] { session, hConn });
            }

            this.hConn = hConn;

            // The session's JMQI object must implement JmqiXA, or this cast throws before any XA
            // resource exists; the environment then pairs it with the handle to build the resource
            // used by all later calls.
            var jmqi = (JmqiXA)session.getJmqi();
            jmqiXaResource = MQSESSION.getJmqiEnv().newJmqiXAResource(jmqi, hConn);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "<init>(MQSESSION,Hconn)");
            }
        }

        [LineNumberTable(new byte[] { 95, 103, 176, 139, 103, 146 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual void close()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "close()");
            }

            // Closing goes straight to the inner resource; the reference is kept, so XA calls made
            // on this instance afterwards are still forwarded to it.
            jmqiXaResource.close();

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "close()");
            }
        }

        [LineNumberTable(new byte[] { 79, 103, 187 })]
        private JmqiXAResource getJmqiXAResource()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQXAResource", "getJmqiXAResource()", "getter", this.jmqiXaResource);
            }

            return jmqiXaResource;
        }

        [LineNumberTable(new byte[] { 126, 103, 186, 141, 103, 150 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual int prepare(Xid xid)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "prepare(Xid)", new Object[] { xid });
            }

            // The vote from the inner resource is returned unchanged; if it throws an XAException,
            // the exception propagates and the exit trace is skipped, as in every forwarding
            // method here.
            var intValue = jmqiXaResource.prepare(xid);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "prepare(Xid)",
                    Integer.valueOf(intValue));
            }

            return intValue;
        }

        [LineNumberTable(new byte[] { 159, 91, 162, 103, 223, 4, 141, 103, 146 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual void commit(Xid xid, bool onePhase)
        {
            // The bool is turned into 0 or 1 and back before the call: true gives 1, and 1 != 0
            // gives true, so the inner commit receives exactly the caller's onePhase value.
            var onePhaseFlag = onePhase ? 1 : 0;

            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "commit(Xid,boolean)", new Object[] { xid, Boolean.valueOf(onePhaseFlag != 0) });
            }

            jmqiXaResource.commit(xid, onePhaseFlag != 0);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "commit(Xid,boolean)");
            }
        }

        [LineNumberTable(new byte[] { 160, 116, 103, 186, 140, 103, 146 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual void rollback(Xid xid)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "rollback(Xid)", new Object[] { xid });
            }

            // Rollback is forwarded as is; this class keeps no record of which Xids it has started
            // or ended.
            jmqiXaResource.rollback(xid);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "rollback(Xid)");
            }
        }

        [LineNumberTable(new byte[] { 160, 140, 103, 223, 4, 141, 103, 146 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual void start(Xid xid, int flags)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "start(Xid,int)", new Object[] { xid, Integer.valueOf(flags) });
            }

            // Flags go through untouched, and no check of their combination is made here; any
            // validation is left to the inner resource.
            jmqiXaResource.start(xid, flags);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "start(Xid,int)");
            }
        }

        [LineNumberTable(new byte[] { 160, 182, 103, 223, 4, 141, 103, 146 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual void end(Xid xid, int flags)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "end(Xid,int)", new Object[] { xid, Integer.valueOf(flags) });
            }

            jmqiXaResource.end(xid, flags);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "end(Xid,int)");
            }
        }

        [LineNumberTable(new byte[] { 160, 206, 103, 186, 140, 103, 146 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual void forget(Xid xid)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "forget(Xid)", new Object[] { xid });
            }

            // Forget is forwarded without change, like the other verbs.
            jmqiXaResource.forget(xid);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "forget(Xid)");
            }
        }

        [LineNumberTable(new byte[] { 160, 239, 103, 223, 0, 141, 103, 145 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual Xid[] recover(int flags)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "recover(int)", new Object[] { Integer.valueOf(flags) });
            }

            // The same array returned by the inner resource goes both to the trace and to the
            // caller.
            var xidArray = jmqiXaResource.recover(flags);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "recover(int)", xidArray);
            }

            return xidArray;
        }

        [LineNumberTable(new byte[] { 161, 7, 103, 154, 134, 98, 136, 103,
		98, 136, 204, 99, 103, 159, 11, 98,
		162, 173, 103, 182 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual bool isSameRM(XAResource xares)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "isSameRM(XAResource)", new Object[] { xares });
            }

            // Only two types are recognised: a bare JmqiXAResource, or another wrapper of this
            // class whose inner resource is fetched. Any other XAResource, or null (which fails
            // both type tests), leaves this variable null.
            JmqiXAResource jmqiXAResource = null;
            if (xares is JmqiXAResource)
            {
                jmqiXAResource = (JmqiXAResource)xares;
            }
            else if (xares is MQXAResource)
            {
                jmqiXAResource = ((MQXAResource)xares).getJmqiXAResource();
            }

            int sameRM;
            if (jmqiXAResource == null)
            {
                if (Trace.isOn)
                {
                    Trace.data(this, "isSameRM(XAResource)",
                        "Unable to obtain JMQI XAResource from " + xares);
                }

                // An unrecognised resource counts as a different resource manager, so the answer
                // is false without asking the JMQI layer.
                sameRM = 0;
            }
            else
            {
                // The decision is delegated to this wrapper's inner resource, compared against the
                // unwrapped one, so two wrappers give the same answer as their inner resources
                // would.
                sameRM = this.jmqiXaResource.isSameRM(jmqiXAResource) ? 1 : 0;
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "isSameRM(XAResource)",
                    Boolean.valueOf(sameRM != 0));
            }

            return sameRM != 0;
        }

        [LineNumberTable(new byte[] { 159, 37, 130, 103, 189 })]
        [Obsolete]
        public virtual void setDebugXA(bool x)
        {
            var debugFlag = x ? 1 : 0;

            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQXAResource", "setDebugXA(boolean)",
                    "setter", Boolean.valueOf(debugFlag != 0));
            }
        }

        [LineNumberTable(new byte[] { 161, 73, 103, 208, 255, 4, 72, 226,
		58, 97, 103, 177, 134, 103, 145 })]
        public virtual String getResourceString()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "getResourceString()");
            }

            String text;
            // An exception of any type while reading the uid is caught and turned into an empty
            // string, so a caller never sees a failure from this lookup.
            try
            {
                text = hConn.getUid();
            }
            catch (Exception e)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.MQXAResource",
                        "getResourceString()", e);
                }
                text = "";
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "getResourceString()", text);
            }

            return text;
        }

        [LineNumberTable(new byte[] { 161, 107, 103, 191, 0, 103, 182 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual bool setTransactionTimeout(int seconds)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQXAResource", "setTransactionTimeout(int)",
                    new Object[] { Integer.valueOf(seconds) });
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQXAResource", "setTransactionTimeout(int)",
                    Boolean.valueOf(false));
            }

            // The requested timeout is neither stored nor passed on; returning false tells the
            // transaction manager that the value was not set.
            return false;
        }

        [LineNumberTable(new byte[] { 161, 129, 98, 103, 187 })]
        [ThrowsAttribute(new[] { "javax.transaction.xa.XAException" })]
        public virtual int getTransactionTimeout()
        {
            // A fixed value is returned whatever was passed to setTransactionTimeout earlier,
            // since that method stores nothing.
            var intValue = -1;

            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQXAResource", "getTransactionTimeout()",
                    "getter", Integer.valueOf(intValue));
            }

            return intValue;
        }

		[LineNumberTable(new byte[] { 15, 103, 155 })]
		static MQXAResource()
		{
			// Runs once, when the type is first used; the identifier is written only if tracing is
			// already on at that moment.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQXAResource", "static", "SCCS id", sccsid);
			}
		}
    }
}
