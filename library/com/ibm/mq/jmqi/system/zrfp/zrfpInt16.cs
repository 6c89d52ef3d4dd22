/*
 * Decodes and encodes one named 16-bit integer property record at a given offset in a byte buffer.
 * The record is a 4-byte header with the type and flags, a 4-byte value-type word, the 2-byte
 * value, a 2-byte name length, one copy-options byte, the name in the given codepage, then zero
 * padding that getPaddingLength derives from the unpadded size. read validates the header type,
 * stores the name and value and returns the offset after the padding. write lays out the same
 * bytes from the fields set by setNameValue and records propLen. Both methods order bytes by the
 * bigEndianIntegers argument.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;
using java.lang;
using System;
using String = System.String;
using Object = System.Object;

namespace com.ibm.mq.jmqi.system.zrfp
{
    /**
     * This is a class that represents information about an 'Int16' type property.
     *
     * @see zrfPROP
     * @see Trace
     */
    public sealed class zrfpInt16 : zrfPROP
    {
        internal const String copyright_notice =
                          "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
                          "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " +
                          "US Government Users Restricted Rights - Use, duplication or disclosure restricted by " +
                          "GSA ADP Schedule Contract with IBM Corp.";

        //
        // ------------------------------------------------------------------
        // Field descriptions
        // ------------------------------------------------------------------
        //


        /**
         * Size.
         */
        private const int SIZEOF_SUPPORT = 4;
        /// <summary>
        /// Width of the encoded short; write adds it to the name length to get propLen.
        /// </summary>
        private const int SIZEOF_VALUE = 2;
        private const int SIZEOF_NAMELENGTH = 2;
        private const int SIZEOF_COPYOPTIONS = 1;

        /// <summary>
        /// Filled by read or setNameValue and consumed by write and the getters; name stays null
        /// until one of them runs.
        /// </summary>
        private String name;
        private short value;

        /// <summary>
        /// Runs once before first use of the class, doing the shared zrfPROP setup and then tracing
        /// the SCCS identifier.
        /// </summary>
        static zrfpInt16()
        {
            zrfPROP.InitZrfProp();

            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfpInt16",
                           "static",
                           "SCCS id",
                           sccsid1);
            } //if
        } //static

        /// <summary>
        /// Calling this empty static method is enough to force the static constructor to run.
        /// </summary>
        public static void ForceInt16StaticInit()
        {
        } //ForceInt16StaticInit()

        /// <summary>
        /// 13 is the byte count ahead of the name in this layout: 4 header + 4 value type + 2 value
        /// + 2 name length + 1 copy options.
        /// </summary>
        internal zrfpInt16(JmqiEnvironment env, JmqiDC dc)
            : base(env, dc, 4, 13)
        {
            //
            // Everything already done by the parent (zrfPROP) class.
        } //zrfpInt16(MQI.JmqiEnvironment,com.ibm.mq.jmqi.Internal.JmqiDC)

        /// <summary>
        /// Returns the offset just past this record so the caller can read the next one. Starting
        /// at index 100, the header covers 100 to 103, the value-type word 104 to 107, the value
        /// 108 to 109, the name length 110 to 111, the copy-options byte 112, and the name begins
        /// at 113.
        /// </summary>
        internal override int read(byte[] inBuf,
                                   int index,
                                   bool bigEndianIntegers,
                                   JmqiCodepage dcCodepage,
                                   JmqiTls tls)
        {
            bool bigEndian = bigEndianIntegers;

            if (Trace.isOn)
            {
                Trace.entry(this,
                            "com.ibm.mq.jmqi.system.zrfp.zrfpInt16",
                            "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)",
                            new Object[] { inBuf, Integer.valueOf(index), java.lang.Boolean.valueOf(bigEndian), dcCodepage, tls });
            } //if

            int i = index;

            // The first four bytes split into ret[0], checked against TYPE, and ret[1], kept as
            // flags.
            int[] ret = Utils.readU8U24(inBuf, i, bigEndian);

            int tp = ret[0];

            // A type mismatch raises a failed JmqiException with reason 2473, thrown before any
            // field changes.
            if (tp != TYPE)
            {
                JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);

                if (Trace.isOn)
                {
                    Trace.throwing(this,
                                   "com.ibm.mq.jmqi.system.zrfp.zrfpInt16",
                                   "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)",
                                   e);
                } //if

                throw e;
            } //if

            flags = ret[1];
            i += 4;

            // Not validated; write always places 1 here.
            i += 4;  // For the value type - MQCA_*.

            // Read through Utils instead of the converter the other fields use; it honours the
            // same byte order.
            value = Utils.readI16(inBuf, i, bigEndian);
            i += 2;

            int nameLength = dc.readU16(inBuf, i, bigEndian);
            i += 2;

            // write always stores 22 in this byte, and read ignores it.
            i++;  // copyOptions not currently used.

            name = dc.readField(inBuf, i, nameLength, dcCodepage, tls);
            i += nameLength;

            // The padding skipped here must match what write emitted for the same name length, or
            // the returned offset will not land on the next record.
            int propertyLen = this.FIXED_LENGTH + nameLength;
            int paddingLen = dc.getPaddingLength(propertyLen);

            i += paddingLen;

            if (Trace.isOn)
            {
                Trace.exit(this,
                            "com.ibm.mq.jmqi.system.zrfp.zrfpInt16",
                            "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)",
                            Integer.valueOf(i));
            } //if

            return i;
        } //read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)

        internal String getName()
        {
            return name;
        } //getName()


        internal short getValue()
        {
            return value;
        } //getValue()


        /// <summary>
        /// Stores the name and value for a later write; converting the short to int and back leaves
        /// the value unchanged.
        /// </summary>
        internal void setNameValue(String name,
                                   short value)
        {
            int val = value;
            this.name = name;
            this.value = (short)val;
        } //setNameValue(String,short)

        /// <summary>
        /// Writes the record at index and returns the offset after its padding. The caller must
        /// have sized outBuf for the fixed bytes, the encoded name and the padding.
        /// </summary>
        internal override int write(byte[] outBuf,
                                    int index,
                                    bool bigEndianIntegers,
                                    JmqiCodepage dcCodepage,
                                    JmqiTls tls)
        {
            bool bigEndian = bigEndianIntegers;

            if (Trace.isOn)
            {
                Trace.entry(this,
                            "com.ibm.mq.jmqi.system.zrfp.zrfpInt16",
                            "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)",
                            new Object[] { outBuf, Integer.valueOf(index), java.lang.Boolean.valueOf(bigEndian), dcCodepage, tls });
            } //if

            int i = index;

            Utils.writeU8U24(TYPE, flags, outBuf, i, bigEndian);
            i += 4;

            // A fixed 1 goes in the value-type word, which read skips over.
            dc.writeI32(1, outBuf, i, bigEndian);
            i += 4;

            // Written as two bytes in the requested order, so big-endian 0x0102 becomes 01 02.
            Utils.writeI16(value, outBuf, i, bigEndian);
            i += 2;

            // Encoding happens first, so the length written next is the byte count in the target
            // codepage, not the character count.
            byte[] strBytes = dc.getStrBytes(name, dcCodepage);
            int nameLength = strBytes.Length;

            dc.writeU16(nameLength, outBuf, i, bigEndian);
            i += 2;

            Utils.writeU8(22, outBuf, i, bigEndian);
            i++;

            Array.Copy(strBytes, 0, outBuf, i, nameLength);
            i += nameLength;

            int propertyLen = this.FIXED_LENGTH + nameLength;
            int paddingLen = dc.getPaddingLength(propertyLen);

            // Zeroes the padding so leftover bytes in outBuf do not appear in the record.
            for (int x = 0; x < paddingLen; x++)
            {
                outBuf[i + x] = 0;
            } //for
            i += paddingLen;

            // propLen is name bytes plus the 2 value bytes only, excluding header and padding;
            // read leaves it unchanged.
            propLen = nameLength + SIZEOF_VALUE;

            if (Trace.isOn)
            {
                Trace.exit(this,
                            "com.ibm.mq.jmqi.system.zrfp.zrfpInt16",
                            "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)",
                            Integer.valueOf(i));
            } //if

            return i;
        } //write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)

        /**
         * SCCS info for module.
         */
        internal new const String sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfpInt16.java";

    } //class zrfpInt16
} //namespace
