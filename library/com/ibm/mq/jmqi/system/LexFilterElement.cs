/*
 * Serializes one filter element record to and from a flat byte buffer and reports its encoded
 * size. The record is a four-character identifier and eight 32-bit integers, then padding and a
 * pointer-sized slot that both depend on ptrSize. A version 1 record adds more padding, then ends
 * with the encoded filter string, whose byte count sits in the integer length slot.
 * getRequiredBufferSize encodes the string once and keeps the bytes, and the next writeToBuffer
 * consumes and clears them, so the two are meant to be called in that order. The static size
 * helpers, the writer and the reader all walk the same layout and must change together.
 */
using System;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
namespace com.ibm.mq.jmqi.system
{
	public class LexFilterElement : AbstractMqiStructure
	{
		new internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		new public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LexFilterElement.java";

		private const string CLASS_NAME = "com.ibm.mq.jmqi.system.LexFilterElement";

		/// <summary>
		/// Each fixed field is 4 bytes, so the nine of them take 36 bytes; counted from the record
		/// start, the value-length slot is at byte 24, the integer value at 28 and the CCSID at 32.
		/// </summary>
		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_TYPE = 4;
		private const int SIZEOF_PARAMETER = 4;
		private const int SIZEOF_OPERATOR = 4;
		private const int SIZEOF_PARAMETER_SIZE = 4;
		private const int SIZEOF_FILTER_VALUE_LENGTH = 4;
		private const int SIZEOF_FILTER_INT_VALUE = 4;
		private const int SIZEOF_FILTER_CCSID = 4;

		/// <summary>
		/// Written as the first 4 bytes by writeToBuffer; readFromBuffer throws if the buffer holds
		/// anything else there.
		/// </summary>
		public const string lexFLT_STRUC_ID = "LFLT";
		/// <summary>
		/// The only version getSize accepts, and the version the constructor sets.
		/// </summary>
		public const int lexFLT_VERSION_1 = 1;

		private int version;
		private int type;
		private int parameter;
		private int @operator;
		private int parameterSize;
		private int filterIntValue;
		private int filterCCSID;
		private string filterStringValue;
		/// <summary>
		/// Holds the string bytes encoded by getRequiredBufferSize until writeToBuffer takes them;
		/// while null, writeToBuffer encodes the string afresh with its own codepage.
		/// </summary>
		private byte[] filterStringValue_cachedBytes;

		public static int getSizeV1(int ptrSize)
		{
			const string METHOD_NAME = "getSizeV1(int)";
			if (Trace.isOn)
			{
				Trace.entry(CLASS_NAME, METHOD_NAME, ptrSize);
			}

			int requiredSize = getFieldSizeV1(ptrSize);

			// Adds the trailing version 1 padding that writeToBuffer zeroes and readFromBuffer
			// skips after the pointer slot.
			requiredSize += JmqiTools.padding(ptrSize, 0, 0, 0);

			if (Trace.isOn)
			{
				Trace.exit(CLASS_NAME, METHOD_NAME, requiredSize);
			}
			return requiredSize;
		}

		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			const string METHOD_NAME = "getRequiredBufferSize(int,JmqiCodepage)";
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, METHOD_NAME, ptrSize, cp);
			}

			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			// Encoding here lets the size count the string's real byte length in codepage cp,
			// which can differ from its character count. The cached bytes reflect the string and
			// codepage as they are now, and writeToBuffer uses them even if either changes before
			// it runs.
			filterStringValue_cachedBytes = dc.getStrBytes(filterStringValue, cp);

			// getSize throws for any version other than 1, so this method throws for those
			// versions too. For example, if the string encodes to 5 bytes, the result is the
			// version 1 fixed size plus 5.
			int requiredSize = getSize(env, version, ptrSize);
			requiredSize += filterStringValue_cachedBytes.Length;

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS_NAME, METHOD_NAME, requiredSize);
			}
			return requiredSize;
		}

		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			const string METHOD_NAME = "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)";
			int swapInt = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, METHOD_NAME, buffer, offset, ptrSize, swap, cp, tls);
			}

			int bytes = offset;
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

			dc.writeMQField(lexFLT_STRUC_ID, buffer, bytes, SIZEOF_STRUCID, cp, tls); bytes += SIZEOF_STRUCID;
			dc.writeI32(version, buffer, bytes, swapInt==1); bytes += SIZEOF_VERSION;
			dc.writeI32(type, buffer, bytes, swapInt==1); bytes += SIZEOF_TYPE;
			dc.writeI32(parameter, buffer, bytes, swapInt==1); bytes += SIZEOF_PARAMETER;
			dc.writeI32(@operator, buffer, bytes, swapInt==1); bytes += SIZEOF_OPERATOR;
			dc.writeI32(parameterSize, buffer, bytes, swapInt==1); bytes += SIZEOF_PARAMETER_SIZE;
			// Only the position of the length slot is kept here; it is filled at the end, once the
			// string's encoded length is known.
			int filterValueLen_p = bytes; bytes += SIZEOF_FILTER_VALUE_LENGTH;
			dc.writeI32(filterIntValue, buffer, bytes, swapInt==1); bytes += SIZEOF_FILTER_INT_VALUE;
			dc.writeI32(filterCCSID, buffer, bytes, swapInt==1); bytes += SIZEOF_FILTER_CCSID;

			// These are the same padding and pointer-sized slot that getFieldSizeV1 counts and
			// readFromBuffer skips. Both are zeroed, so old buffer contents are not carried into
			// the record.
			int requiredSize = JmqiTools.padding(ptrSize, 0, 4, 12);
			dc.clear(buffer, bytes, requiredSize); bytes += requiredSize;
			dc.clear(buffer, bytes, ptrSize); bytes += ptrSize;
			// For any other version this block is skipped, so the record comes out shorter than
			// the version 1 layout.
			if (version == lexFLT_VERSION_1)
			{
				// V1 Missing fields - set to zero.
				requiredSize = JmqiTools.padding(ptrSize, 0, 0, 0);
				dc.clear(buffer, bytes, requiredSize); bytes += requiredSize;
			}

			// Write the string value.
			byte[] val;
			if (filterStringValue_cachedBytes != null)
			{
				val = filterStringValue_cachedBytes;
				// Clearing the cache makes a second write without a new size call encode the
				// string again.
				filterStringValue_cachedBytes = null;
			}
			else
			{
				val = dc.getStrBytes(filterStringValue, cp);
			}
			// Fills in the length slot reserved above, at its remembered position rather than the
			// current one.
			dc.writeI32(val.Length, buffer, filterValueLen_p, swapInt==1);
			Array.Copy(val, 0, buffer, bytes, val.Length);
			bytes += val.Length;
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS_NAME, METHOD_NAME, bytes);
			}
			// The returned position is just past the string, so a caller can place the next
			// structure there.
			return bytes;
		}

		public LexFilterElement(JmqiEnvironment env):base(env)
		{
			const string METHOD_NAME = "<init>(JmqiEnvironment)";

			// Defaults: version 1, every integer zero and no filter string.
			this.version = lexFLT_VERSION_1;
			this.type = 0;
			this.parameter = 0;
			this.@operator = 0;
			this.parameterSize = 0;
			this.filterIntValue = 0;
			this.filterCCSID = 0;
			this.filterStringValue = null;

			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, METHOD_NAME, env);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS_NAME, METHOD_NAME);
			}
		}

		/// <summary>
		/// Sums the 36 bytes of fixed fields, the padding and the pointer slot. This is exactly
		/// what writeToBuffer emits before its version 1 padding.
		/// </summary>
		private static int getFieldSizeV1(int ptrSize)
		{
			const string METHOD_NAME = "getFieldSizeV1(int)";
			if (Trace.isOn)
			{
				Trace.entry(CLASS_NAME, METHOD_NAME, ptrSize);
			}

			int size = 0;

			size += SIZEOF_STRUCID;
			size += SIZEOF_VERSION;
			size += SIZEOF_TYPE;
			size += SIZEOF_PARAMETER;
			size += SIZEOF_OPERATOR;
			size += SIZEOF_PARAMETER_SIZE;
			size += SIZEOF_FILTER_VALUE_LENGTH;
			size += SIZEOF_FILTER_INT_VALUE;
			size += SIZEOF_FILTER_CCSID;
			size += JmqiTools.padding(ptrSize, 0, 4, 12);
			size += ptrSize;

			if (Trace.isOn)
			{
				Trace.exit(CLASS_NAME, METHOD_NAME, size);
			}
			return size;
		}

		/// <summary>
		/// Maps a version to its fixed size. Version 1 is the only one handled; any other value
		/// throws a failed JmqiException with the unexpected-error reason.
		/// </summary>
		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			const string METHOD_NAME = "getSize(JmqiEnvironment,int,int)";
			if (Trace.isOn)
			{
				Trace.entry(CLASS_NAME, METHOD_NAME, env, version, ptrSize);
			}

			int size;
			switch (version)
			{
				case lexFLT_VERSION_1:
					size = getSizeV1(ptrSize);
					break;
				default:
					JmqiException eEx = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
                    if (Trace.isOn)
                    {
                        Trace.throwing(CLASS_NAME, METHOD_NAME, eEx);
                    }
                    throw eEx;
			}

			if (Trace.isOn)
			{
				Trace.exit(CLASS_NAME, METHOD_NAME, size);
			}
			return size;
		}

		/// <summary>
		/// This and the accessors below only trace the value when tracing is on, then read or store
		/// the field as given; the setters do no range checks.
		/// </summary>
		public override int getVersion() {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "getVersion()", "getter", this.version);
			}
			return this.version;
		}

		public override void setVersion(int version) {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "setVersion(int)", "setter", version);
			}
			this.version = version;
		}

		public virtual int getType() {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "getType()", "getter", this.type);
			}
			return this.type;
		}

		public virtual void setType(int type) {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "setType(int)", "setter", type);
			}
			this.type = type;
		}

		public virtual int getParameter() {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "getParameter()", "getter", this.parameter);
			}
			return this.parameter;
		}

		public virtual void setParameter(int parameter) {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "setParameter(int)", "setter", parameter);
			}
			this.parameter = parameter;
		}

		public virtual int getOperator() {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "getOperator()", "getter", this.@operator);
			}
			return this.@operator;
		}

		public virtual void setOperator(int @operator) {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "setOperator(int)", "setter", @operator);
			}
			this.@operator = @operator;
		}

		public virtual int getParameterSize() {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "getParameterSize()", "getter", this.parameterSize);
			}
			return this.parameterSize;
		}

		public virtual void setParameterSize(int parameterSize) {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "setParameterSize(int)", "setter", parameterSize);
			}
			this.parameterSize = parameterSize;
		}

		public virtual int getFilterIntValue() {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "getFilterIntValue()", "getter", this.filterIntValue);
			}
			return this.filterIntValue;
		}

		public virtual void setFilterIntValue(int filterIntValue) {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "setFilterIntValue(int)", "setter", filterIntValue);
			}
			this.filterIntValue = filterIntValue;
		}

		public virtual int getFilterCCSID() {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "getFilterCCSID()", "getter", this.filterCCSID);
			}
			return this.filterCCSID;
		}

		public virtual void setFilterCCSID(int filterCCSID) {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "setFilterCCSID(int)", "setter", filterCCSID);
			}
			this.filterCCSID = filterCCSID;
		}

		public virtual string getFilterStringValue() {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "getFilterStringValue()", "getter", this.filterStringValue);
			}
			return this.filterStringValue;
		}

		public virtual void setFilterStringValue(string filterStringValue) {
			if (Trace.isOn) {
				Trace.data(this, CLASS_NAME, "setFilterStringValue(String)", "setter", filterStringValue);
			}
			this.filterStringValue = filterStringValue;
		}

		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			const string METHOD_NAME = "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)";
			int swapInt = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, METHOD_NAME, buffer, offset, ptrSize, swap, cp, tls);
			}

			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			int bytes = offset;

			string structId = dc.readMQField(buffer, bytes, SIZEOF_STRUCID, cp, tls);
			// A wrong identifier stops the read before any field of this object changes. It throws
			// a failed JmqiException carrying reason 6107.
			if (!structId.Equals(lexFLT_STRUC_ID))
			{
				JmqiException eEx = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, CLASS_NAME, METHOD_NAME, eEx);
				}
				throw eEx;
			}
			bytes += SIZEOF_STRUCID;
			// The version read here decides below whether the version 1 padding is skipped, so the
			// buffer's version governs the layout, not the value the object held before.
			version = dc.readI32(buffer, bytes, swapInt==1); bytes += SIZEOF_VERSION;
			type = dc.readI32(buffer, bytes, swapInt==1); bytes += SIZEOF_TYPE;
			parameter = dc.readI32(buffer, bytes, swapInt==1); bytes += SIZEOF_PARAMETER;
			@operator = dc.readI32(buffer, bytes, swapInt==1); bytes += SIZEOF_OPERATOR;
			parameterSize = dc.readI32(buffer, bytes, swapInt==1); bytes += SIZEOF_PARAMETER_SIZE;
			// Kept local and not stored on the object. It fixes how many bytes the string occupies
			// and so where the record ends.
			int filterValueLen = dc.readI32(buffer, bytes, swapInt==1); bytes += SIZEOF_FILTER_VALUE_LENGTH;
			filterIntValue = dc.readI32(buffer, bytes, swapInt==1); bytes += SIZEOF_FILTER_INT_VALUE;
			filterCCSID = dc.readI32(buffer, bytes, swapInt==1); bytes += SIZEOF_FILTER_CCSID;

			int requiredSize = JmqiTools.padding(ptrSize, 0, 4, 12);
			bytes += requiredSize;
			bytes += ptrSize;
			// Padding bytes are stepped over without being checked for zero.
			if (version == lexFLT_VERSION_1)
			{
				// V1 Missing fields - these should be zero, but we just skip them.
				requiredSize = JmqiTools.padding(ptrSize, 0, 0, 0);
				bytes += requiredSize;
			}
			// The string starts after all padding and decodes exactly filterValueLen bytes with
			// codepage cp. With a length of 0, the returned position equals the position after the
			// padding.
			filterStringValue = dc.readField(buffer, bytes, filterValueLen, cp, tls); 
			bytes += filterValueLen;

			if (Trace.isOn)
			{
				Trace.exit(this, CLASS_NAME, METHOD_NAME, bytes);
			}
			return bytes;
		}

		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			const string METHOD_NAME = "addFieldsToFormatter(JmqiStructureFormatter)";
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, METHOD_NAME, fmt);
			}

			// The cached encoded bytes are left out, so only the logical fields appear in
			// formatted output.
			fmt.add("version", version);
			fmt.add("type", type);
			fmt.add("parameter", parameter);
			fmt.add("operator", @operator);
			fmt.add("parameterSize", parameterSize);
			fmt.add("filterIntValue", filterIntValue);
			fmt.add("filterCCSID", filterCCSID);
			fmt.add("filterStringValue", filterStringValue);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS_NAME, METHOD_NAME);
			}
		}

		/// <summary>
		/// Runs once when the type is first used, and traces the identifier string only if tracing
		/// is already on at that moment.
		/// </summary>
		static LexFilterElement ()
		{
			if (Trace.isOn) {
				Trace.data(CLASS_NAME, "static", "SCCS id", LexFilterElement.sccsid1);
			}
		}

	}
}
