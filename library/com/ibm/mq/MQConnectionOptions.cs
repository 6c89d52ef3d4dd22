using System;
using java.nio;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq;
using MQException = com.ibm.mq.MQException;
using MQSESSION = com.ibm.mq.MQSESSION;
using MQ = com.ibm.mq.MQC;
using MQCNO = com.ibm.mq.jmqi.MQCNO;
using MQCD = com.ibm.mq.exits.MQCD;
using System.Runtime.CompilerServices;

namespace com.ibm.mq
{
    /// <summary>
    /// Specifies the options for the connect or reconnect operation.
    /// 
    /// MQConnectionOptions extends from the JMQI Implementation class JmqiObject.
    /// </summary>
    public class MQConnectionOptions : com.ibm.mq.jmqi.JmqiObject
    {
        /*
	    * Start of main class
	    * =====================================================================
	    */

        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQConnectionOptions.java";

        /// <summary>The MQCNO structure ID.</summary>
        public const string MQCNO_STRUCT_ID = "CNO ";

        /// <summary>
        /// Shared by every instance and handed out by reference through MQCNO_STRUCT_ID_ARRAY and
        /// getStructIdAsArray, so writing into the returned array changes it for all callers.
        /// </summary>
        internal static char[] structIdArray;     // MQCNO structure ID as characters
        /// <summary>
        /// Set from MQC.MQCT_NONE_ARRAY in the static constructor and returned by reference through
        /// MQCT_NONE.
        /// </summary>
        internal static char[] connTagNone;       // Empty connection tag

        /// <summary>
        /// Holds version, options, connection tag, connection id and the TLS and security links;
        /// the setters below raise its version as needed but never lower it.
        /// </summary>
        private MQCNO jmqiStructure;           // MQCNO placeholder
        private string structId;
        /// <summary>
        /// Once true it stays true for the life of this object: setOptions only ever sets it, and
        /// setMQSCO sets it unconditionally.
        /// </summary>
        private bool requiresFAP8;             // Indicates if FAP8 is required
        private MQChannelDefinition clientConn; // Client Channel Definition (MQCD)
        private MQSSLConfigurationOptions SSLConfig; // MQSSLConfiguration Options (MQSCO)
        private MQConnectionSecurityParameters securityParms; // MQConnectionSecurityParameters (MQCSP)

        /*
	    * Beginning of external public API section.
	    * =====================================================================
	    */
        /// <summary>
        /// Constructor.
        /// </summary>
        public MQConnectionOptions() : base(MQSESSION.getJmqiEnv())
        {
            // Instance data initialisation
            jmqiStructure = MQSESSION.getJmqiEnv().newMQCNO();
            // Instance copy of the id; getStructIdAsArray returns the shared static array, not a
            // conversion of this string.
            structId = MQCNO_STRUCT_ID;
            requiresFAP8 = false;
            clientConn = null;
            SSLConfig = null;
            securityParms = null;

            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQConnectionOptions", "<init>()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQConnectionOptions", "<init>()");
            }
        } // end constructor

        /*
        * getStructId
        *
        * Return the MQCNO structure ID
        *
        */
        public virtual string getStructId()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getStructId()", "getter", structId);
            }
            return structId;
        } // getStructId()

        /*
        * getStructIdAsArray
        *
        * Return the MQCNO structure ID as a character array
        */
        public virtual char[] getStructIdAsArray()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getStructIdAsArray()",
                            "getter", structIdArray);
            }
            return structIdArray;
        } // getStructIdAsArray()

        /*
        * setVersion
        *
        * Set the MQCNO version field
        *
        */
        public virtual void setVersion(int i)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "setVersion(int)",
                "setter", java.lang.Integer.valueOf(i));
            }
            // Stored as given with no range check, so a value set here can later be raised by
            // setMQCD, setConnTag, setConnectionId, setMQSCO or setMQCSP, but is never lowered by
            // them.
            jmqiStructure.setVersion(i);
        }

        /*
        * getVersion
        *
        * Get the MQCNO version field
        *
        */
        public virtual int getVersion()
        {
            int i = jmqiStructure.getVersion();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getVersion()",
                "getter", java.lang.Integer.valueOf(i));
            }
            return i;
        }

        /*
        * setOptions
        *
        * Set the MQCNO options field
        *
        */
        public virtual void setOptions(int opts)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "setOptions(int)",
                "setter", java.lang.Integer.valueOf(opts));
            }
            // The whole options word is replaced, but requiresFAP8 is not cleared when the
            // connection-tag bits are absent, so an earlier true survives a later call without
            // them.
            jmqiStructure.setOptions(opts);

            // Any one of the four restrict or serialize connection-tag options is enough to
            // require FAP8; for example, passing MQCNO_SERIALIZE_CONN_TAG_QSG alone sets the flag.
            if ((opts & MQC.MQCNO_RESTRICT_CONN_TAG_Q_MGR) != 0
                    || (opts & MQC.MQCNO_RESTRICT_CONN_TAG_QSG) != 0
                    || (opts & MQC.MQCNO_SERIALIZE_CONN_TAG_Q_MGR) != 0
                    || (opts & MQC.MQCNO_SERIALIZE_CONN_TAG_QSG) != 0)
            {
                requiresFAP8 = true;
            }
        }

        /*
        * getOptions
        *
        * Get the MQCNO options field
        */
        public virtual int getOptions()
        {
            int i = jmqiStructure.getOptions();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getOptions()",
                "getter", java.lang.Integer.valueOf(i));
            }
            return i;
        }

        /*
        * setMQCD
        *
        * Set the MQCD structure ( Client Channel Definition)
        *
        */
        public virtual void setMQCD(MQChannelDefinition cd)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "setMQCD(MQChannelDefinition)",
                "setter", cd);
            }
            // Only the reference is kept here; the MQCD is written into the MQCNO later by
            // getJMQIStructure, so changes made to cd after this call still reach the structure.
            clientConn = cd;

            // An MQCD needs at least FAP2 so check that here
            if (jmqiStructure.getVersion() < MQC.MQCNO_VERSION_2)
            {
                // Raising happens only when the version is below 2; a version already at 5 stays
                // at 5.
                jmqiStructure.setVersion(MQC.MQCNO_VERSION_2);
            }
        }

        /*
        * getMQCD
        *
        * Get the MQCD instance ( Client Channel Definition)
        */
        public virtual MQChannelDefinition getMQCD()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getMQCD()", "getter", clientConn);
            }
            return this.clientConn;
        }

        /*
        * setConnTag
        *
        * Set the MQCNO connection tag
        *
        */
        public virtual void setConnTag(byte[] b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQConnectionOptions", "setConnTag(byte [ ])", new object[] { b });
            }
            jmqiStructure.setConnTag(b);

            // A ConnTag needs at least FAP3 so check that here
            if (jmqiStructure.getVersion() < MQC.MQCNO_VERSION_3)
            {
                // Raises to version 3 only if lower; for example, after setConnTag the version
                // goes from 1 to 3, and a later setConnectionId then raises it to 5.
                jmqiStructure.setVersion(MQC.MQCNO_VERSION_3);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQConnectionOptions", "setConnTag(byte [ ])");
            }
        }

        /*
        * getConnTag
        *
        * Get the MQCNO connection tag
        */
        public virtual byte[] getConnTag()
        {
            byte[] b = jmqiStructure.getConnTag();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getConnTag()",
                "getter", b);
            }
            return b;
        }

        /*
        * setConnectionId
        *
        * Set the MQCNO connection id
        *
        */
        public virtual void setConnectionId(byte[] b)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQConnectionOptions", "setConnectionId(byte [ ])", new object[] { b });
            }
            jmqiStructure.setConnectionId(b);

            // A ConnectionId needs at least FAP5 so check that here
            if (jmqiStructure.getVersion() < MQC.MQCNO_VERSION_5)
            {
                // The connection id needs version 5, so any lower version, including 3 or 4 set by
                // earlier calls, is raised to 5.
                jmqiStructure.setVersion(MQC.MQCNO_VERSION_5);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQConnectionOptions", "setConnectionId(byte [ ])");
            }
        }

        /*
        * getConnectionId
        *
        * Get the MQCNO connection id
        */
        public virtual byte[] getConnectionId()
        {
            byte[] b = jmqiStructure.getConnectionId();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getConnectionId()",
                "getter", b);
            }
            return b;
        }

        /*
        * setMQSCO
        *
        * Set the MQSCO structure (SSL Configuration Options)
        */
        public virtual void setMQSCO(MQSSLConfigurationOptions sco)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQConnectionOptions", "setMQSCO(MQSSLConfigurationOptions)", new object[] { sco });
            }
            SSLConfig = sco;

            // Setting any MQSCO, even one that asks for no FIPS, marks the connection as needing
            // FAP8.
            requiresFAP8 = true;

            // sco is dereferenced here, so a null argument throws after SSLConfig and requiresFAP8
            // have already been set and before the version is raised.
            jmqiStructure.setSslConfig(sco.getJMQIStructure());

            // An MQSCO needs at least FAP4 so check that here
            if (jmqiStructure.getVersion() < MQC.MQCNO_VERSION_4)
            {
                jmqiStructure.setVersion(MQC.MQCNO_VERSION_4);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQConnectionOptions", "setMQSCO(MQSSLConfigurationOptions)");
            }
        }

        /*
        * getMQSCO
        *
        * Get the MQSCO instance ( SSL Configuration Options)
        */
        public virtual MQSSLConfigurationOptions getMQSCO()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getMQSCO()", "getter", SSLConfig);
            }
            return this.SSLConfig;
        }

        /*
        * setMQCSP
        *
        * Sets the security parameters for the connection - known as MQCSP
        */
        public virtual void setMQCSP(MQConnectionSecurityParameters csp)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQConnectionOptions", "setMQCSP(MQConnectionSecurityParameters)", new object[] { csp });
            }
            this.securityParms = csp;

            // csp is dereferenced here, so a null argument throws after securityParms is set but
            // before the version is raised to 5.
            jmqiStructure.setSecurityParms(csp.getJMQIStructure());

            // An MQCSP needs at least FAP5 so check that here
            if (jmqiStructure.getVersion() < MQC.MQCNO_VERSION_5)
            {
                jmqiStructure.setVersion(MQC.MQCNO_VERSION_5);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQConnectionOptions", "setMQCSP(MQConnectionSecurityParameters)");
            }
        }

        /*
        * getMQCSP
        *
        * Get the MQCSP instance (Connection Security Parameters)
        */
        public virtual MQConnectionSecurityParameters getMQCSP()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getMQCSP()", "getter", securityParms);
            }
            return this.securityParms;
        }

        /*
        * getRequiresFAP8
        *
        * Returns whether this connect object requires FAP8
        */
        public virtual bool getRequiresFAP8()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getRequiresFAP8()",
                "getter", java.lang.Boolean.valueOf(requiresFAP8));
            }
            return requiresFAP8;
        }

        /*
        * getJMQIStructure
        *
        * Returns a reference to the underlying JMQI MQCNO object
        *
        * If an MQCNO needs at least FAP2 for setting the MQCD, at least
        * FAP3 for setting the conn tags and at least FAP4 for the MQSCO,
        * things will have been done in the right order when this method
        * is called
        */
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual MQCNO getJMQIStructure()
        {
            // The FIPS setting is read from SSLConfig each time this is called, so the MQCD handed
            // to JMQI reflects the TLS options in effect now, not at setMQCD time.
            int FIPS = 0;

            // Without an MQSCO, FIPS stays 0, so the MQCD is built with FIPS not required.
            if (SSLConfig != null)
            {
                if (SSLConfig.isFipsRequired())
                {
                    FIPS = MQC.MQSSL_FIPS_YES;
                }
            }

            // The client connection is re-derived and written into the MQCNO on every call; if no
            // MQCD was set, whatever client connection the MQCNO already holds is left as is.
            if (clientConn != null)
            {
                jmqiStructure.setClientConn(clientConn.getJMQIStructure(
                                            (FIPS == MQC.MQSSL_FIPS_YES) ? true : false));
            }

            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.MQConnectionOptions", "getJMQIStructure()",
                "getter", jmqiStructure);
            }
            // The live MQCNO is returned rather than a copy, so changes made through this object
            // after the call show up in the returned structure.
            return jmqiStructure;
        }

        /*
        * Static initialisation
        */
        static MQConnectionOptions()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.MQConnectionOptions", "static", "SCCS id", sccsid);
            }
            // The same four characters as MQCNO_STRUCT_ID.
            structIdArray = new char[] { 'C', 'N', 'O', ' ' };
            connTagNone = MQC.MQCT_NONE_ARRAY;
        }

        /// <summary>The MQCNO structure ID as a character array.</summary>
        public static char[] MQCNO_STRUCT_ID_ARRAY
        {
            get
            {
                return structIdArray;
            }
        }

        /// <summary>The empty connection tag.</summary>
        public static char[] MQCT_NONE
        {
            get
            {
                return connTagNone;
            }
        }
    } // end public class
}
