/*
 * Records a queue opened through a model queue: the connection, the queue manager name, the
 * SmqiObject describing the model queue open, and every object handle later opened on the result.
 * Handles accumulate through addChildHobj into a set, and callers read that same set back.
 */
using com.ibm.mq.jmqi.handles;
using java.lang;
using java.util;
using System;

namespace com.ibm.mq.ese.intercept
{
    public class TemporaryQueueInfo : java.lang.Object
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/TemporaryQueueInfo.java";
        private Hconn hconn;
        private string qmgrName;
        private SmqiObject modelQinfo;
        /// <summary>
        /// A HashSet, so a handle equal to one already stored is kept once.
        /// </summary>
        private Set childHobjs;

        public TemporaryQueueInfo(Hconn hconn, string qmgr, SmqiObject qinfo)
            : base()
        {
            qmgrName = "";
            childHobjs = new java.util.HashSet();
            this.hconn = hconn;
            qmgrName = qmgr;
            modelQinfo = qinfo;
        }

        public virtual SmqiObject getModelQinfo()
        {
            return modelQinfo;
        }

        public virtual string getQmgrName()
        {
            return qmgrName;
        }

        /// <summary>
        /// Returns the live set rather than a copy, so changes made by the caller alter this
        /// object's state.
        /// </summary>
        public virtual Set getChildHobjs()
        {
            return childHobjs;
        }

        public virtual void addChildHobj(Hobj openedHobj)
        {
            childHobjs.add(openedHobj);
        }

        public virtual Hconn getHconn()
        {
            return hconn;
        }

        /// <summary>
        /// Builds "resolved-name@queue-manager" from the model open's resolved name. It throws if
        /// modelQinfo is null.
        /// </summary>
        public override string toString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(97);
            stringBuffer.append(modelQinfo.getResolvedName()).append('@').append(qmgrName);
            return stringBuffer.toString();
        }

        static TemporaryQueueInfo()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.intercept.TemporaryQueueInfo", "static", "SCCS id", sccsid);
        }
    }
}
