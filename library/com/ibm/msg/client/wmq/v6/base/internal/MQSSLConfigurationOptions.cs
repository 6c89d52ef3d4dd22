/*
 * Wraps one MQSCO structure for SSL configuration options and passes its values through traced
 * getters and setters. The structure is obtained from the session's JMQI environment when the
 * object is constructed. Most instance methods read or write that structure directly, and each
 * emits a trace record only while Trace.isOn is set. setFipsRequired and setKeyResetCount also
 * raise the structure's version to at least 2. A later setVersion call with a lower number undoes
 * that raise, so the order of calls matters.
 */
using System;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;

using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
    public class MQSSLConfigurationOptions : JmqiObject
    {
        public const string sccsid1 = @"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQSSLConfigurationOptions.java";
        /// <summary>
        /// Runs once per type: it traces the identification string and then sets all four
        /// accelerator fields to null. The matching properties therefore return null unless other
        /// internal code assigns these fields.
        /// </summary>
        static MQSSLConfigurationOptions()
        {
            if (Trace.isOn)
                Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "static", "SCCS id", sccsid1);
            GSK_ACCELERATOR_NCIPHER_NF_OFF_ = null;
            GSK_ACCELERATOR_NCIPHER_NF_ON_ = null;
            GSK_ACCELERATOR_RAINBOW_CS_OFF_ = null;
            GSK_ACCELERATOR_RAINBOW_CS_ON_ = null;
        }

        /// <summary>
        /// Returns the static field as it stands. After static initialization this is null.
        /// </summary>
        public static string GSK_ACCELERATOR_NCIPHER_NF_OFF {
			[HideFromJava]
            get
            {
                return GSK_ACCELERATOR_NCIPHER_NF_OFF_;
            }
        }

        public static string GSK_ACCELERATOR_NCIPHER_NF_ON {
			[HideFromJava]
            get
            {
                return GSK_ACCELERATOR_NCIPHER_NF_ON_;
            }
        }

        public static string GSK_ACCELERATOR_RAINBOW_CS_OFF {
			[HideFromJava]
            get
            {
                return GSK_ACCELERATOR_RAINBOW_CS_OFF_;
            }
        }

        public static string GSK_ACCELERATOR_RAINBOW_CS_ON {
			[HideFromJava]
            get
            {
                return GSK_ACCELERATOR_RAINBOW_CS_ON_;
            }
        }

        /// <summary>
        /// Returns the same structure that every setter here writes, so a caller sees the values
        /// set through this wrapper.
        /// </summary>
        protected internal virtual MQSCO getJMQIStructure()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "getJMQIStructure()", "getter", jmqiStructure);
            return jmqiStructure;
        }

		/// <summary>
		/// Passes the number straight through with no range check, so it can bring the version back
		/// below 2 after setFipsRequired or setKeyResetCount raised it.
		/// </summary>
		public virtual void  setVersion(int i)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "setVersion(int)", "setter", java.lang.Integer.valueOf(i));
			jmqiStructure.setVersion(i);
		}
		
		public virtual void  setFipsRequired(bool b)
		{
			// The structure stores this option as an integer flag: true becomes 1 and false
			// becomes 0.
			int num = b?1:0;
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "setFipsRequired(boolean)", "setter", java.lang.Boolean.valueOf(num != 0));
			if (num != 0)
			{
				jmqiStructure.setFipsRequired(1);
			}
			else
			{
				jmqiStructure.setFipsRequired(0);
			}
			// FIPS is only carried from version 2 on, so a lower version is raised. For example,
			// version 1 becomes 2, while version 3 is left unchanged.
			if (jmqiStructure.getVersion() < 2)
			{
				jmqiStructure.setVersion(2);
			}
		}
		
		public virtual void  setKeyResetCount(int c)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "setKeyResetCount(int)", "setter", java.lang.Integer.valueOf(c));
			jmqiStructure.setKeyResetCount(c);
			// A reset count needs version 2 as well, and the version is only ever raised here,
			// never lowered.
			if (jmqiStructure.getVersion() < 2)
			{
				jmqiStructure.setVersion(2);
			}
		}
		
		/// <summary>
		/// Returns the constant 0 without reading the wrapped structure, and the trace logs that
		/// same constant.
		/// </summary>
		public virtual int getAuthInfoRecCount()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "getAuthInfoRecCount()", "getter", java.lang.Integer.valueOf(0));
			return 0;
		}
		
		public virtual System.String getCryptoHardware()
		{
			System.String result = jmqiStructure.getCryptoHardware();
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "getCryptoHardware()", "getter", result);
			return result;
		}
		
		public virtual System.String getKeyRepository()
		{
			System.String result = jmqiStructure.getKeyRepository();
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "getKeyRepository()", "getter", result);
			return result;
		}
		
		public virtual int getKeyResetCount()
		{
			int result = jmqiStructure.getKeyResetCount();
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "getKeyResetCount()", "getter", java.lang.Integer.valueOf(result));
			return result;
		}
		
		/// <summary>
		/// Returns the four-character constant "SCO " with its trailing space, not a value read
		/// from the structure.
		/// </summary>
		public virtual System.String getStructId()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "getStructId()", "getter", MQSCO_STRUCT_ID);
			return MQSCO_STRUCT_ID;
		}

        public virtual int getVersion()
        {
            int result = jmqiStructure.getVersion();
            if (Trace.isOn)
                Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "getVersion()", "getter", java.lang.Integer.valueOf(result));
            return result;
        }

		/// <summary>
		/// Only an exact 1 counts as required. A stored 0 or any other number, such as 2, yields
		/// false.
		/// </summary>
		public virtual bool isFipsRequired()
		{
			bool flag = jmqiStructure.getFipsRequired() == 1;
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "isFipsRequired()", "getter", java.lang.Boolean.valueOf(flag));
			return flag;
		}
		
		public virtual void  setCryptoHardware(System.String cry)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "setCryptoHardware(String)", "setter", cry);
			jmqiStructure.setCryptoHardware(cry);
		}
		
		public virtual void  setKeyRepository(System.String rep)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "setKeyRepository(String)", "setter", rep);
			jmqiStructure.setKeyRepository(rep);
		}
		
		/// <summary>
		/// The base class receives the environment first. The structure is then created before the
		/// entry trace, so it exists before any accessor can be called.
		/// </summary>
		public MQSSLConfigurationOptions() : base(MQSESSION.getJmqiEnv())
		{
            jmqiStructure = MQSESSION.getJmqiEnv().newMQSCO();
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "<init>()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQSSLConfigurationOptions", "<init>()");
		}

        internal const string copyright_notice = @"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        /// <summary>
        /// The constructor does not write this value, so the starting reset count is whatever
        /// newMQSCO supplies.
        /// </summary>
        public const int RESET_COUNT_DEFAULT = 0;
        internal static System.String GSK_ACCELERATOR_NCIPHER_NF_OFF_;
        internal static System.String GSK_ACCELERATOR_NCIPHER_NF_ON_;
        internal static System.String GSK_ACCELERATOR_RAINBOW_CS_OFF_;
        internal static System.String GSK_ACCELERATOR_RAINBOW_CS_ON_;
        public const System.String MQSCO_STRUCT_ID = "SCO ";
        /// <summary>
        /// Created once per instance in the constructor and never replaced afterwards.
        /// </summary>
        private MQSCO jmqiStructure;
    }
}
