using System;

using ikvm.@internal;

using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;

using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.local.@internal;

using com.ibm.mq.constants;

namespace com.ibm.mq.jmqi
{

    /// <summary>
    /// A callback context holds the call type, object handle, completion and reason codes, consumer
    /// state, data and buffer lengths, flags and, from version 2, the reconnect delay. It converts
    /// to and from its byte layout with a pointer width and an optional byte swap.
    /// </summary>
    public  class MQCBC : AbstractMqiStructure
    {

        internal const string copyright_notice = "Licensed Materials - Property of IBM " +
            "5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
            "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " +
            "US Government Users Restricted Rights - Use, duplication or disclosure" +
            " restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQCBC.java";

        private const int SIZEOF_STRUC_ID = 4;
        private const int SIZEOF_VERSION = 4;
        private const int SIZEOF_CALL_TYPE = 4;
        private const int SIZEOF_HOBJ = 4;
        private const int SIZEOF_COMP_CODE = 4;
        private const int SIZEOF_REASON = 4;
        private const int SIZEOF_STATE = 4;
        private const int SIZEOF_DATA_LENGTH = 4;
        private const int SIZEOF_BUFFER_LENGTH = 4;
        private const int SIZEOF_FLAGS = 4;
        private const int SIZEOF_RECONNECT_DELAY = 4;

        private int version;
        private int callType;
        private Hobj hobj;
        private Object callbackArea;
        private Object connectionArea;
        private int compCode;
        private int reason;
        private int state;
        private int dataLength;
        private int bufferLength;
        private int flags;
        private int reconnectDelay;

        /// <summary>
        /// Get the CompCode code from the structure.
        /// </summary>
        /// 
        /// <returns> The CompCode code for this structure.
        ///  </returns>
        public virtual int getCompCode()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getCompCode()", "getter", compCode);
            }
            return compCode;
        } //-- getCompCode()

        /// <summary>
        /// Get the Reason field from the structure.
        /// </summary>
        /// 
        /// <returns> The reason field for this structure. </returns>
        public virtual int getReason()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getReason()", "getter", reason);
            }
            return reason;
        } //-- getReason()

        /// <summary>
        /// Get the data length field from the structure.
        /// </summary>
        /// 
        /// <returns> The data length field for this structure. </returns>
        public virtual int getDataLength()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getDataLength()", "getter", dataLength);
            }
            return dataLength;
        } //-- getDataLength()

        /// <summary>
        /// Get the BufferLength value from the structure.
        /// </summary>
        /// 
        /// <returns> The BufferLength value for this structure. </returns>
        public virtual int getBufferLength()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getBufferLength()", "getter", bufferLength);
            }
            return bufferLength;
        } //-- getBufferLength()


        /// <summary>
        /// Returns the hObj
        /// </summary>
        /// <returns> hObj
        /// </returns>
        public virtual Hobj getHobj()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getHobj()", "getter", hobj);
            }
            return this.hobj;
        } //-- getHobj()
	    /// <summary>
        /// Set the data length field in the structure.
        /// </summary>
        /// 
        /// <param name="dataLength"> The new data length field for this structure. </param>
        public virtual void  setDataLength(int dataLength)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setDataLength(int)", "setter", dataLength);
            }
            this.dataLength = dataLength;
        } //-- setDataLength()

        /// <summary>
        /// Set the completion code in the structure.
        /// </summary>
        /// 
        /// <param name="compCode"> New completion code for this structure. </param>
        public virtual void setCompCode(int compCode)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setCompCode(int)", "setter", compCode);
            }
            this.compCode = compCode;
        } //-- setCompCode()

        /// <summary>
        /// Set the reason in the structure.
        /// </summary>
        /// 
        /// <param name="reason"> The new reason for this structure. </param>
        public virtual void  setReason(int reason)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setReason(int)", "setter", reason);
            }
            this.reason = reason;
        } //-- setReason()

        /// <summary>
        /// Set the call type field in the structure.
        /// </summary>
        /// 
        /// <param name="callType"> The new call type for this structure. </param>
        public virtual void setCallType(int callType)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setCallType(int)", "setter", callType);
            }
            this.callType = callType;
        } //-- setCallType()

        /// <summary>
        /// Set the state in the structure.
        /// </summary>
        /// 
        /// <param name="state"> The new state for this structure. </param>
        public virtual void setState(int state)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setState(int)", "setter", state);
            }
            this.state = state;
        } //-- setState()

        /// <summary>
        /// Gets the value of callType
        /// </summary>
        /// <returns> callType
        /// </returns>
        public virtual int getCallType()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getCallType()", "getter", callType);
            }
            return this.callType;
        } //-- getCallType()


        /// <summary>
        /// Constructs an MQCBC structure for the given environment.
        /// </summary>
        /// <param name="env"> </param>
        protected internal MQCBC(JmqiEnvironment env) : base(env)
        {
            // These defaults give a version 1 structure with no error, no state and no flags. The
            // hobj default lets writeToBuffer run before any handle has been set.
            this.version = MQConstants.MQCBC_VERSION_1;
            this.hobj = CMQC.jmqi_MQHO_UNUSABLE_HOBJ;
            this.compCode = MQConstants.MQCC_OK;
            this.reason = MQConstants.MQRC_NONE;
            this.state = MQConstants.MQCS_NONE;
            this.flags = MQConstants.MQCBF_NONE;

            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.MQCBC", "<init>(JmqiEnvironment)", new Object[] { env });
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.MQCBC", "<init>(JmqiEnvironment)");
            }
        } //-- MQCBC(JmqiEnvironment)

        /// <summary>
        /// Adds up the raw field widths of the version 1 layout. Ten 4-byte integers give 40 bytes,
        /// plus two pointers. With ptrSize 4 that is 48, and with ptrSize 8 it is 56. Padding is
        /// not included here.
        /// </summary>
        private static int getFieldSizeV1(int ptrSize)
        {
            int msgSize = 0;

            msgSize += SIZEOF_STRUC_ID;
            msgSize += SIZEOF_VERSION;
            msgSize += SIZEOF_CALL_TYPE;
            msgSize += SIZEOF_HOBJ;
            msgSize += ptrSize;
            msgSize += ptrSize;
            msgSize += SIZEOF_COMP_CODE;
            msgSize += SIZEOF_REASON;
            msgSize += SIZEOF_STATE;
            msgSize += SIZEOF_DATA_LENGTH;
            msgSize += SIZEOF_BUFFER_LENGTH;
            msgSize += SIZEOF_FLAGS;

            return msgSize;
        }

        /// <summary>
        /// Version 2 is the version 1 layout plus the 4-byte reconnect delay, so it is 52 with
        /// ptrSize 4 and 60 with ptrSize 8, before padding.
        /// </summary>
        private static int getFieldSizeV2(int ptrSize)
        {
            int msgSize = getFieldSizeV1(ptrSize);
            msgSize += SIZEOF_RECONNECT_DELAY;
            return msgSize;
        }

        /// <summary>
        /// Gets the size of the structure, in bytes, for the correct environment.
        /// </summary>
        /// <param name="env">The environment.
        /// </param>
        /// <param name="version">The version of the structure.</param>
        /// <param name="ptrSize">The size of a pointer in bytes.
        /// </param>
        /// <returns>The size, in bytes, of this structure.</returns>
        /// <exception cref="JmqiException">
        /// If the version is missing or is not supported.
        /// </exception>
        public static int getSize(JmqiEnvironment env, int version, int ptrSize)
        {
            
            // Only versions 1 and 2 have a known size. Any other value falls through to the
            // STRUC_ID_ERROR exception below, even though writeToBuffer and readFromBuffer accept
            // other versions.
            switch (version)
            {
                case MQConstants.MQCBC_VERSION_1:
                    return getSizeV1(ptrSize);

                case MQConstants.MQCBC_VERSION_2:
                    return getSizeV2(ptrSize);
            }

            JmqiException unsupported = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE,
                null, MQConstants.MQCC_FAILED, MQConstants.MQRC_STRUC_ID_ERROR, null);
            throw unsupported;
        }

        /// <summary>
        /// Gets the size, in bytes, of a <code>MQCBC V1</code> structure on
        /// the current environment.
        /// </summary>
        /// <param name="ptrSize">The size of a pointer, in bytes.
        /// </param>
        /// <returns>The size, in bytes.</returns>
        public static int getSizeV1(int ptrSize)
        {
            int msgSize = getFieldSizeV1(ptrSize);

            // The padding amount comes from JmqiTools.padding with the version 1 arguments.
            // writeToBuffer and readFromBuffer pass the same arguments, so the size reported here
            // matches the bytes they consume.
            msgSize += JmqiTools.padding(ptrSize, 0, 0, 8);

            //  Note:  Unlike other structures, we do not round up to a multiple of 8.
            return msgSize;
        }

        /// <summary>
        /// Gets the size, in bytes, of a <code>MQCBC V2</code> structure on
        /// the current environment.
        /// </summary>
        /// <param name="ptrSize">The size of a pointer, in bytes.
        /// </param>
        /// <returns>The size, in bytes.</returns>
        public static int getSizeV2(int ptrSize)
        {
            int msgSize = getFieldSizeV2(ptrSize);

            // The version 2 padding call uses different arguments from version 1. The same call
            // appears in writeToBuffer and readFromBuffer, and all three must change together.
            msgSize += JmqiTools.padding(ptrSize, 0, 4, 4);

            //  Note:  Unlike other structures, we do not round up to a multiple of 8.
            return msgSize;
        }

        /// <summary>
        /// Gets the version of the structure.
        /// </summary>
        /// <returns> The version of the structure. </returns>
        public override int getVersion()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getVersion()", "getter", version);
            }
            return version;
        } //-- getVersion()

        /// <summary>
        /// Set the version in the structure.
        /// </summary>
        /// <param name="version"> The new version for this structure. </param>
        public override void setVersion(int version)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setVersion(int)", "setter", version);
            }
            this.version = version;
        } //-- setVersion()

        /// <summary>
        /// Sets the value of hObj
        /// </summary>
        /// <param name="hobj"> Value to assign to hObj.
        /// </param>
        public virtual void setHobj(Hobj hobj)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setHobj(Hobj)", "setter", hobj);
            }
            this.hobj = hobj;
        } //-- setHobj(Hobj)
        /// <summary>
        /// Get the Callback area field from the structure.
        /// </summary>
        /// 
        /// <returns> The CallbackArea for this structure. </returns>
        public virtual Object getCallbackArea()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getCallbackArea()", "getter", callbackArea);
            }
            return callbackArea;
        } //-- getCallbackArea()

        /// <summary>
        /// Set the Callback area  in the structure.
        /// </summary>
        /// 
        /// <param name="callbackArea">New Callback area  for this structure. </param>
        public virtual void setCallbackArea(Object callbackArea)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setCallbackArea(Object)", "setter", callbackArea);
            }
            this.callbackArea = callbackArea;
        } //-- setCallbackArea()

        /// <summary>
        /// Get the connection area field from the structure.
        /// </summary>
        /// <returns> The connection area for this structure.
        ///  </returns>
        public virtual Object getConnectionArea()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getConnectionArea()", "getter", connectionArea);
            }
            return connectionArea;
        } //-- getConnectionArea()

        /// <summary>
        /// Set the connection area  in the structure.
        /// </summary>
        /// 
        /// <param name="connectionArea">New connection area  for this structure. </param>
        public virtual void setConnectionArea(Object connectionArea)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setConnectionArea(Object)", "setter", connectionArea);
            }
            this.connectionArea = connectionArea;
        } //-- setConnectionArea()

        /// <summary>
        /// Get the state field from the structure.
        /// </summary>
        /// 
        /// <returns> The state field for this structure. </returns>
        public virtual int getState()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getState()", "getter", state);
            }
            return state;
        } //-- getState()


        /// <summary>
        /// Set the BufferLength value in the structure.
        /// </summary>
        /// <param name="bufferLength">The new BufferLength value for this structure.</param>
        public virtual void setBufferLength(int bufferLength)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setBufferLength(int)", "setter", bufferLength);
            }
            this.bufferLength = bufferLength;
        } //-- setBufferLength()

        /// <summary>
        /// Get the Flags value from the structure.
        /// </summary>
        /// 
        /// <returns> The Flags value for this structure. </returns>
        public virtual int getFlags()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "getFlags()", "getter", flags);
            }
            return flags;
        } //-- getFlags()

        /// <summary>
        /// Set the Flags value in the structure.
        /// </summary>
        /// 
        /// <param name="flags"> The new Flags value for this structure. </param>
        public virtual void setFlags(int flags)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC", "setFlags(int)", "setter", flags);
            }
            this.flags = flags;
        } //-- setFlags()


        /// <summary>
        /// V2+ Get the Reconnect Delay value from the structure.
        /// 
        /// An Out-value indicating the length (in seconds) after which the MQCONN(X) 
        /// function should be reissued.  This field is only returned in V2+
        /// structures.
        /// </summary>
        /// <returns> The ReconnectDelay value for this structure.
        /// </returns>
        public virtual int getReconnectDelay()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC",
                           "getReconnectDelay()", "getter", reconnectDelay);
            }
            return reconnectDelay;
        } //-- getReconnectDelay()

        /// <summary>
        /// Set the ReconnectDealy value in the structure.
        /// </summary>
        /// 
        /// <param name="reconnectDelay"> The new ReconnectDelay value for this 
        /// structure. </param>
        public virtual void setReconnectDelay(int reconnectDelay)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQCBC",
                           "setReconnectDelay(int)", "setter", reconnectDelay);
            }
            this.reconnectDelay = reconnectDelay;
        } //-- setReconnectDelay()

        public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
        {
            // The size comes from the current version field, so a version other than 1 or 2 makes
            // this throw instead of returning a size.
            int retVal = getSize(env, version, ptrSize);

            return retVal;
        }

        /// <summary>
        /// Write the structure fields to a buffer at the given offset.
        /// </summary>
        ///
        /// <param name="buffer">The buffer to write the structure fields to.
        /// </param>
        /// <param name="offset">The index into the buffer at which to start writing.
        /// </param>
        /// <param name="ptrSize">The size, in bytes, of a pointer.
        /// </param>
        /// <param name="swap">true if buffer must be swapped;
        /// false if the buffer is to be written in its native representation.
        /// </param>
        /// <param name="cp">The encoding of the MQI object.
        /// </param>
        /// <param name="tls">The <code>JmqiTls</code> variable, which
        /// contains a flag to leave the buffer variable alone in case of error.
        /// </param>
        /// <returns>The index into the specified buffer immediately following the structure.
        /// </returns>
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize
                                          , bool swap, JmqiCodepage cp
                                          , JmqiTls tls)
        {
            // The swap flag is carried as 0 or 1 and turned back into a bool for each write.
            int byteswap = swap ? 1 : 0;

            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.MQCBC",
                "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)"
                          , new Object[] {
                    buffer, offset, ptrSize, ((byteswap == 1) ? true : false), cp, tls
                });
            }
            int o = offset;
            // The cast assumes env is a JmqiSystemEnvironment. The data converter it returns does
            // all integer writes, and each one is byte-swapped when swap is true.
            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

            // The eye-catcher is four characters, including the trailing space, and readFromBuffer
            // rejects any buffer that does not start with exactly this text.
            dc.writeMQField("CBC ", buffer, o, SIZEOF_STRUC_ID, cp, tls);
            o += SIZEOF_STRUC_ID;
            dc.writeI32(version, buffer, o, byteswap == 1);
            o += SIZEOF_VERSION;
            dc.writeI32(callType, buffer, o, byteswap == 1);
            o += SIZEOF_CALL_TYPE;
            // hobj must not be null here. The constructor starts it as the unusable handle so that
            // a fresh structure can still be written.
            dc.writeI32(hobj.getIntegerHandle(), buffer, o, byteswap == 1);
            o += SIZEOF_HOBJ;
            // The two pointer-sized slots sit where the layout holds the callback and connection
            // areas. callbackArea and connectionArea are never serialized; these slots are always
            // written as zero bytes. Their width follows ptrSize, so every later offset depends on
            // the pointer width.
            dc.clear(buffer, o, ptrSize);
            o += ptrSize;
            dc.clear(buffer, o, ptrSize);
            o += ptrSize;
            dc.writeI32(compCode, buffer, o, byteswap == 1);
            o += SIZEOF_COMP_CODE;
            dc.writeI32(reason, buffer, o, byteswap == 1);
            o += SIZEOF_REASON;
            dc.writeI32(state, buffer, o, byteswap == 1);
            o += SIZEOF_STATE;
            dc.writeI32(dataLength, buffer, o, byteswap == 1);
            o += SIZEOF_DATA_LENGTH;
            dc.writeI32(bufferLength, buffer, o, byteswap == 1);
            o += SIZEOF_BUFFER_LENGTH;
            dc.writeI32(flags, buffer, o, byteswap == 1);
            o += SIZEOF_FLAGS;

            int padding;
            // The tail layout depends on the version. Version 1 ends with reserved padding.
            // Version 2 ends with reconnectDelay and its own padding. Versions above 2 get
            // reconnectDelay with no padding. Any other value writes nothing past flags. This must
            // stay in step with readFromBuffer and getSizeV1/getSizeV2, or the caller's buffer
            // size and the bytes written will disagree.
            if (version == MQConstants.MQCBC_VERSION_1)
            {
                //  Write out the reserved space after buffer, if present.  (V1 only).
                padding = JmqiTools.padding(ptrSize, 0, 0, 8);
                dc.clear(buffer, o, padding);
                o += padding;
            }

            //  Write out the reconnect delay field, if present (V2+ only)
            if( version >= MQConstants.MQCBC_VERSION_2 )
            {
                // reconnectDelay is only on the wire from version 2 on. A version 1 structure
                // still holds the value in memory, but it is never written.
                dc.writeI32(reconnectDelay, buffer, o, byteswap == 1);
                o += SIZEOF_RECONNECT_DELAY;
  
                //  Write out the reserved space after reconnect delay, if present.  (V2 only).
                if( version == MQConstants.MQCBC_VERSION_2 )
                {
                    padding = JmqiTools.padding(ptrSize, 0, 4, 4);
                    dc.clear(buffer, o, padding);
                    o += padding;
                }
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.MQCBC",
                 "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)"
                               , o  );
            }

            // The returned offset is the end of this structure, and it is where the caller
            // continues writing.
            return o;
        } //-- writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)

        /// <summary>
        /// Read the structure field from a buffer at the given offset.
        /// </summary>
        ///
        ///<param name="buffer">The buffer from which to read the fields of
        ///structure.
        /// </param>
        /// <param name="offset">The index into the buffer from which to start reading.
        /// </param>
        /// <param name="ptrSize">The size, in bytes, of a pointer.
        /// </param>
        /// <param name="swap">true if buffer must be swapped;
        /// false if the buffer is to be read in its native representation.
        /// </param>
        /// <param name="cp">The encoding of the MQI object.
        /// </param>
        /// <param name="tls">The <code>JmqiTls</code> variable, which
        /// contains a flag to leave the buffer variable alone in case of error.
        /// </param>
        /// <returns>The index into the specified buffer immediately following the structure.
        /// </returns>
        /// <exception cref="JmqiException"> If a Jmqi problem is encountered.
        /// </exception>
        public override int readFromBuffer(byte[] buffer, int offset, int ptrSize
                                           , bool swap, JmqiCodepage cp
                                           , JmqiTls tls)
        {
            int byteswap = swap ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.MQCBC",
                 "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)"
                          , new Object[] {
                    buffer, offset, ptrSize, ((byteswap == 1)?true:false), cp, tls
                });
            }
            int o = offset;
            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

            // The eye-catcher is decoded with the given codepage before comparison. A mismatch
            // means the offset or the data is not this structure, so reading stops before any
            // field is changed.
            String check = dc.readMQField(buffer, o, SIZEOF_STRUC_ID, cp, tls);
            if (!check.Equals("CBC "))
            {
                // Fields are only assigned after this check, so a failed read leaves the object as
                // it was.
                JmqiException unexpected = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE,
null, MQConstants.MQCC_FAILED, MQConstants.MQRC_STRUC_ID_ERROR, null);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jmqi.MQCBC",
                  "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)"
                          , unexpected);
                }
                throw unexpected;
            }
            o += SIZEOF_STRUC_ID;
            // The version read here replaces the field and decides the rest of the layout below. A
            // buffer that carries a version other than 1 or 2 is still parsed with no error raised
            // here. Any version of 2 or more reads reconnectDelay, but only version 2 skips the
            // trailing padding.
            version = dc.readI32(buffer, o, byteswap == 1);
            o += SIZEOF_VERSION;
            callType = dc.readI32(buffer, o, byteswap == 1);
            o += SIZEOF_CALL_TYPE;
            // The object handle and both pointer-sized slots are skipped, not read, so hobj,
            // callbackArea and connectionArea keep whatever values this object already had. The
            // offsets still advance so that compCode lands at 16 + 2 * ptrSize, the same place
            // writeToBuffer put it.
            o += SIZEOF_HOBJ;
            o += ptrSize;
            o += ptrSize;
            compCode = dc.readI32(buffer, o, byteswap == 1);
            o += SIZEOF_COMP_CODE;
            reason = dc.readI32(buffer, o, byteswap == 1);
            o += SIZEOF_REASON;
            state = dc.readI32(buffer, o, byteswap == 1);
            o += SIZEOF_STATE;
            dataLength = dc.readI32(buffer, o, byteswap == 1);
            o += SIZEOF_DATA_LENGTH;
            bufferLength = dc.readI32(buffer, o, byteswap == 1);
            o += SIZEOF_BUFFER_LENGTH;
            flags = dc.readI32(buffer, o, byteswap == 1);
            o += SIZEOF_FLAGS;

            int padding;
            if (version == MQConstants.MQCBC_VERSION_1)
            {
                //  Skip the reserved space after buffer, if present.  (V1 only).
                padding = JmqiTools.padding(ptrSize, 0, 0, 8);
                o += padding;
            }

            // For versions below 2, reconnectDelay is not read and keeps its previous value.
            if (version >= MQConstants.MQCBC_VERSION_2)
            {
                reconnectDelay = dc.readI32(buffer, o, byteswap == 1);
                o += SIZEOF_RECONNECT_DELAY;

                if (version == MQConstants.MQCBC_VERSION_2)
                {
                    padding = JmqiTools.padding(ptrSize, 0, 4, 4);
                    o += padding;
                }
            }

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.MQCBC",
                 "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)"
                               , o  );
            }

            // The returned offset is the end of the structure as its own version describes it.
            // That end can differ from getSize when the version is not 1 or 2.
            return o;
        } //-- readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)

        public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
        {
            // The formatter lists the version 2 field reconnectDelay for every version.
            // callbackArea and connectionArea are left out of the list.
            fmt.add("version", version);
            fmt.add("callType", callType);
            fmt.add("hobj", hobj);
            fmt.add("compCode", compCode);
            fmt.add("reason", reason);
            fmt.add("state", state);
            fmt.add("dataLength", dataLength);
            fmt.add("bufferLength", bufferLength);
            fmt.add("flags", flags);
            fmt.add("reconnectDelay", reconnectDelay);
        }

        /// <summary>
        /// Traces the sccsid once when the type is initialised, if tracing is on.
        /// </summary>
        static MQCBC()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.MQCBC", "static",
                         "SCCS id",sccsid);
            }
        } //-- com.ibm.mq.jmqi.MQCBC()
    }
}
