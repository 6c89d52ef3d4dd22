/*
 * Holds one MQSCO structure, created from the session's JMQI environment, and exposes its fields
 * through getters and setters that read or write that structure directly, tracing each value when
 * Trace.isOn. setKeyResetCount and setFipsRequired also raise the structure's version to 2 if it
 * is lower, while setVersion writes any value unchecked. getStructId and getAuthInfoRecCount
 * return fixed values and never touch the structure. The four accelerator properties read static
 * fields that the static constructor sets to null.
 */
#pragma warning disable 108, 109

using System.Runtime.CompilerServices;
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using IKVM.Attributes;

namespace com.ibm.mq
{
    public class MQSSLConfigurationOptions : JmqiObject
    {
        internal new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQSSLConfigurationOptions.java";

        internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        /// <summary>
        /// Returns the same structure that every setter on this object writes to, not a fresh one.
        /// </summary>
        protected internal virtual MQSCO getJMQIStructure()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "getJMQIStructure()", "getter", jmqiStructure);
            return jmqiStructure;
        }

        /// <summary>
        /// The count is stored unvalidated. If the version is below 2 it is raised to 2, so a
        /// structure at version 1 ends at 2 and one at 3 stays at 3.
        /// </summary>
        public virtual void setKeyResetCount(int c)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "setKeyResetCount(int)", "setter", c);
            jmqiStructure.setKeyResetCount(c);
            // The version check runs after the count is stored, so the new field and the version
            // change land together.
            if (jmqiStructure.getVersion() < 2)
                jmqiStructure.setVersion(2);
        }

        public virtual bool isFipsRequired()
        {
            // Only a stored value of exactly 1 reads as true; 0, or any other value written
            // through the structure directly, reads as false.
            bool flag = jmqiStructure.getFipsRequired() == 1;
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "isFipsRequired()", "getter", java.lang.Boolean.valueOf(flag));
            return flag;
        }

        /// <summary>
        /// The bool is stored as 1 or 0, and the version is raised to at least 2, in the same way
        /// as in setKeyResetCount.
        /// </summary>
        public virtual void setFipsRequired(bool b)
        {
            bool flag = b;
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQSSLConfigurationOptions", "setFipsRequired(boolean)", java.lang.Boolean.valueOf(flag));
            if (flag)
                jmqiStructure.setFipsRequired(1);
            else
                jmqiStructure.setFipsRequired(0);
            if (jmqiStructure.getVersion() < 2)
                jmqiStructure.setVersion(2);
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQSSLConfigurationOptions", "setFipsRequired(boolean)");
        }

        /// <summary>
        /// The value goes straight to the structure with no range check, so this can lower the
        /// version below 2 even after a setter has raised it.
        /// </summary>
        public virtual void setVersion(int i)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "setVersion(int)", "setter", i);
            jmqiStructure.setVersion(i);
        }

        /// <summary>
        /// Returns the class constant and does not read the id from the wrapped structure.
        /// </summary>
        public virtual string getStructId()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "getStructId()", "getter", MQSCO_STRUCT_ID);
            return MQSCO_STRUCT_ID;
        }

        public virtual int getVersion()
        {
            int i = jmqiStructure.getVersion();
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "getVersion()", "getter", i);
            return i;
        }

        public virtual void setKeyRepository(string rep)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "setKeyRepository(String)", "setter", rep);
            jmqiStructure.setKeyRepository(rep);
        }

        public virtual string getKeyRepository()
        {
            string s = jmqiStructure.getKeyRepository();
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "getKeyRepository()", "getter", s);
            return s;
        }

        public virtual void setCryptoHardware(string cry)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "setCryptoHardware(String)", "setter", cry);
            jmqiStructure.setCryptoHardware(cry);
        }

        public virtual string getCryptoHardware()
        {
            string s = jmqiStructure.getCryptoHardware();
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "getCryptoHardware()", "getter", s);
            return s;
        }

        /// <summary>
        /// Always returns 0 whatever the structure holds, and traces that 0.
        /// </summary>
        public virtual int getAuthInfoRecCount()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "getAuthInfoRecCount()", "getter", 0);
            return 0;
        }

        public virtual int getKeyResetCount()
        {
            int i = jmqiStructure.getKeyResetCount();
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.MQSSLConfigurationOptions", "getKeyResetCount()", "getter", i);
            return i;
        }

        /// <summary>
        /// Value 0.
        /// </summary>
        public const int RESET_COUNT_DEFAULT = 0;

        /// <summary>
        /// The base constructor and the new structure both take their environment from
        /// MQSESSION.getJmqiEnv(). The structure is created before any other statement, so every
        /// accessor finds it set once construction returns.
        /// </summary>
        public MQSSLConfigurationOptions() : base(MQSESSION.getJmqiEnv())
        {
            jmqiStructure = MQSESSION.getJmqiEnv().newMQSCO();
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.MQSSLConfigurationOptions", "<init>()");
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.MQSSLConfigurationOptions", "<init>()");
        }

        /// <summary>
        /// Every accessor except getStructId and getAuthInfoRecCount reads or writes this
        /// structure.
        /// </summary>
        private MQSCO jmqiStructure;

        public const string MQSCO_STRUCT_ID = "SCO ";

        /// <summary>
        /// Backing field for GSK_ACCELERATOR_RAINBOW_CS_OFF; the static constructor sets it to
        /// null.
        /// </summary>
        internal static string gskAcceleratorRainbowCsOff;

        /// <summary>
        /// Read-only property that returns the internal static field as it stands.
        /// </summary>
        public static string GSK_ACCELERATOR_RAINBOW_CS_OFF
        {
            [HideFromJava]
            get { return gskAcceleratorRainbowCsOff; }
        }

        internal static string gskAcceleratorRainbowCsOn;

        public static string GSK_ACCELERATOR_RAINBOW_CS_ON
        {
            [HideFromJava]
            get { return gskAcceleratorRainbowCsOn; }
        }

        internal static string gskAcceleratorNcipherNfOff;

        public static string GSK_ACCELERATOR_NCIPHER_NF_OFF
        {
            [HideFromJava]
            get { return gskAcceleratorNcipherNfOff; }
        }

        internal static string gskAcceleratorNcipherNfOn;

        public static string GSK_ACCELERATOR_NCIPHER_NF_ON
        {
            [HideFromJava]
            get { return gskAcceleratorNcipherNfOn; }
        }

        /// <summary>
        /// Runs once when the type is first used. It traces the id string, then sets all four
        /// accelerator fields to null, so each property returns null unless other code assigns the
        /// internal fields.
        /// </summary>
        static MQSSLConfigurationOptions()
        {
            if (Trace.isOn)
                Trace.data("com.ibm.mq.MQSSLConfigurationOptions", "static", "SCCS id", sccsid);
            gskAcceleratorRainbowCsOff = null;
            gskAcceleratorRainbowCsOn = null;
            gskAcceleratorNcipherNfOff = null;
            gskAcceleratorNcipherNfOn = null;
        }
    }
}
