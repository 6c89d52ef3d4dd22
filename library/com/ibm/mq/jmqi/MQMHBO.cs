/*
 * Holds a version and an options flag word and converts them to and from a fixed 12-byte buffer
 * layout: a 4-byte structure id "MHBO", then the version and the options as 32-bit integers. The
 * size methods accept only version 1. getRequiredBufferSize is meant to size the buffer before
 * writeToBuffer fills it. readFromBuffer checks the id and steps over the two integers. Trace
 * calls are made only when Trace.isOn is set.
 */
using System;

using com.ibm.mq.constants;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// Serializable structure whose settable fields are version and options; byte conversion goes
	/// through the data converter of the shared environment.
	/// </summary>
	public class MQMHBO : AbstractMqiStructure
	{
		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		///  Standard instrumentation comment
		/// </summary>
		public const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQMHBO.java";

		// sizes for serialized version
		private const int SIZEOF_STRUCID = 4 ;
		private const int SIZEOF_VERSION = 4 ;
		private const int SIZEOF_OPTIONS = 4 ;

		/// <summary>
		/// Defaults give a fresh instance version 1 and the MQRFH2 properties option, so it
		/// serializes without any setter being called.
		/// </summary>
		private int version = MQConstants.MQMHBO_VERSION_1;
		private int options = MQConstants.MQMHBO_PROPERTIES_IN_MQRFH2;

		/// <summary>
		/// Runs once per type, before first use, to trace the sccsid string.
		/// </summary>
		static MQMHBO() {
			if (Trace.isOn) {
				Trace.data("com.ibm.mq.jmqi.MQMHBO", "static", "SCCS id", sccsid);
			}
		}
		protected internal MQMHBO(JmqiEnvironment env) : base(env) {
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.mq.jmqi.MQMHBO", "<init>(JmqiEnvironment)", new object[] { env });
			}

			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.mq.jmqi.MQMHBO", "<init>(JmqiEnvironment)");
			}			
		} 
		/// <summary>
		/// Always 4 + 4 + 4 = 12; the pointer size does not change the result.
		/// </summary>
		public static int getSizeV1(int sizeofNativePointer) {
			return SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_OPTIONS;
		} 
		/// <summary>
		/// Version 1 yields 12; any other version throws a JmqiException with MQCC_FAILED and
		/// MQRC_STRUC_ID_ERROR rather than returning a size.
		/// </summary>
		public static int getSize(JmqiEnvironment env, int version, int sizeofNativePointer) {
			int size;
			if (version == MQConstants.MQMHBO_VERSION_1) {
				size = getSizeV1(sizeofNativePointer);
			} else {
				JmqiException jmqie = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQConstants.MQCC_FAILED, MQConstants.MQRC_STRUC_ID_ERROR, null);
				throw jmqie;
			}
			return size;
		} 
		public override int getVersion() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.mq.jmqi.MQMHBO", "getVersion()", "getter", java.lang.Integer.valueOf(version));
			}
			return version;
		} 
		/// <summary>
		/// No check is made here; an unsupported version fails later, when getSize is reached
		/// through getRequiredBufferSize.
		/// </summary>
		public override void setVersion(int version) {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.mq.jmqi.MQMHBO", "setVersion(int)", "setter", java.lang.Integer.valueOf(version));
			}
			this.version = version;
		} 
		public virtual int getOptions() {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.mq.jmqi.MQMHBO", "getOptions()", "getter", java.lang.String.format("%d (0x%x) - %s", new object[] { java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), MQConstants.decodeOptions(options, "MQMHBO_.*") }));
			}
			return options;
		} 
		/// <summary>
		/// Stores the value as given; tracing decodes it against constants matching "MQMHBO_.*".
		/// </summary>
		public virtual void setOptions(int options) {
			if (Trace.isOn) {
				Trace.data(this, "com.ibm.mq.jmqi.MQMHBO", "setOptions(int)", "setter", java.lang.String.format("%d (0x%x) - %s", new object[] { java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), MQConstants.decodeOptions(options, "MQMHBO_.*") }));
			}
			this.options = options;
		} 		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp) {
			// Delegates to getSize with the current version, so a version other than 1 makes this
			// call throw.
			return getSize(env, version, ptrSize);
		} 
		public override int writeToBuffer(byte [ ] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls) {
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.mq.jmqi.MQMHBO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
			}
			// Returns the offset just past the written bytes. For example, offset 100 returns 112,
			// ready for the next structure.
			int index = offset;
			// The environment must be a JmqiSystemEnvironment, or this cast fails.
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			dc.writeMQField("MHBO", buffer, index, SIZEOF_STRUCID, cp, tls);
			index += SIZEOF_STRUCID;
			dc.writeI32(version, buffer, index, swap);
			index += 4;
			dc.writeI32(options, buffer, index, swap);
			index += 4;
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.mq.jmqi.MQMHBO", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(index));
			}
			return index;
		} 		public override int readFromBuffer(byte [ ] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls) {
			if (Trace.isOn) {
				Trace.entry(this, "com.ibm.mq.jmqi.MQMHBO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
			}
			// Checks the id and returns the offset past all 12 bytes. The version and options
			// fields of this instance are not assigned from the buffer.
			int index = offset;
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			String inStrucId = dc.readMQField(buffer, index, SIZEOF_STRUCID, cp, tls);
			// On a mismatch the exception is thrown before index advances.
			if (!inStrucId.Equals("MHBO")) {
				JmqiException jmqie = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, MQConstants.MQCC_FAILED, MQConstants.MQRC_STRUC_ID_ERROR, null);
				if (Trace.isOn) {
					Trace.throwing(this, "com.ibm.mq.jmqi.MQMHBO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", jmqie);
				}
				throw jmqie;
			}
			index += SIZEOF_STRUCID;
			// Steps over the 4-byte version and the 4-byte options.
			index +=8;
			if (Trace.isOn) {
				Trace.exit(this, "com.ibm.mq.jmqi.MQMHBO", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(index));
			}
			return index;
		} 
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt) {
			fmt.add("Version", version);
			fmt.add("Options", options);
			// Adds the options as flag names, next to the raw number added above.
			String options1 = MQConstants.decodeOptions(options, "MQMHBO_.*");
			fmt.add("option flags", options1);
		}
	} 
} 
