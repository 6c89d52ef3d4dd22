/*
 * Holds the user ID, password, authentication type and version for a connection by wrapping a
 * single MQCSP structure. That structure is created from the session's JMQI environment when the
 * object is built. Every getter reads straight from the structure and every setter writes straight
 * into it, so the object keeps no copy of these values. getJMQIStructure hands the same structure
 * on to other code. When tracing is on, each access is logged, with the password replaced by
 * asterisks.
 */
namespace com.ibm.mq
{
    using System;
    using global::com.ibm.msg.client.commonservices.trace;
    using global::com.ibm.mq.exits;
    using global::com.ibm.mq.jmqi;
    using java.lang;

    public class MQConnectionSecurityParameters : JmqiObject
    {
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQConnectionSecurityParameters.java";
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// Assigned only in the constructor, so every accessor works on the same structure for the
        /// life of the object.
        /// </summary>
        private MQCSP jmqiStructure;
        public const string MQCSP_STRUCT_ID = "CSP ";

        static MQConnectionSecurityParameters()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.MQConnectionSecurityParameters", "static", "SCCS id", sccsid);
            }
        }

        /// <summary>
        /// Returns the live structure rather than a copy, so any later setter call on this object
        /// also changes what the caller holds.
        /// </summary>
        protected internal virtual MQCSP getJMQIStructure()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionSecurityParameters", "getJMQIStructure()", "getter", this.jmqiStructure);
            }
            return this.jmqiStructure;
        }

        /// <summary>
        /// Both the base object and the structure come from the environment returned by
        /// MQSESSION.getJmqiEnv(). The structure starts with whatever defaults newMQCSP gives it.
        /// </summary>
        public MQConnectionSecurityParameters() : base(MQSESSION.getJmqiEnv())
        {
            this.jmqiStructure = MQSESSION.getJmqiEnv().newMQCSP();
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQConnectionSecurityParameters", "<init>()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQConnectionSecurityParameters", "<init>()");
            }
        }

        public virtual int getAuthenticationType()
        {
            int authenticationType = this.jmqiStructure.getAuthenticationType();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionSecurityParameters", "getAuthenticationType()", "getter", authenticationType);
            }
            return authenticationType;
        }

        public virtual string getCSPPassword()
        {
            // The real value goes back to the caller and only the trace entry is masked. A null
            // password is traced as null, so the trace still shows whether one was set.
            string cspPassword = this.jmqiStructure.getCspPassword();
            if (Trace.isOn)
            {
                Trace.data(this, "getCSPPassword()", (cspPassword != null) ? "********" : null);
            }
            return cspPassword;
        }

        public virtual int getCSPPasswordLength()
        {
            string cspPassword = this.jmqiStructure.getCspPassword();
            // Worked out from the stored string, not from a stored length field: a null password
            // gives 0 and "secret" gives 6. The trace records -1, never the real length.
            int length = (cspPassword == null) ? 0 : cspPassword.Length;
            if (Trace.isOn)
            {
                Trace.data(this, "getCSPPasswordLength()", -1);
            }
            return length;
        }

        public virtual string getCSPUserId()
        {
            string cspUserId = this.jmqiStructure.getCspUserId();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionSecurityParameters", "getCSPUserId()", "getter", cspUserId);
            }
            return cspUserId;
        }

        public virtual int getCSPUserIdLength()
        {
            string cspUserId = this.jmqiStructure.getCspUserId();
            // A null user ID gives 0; otherwise this is the string's char count, so "app" gives 3.
            int length = (cspUserId == null) ? 0 : cspUserId.Length;
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionSecurityParameters", "getCSPUserIdLength()", "getter", length);
            }
            return length;
        }

        public virtual int getVersion()
        {
            int version = this.jmqiStructure.getVersion();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionSecurityParameters", "getVersion()", "getter", version);
            }
            return version;
        }

        public virtual void setAuthenticationType(int i)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionSecurityParameters", "setAuthenticationType(int)", "setter", i);
            }
            // Only 0 and 1 are stored as given. Any other value, such as 2 or -1, is replaced by 0
            // without an error, so the structure never holds another type. The requested value is
            // traced before this check.
            if ((i == 0) || (i == 1))
            {
                this.jmqiStructure.setAuthenticationType(i);
            }
            else
            {
                this.jmqiStructure.setAuthenticationType(0);
            }
        }

        public virtual void setCSPPassword(string password)
        {
            if (Trace.isOn)
            {
                // A non-null password is masked with asterisks in the trace. A null password is
                // traced and stored as null.
                Trace.data(this, "com.ibm.mq.MQConnectionSecurityParameters", "setCSPPassword(String)", "setter", (password != null) ? "********" : password);
            }
            this.jmqiStructure.setCspPassword(password);
        }

        public virtual void setCSPUserId(string id)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionSecurityParameters", "setCSPUserId(String)", "setter", id);
            }
            this.jmqiStructure.setCspUserId(id);
        }

        public virtual void setVersion(int i)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionSecurityParameters", "setVersion(int)", "setter", i);
            }
            // No range check is made here, unlike setAuthenticationType; any int goes straight
            // into the structure.
            this.jmqiStructure.setVersion(i);
        }
    }
}
