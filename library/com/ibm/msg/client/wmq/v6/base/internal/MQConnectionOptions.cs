/*
 * Wraps a connection-options structure (MQCNO) obtained from the session's environment and keeps
 * alongside it the higher-level channel definition, security parameters and SSL options that
 * callers attach. Most setters write straight into the structure and raise its version to the
 * minimum that field needs, never lowering it. The channel definition is only copied into the
 * structure when getJMQIStructure is called, so that call should come after setMQCD. Setting SSL
 * options, or any of four option bits, marks the connection as needing FAP8.
 */
using java.lang;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	public class MQConnectionOptions : JmqiObject
	{
		/// <summary>
		/// Hands out the array filled by the static constructor; every call returns that same
		/// instance.
		/// </summary>
		public static char[] MQCNO_STRUCT_ID_ARRAY
		{
			get
			{
				return mqcnoStructIdArray;
			}
		}

		/// <summary>
		/// Passes the session's environment to the base and also keeps it, then uses it to create
		/// the underlying structure; all other fields start null or false apart from structId.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQConnectionOptions() : base(MQSESSION.getJmqiEnv())
		{
			this.clientConn = null;
			this.jmqiEnv = MQSESSION.getJmqiEnv();
			// Every option, tag, id and version getter and setter below reads or writes this
			// structure rather than a field of its own.
			this.jmqiStructure = this.jmqiEnv.newMQCNO();
			this.requiresFAP8 = false;
			this.securityParms = null;
			this.SSLConfig = null;
			this.structId = MQConnectionOptions.MQCNO_STRUCT_ID;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "<init>()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getConnectionId()
		{
			byte[] array = this.jmqiStructure.getConnectionId();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getConnectionId()", "getter", array);
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getConnTag()
		{
			byte[] array = this.jmqiStructure.getConnTag();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getConnTag()", "getter", array);
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual MQCNO getJMQIStructure()
		{
			// The channel definition's structure is pushed in here, at retrieval, rather than in
			// setMQCD; with no definition set, the structure's client-connection field is left as
			// it was.
			if (this.clientConn != null)
			{
				this.jmqiStructure.setClientConn(this.clientConn.getJMQIStructure());
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getJMQIStructure()", "getter", this.jmqiStructure);
			}
			return this.jmqiStructure;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQChannelDefinition getMQCD()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getMQCD()", "getter", this.clientConn);
			}
			return this.clientConn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQConnectionSecurityParameters getMQCSP()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getMQCSP()", "getter", this.securityParms);
			}
			return this.securityParms;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQSSLConfigurationOptions getMQSCO()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getMQSCO()", "getter", this.SSLConfig);
			}
			return this.SSLConfig;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getOptions()
		{
			int options;
			if (Trace.isOn)
			{
				// Both branches read the same value from the structure; tracing only adds a data
				// record.
				options = this.jmqiStructure.getOptions();
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getOptions()", "getter", Integer.valueOf(options));
			}
			else
			{
				options = this.jmqiStructure.getOptions();
			}
			return options;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getRequiresFAP8()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getRequiresFAP8()", "getter", Boolean.valueOf(this.requiresFAP8));
			}
			return this.requiresFAP8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStructId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getStructId()", "getter", this.structId);
			}
			return this.structId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual char[] getStructIdAsArray()
		{
			if (Trace.isOn)
			{
				// Returns the shared static array itself, so a caller that changes its contents
				// changes it for every instance.
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getStructIdAsArray()", "getter", MQConnectionOptions.MQCNO_STRUCT_ID_ARRAY);
			}
			return MQConnectionOptions.MQCNO_STRUCT_ID_ARRAY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getVersion()
		{
			int version;
			if (Trace.isOn)
			{
				version = this.jmqiStructure.getVersion();
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "getVersion()", "getter", Integer.valueOf(version));
			}
			else
			{
				version = this.jmqiStructure.getVersion();
			}
			return version;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setConnectionId(byte[] newConnectionId)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "setConnectionId(byte [ ])", new object[]
				{
					newConnectionId
				});
			}
			this.jmqiStructure.setConnectionId(newConnectionId);
			// The structure's version only ever goes up here: from 2 it becomes 5, while a version
			// already at 5 or above is kept.
			if (this.jmqiStructure.getVersion() < 5)
			{
				this.jmqiStructure.setVersion(5);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "setConnectionId(byte [ ])");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setConnTag(byte[] newConnTag)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "setConnTag(byte [ ])", new object[]
				{
					newConnTag
				});
			}
			this.jmqiStructure.setConnTag(newConnTag);
			// Raises the version to at least 3; if setMQSCO has already set 4, the version stays
			// at 4.
			if (this.jmqiStructure.getVersion() < 3)
			{
				this.jmqiStructure.setVersion(3);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "setConnTag(byte [ ])");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMQCD(MQChannelDefinition cd)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "setMQCD(MQChannelDefinition)", "setter", cd);
			}
			// Stores only the reference; the definition reaches the structure later through
			// getJMQIStructure.
			this.clientConn = cd;
			if (this.jmqiStructure.getVersion() < 2)
			{
				this.jmqiStructure.setVersion(2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMQCSP(MQConnectionSecurityParameters csp)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "setMQCSP(MQConnectionSecurityParameters)", "setter", csp);
			}
			this.securityParms = csp;
			// csp must not be null, because its structure is fetched and attached at once; the
			// version is then raised to at least 5.
			this.jmqiStructure.setSecurityParms(csp.getJMQIStructure());
			if (this.jmqiStructure.getVersion() < 5)
			{
				this.jmqiStructure.setVersion(5);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMQSCO(MQSSLConfigurationOptions sco)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "setMQSCO(MQSSLConfigurationOptions)", new object[]
				{
					sco
				});
			}
			this.SSLConfig = sco;
			// SSL options always mark FAP8 as required, and the flag is never cleared in this
			// class afterwards.
			this.requiresFAP8 = true;
			this.jmqiStructure.setSslConfig(sco.getJMQIStructure());
			if (this.jmqiStructure.getVersion() < 4)
			{
				this.jmqiStructure.setVersion(4);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "setMQSCO(MQSSLConfigurationOptions)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOptions(int opts)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "setOptions(int)", "setter", Integer.valueOf(opts));
			}
			this.jmqiStructure.setOptions(opts);
			// If any of the bits 0x2, 0x4, 0x8 or 0x10 is set, FAP8 is marked as required. For
			// example, opts = 0x12 sets it through 0x10, while opts = 0x1 leaves the flag
			// unchanged. A later call without these bits does not reset it.
			if ((opts & 0x8) != 0 || (opts & 0x10) != 0 || (opts & 0x2) != 0 || (opts & 0x4) != 0)
			{
				this.requiresFAP8 = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setVersion(int i)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "setVersion(int)", "setter", Integer.valueOf(i));
			}
			// Writes the value as given, with no minimum check, so it can lower a version that the
			// setters above raised.
			this.jmqiStructure.setVersion(i);
		}

		static MQConnectionOptions()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQConnectionOptions", "static", "SCCS id", MQConnectionOptions.sccsid1);
			}
			// Holds the same four characters as MQCNO_STRUCT_ID, as an array.
			MQConnectionOptions.mqcnoStructIdArray = new char[]
			{
				'C',
				'N',
				'O',
				' '
			};
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string MQCNO_STRUCT_ID = "CNO ";

		/// <summary>
		/// Filled once by the static constructor and shared by all instances.
		/// </summary>
		internal static char[] mqcnoStructIdArray;

		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQConnectionOptions.java";

		/// <summary>
		/// Channel definition held until getJMQIStructure copies its structure into jmqiStructure.
		/// </summary>
		private MQChannelDefinition clientConn;

		private JmqiEnvironment jmqiEnv;

		private MQCNO jmqiStructure;

		/// <summary>
		/// Set by setMQSCO or by setOptions when certain bits are present, and read through
		/// getRequiresFAP8.
		/// </summary>
		private bool requiresFAP8;

		private MQConnectionSecurityParameters securityParms;

		private MQSSLConfigurationOptions SSLConfig;

		/// <summary>
		/// Assigned only in the constructor, from MQCNO_STRUCT_ID.
		/// </summary>
		private string structId;
	}
}
