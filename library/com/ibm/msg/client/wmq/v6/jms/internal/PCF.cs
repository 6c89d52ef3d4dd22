/*
 * Encodes administrative commands into messages and decodes reply messages into a header plus
 * typed parameters. A command is built with PCF(int) and given integer or string parameters
 * through addParameter, which appends each one to paramOut and raises parameterCount. write then
 * sets the message's descriptor fields and emits the nine-integer header, followed by each
 * parameter's own writeTo. A reply goes the other way: PCF(MQMessage) reads the same header, then
 * dispatches on each parameter's leading type code to the nested MQCFST, MQCFIN or MQCFSL reader,
 * and stores the results for getParameterAt and getParameterType. The two directions keep separate
 * storage, and failures on either path reach the caller as a JMSException with the cause linked.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{


	/// <summary>
	/// One instance serves one direction. The header fields are shared by both directions, but
	/// parameters live in paramOut for a built command and in paramTypes and paramValues for a
	/// parsed reply.
	/// </summary>
	public class PCF : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. (c) Copyright Example Corp. All Rights Reserved.";
		private const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/PCF.java";

		/// <summary>
		/// 36 bytes is nine four-byte integers: the header fields type through parameterCount, in
		/// the order write emits them. PCF(int) assigns the literal 36 rather than this constant,
		/// so the two must stay equal.
		/// </summary>
		private const int MQCFH_STRUC_LENGTH = 36;
		/// <summary>
		/// The parsing constructor accepts only version 1, and PCF(int) writes 1. Both use the
		/// literal, not this constant.
		/// </summary>
		private const int MQCFH_VERSION_1 = 1;

		/// <summary>
		/// PCF(int) sets control to the literal 1, which equals MQCFC_LAST. For a reply, getControl
		/// returns whatever control value the message carried.
		/// </summary>
		private const int MQCFC_LAST = 1;
		private const int MQCFC_NOT_LAST = 0;

		/// <summary>
		/// Structure type codes. The parser and the writeTo methods test parameter types with the
		/// literal values 3, 4 and 6, not with these names, so editing a value here does not change
		/// parsing or writing.
		/// </summary>
		public const int MQCFT_COMMAND = 1;
		public const int MQCFT_RESPONSE = 2;
		public const int MQCFT_INTEGER = 3;
		public const int MQCFT_STRING = 4;
		public const int MQCFT_INTEGER_LIST = 5;
		public const int MQCFT_STRING_LIST = 6;
		public const int MQCFT_EVENT = 7;

		/// <summary>
		/// Parameter identifiers. PCF does not refer to them itself; they are values for callers to
		/// pass as paramId or to compare with parsed parameters.
		/// </summary>
		public const int MQCACF_TOPIC = 3031;
		public const int MQCACF_PUBLISH_TIMESTAMP = 3034;
		public const int MQCACF_REG_TIME = 3038;
		public const int MQCACF_REG_USER_ID = 3039;
		public const int MQCACF_REG_Q_MGR_NAME = 3042;
		public const int MQCACF_REG_Q_NAME = 3043;
		public const int MQCACF_REG_CORREL_ID = 3044;

		/// <summary>
		/// Command codes to pass to PCF(int), and parameter identifiers to pass to addParameter.
		/// </summary>
		public const int MQCMD_CLEAR_Q = 9;
		public const int MQCMD_INQUIRE_Q_NAMES = 18;
		public const int MQCA_Q_NAME = 2016;
		public const int MQIA_Q_TYPE = 20;

		/// <summary>
		/// No integer-list reader exists in this class, so a reply containing a type 5 parameter
		/// stops the parse at the unknown-type check.
		/// </summary>
		public const int MQCFIL_STRUC_LENGTH_FIXED = 16;

		/// <summary>
		/// MQCFIN's constructor uses a literal 16 that equals this value: four four-byte fields.
		/// </summary>
		public const int MQCFIN_STRUC_LENGTH = 16;

		public const int MQCFSL_STRUC_LENGTH_FIXED = 24;

		/// <summary>
		/// MQCFST.writeTo uses a literal 20 that equals this fixed part before the string bytes and
		/// padding.
		/// </summary>
		public const int MQCFST_STRUC_LENGTH_FIXED = 20;

		/// <summary>
		/// Header fields in wire order. For a built command they hold the values set by PCF(int);
		/// for a reply they hold whatever the message carried.
		/// </summary>
		internal int type;
        internal int strucLength;
        internal int version;
        internal int command;
        internal int msgSeqNumber;
        internal int control;
        internal int compCode;
        internal int reason;
        /// <summary>
        /// Counts parameters in whichever direction the instance serves: the number added by
        /// addParameter, or the count read from the reply header.
        /// </summary>
        internal int parameterCount;
        /// <summary>
        /// Filled only by the parsing constructor, in step with paramValues, so index k holds the
        /// type code read for parameter k.
        /// </summary>
        internal int[] paramTypes;
        /// <summary>
        /// Each element is the MQCFST, MQCFIN or MQCFSL object parsed for that position.
        /// </summary>
        internal global::System.Object[] paramValues;
        /// <summary>
        /// Outgoing parameters in the order they were added. write emits them in that order, so the
        /// first one added is the first on the wire.
        /// </summary>
        private java.util.Vector paramOut;

		/// <summary>
		/// Reads exactly length bytes from the message in pieces of at most 4096, so a large
		/// declared length does not allocate one buffer of that size before the data is known to be
		/// there. A length of zero returns an empty array; a negative length throws.
		/// </summary>
		private static byte[] readBytes(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage message, int length)
		{
			if (length < 0)
			{
				throw new java.lang.Exception(new java.lang.StringBuilder().append("Invalid length: ").append(length).toString());
			}
			// The output stream collects the pieces, so memory grows only as bytes actually arrive
			// from the message.
			java.io.ByteArrayOutputStream buffer = new java.io.ByteArrayOutputStream();
			int remaining = length;
			while (remaining > 0)
			{
				// Example: a length of 10000 reads pieces of 4096, 4096 and 1808 bytes.
				int n = java.lang.Math.min(remaining, 4096);
				byte[] part = new byte[n];
				// readFully either fills the whole piece or fails, so the loop never advances past
				// bytes it did not get.
				message.readFully(part);
				buffer.write(part, 0, n);
				remaining -= n;
			}
			// The result holds exactly length bytes, as read, with no decoding.
			return buffer.toByteArray();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
        public static void apf()
        {
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 235, 134, 127, 17, 127, 17, 127, 17, 127, 17, 127, 17, 127, 17, 127, 17, 127, 17, 159, 17, 110, 127, 14, 31, 24, 233, 69, 103 })]
        public override global::System.String toString()
        {
            // Lists the header fields and then each parsed parameter, numbered from 1.
            com.ibm.msg.client.wmq.v6.jms.@internal.PCF pCF = this;
            // Each header line has the form Name='value' followed by a newline, in the same order
            // as the wire header.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append(new java.lang.StringBuilder().append("Type='").append(pCF.type).append("'\n").toString());
            sb.append(new java.lang.StringBuilder().append("StrucLength='").append(pCF.strucLength).append("'\n").toString());
            sb.append(new java.lang.StringBuilder().append("Version='").append(pCF.version).append("'\n").toString());
            sb.append(new java.lang.StringBuilder().append("Command='").append(pCF.command).append("'\n").toString());
            sb.append(new java.lang.StringBuilder().append("MsgSeqNumber='").append(pCF.msgSeqNumber).append("'\n").toString());
            sb.append(new java.lang.StringBuilder().append("Control='").append(pCF.control).append("'\n").toString());
            sb.append(new java.lang.StringBuilder().append("CompCode='").append(pCF.compCode).append("'\n").toString());
            sb.append(new java.lang.StringBuilder().append("Reason='").append(pCF.reason).append("'\n").toString());
            sb.append(new java.lang.StringBuilder().append("ParameterCount='").append(pCF.parameterCount).append("'\n").toString());
            int i;
            // Uses paramValues, which only the parsing constructor fills; a command with added
            // parameters has a null array here.
            for (i = 0; i < pCF.parameterCount; i++)
            {
                sb.append(new java.lang.StringBuilder().append("  Parameter ").append(i + 1).append("\n").toString());
                // Each parameter line uses the parameter object's own toString, so it shows the
                // MQCFST, MQCFIN or MQCFSL bracketed form.
                sb.append(new java.lang.StringBuilder().append("    ").append(java.lang.Object.instancehelper_toString(pCF.paramValues[i])).append("\n").toString());
            }
            return sb.toString();
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 85, 232, 46, 103, 199, 231, 78, 103, 223, 0, 103, 104, 103, 103, 103, 103, 103, 103, 135, 103, 146 })]
        public PCF(int command) : base()
        {
            com.ibm.msg.client.wmq.v6.jms.@internal.PCF pCF = this;
			// Parameter storage starts empty. addParameter creates paramOut when it is first
			// needed, and this constructor never sets paramTypes or paramValues.
			paramTypes = null;
            paramValues = null;
            paramOut = null;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "<init>(int)", new object[]
				{
                    java.lang.Integer.valueOf(command)
                });
            }
            // Type 1 equals MQCFT_COMMAND, strucLength 36 equals MQCFH_STRUC_LENGTH and version 1
            // equals MQCFH_VERSION_1. These are literals, so they must be kept in step with the
            // constants by hand.
            pCF.type = 1;
            pCF.strucLength = 36;
            pCF.version = 1;
            pCF.command = command;
            // The sequence number starts at 1, and nothing in this class changes it afterwards.
            pCF.msgSeqNumber = 1;
            // Control 1 is the value of MQCFC_LAST, marking this as the only message of the
            // command.
            pCF.control = 1;
            // A command starts with the success completion code and no reason code, and write
            // sends them unchanged.
            pCF.compCode = com.ibm.mq.constants.CMQC.MQCC_OK;
            pCF.reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
            // Stays zero until addParameter increments it. write uses this count as the number of
            // paramOut elements to emit.
            pCF.parameterCount = 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "<init>(int)");
            }
        }

		/// <summary>
		/// Parses a reply message. A null message throws at once; every read or format failure is
		/// rethrown as a messaging exception.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new global::System.String[]
        {
            "javax.jms.JMSException"
        })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 119, 232, 12, 103, 199, 231, 112, 103, 250, 69, 99, 107, 103, 178, 231, 69, 108, 108, 108, 108, 108, 108, 108, 108, 172, 105, 127, 6, 103, 178, 199, 113, 177, 110, 104, 138, 101, 110, 101, 101, 110, 98, 101, 110, 194, 127, 3, 103, 179, 232, 43, 233, 90, 103, 255, 32, 82, 226, 50, 97, 103, 209, 108, 136, 103, 179, 136, 103, 144 })]
        public PCF(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage message) : base()
        {
            com.ibm.msg.client.wmq.v6.jms.@internal.PCF pCF = this;
            paramTypes = null;
            paramValues = null;
            paramOut = null;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "<init>(MQMessage)", new object[]
                {
                    message
                });
            }
            // Checked before the try block, so a null message fails with MQJMS1074 instead of the
            // MQJMS1086 parse error used for every other failure.
            if (message == null)
            {
                javax.jms.JMSException exception = ConfigEnvironment.newException("MQJMS1074");
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "<init>(MQMessage)", exception, 1);
                }
                throw exception;
            }
			{
				try
				{
					// The header fields are read in the fixed order they are written by write; the
					// version check comes only after all nine are consumed.
					pCF.type = message.readInt();
					pCF.strucLength = message.readInt();
					pCF.version = message.readInt();
					pCF.command = message.readInt();
					pCF.msgSeqNumber = message.readInt();
					pCF.control = message.readInt();
					pCF.compCode = message.readInt();
					pCF.reason = message.readInt();
					pCF.parameterCount = message.readInt();
					// Only version 1 headers are accepted; any other version throws and is wrapped
					// as a messaging exception below.
					if (pCF.version != 1)
					{
						global::java.lang.Exception exception2 = new java.lang.Exception(new java.lang.StringBuilder().append("Unknown version: ").append(pCF.version).toString());
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "<init>(MQMessage)", exception2, 2);
						}
						throw exception2;
					}
					// A negative count from the reply is rejected before it is used to size the
					// parameter arrays.
					if (pCF.parameterCount < 0)
					{
						throw new java.lang.Exception(new java.lang.StringBuilder().append("Invalid parameter count: ").append(pCF.parameterCount).toString());
					}
					// Types and values are collected here in parallel, so index k in both lists
					// refers to the same parameter.
					java.util.ArrayList readTypes = new java.util.ArrayList();
					java.util.ArrayList readValues = new java.util.ArrayList();
					int i = 0;
					// Example: parameterCount 2, holding a string then an integer, reads type 4
					// and an MQCFST, then type 3 and an MQCFIN. The list sizes end at 2.
					while (i < pCF.parameterCount)
					{
						// Each parameter begins with its type; only string, integer and
						// string-list parameters can be parsed, and any other type stops the parse
						// because its length is unknown and the rest of the message cannot be
						// located.
						int j = message.readInt();
						// The type is recorded before its value is parsed. If that parse throws,
						// the two lists differ in size, but both are discarded with the exception.
						readTypes.add(java.lang.Integer.valueOf(j));
						if (j == 4)
						{
							// 4 equals MQCFT_STRING, so the MQCFST reader consumes the rest of
							// this parameter, including its padding.
							readValues.add(new com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFST(message));
						}
						else
						{
							if (j == 3)
							{
								// 3 equals MQCFT_INTEGER, so exactly three more integers are
								// consumed.
								readValues.add(new com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFIN(message));
							}
							else
							{
								if (j == 6)
								{
									// 6 equals MQCFT_STRING_LIST, so count strings of strLength
									// bytes each are consumed.
									readValues.add(new com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFSL(message));
								}
								else
								{
									global::java.lang.Exception exception3 = new java.lang.Exception(new java.lang.StringBuilder().append("Unknown paramType: ").append(j).toString());
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "<init>(MQMessage)", exception3, 3);
									}
									throw exception3;
								}
							}
						}
						i++;
					}
					// The arrays are filled only after every parameter has been read, so
					// paramTypes and paramValues are either both complete or both left null.
					pCF.paramTypes = new int[pCF.parameterCount];
					pCF.paramValues = new object[pCF.parameterCount];
					for (int k = 0; k < pCF.parameterCount; k++)
					{
						// Unboxes the Integer that was stored for this position while reading.
						pCF.paramTypes[k] = ((java.lang.Integer)readTypes.get(k)).intValue();
						pCF.paramValues[k] = readValues.get(k);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						// Placed after the arrays are filled, because toString reads paramValues
						// for each counted parameter.
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("The following fields have been read:\n").append(pCF.toString()).toString(), null);
					}
				}
				catch (global::System.Exception ex)
				{
					// Only exceptions that map to java.lang.Exception are wrapped; anything else
					// is rethrown unchanged.
					global::java.lang.Exception exception4 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (exception4 == null)
					{
						throw;
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "<init>(MQMessage)", exception4);
					}
					// Every parse failure, including the version and type checks above, reaches
					// the caller as this one messaging exception, with the cause attached as the
					// linked exception.
					javax.jms.JMSException exception5 = ConfigEnvironment.newException("MQJMS1086");
					exception5.setLinkedException(exception4);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "<init>(MQMessage)", exception5, 4);
					}
					throw exception5;
				}
				// The exit trace is reached only when every field and parameter was read without
				// an exception.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "<init>(MQMessage)");
				}
				return;
			}
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new global::System.String[]
        {
            "javax.jms.JMSException"
        })]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 161, 103, 250, 70, 103, 107, 107, 167, 108, 108, 108, 108, 108, 108, 108, 108, 172, 110, 141, 104, 108, 98, 104, 108, 162, 127, 1, 103, 178, 231, 48, 254, 99, 226, 50, 98, 103, 210, 108, 105, 103, 179, 168, 103, 176 })]
		public virtual void write(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage message)
		{
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", new object[]
					{
						message
					});
				}
				com.ibm.msg.client.wmq.v6.jms.@internal.PCF pCF = this;
				// Everything in this try block, including the descriptor fields, falls under the
				// MQJMS1085 wrapping in the catch below.
				try
				{
					// The descriptor fields are set before any byte is written and do not depend
					// on the command or its parameters.
					message.messageType = 1;
					message.expiry = 1000;
					// The format name is eight characters including the trailing space.
					message.format = "MQADMIN ";
					message.feedback = 0;
					// The header is written in the same order the parsing constructor reads it:
					// type, strucLength, version, command, msgSeqNumber, control, compCode,
					// reason, parameterCount.
					message.writeInt(pCF.type);
					message.writeInt(pCF.strucLength);
					message.writeInt(pCF.version);
					message.writeInt(pCF.command);
					message.writeInt(pCF.msgSeqNumber);
					message.writeInt(pCF.control);
					message.writeInt(pCF.compCode);
					message.writeInt(pCF.reason);
					// parameterCount is written from the counter kept by addParameter, so it
					// matches the number of elements in paramOut.
					message.writeInt(pCF.parameterCount);
					int i = 0;
					// With no parameters added, paramOut is still null, but the loop body never
					// runs because parameterCount is zero.
					while (i < pCF.parameterCount)
					{
						// Elements are taken by index in the order they were added, so the wire
						// order matches the addParameter call order.
						global::System.Object obj = pCF.paramOut.elementAt(i);
						com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFST mQCFST;
						// Only string and integer parameters can be written; any other element
						// stops the write with an exception naming its index.
						if (obj is com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFST)
						{
							mQCFST = (com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFST)obj;
							// Each parameter writes its own type code first, so write emits no
							// separate type field before it.
							mQCFST.writeTo(message);
						}
						else
						{
							if (obj is com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFIN)
							{
								com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFIN mQCFIN = (com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFIN)obj;
								mQCFIN.writeTo(message);
							}
							else
							{
								global::java.lang.Exception exception = new global::java.lang.Exception(new java.lang.StringBuilder().append("Unable to write unknown parameter: ").append(new java.lang.Integer(i)).toString());
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", exception, 1);
								}
								throw exception;
							}
						}
						i=i+1;
					}
				}
				catch (global::System.Exception ex2)
				{
					// Same mapping as in the parsing constructor: only exceptions that map to
					// java.lang.Exception are wrapped, here as MQJMS1085 with the cause linked;
					// others are rethrown unchanged.
					global::java.lang.Exception exception2 = IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex2, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (exception2 == null)
					{
						throw;
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", exception2);
					}
					javax.jms.JMSException exception3 = ConfigEnvironment.newException("MQJMS1085");
					exception3.setLinkedException(exception2);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", exception3, 2);
					}
					throw exception3;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "write(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)");
				}
			}

			return;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 8, 103, 191, 1 })]
        public virtual int getParameterCount()
        {
            // For a parsed reply, this is the count from the header; for a built command, it is
            // the number of addParameter calls so far.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getParameterCount()", "getter", new java.lang.Integer(parameterCount));
            }
            return parameterCount;
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 23, 103, 191, 0, 105, 105, 103, 178, 162, 103, 178 })]
        public virtual global::System.Object getParameterAt(int i)
		{
			com.ibm.msg.client.wmq.v6.jms.@internal.PCF pCF = this;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getParameterAt(int)", new object[]
				{
					java.lang.Integer.valueOf(i)
				});
			}
			// paramValues is only set by the parsing constructor; on a command built with PCF(int)
			// after addParameter, this index can pass the count check while the array is still
			// null.
			if (i < pCF.parameterCount)
			{
				// Returns the stored object itself. The caller casts it to MQCFST, MQCFIN or
				// MQCFSL according to getParameterType for the same index.
				global::System.Object result = pCF.paramValues[i];
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getParameterAt(int)", result, 1);
				}
				return result;
			}
			// Indices from parameterCount upward return null instead of throwing.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getParameterAt(int)", null, 2);
			}
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 51, 103, 191, 0, 105, 105, 103, 183, 162, 98, 103, 183 })]
        public virtual int getParameterType(int i)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getParameterType(int)", new object[]
                {
                    java.lang.Integer.valueOf(i)
                });
            }
            // Uses the same bound check as getParameterAt, but the out-of-range result is -1, a
            // value that none of the parsed type codes 3, 4 or 6 uses.
            if (i < parameterCount)
            {
                int result = paramTypes[i];
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getParameterType(int)", java.lang.Integer.valueOf(result), 1);
                }
                return result;
            }
            int result2 = -1;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getParameterType(int)", java.lang.Integer.valueOf(result2), 2);
            }
            return result2;
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 78, 103, 191, 1 })]
        public virtual int getControl()
        {
            // For a reply, this is the control field as read; a value of 1 equals MQCFC_LAST. For
            // a built command, it is the 1 set by the constructor.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getControl()", "getter", new java.lang.Integer(control));
            }
            return control;
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 87, 103, 191, 1 })]
        public virtual int getMsgSeqNumber()
        {
            // For a reply, this is the sequence number as read from the header; for a built
            // command, it is the starting value 1.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getMsgSeqNumber()", "getter", new java.lang.Integer(msgSeqNumber));
            }
            return msgSeqNumber;
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 96, 103, 191, 1 })]
        public virtual int getCompCode()
        {
            // A built command holds CMQC.MQCC_OK here; for a reply, this is the completion code
            // the message carried.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getCompCode()", "getter", new java.lang.Integer(compCode));
            }
            return compCode;
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 105, 103, 191, 1 })]
        public virtual int getReason()
        {
            // A built command holds CMQC.MQRC_NONE here; for a reply, this is the reason code the
            // message carried.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "getReason()", "getter", new java.lang.Integer(reason));
            }
            return reason;
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 118, 103, 191, 9, 104, 171, 104, 108, 110, 103, 146 })]
        public virtual void addParameter(int paramId, int value)
        {
            com.ibm.msg.client.wmq.v6.jms.@internal.PCF pCF = this;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "addParameter(int,int)", new object[]
                {
                    java.lang.Integer.valueOf(paramId),
                    java.lang.Integer.valueOf(value)
                });
            }
            // The list is created on first use, so a command with no parameters never allocates
            // one.
            if (pCF.paramOut == null)
            {
                pCF.paramOut = new java.util.Vector();
            }
            // The MQCFIN constructor fixes strucLength at 16, so nothing about size is computed
            // here.
            com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFIN mQCFIN = new com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFIN(paramId, value);
            pCF.paramOut.addElement(mQCFIN);
            // The counter and the vector grow together, by one per call. Duplicate paramIds are
            // not merged; each one is written as a separate parameter.
            pCF.parameterCount++;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "addParameter(int,int)");
            }
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 137, 103, 191, 4, 104, 171, 104, 108, 110, 103, 146 })]
        public virtual void addParameter(int paramId, global::System.String value)
        {
            com.ibm.msg.client.wmq.v6.jms.@internal.PCF pCF = this;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "addParameter(int,String)", new object[]
                {
                    java.lang.Integer.valueOf(paramId),
                    value
                });
            }
            // Same lazy creation as the integer overload, so both overloads share one ordered
            // list.
            if (pCF.paramOut == null)
            {
                pCF.paramOut = new java.util.Vector();
            }
            // The string's length and padding are not worked out here but on each writeTo call, so
            // the stored value alone decides what is sent.
            com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFST mQCFST = new com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFST(paramId, value);
            pCF.paramOut.addElement(mQCFST);
            // Keeps parameterCount equal to the size of paramOut, which write relies on when it
            // indexes the vector.
            pCF.parameterCount++;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.PCF", "addParameter(int,String)");
            }
        }

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 187, 103, 187 })]
		static PCF()
        {
            // Runs once when the class is first used, and records the source id only if trace is
            // already on at that moment.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.PCF", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/PCF.java");
            }
        }

		/// <summary>
		/// An integer parameter: four four-byte fields, namely type, strucLength, paramId and
		/// value, 16 bytes on the wire.
		/// </summary>
		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
        [IKVM.Attributes.SourceFile("PCF.java")]
        public
			class MQCFIN : java.lang.Object
		{
			/// <summary>
			/// strucLength holds 16 for a built parameter, or the value read from the reply.
			/// </summary>
			internal int strucLength;
			internal int paramId;
			internal int value;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Throws(new global::System.String[]
			{
				"java.lang.Exception"
			})]
			[IKVM.Attributes.LineNumberTable(new byte[] { 162, 25, 104, 103, 186, 108, 108, 108, 103, 146 })]
			internal MQCFIN(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage message) : base()
			{
				com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFIN mQCFIN = this;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFIN", "<init>(MQMessage)", new object[]
					{
						message
					});
				}
				// The type field has already been consumed by the caller to pick this class, so
				// reading starts at strucLength.
				mQCFIN.strucLength = message.readInt();
				// The strucLength just read is kept as is. The reader always consumes exactly two
				// more integers, whatever that length says.
				mQCFIN.paramId = message.readInt();
				mQCFIN.value = message.readInt();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFIN", "<init>(MQMessage)");
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable(new byte[] { 162, 43, 104, 103, 191, 9, 103, 103, 104, 103, 146 })]
			internal MQCFIN(int paramId, int value) : base()
			{
				com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFIN mQCFIN = this;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFIN", "<init>(int,int)", new object[]
					{
						java.lang.Integer.valueOf(paramId),
						java.lang.Integer.valueOf(value)
					});
				}
				// Used only by addParameter(int,int), which then appends the result to paramOut.
				mQCFIN.value = value;
				mQCFIN.paramId = paramId;
				// 16 bytes: type, strucLength, paramId and value, four bytes each.
				mQCFIN.strucLength = 16;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFIN", "<init>(int,int)");
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Throws(new global::System.String[]
			{
				"java.lang.Exception"
			})]
			[IKVM.Attributes.LineNumberTable(new byte[] { 162, 62, 103, 186, 103, 108, 108, 108, 103, 178 })]
			public virtual
				void writeTo(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage msg)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFIN", "writeTo(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", new object[]
					{
						msg
					});
				}
				// The type code 3 is written first here because the reader expects it ahead of
				// each parameter.
				msg.writeInt(3);
				// strucLength is the 16 fixed by the constructor, so each integer parameter adds
				// 16 bytes to the message.
				msg.writeInt(strucLength);
				msg.writeInt(paramId);
				msg.writeInt(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFIN", "writeTo(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)");
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable(new byte[] { 162, 82, 127, 53 })]
			public override global::System.String toString()
			{
				// Produces text such as MQCFIN [StrucLength=16,ParamId=20,Value=1], which the
				// outer toString embeds per parameter.
				return new java.lang.StringBuilder().append("MQCFIN [StrucLength=").append(strucLength).append(",ParamId=").append(paramId).append(",Value=").append(value).append("]").toString();
			}
		}


		/// <summary>
		/// A string-list parameter, parsed only. It has no writeTo and addParameter never creates
		/// one, so it appears only in parsed replies.
		/// </summary>
		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
        [IKVM.Attributes.SourceFile("PCF.java")]
        public
			class MQCFSL : java.lang.Object
		{
			/// <summary>
			/// count strings of strLength bytes each follow the fixed fields on the wire; CCSID is
			/// kept for display.
			/// </summary>
			internal int strucLength;
			internal int paramId;
			internal int CCSID;
			internal int count;
			internal int strLength;
			internal global::System.String[] strings;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Throws(new global::System.String[]
			{
				"java.lang.Exception"
			})]
			[IKVM.Attributes.LineNumberTable(new byte[] { 162, 106, 104, 103, 186, 108, 108, 108, 108, 140, 145, 107, 108, 103, 238, 61, 230, 69, 103, 146 })]
			internal MQCFSL(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage message) : base()
			{
				com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFSL mQCFSL = this;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFSL", "<init>(MQMessage)", new object[]
					{
						message
					});
				}
				mQCFSL.strucLength = message.readInt();
				mQCFSL.paramId = message.readInt();
				// The CCSID read here is stored but is not used when the strings are decoded
				// below.
				mQCFSL.CCSID = message.readInt();
				mQCFSL.count = message.readInt();
				mQCFSL.strLength = message.readInt();
				// Negative count or length is rejected before any array is sized from them, so a
				// corrupt reply fails with a clear message rather than an allocation error.
				if (mQCFSL.count < 0)
				{
					throw new java.lang.Exception(new java.lang.StringBuilder().append("Invalid count: ").append(mQCFSL.count).toString());
				}
				if (mQCFSL.strLength < 0)
				{
					throw new java.lang.Exception(new java.lang.StringBuilder().append("Invalid length: ").append(mQCFSL.strLength).toString());
				}
				java.util.ArrayList readStrings = new java.util.ArrayList();
				// Every string in the list occupies exactly strLength bytes, with no per-string
				// pad, so the list size is count * strLength bytes.
				for (int i = 0; i < mQCFSL.count; i++)
				{
					// Example: count 3 and strLength 48 read three 48-byte pieces, 144 bytes in
					// all. Each piece fits in one readBytes chunk.
					byte[] array = readBytes(message, mQCFSL.strLength);
					// Each byte array is decoded on its own without the CCSID field, and any
					// trailing bytes within strLength stay part of the string.
					readStrings.add(java.lang.String.newhelper(array));
				}
				// Strings are collected first and copied into the array only after all reads
				// succeed, so a read failure leaves strings unset instead of partly filled.
				mQCFSL.strings = new global::System.String[mQCFSL.count];
				for (int i = 0; i < mQCFSL.count; i++)
				{
					// Casts back from the untyped list, where only strings were added.
					mQCFSL.strings[i] = (global::System.String)readStrings.get(i);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFSL", "<init>(MQMessage)");
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable(new byte[] { 162, 135, 103, 187 })]
			public virtual global::System.String[] getStrings()
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFSL", "getStrings()", "getter", strings);
				}
				// Returns the field itself, so a caller that changes an element changes this
				// parameter's data.
				return strings;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable(new byte[] { 162, 147, 102, 127, 101, 107, 105, 104, 107, 108, 130, 236, 57, 230, 74, 103 })]
			public override global::System.String toString()
			{
				// Fixed fields come first, then the strings separated by commas.
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
				stringBuffer.append(new java.lang.StringBuilder().append("MQCFSL [StrucLength=").append(strucLength).append(",ParamId=").append(paramId).append(",CCSID=").append(CCSID).append(",Count=").append(count).append(",StrLength=").append(strLength).append(",Strings={").toString());
				// With count zero the closing "}]" is never appended, so the text ends after
				// "Strings={".
				for (int i = 0; i < count; i++)
				{
					global::System.String v = strings[i];
					stringBuffer.append(v);
					// Example: with count 2 and strings a and b, the output ends Strings={a,b}].
					if (i < count - 1)
					{
						stringBuffer.append(",");
					}
					else
					{
						stringBuffer.append("}]");
					}
				}
				return stringBuffer.toString();
			}
		}


		/// <summary>
		/// A string parameter used in both directions: read from replies, and built by
		/// addParameter(int,String) for writing.
		/// </summary>
		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
        [IKVM.Attributes.SourceFile("PCF.java")]
        public
			class MQCFST : java.lang.Object
		{
			/// <summary>
			/// strLength and strucLength come from the reply when parsed, and are recomputed by
			/// writeTo when written.
			/// </summary>
			internal int strucLength;
			internal int paramId;
			internal int CCSID;
			internal int strLength;
			internal global::System.String value;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Throws(new global::System.String[]
			{
				"java.lang.Exception"
			})]
			[IKVM.Attributes.LineNumberTable(new byte[] { 161, 172, 104, 103, 186, 108, 108, 108, 140, 108, 103, 172, 114, 99, 100, 104, 136, 103, 146 })]
			internal MQCFST(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage message) : base()
			{
				com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFST mQCFST = this;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFST", "<init>(MQMessage)", new object[]
					{
						message
					});
				}
				// As with the other parameter types, the type code was already read by the caller.
				mQCFST.strucLength = message.readInt();
				mQCFST.paramId = message.readInt();
				mQCFST.CCSID = message.readInt();
				// strLength counts bytes on the wire and decides how many bytes the value read
				// below consumes.
				mQCFST.strLength = message.readInt();
				// The value is read as exactly strLength bytes, so any trailing pad bytes inside
				// that length stay part of the string.
				byte[] array = readBytes(message, mQCFST.strLength);
				// The CCSID just read is not passed to the decoding, so the bytes are turned into
				// text independently of it.
				mQCFST.value = java.lang.String.newhelper(array);
				// Each string parameter is padded to a four-byte boundary on the wire; the pad
				// bytes are read and discarded so the next parameter starts aligned. Example:
				// strLength 7 leaves remainder 3, so 1 pad byte is skipped; strLength 8 skips
				// none.
				int num = mQCFST.strLength % 4;
				if (num != 0)
				{
					int num2 = 4 - num;
					byte[] array2 = new byte[num2];
					// The pad bytes are read into a scratch array and dropped. A message that ends
					// inside the pad fails here and becomes the parse error of the outer
					// constructor.
					message.readFully(array2);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFST", "<init>(MQMessage)");
				}
				return; 
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.Throws(new global::System.String[]
			{
				"java.lang.Exception"
			})]
			[IKVM.Attributes.LineNumberTable(new byte[] { 161, 222, 103, 218, 124, 146, 99, 164, 145, 103, 108, 108, 108, 108, 104, 172, 104, 104, 98, 103, 178 })]
			public virtual
				void writeTo(com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage msg)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFST", "writeTo(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)", new object[]
					{
						msg
					});
				}
				// strLength is recomputed on every write from the current value, so a null value
				// is written as a zero-length string with no pad.
				strLength = ((value != null) ? value.Length : 0);
				// Pad count brings the structure to a multiple of four. Example: a 10-character
				// value gives remainder 2, so 2 pad bytes and strucLength = 20 + 10 + 2 = 32.
				int num = strLength % 4;
				if (num != 0)
				{
					num = 4 - num;
				}
				// 20 is the fixed part: type, strucLength, paramId, CCSID and strLength, four
				// bytes each.
				strucLength = 20 + strLength + num;

				// Type code 4 leads the structure, matching the type the reader checks for a
				// string.
				msg.writeInt(4);
				// The strucLength computed just above always comes out as a multiple of four, so
				// the next parameter starts aligned.
				msg.writeInt(strucLength);
				msg.writeInt(paramId);
				// The CCSID written is the message's character set, not the CCSID field of this
				// object, so the written value and the CCSID field can differ.
				msg.writeInt(msg.characterSet);
				// The string length goes out before the bytes, matching the order
				// MQCFST(MQMessage) reads.
				msg.writeInt(strLength);
				if (value != null)
				{
					// strLength counts characters of value; the header only matches the bytes
					// written while writeString emits one byte per character.
					msg.writeString(value);
				}
				// Pad bytes are written as the value 32, one per missing byte up to the four-byte
				// boundary.
				while (num-- > 0)
				{
					msg.write(32);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFST", "writeTo(com.ibm.msg.client.wmq.v6.base.internal.MQMessage)");
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable(new byte[] { 161, 203, 104, 103, 191, 4, 103, 103, 103, 103, 146 })]
			internal MQCFST(int paramId, global::System.String value) : base()
			{
				com.ibm.msg.client.wmq.v6.jms.@internal.PCF.MQCFST mQCFST = this;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFST", "<init>(int,String)", new object[]
					{
						java.lang.Integer.valueOf(paramId),
						value
					});
				}
				// strLength and strucLength are left at zero until writeTo sets them, so toString
				// before a write shows zeros for both.
				mQCFST.value = value;
				mQCFST.paramId = paramId;
				// CCSID is kept only for display; writeTo takes the character set from the message
				// instead.
				mQCFST.CCSID = 0;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQCFST", "<init>(int,String)");
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable(new byte[] { 162, 4, 127, 95 })]
			public override global::System.String toString()
			{
				// Produces text such as MQCFST
				// [StrucLength=32,ParamId=2016,CCSID=0,StrLength=10,Value=...]. For a built
				// parameter, the lengths reflect the last write.
				return new java.lang.StringBuilder().append("MQCFST [StrucLength=").append(strucLength).append(",ParamId=").append(paramId).append(",CCSID=").append(CCSID).append(",StrLength=").append(strLength).append(",Value=").append(value).append("]").toString();
			}
		}
	}
}
