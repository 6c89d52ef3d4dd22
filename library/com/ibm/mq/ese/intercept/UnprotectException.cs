/*
 * Exception carrying an AMBIException and turning it into a queue manager reason code for the
 * caller.
 */
using com.ibm.mq.ese.core;
using System;

namespace com.ibm.mq.ese.intercept
{
    [Serializable]
    public class UnprotectException : java.lang.Exception
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/UnprotectException.java";
        private AMBIException ambiException;
        private const long serialVersionUID = 3003152892300216069L;

        public UnprotectException(AMBIException e)
            : base()
        {
            ambiException = e;
        }

        /// <summary>
        /// Uses the wrapped exception's own reason when it is an EseMQException, and falls back to
        /// MQRC_SECURITY_ERROR otherwise. A null ambiException fails the type test, so it also
        /// yields MQRC_SECURITY_ERROR.
        /// </summary>
        public virtual int getReasonCode()
        {
            return ambiException is com.ibm.mq.ese.service.EseMQException ? ((com.ibm.mq.ese.service.EseMQException)(object)ambiException).getReason() : com.ibm.mq.constants.CMQC.MQRC_SECURITY_ERROR;
        }

        public virtual AMBIException getAmbiException()
        {
            return ambiException;
        }

        /// <summary>
        /// Restores only the base exception state. ambiException stays null, so getReasonCode on a
        /// deserialized instance returns MQRC_SECURITY_ERROR.
        /// </summary>
        protected UnprotectException(System.Runtime.Serialization.SerializationInfo a, System.Runtime.Serialization.StreamingContext b)
                : base(a, b)
        {
        }

        static UnprotectException()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.intercept.UnprotectException", "static", "SCCS id", sccsid);
        }
    }
}
