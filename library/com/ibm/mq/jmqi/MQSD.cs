using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.system;
namespace com.ibm.mq.jmqi
{
	public class MQSD : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
	{
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQSD.java";
		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;
		private const int SIZEOF_OBJECTNAME = 48;
		private const int SIZEOF_ALTERNATEUSERID = 12;
		private const int SIZEOF_ALTERNATESECURITYID = 40;
		private const int SIZEOF_SUBEXPIRY = 4;
		private const int SIZEOF_SUBCORRELID = 24;
		private const int SIZEOF_PUBPRIORITY = 4;
		private const int SIZEOF_PUBACCOUNTINGTOKEN = 32;
		private const int SIZEOF_PUBAPPLIDENTITYDATA = 32;
		private const int SIZEOF_SUBLEVEL = 4;
		/// <summary>
		/// This is the version of this MQSD that we understand rather
		/// than the version we were built with.
		/// </summary>
		private int version = constants.CMQC.MQSD_VERSION_1;
		// MQLONG
		private int options;
		// MQLONG
		private System.String objectName;
		// MQCHAR48
		private System.String alternateUserId;
		// MQCHAR12
		private System.String alternateSecurityId;
		// MQCHAR40
		private int subExpiry = constants.CMQC.MQEI_UNLIMITED;
		// MQLONG
		private MQCHARV objectString;
		private MQCHARV subName;
		private MQCHARV subUserData;
		private byte[] subCorrelId = new byte[SIZEOF_SUBCORRELID];
		// MQBYTE24
		private int pubPriority = com.ibm.mq.constants.CMQC.MQPRI_PRIORITY_AS_PUBLISHED;
		// MQLONG
		private byte[] pubAccountingToken = new byte[32];
		// MQBYTE32
		private System.String pubApplIdentityData;
		// MQCHAR32
		private MQCHARV selectionString;
		/// <summary>
		/// Defaults to 1. readFromBuffer overwrites it with the value in the buffer.
		/// </summary>
		private int subLevel = 1;
		// MQLONG
		private MQCHARV resObjectString;
		static MQSD()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.MQSD", "static", "SCCS id", sccsid);
			}
		}
		/// <summary>
		/// Constructs a new JmqiMQSD.
		/// </summary>
		/// <param name="env">The JmqiEnvironment associated with this JmqiMQSD.
		/// </param>
		protected internal MQSD(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSD", "<init>(JmqiEnvironment)", new System.Object[] { env });
			}
			// Every string descriptor is created up front, so none of the five is ever null. The
			// size, write and read methods rely on this.
			this.objectString = env.newMQCHARV();
			this.subName = env.newMQCHARV();
			this.subUserData = env.newMQCHARV();
			this.selectionString = env.newMQCHARV();
			this.resObjectString = env.newMQCHARV();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSD", "<init>(JmqiEnvironment)");
			}
		}
		/// <summary>
		/// Calculate the size of an MQSD v1.
		/// </summary>
		/// <param name="ptrSize">The ptrSize.
		/// </param>
		public static int getSizeV1(int ptrSize)
		{
			// Build to calculate the size.
			int size = 0;
			// strucid, version, options
			size += SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_OPTIONS;
			// objectName, alternateUserId, alternateSecurityId, subExpiry
			size += SIZEOF_OBJECTNAME + SIZEOF_ALTERNATEUSERID + SIZEOF_ALTERNATESECURITYID + SIZEOF_SUBEXPIRY;
			// padding.
			int pad = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, SIZEOF_ALTERNATEUSERID, 28);
			// MQPTR
			size += 5 * MQCHARV.getSize(ptrSize);
			// subCorrelId
			size += SIZEOF_SUBCORRELID;
			// pubPriority
			size += SIZEOF_PUBPRIORITY;
			// pubAccountingToken
			size += SIZEOF_PUBACCOUNTINGTOKEN;
			// pubApplIdentityData
			size += SIZEOF_PUBAPPLIDENTITYDATA;
			// padding
			size += pad;
			// subLevel
			size += SIZEOF_SUBLEVEL;
			return size;
		}
		/// <summary>
		/// Get the resolved object string.
		/// </summary>
		/// <returns>the resolved object string.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getResObjectString()">
		/// </seealso>
		public virtual MQCHARV getResObjectString()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getResObjectString()", "getter", this.resObjectString);
			}
			return resObjectString;
		}
		/// <summary>
		/// Calculates the strucLength for this MQSD.
		/// </summary>
		/// <param name="env">The JmqiEnvironment associated with this JmqiMQSD.
		/// </param>
		/// <param name="version">The version we want to the size for - MQSD_VERSION_1 only at the moment.
		/// </param>
		/// <param name="ptrSize">The architecture specific size to use for type MQPOINTER.
		/// </param>
		/// <returns>the size.
		/// </returns>
		/// <throws>  JmqiException </throws>
		private static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			int size;
			switch (version)
			{
				case com.ibm.mq.constants.CMQC.MQSD_VERSION_1:
				{
					size = getSizeV1(ptrSize);
					break;
				}
				
				default:
				{
					JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SD_ERROR, null);
					throw e;
				}
				
			}
			return size;
		}
		/// <summary>
		/// Returns the alternateSecurityId.
		/// </summary>
		/// <returns>Value of alternateSecurityId.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getAlternateSecurityId()">
		/// </seealso>
		public virtual System.String getAlternateSecurityId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getAlternateSecurityId()", "getter", this.alternateSecurityId);
			}
			return alternateSecurityId;
		}
		/// <summary>
		/// Sets the alternateSecurityId.
		/// </summary>
		/// <param name="alternateSecurityId">Value to assign to alternateSecurityId.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setAlternateSecurityId(String)">
		/// </seealso>
		public virtual void setAlternateSecurityId(System.String alternateSecurityId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setAlternateSecurityId(String)", "setter", alternateSecurityId);
			}
			this.alternateSecurityId = alternateSecurityId;
		}
		/// <summary>
		/// Returns the alternateUserId.
		/// </summary>
		/// <returns>Value of alternateUserId.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getAlternateUserId()">
		/// </seealso>
		public virtual System.String getAlternateUserId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getAlternateUserId()", "getter", this.alternateUserId);
			}
			return alternateUserId;
		}
		/// <summary>
		/// Sets the alternateUserId.
		/// </summary>
		/// <param name="alternateUserId">Value to assign to alternateUserId.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setAlternateUserId(String)">
		/// </seealso>
		public virtual void setAlternateUserId(System.String alternateUserId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setAlternateUserId(String)", "setter", alternateUserId);
			}
			this.alternateUserId = alternateUserId;
		}
		/// <summary>
		/// Returns the objectName.
		/// </summary>
		/// <returns>Value of objectName.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getObjectName()">
		/// </seealso>
		public virtual System.String getObjectName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getObjectName()", "getter", this.objectName);
			}
			return objectName;
		}
		/// <summary>
		/// Sets the objectName.
		/// </summary>
		/// <param name="objectName">Value to assign to objectName.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setObjectName(String)">
		/// </seealso>
		public virtual void setObjectName(System.String objectName)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setObjectName(String)", "setter", objectName);
			}
			this.objectName = objectName;
		}
		/// <summary>
		/// Returns the objectString.
		/// </summary>
		/// <returns>Value of objectString.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getObjectString()">
		/// </seealso>
		public virtual MQCHARV getObjectString()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getObjectString()", "getter", this.objectString);
			}
			return objectString;
		}
		/// <summary>
		/// Returns the options.
		/// </summary>
		/// <returns>Value of options.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getOptions()">
		/// </seealso>
		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getOptions()", "getter", options);
			}
			return options;
		}
		/// <summary>
		/// Sets the options.
		/// </summary>
		/// <param name="options">Value to assign to options.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setOptions(int)">
		/// </seealso>
		public virtual void setOptions(int options)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setOptions(int)", "setter", options);
			}
			this.options = options;
		}
		/// <summary>
		/// Returns the pubAccountingToken.
		/// </summary>
		/// <returns>Value of pubAccountingToken.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getPubAccountingToken()">
		/// </seealso>
		public virtual byte[] getPubAccountingToken()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getPubAccountingToken()", "getter", this.pubAccountingToken);
			}
			return pubAccountingToken;
		}
		/// <summary>
		/// Sets the pubAccountingToken.
		/// </summary>
		/// <param name="pubAccountingToken">Value to assign to pubAccountingToken.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setPubAccountingToken(byte)">
		/// </seealso>
		public virtual void setPubAccountingToken(byte[] pubAccountingToken)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setPubAccountingToken(byte [ ])", "setter", pubAccountingToken);
			}
			// A null array throws here. Arrays shorter than 32 bytes are copied into a zero-filled
			// 32-byte array, while arrays of 32 or more are stored by reference, so later changes
			// by the caller show through.
			int length = pubAccountingToken.Length;
			if (length < 32)
			{
				this.pubAccountingToken = new byte[32];
				System.Array.Copy(pubAccountingToken, 0, this.pubAccountingToken, 0, length);
			}
			else
			{
				this.pubAccountingToken = pubAccountingToken;
			}
		}
		/// <summary>
		/// Returns the pubApplIdentityData.
		/// </summary>
		/// <returns>Value of pubApplIdentityData.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getPubApplIdentityData()">
		/// </seealso>
		public virtual System.String getPubApplIdentityData()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getPubApplIdentityData()", "getter", this.pubApplIdentityData);
			}
			return pubApplIdentityData;
		}
		/// <summary>
		/// Sets the pubApplIdentityData.
		/// </summary>
		/// <param name="pubApplIdentityData">Value to assign to pubApplIdentityData.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setPubApplIdentityData(String)">
		/// </seealso>
		public virtual void setPubApplIdentityData(System.String pubApplIdentityData)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setPubApplIdentityData(String)", "setter", pubApplIdentityData);
			}
			this.pubApplIdentityData = pubApplIdentityData;
		}
		/// <summary>
		/// Returns the pubPriority.
		/// </summary>
		/// <returns>Value of pubPriority.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getPubPriority()">
		/// </seealso>
		public virtual int getPubPriority()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getPubPriority()", "getter", pubPriority);
			}
			return pubPriority;
		}
		/// <summary>
		/// Sets the pubPriority.
		/// </summary>
		/// <param name="pubPriority">Value to assign to pubPriority.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setPubPriority(int)">
		/// </seealso>
		public virtual void setPubPriority(int pubPriority)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setPubPriority(int)", "setter", pubPriority);
			}
			this.pubPriority = pubPriority;
		}
		/// <summary>
		/// Returns the subCorrelId.
		/// </summary>
		/// <returns>Value of subCorrelId.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getSubCorrelId()">
		/// </seealso>
		public virtual byte[] getSubCorrelId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getSubCorrelId()", "getter", this.subCorrelId);
			}
			return subCorrelId;
		}
		/// <summary>
		/// Sets the subCorrelId.
		/// </summary>
		/// <param name="subCorrelId">Value to assign to subCorrelId.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setSubCorrelId(byte)">
		/// </seealso>
		public virtual void setSubCorrelId(byte[] subCorrelId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setSubCorrelId(byte [ ])", "setter", subCorrelId);
			}
			// Same rule as the accounting token. A null array throws, arrays shorter than 24 bytes
			// are zero-padded to 24, and anything else is kept by reference.
			int length = subCorrelId.Length;
			if (length < SIZEOF_SUBCORRELID)
			{
				this.subCorrelId = new byte[SIZEOF_SUBCORRELID];
				System.Array.Copy(subCorrelId, 0, this.subCorrelId, 0, length);
			}
			else
			{
				this.subCorrelId = subCorrelId;
			}
		}
		/// <summary>
		/// Returns the subExpiry.
		/// </summary>
		/// <returns>Value of subExpiry.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getSubExpiry()">
		/// </seealso>
		public virtual int getSubExpiry()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getSubExpiry()", "getter", subExpiry);
			}
			return subExpiry;
		}
		/// <summary>
		/// Sets the subExpiry.
		/// </summary>
		/// <param name="subExpiry">Value to assign to subExpiry.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setSubExpiry(int)">
		/// </seealso>
		public virtual void setSubExpiry(int subExpiry)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setSubExpiry(int)", "setter", subExpiry);
			}
			this.subExpiry = subExpiry;
		}
		/// <summary>
		/// Returns the subName.
		/// </summary>
		/// <returns>Value of subName.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getSubName()">
		/// </seealso>
		public virtual MQCHARV getSubName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getSubName()", "getter", this.subName);
			}
			return subName;
		}
		/// <summary>
		/// Returns the subUserData.
		/// </summary>
		/// <returns>Value of subUserData.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getSubUserData()">
		/// </seealso>
		public virtual MQCHARV getSubUserData()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getSubUserData()", "getter", this.subUserData);
			}
			return subUserData;
		}
		/// <summary>
		/// Returns the selectionString.
		/// </summary>
		/// <returns>Value of selectionString.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getSelectionString()">
		/// </seealso>
		public virtual MQCHARV getSelectionString()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getSelectionString()", "getter", this.selectionString);
			}
			return selectionString;
		}
		/// <summary>
		/// Returns the subLevel.
		/// </summary>
		/// <returns>Value of subLevel.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getSubLevel()">
		/// </seealso>
		public virtual int getSubLevel()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getSubLevel()", "getter", subLevel);
			}
			return subLevel;
		}
		/// <summary>
		/// Sets the subLevel.
		/// </summary>
		/// <param name="subLevel">Value to assign to subLevel.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setSubLevel(int)">
		/// </seealso>
		public virtual void setSubLevel(int subLevel)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setSubLevel(int)", "setter", subLevel);
			}
			this.subLevel = subLevel;
		}
		/// <summary>
		/// Returns the resolvedObjectString.
		/// </summary>
		/// <returns>Value of resolvedObjectString.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getResolvedObjectString()">
		/// </seealso>
		/// <deprecated> Use getResObjectString() instead.
		/// </deprecated>
		[System.Obsolete("Use getResObjectString() instead.")]
		public virtual MQCHARV getResolvedObjectString()
		{
			// Delegates to getResObjectString, which traces it as well, so the value is traced
			// twice.
			MQCHARV s = getResObjectString();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getResolvedObjectString()", "getter", s);
			}
			return s;
		}
		/// <summary>
		/// Returns the version.
		/// </summary>
		/// <returns>Value of version.
		/// </returns>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.getVersion()">
		/// </seealso>
		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "getVersion()", "getter", version);
			}
			return version;
		}
		/// <summary>
		/// Sets the version.
		/// </summary>
		/// <param name="version">Value to assign to version.
		/// </param>
		/// <seealso cref="com.ibm.mq.jmqi.MQSD.setVersion(int)">
		/// </seealso>
		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQSD", "setVersion(int)", "setter", version);
			}
			this.version = version;
		}
		/// <summary>
		/// Calculates the additional buffer required by the mapped structure representation.
		/// </summary>
		/// <param name="ptrSize">Size of MQPTR in the target architecture.
		/// </param>
		/// <param name="cp">The codepage to be used.
		/// </param>
		/// <returns> the additional bytes.
		/// </returns>
		/// <throws>  JmqiException </throws>
		public override int getRequiredBufferSize(int ptrSize, com.ibm.mq.jmqi.system.JmqiCodepage cp)
		{
			/* Add on primary fields.                       **/
			int required = getSize(env, version, ptrSize);
			/* Add on secondary fields.                     **/
			required += objectString.getRequiredBufferSize(ptrSize, cp);
			required += subName.getRequiredBufferSize(ptrSize, cp);
			required += subUserData.getRequiredBufferSize(ptrSize, cp);
			required += selectionString.getRequiredBufferSize(ptrSize, cp);
			required += resObjectString.getRequiredBufferSize(ptrSize, cp);
			return required;
		}
		/// <summary>
		/// Calculates the additional buffer required by the mapped structure representation for an inbound message from the server.
		/// </summary>
		/// <param name="ptrSize">Size of MQPTR in the target architecture.
		/// </param>
		/// <param name="cp">The codepage to be used.
		/// </param>
		/// <returns> the additional bytes.
		/// </returns>
		/// <throws>  JmqiException </throws>
		public override int getRequiredInputBufferSize(int ptrSize, com.ibm.mq.jmqi.system.JmqiCodepage cp)
		{
			/* Add on primary fields.                       **/
			int required = getSize(env, version, ptrSize);
			/* Add on secondary fields.                     **/
			required += objectString.getRequiredInputBufferSize(ptrSize, cp);
			required += subName.getRequiredInputBufferSize(ptrSize, cp);
			required += subUserData.getRequiredInputBufferSize(ptrSize, cp);
			required += selectionString.getRequiredInputBufferSize(ptrSize, cp);
			required += resObjectString.getRequiredInputBufferSize(ptrSize, cp);
			return required;
		}
		/// <summary>
		/// Calculates the worst case additional buffer required by the mapped structure representation.  This is the lookaside
		/// buffer size that will be GETMAINed before calling getRequiredBufferSize() to be more precise about the amount of
		/// memory required.
		/// </summary>
		/// <param name="ptrSize">Size of MQPTR in the target architecture.
		/// </param>
		/// <param name="cp">The codepage to be used.
		/// </param>
		/// <returns> the additional bytes.
		/// </returns>
		public override int getMaximumRequiredBufferSize(int ptrSize, com.ibm.mq.jmqi.system.JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSD", "getMaximumRequiredBufferSize(int,JmqiCodepage)", new System.Object[] { ptrSize, cp });
			}
			/* Add on primary fields.                       **/
			int required = getSizeV1(ptrSize);
			/* Add on secondary fields.                     **/
			required += 10240;
			required += 10240;
			required += 10240;
			required += 10240;
			required += 10240;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSD", "getMaximumRequiredBufferSize(int,JmqiCodepage)", required);
			}
			return required;
		}
		/// <summary>
		/// Maps the structure contents into a C-style buffer.
		/// </summary>
		/// <param name="buffer">The buffer being written to.
		/// </param>
		/// <param name="offset">The offset into the buffer to start writing at.
		/// </param>
		/// <param name="ptrSize">Size of MQPTR in the target architecture.
		/// </param>
		/// <param name="swap">true if the output should be byte swapped.
		/// </param>
		/// <param name="cp">The codepage to be used.
		/// </param>
		/// <param name="tls">The JmqiTls for the connection.
		/// </param>
		/// <returns>the end of the structure including secondary data.
		/// </returns>
		/// <throws>  JmqiException </throws>
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new System.Object[] { buffer, offset, ptrSize, swap, cp, tls });
			}
			int curPos = offset;
			int startOfStructure = curPos;
			com.ibm.mq.jmqi.system.JmqiSystemEnvironment sysenv = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env;
			com.ibm.mq.jmqi.@internal.JmqiDC dc = sysenv.getDC();
			/* strucId */
			dc.writeMQField(com.ibm.mq.constants.CMQC.MQSD_STRUC_ID, buffer, curPos, SIZEOF_STRUCID, cp, tls);
			curPos += SIZEOF_STRUCID;
			/* version */
			dc.writeI32(version, buffer, curPos, swap);
			curPos += SIZEOF_VERSION;
			/* options */
			dc.writeI32(options, buffer, curPos, swap);
			curPos += SIZEOF_OPTIONS;
			/* objectName */
			dc.writeMQField(objectName, buffer, curPos, SIZEOF_OBJECTNAME, cp, tls);
			curPos += SIZEOF_OBJECTNAME;
			/* alternateUserId */
			dc.writeMQField(alternateUserId, buffer, curPos, SIZEOF_ALTERNATEUSERID, cp, tls);
			curPos += SIZEOF_ALTERNATEUSERID;
			/* alternateSecurityId */
			dc.writeField(alternateSecurityId, buffer, curPos, SIZEOF_ALTERNATESECURITYID, cp, tls);
			curPos += SIZEOF_ALTERNATESECURITYID;
			/* subExpiry */
			dc.writeI32(subExpiry, buffer, curPos, swap);
			curPos += SIZEOF_SUBEXPIRY;
			/*
			 * This is a var length structure and we don't know what size
			 * the fields are without being told (i.e. sizeof can vary).
			 * offset to each pointer as well so make sure they are not 0.
			 *
			 * In addition, since objects aren't guaranteed to be allocated
			 * on a long alignment in some languages we may need to ignore
			 * some bytes to get MQPTR to be aligned.  Work out how many
			 * and skip over them.
			 */
			int padnBytes = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, SIZEOF_SUBEXPIRY, SIZEOF_ALTERNATEUSERID);
			dc.clear(buffer, curPos, padnBytes);
			curPos += padnBytes;
			// Only the descriptor space is reserved here, and its contents are filled in once the
			// string data is written at the end. The saved offsets must stay in step with the
			// order in which the descriptors are later written.
			int objectStringOffset = curPos;
			curPos += MQCHARV.getSize(ptrSize);
			int subNameOffset = curPos;
			curPos += MQCHARV.getSize(ptrSize);
			int subUserDataOffset = curPos;
			curPos += MQCHARV.getSize(ptrSize);
			/* subCorrelId - a byte array.  No swap needed. */
			System.Array.Copy(subCorrelId, 0, buffer, curPos, SIZEOF_SUBCORRELID);
			curPos += SIZEOF_SUBCORRELID;
			/* pubPriority */
			dc.writeI32(pubPriority, buffer, curPos, swap);
			curPos += 4;
			/* pubAccountingToken */
			System.Array.Copy(pubAccountingToken, 0, buffer, curPos, 32);
			curPos += 32;
			/* pubApplIdentityData */
			com.ibm.mq.jmqi.system.JmqiCodepage utf8 = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(env, 1208);
			dc.writeField(pubApplIdentityData, buffer, curPos, 32, cp, tls);
			curPos += 32;
			// Second alignment gap, before the selectionString descriptor. readFromBuffer repeats
			// this call with the same arguments.
			padnBytes = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
			dc.clear(buffer, curPos, padnBytes);
			curPos += padnBytes;
			int selectionStringOffset = curPos;
			curPos += MQCHARV.getSize(ptrSize);
			/* subLevel */
			dc.writeI32(subLevel, buffer, curPos, swap);
			curPos += 4;
			// Third alignment gap, after subLevel and before the resObjectString descriptor. It
			// matches the gap that readFromBuffer skips.
			padnBytes = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, SIZEOF_SUBEXPIRY, SIZEOF_ALTERNATEUSERID);
			dc.clear(buffer, curPos, padnBytes);
			curPos += padnBytes;
			int resObjectStringOffset = curPos;
			curPos += MQCHARV.getSize(ptrSize);
			// The five variable strings are appended after all fixed fields, each in descriptor
			// order. Each call patches its descriptor at the saved offset, relative to
			// startOfStructure, and returns the new end of data. Reordering these calls changes
			// where each string lands, but every descriptor still points at its own data.
			curPos = objectString.writeToBuffer(buffer, startOfStructure, objectStringOffset, curPos, ptrSize, swap, cp);
			curPos = subName.writeToBuffer(buffer, startOfStructure, subNameOffset, curPos, ptrSize, swap, cp);
			curPos = subUserData.writeToBuffer(buffer, startOfStructure, subUserDataOffset, curPos, ptrSize, swap, cp);
			curPos = selectionString.writeToBuffer(buffer, startOfStructure, selectionStringOffset, curPos, ptrSize, swap, cp);
			curPos = resObjectString.writeToBuffer(buffer, startOfStructure, resObjectStringOffset, curPos, ptrSize, swap, cp);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", curPos);
			}
			return curPos;
		}
		/// <summary>
		/// Maps the structure contents from a C-style buffer.
		/// </summary>
		/// <param name="buffer">The buffer being read from.
		/// </param>
		/// <param name="offset">The offset into the buffer to start reading from.
		/// </param>
		/// <param name="ptrSize">Size of MQPTR in the target architecture.
		/// </param>
		/// <param name="swap">true if the output should be byte swapped.
		/// </param>
		/// <param name="cp">The codepage to be used.
		/// </param>
		/// <param name="tls">The JmqiTls for the connection.
		/// </param>
		/// <returns>the end of the structure including secondary data.
		/// </returns>
		/// <throws>  JmqiException </throws>
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQSD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new System.Object[] { buffer, offset, ptrSize, swap, cp, tls });
			}
			int curPos = offset;
			int startOfStructure = curPos;
			int structureLength = 0;
			com.ibm.mq.jmqi.system.JmqiSystemEnvironment sysenv = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env;
			com.ibm.mq.jmqi.@internal.JmqiDC dc = sysenv.getDC();
			/* Process StrucId */
			System.String strucId = dc.readMQField(buffer, curPos, SIZEOF_STRUCID, cp, tls);
			// Rejects the buffer before anything else is consumed. The value is compared with the
			// same constant that writeToBuffer emits, and a mismatch raises MQRC_SD_ERROR.
			if (!com.ibm.mq.constants.CMQC.MQSD_STRUC_ID.Equals(strucId))
			{
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_SD_ERROR, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQSD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", e);
				}
				throw e;
			}
			curPos += SIZEOF_STRUCID;
			/* Ignore version fields since we might not understand them. */
			curPos += SIZEOF_VERSION + SIZEOF_OPTIONS + SIZEOF_OBJECTNAME + SIZEOF_ALTERNATEUSERID + SIZEOF_ALTERNATESECURITYID + SIZEOF_SUBEXPIRY;
			int padnBytes = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, SIZEOF_SUBEXPIRY, SIZEOF_ALTERNATEUSERID);
			curPos += padnBytes;
			curPos = objectString.readFromBuffer(buffer, startOfStructure, curPos, ptrSize, swap, tls);
			// The returned curPos only advances past the descriptor, but the string data it points
			// at can lie anywhere after the start of the structure. structureLength tracks the
			// largest aligned end of that data, measured from startOfStructure.
			int floatingEnd = objectString.getEndPosAligned(startOfStructure);
			if (floatingEnd > structureLength)
			{
				structureLength = floatingEnd;
			}
			curPos = subName.readFromBuffer(buffer, startOfStructure, curPos, ptrSize, swap, tls);
			floatingEnd = subName.getEndPosAligned(startOfStructure);
			if (floatingEnd > structureLength)
			{
				structureLength = floatingEnd;
			}
			curPos = subUserData.readFromBuffer(buffer, startOfStructure, curPos, ptrSize, swap, tls);
			floatingEnd = subUserData.getEndPosAligned(startOfStructure);
			if (floatingEnd > structureLength)
			{
				structureLength = floatingEnd;
			}
			/* subCorrelId - a byte array.  No swap needed. */
			System.Array.Copy(buffer, curPos, subCorrelId, 0, SIZEOF_SUBCORRELID);
			curPos += SIZEOF_SUBCORRELID;
			/* We don't include pubPriority, pubAccountingToken or pubApplIdentityData */
			curPos += 4 + 32 + 32;
			padnBytes = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
			curPos += padnBytes;
			curPos = selectionString.readFromBuffer(buffer, startOfStructure, curPos, ptrSize, swap, tls);
			floatingEnd = selectionString.getEndPosAligned(startOfStructure);
			if (floatingEnd > structureLength)
			{
				structureLength = floatingEnd;
			}
			subLevel = dc.readI32(buffer, curPos, swap);
			curPos += SIZEOF_SUBLEVEL;
			padnBytes = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, SIZEOF_SUBEXPIRY, SIZEOF_ALTERNATEUSERID);
			curPos += padnBytes;
			curPos = resObjectString.readFromBuffer(buffer, startOfStructure, curPos, ptrSize, swap, tls);
			floatingEnd = resObjectString.getEndPosAligned(startOfStructure);
			if (floatingEnd > structureLength)
			{
				structureLength = floatingEnd;
			}
			if (structureLength > curPos)
			{
				// Reports the furthest extent seen, so a caller resumes after any string data that
				// sits beyond the fixed fields and descriptors. Without this, the next structure
				// would be read from inside this one's string data.
				curPos = structureLength;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQSD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", curPos);
			}
			return curPos;
		}
		/// <summary>
		/// Adds the fields in this structure to the current structure formatter.
		/// </summary>
		/// <param name="fmt">The JmqiStructureFormatter of the current structure being formatted.
		/// </param>
		public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("options", options);
			fmt.add("objectName", objectName);
			fmt.add("alternateUserId", alternateUserId);
			fmt.add("alternateSecurityId", alternateSecurityId);
			fmt.add("subExpiry", subExpiry);
			fmt.add("objectString", objectString);
			fmt.add("subName", subName);
			fmt.add("subUserData", subUserData);
			fmt.add("subCorrelId", subCorrelId);
			fmt.add("pubPriority", pubPriority);
			fmt.add("pubAccountingToken", pubAccountingToken);
			fmt.add("pubApplIdentityData", pubApplIdentityData);
			fmt.add("selectionString", selectionString);
			fmt.add("subLevel", subLevel);
			fmt.add("resObjectString", resObjectString);
		}
	}
}
