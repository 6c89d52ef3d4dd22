/*
 * Holds the state kept for one intercepted object open: the object handle, the requested and
 * resolved names, the object type, the open options, the security policy, the user and the
 * connection context. Only the handle and context can come from the public constructor, and every
 * other value is filled in later through setters. isModelQueue derives its answer from the type
 * and the two names, so both names must be set before it is asked. Calling EnsureInitialized
 * forces the static constructor to run.
 */
using com.ibm.mq.constants;
using com.ibm.mq.ese.core;
using com.ibm.mq.jmqi.handles;
using java.lang;
using System;

namespace com.ibm.mq.ese.intercept
{
    public class SmqiObject : java.lang.Object
    {
        /// <summary>
        /// The body is empty, but calling any static method first runs the static constructor,
        /// which traces the sccsid when tracing is on.
        /// </summary>
        public static void EnsureInitialized()
        {
        }

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/SmqiObject.java";
        /// <summary>
        /// Starts as the MQHO_NONE handle constant until a real handle is supplied.
        /// </summary>
        private Hobj hobj;
        private string objectName;
        private string resolvedName;
        private SecurityPolicy secPolicy;
        private ConnectionContext context;
        private EseUser user;
        private int mqObjectType;
        private int openOpts;

        /// <summary>
        /// Leaves context, user and policy null, and type and open options zero, until the setters
        /// fill them.
        /// </summary>
        protected internal SmqiObject()
            : base()
        {
            hobj = CMQC.jmqi_MQHO_NONE;
            objectName = "";
            resolvedName = "";
        }

        public SmqiObject(Hobj hobj, ConnectionContext connectionContext)
            : base()
        {
            // Overwritten by the next assignment. The name fields start as "" so their getters
            // return null only if a setter passes null.
            this.hobj = CMQC.jmqi_MQHO_NONE;
            objectName = "";
            resolvedName = "";
            this.hobj = hobj;
            context = connectionContext;
        }

        public virtual void setObjectName(string name)
        {
            objectName = name;
        }

        public virtual string getObjectName()
        {
            return objectName;
        }

        public virtual void setMqObjectType(int mqObjectType)
        {
            this.mqObjectType = mqObjectType;
        }

        public virtual int getMqObjectType()
        {
            return mqObjectType;
        }

        public virtual void setOpenOpts(int options)
        {
            openOpts = options;
        }

        public virtual SecurityPolicy getSecPolicy()
        {
            return secPolicy;
        }

        public virtual void setSecPolicy(SecurityPolicy policy)
        {
            secPolicy = policy;
        }

        public virtual Hobj getHobj()
        {
            return hobj;
        }

        public virtual void setHobj(Hobj hobj)
        {
            this.hobj = hobj;
        }

        public virtual void setResolvedName(string resolvedName)
        {
            this.resolvedName = resolvedName;
        }

        public virtual string getResolvedName()
        {
            return resolvedName;
        }

        /// <summary>
        /// True only for a queue whose resolved name differs from the requested one. For example,
        /// opening "A" resolved to "B" gives true. If resolvedName was never set it stays "", so
        /// any non-empty objectName gives true. string.Equals treats two nulls as equal.
        /// </summary>
        public virtual bool isModelQueue()
        {
            return mqObjectType == CMQC.MQOT_Q && !string.Equals(objectName, resolvedName);
        }

        public virtual int getOpenOpts()
        {
            return openOpts;
        }

        public virtual void setUser(EseUser userInfo)
        {
            user = userInfo;
        }

        public virtual EseUser getUser()
        {
            return user;
        }

        public virtual ConnectionContext getContext()
        {
            return context;
        }

        /// <summary>
        /// Only the handle is written out; the names and other fields are left out.
        /// </summary>
        public override string toString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("hobj: '").append(hobj);
            return stringBuffer.toString();
        }

        static SmqiObject()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.intercept.SmqiObject", "static", "SCCS id", sccsid);
        }
    }
}
