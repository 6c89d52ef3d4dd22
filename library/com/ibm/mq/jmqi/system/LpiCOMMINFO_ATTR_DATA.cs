/*
 * Maps one fixed-layout record of name, description, group-address text and twelve 32-bit integer
 * attributes to and from a byte array. Each field sits at a fixed offset that the SIZEOF constants
 * set, and the same constants drive getStructureSize, writeToBuffer and readFromBuffer, so all
 * three agree on the layout. writeToBuffer and readFromBuffer walk the fields in the same order,
 * advance a running offset by each field's fixed width, and return the bytes covered. Between
 * calls the values live in private fields reached through getter/setter pairs, and each access is
 * traced when tracing is on.
 */
using System;

namespace com.ibm.mq.jmqi.system
{
    using com.ibm.mq.jmqi.@internal;
    using com.ibm.msg.client.commonservices.trace;

    /// <summary>
    /// Holds one record's values in memory; the buffer methods inherited from AbstractMqiStructure
    /// turn them into bytes and back, using the system environment's data converter.
    /// </summary>
    public class LpiCOMMINFO_ATTR_DATA : AbstractMqiStructure
    {
        /// <summary>
        /// Identification string that the static constructor writes to trace; nothing else in this
        /// class reads it.
        /// </summary>
        public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LpiCOMMINFO_ATTR_DATA.java";

        /// <summary>
        /// Byte widths of each field in buffer order; changing any one shifts every later field's
        /// offset and the total size, and the write and read methods both depend on them.
        /// </summary>
        private const int SIZEOF_CommInfoName = 48;
        private const int SIZEOF_CommInfoDesc = 64;
        /// <summary>
        /// The three text fields take 48 + 64 + 264 = 376 bytes together, so the first integer
        /// field, CommInfoType, starts 376 bytes past the record's start offset.
        /// </summary>
        private const int SIZEOF_GroupAddress = 264;
        private const int SIZEOF_CommInfoType = 4;
        private const int SIZEOF_Port = 4;
        private const int SIZEOF_MsgHistory = 4;
        private const int SIZEOF_CodedCharSetId = 4;
        private const int SIZEOF_Encoding = 4;
        private const int SIZEOF_NewSubHistory = 4;
        private const int SIZEOF_MCHBInterval = 4;
        private const int SIZEOF_MCProperties = 4;
        private const int SIZEOF_CommEvent = 4;
        private const int SIZEOF_MCBridge = 4;
        private const int SIZEOF_MonitorInterval = 4;
        /// <summary>
        /// The twelve integer widths add 12 × 4 = 48 bytes, so the fixed part of the record is 376
        /// + 48 = 424 bytes before any pointer-size padding.
        /// </summary>
        private const int SIZEOF_Padding = 4;

        /// <summary>
        /// Runs once when the type is first used and only emits the identification string to trace
        /// when tracing is enabled.
        /// </summary>
        static LpiCOMMINFO_ATTR_DATA()
        {
            if (Trace.isOn)
                Trace.data("com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "static", "SCCS id", sccsid2);
        }

        /// <summary>
        /// Sets no fields itself: the strings start as null and the integers as zero until setters
        /// or readFromBuffer fill them.
        /// </summary>
        public LpiCOMMINFO_ATTR_DATA(JmqiEnvironment env) : base(env)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "<init>(JmqiEnvironment)", new object[] { env });
            
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "<init>(JmqiEnvironment)");
        }

        /// <summary>
        /// Computes the record length from the width constants alone, with no instance needed, so
        /// callers can size a buffer before building an object.
        /// </summary>
        public static int getStructureSize(int ptrSize)
        {
            if (Trace.isOn)
                Trace.entry("com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getSize(JmqiTraceHandlerAdapter,int)", new object[] { ptrSize });

            // Sums the widths in the same order the fields are laid out; the running total reaches
            // 424 before padding is added.
            int size = 0;
            size += SIZEOF_CommInfoName;
            size += SIZEOF_CommInfoDesc;
            size += SIZEOF_GroupAddress;
            size += SIZEOF_CommInfoType;
            size += SIZEOF_Port;
            size += SIZEOF_MsgHistory;
            size += SIZEOF_CodedCharSetId;
            size += SIZEOF_Encoding;
            size += SIZEOF_NewSubHistory;
            size += SIZEOF_MCHBInterval;
            size += SIZEOF_MCProperties;
            size += SIZEOF_CommEvent;
            size += SIZEOF_MCBridge;
            size += SIZEOF_MonitorInterval;
            size += SIZEOF_Padding;
            // Adds whatever JmqiTools.padding returns for this pointer size, so the result depends
            // on ptrSize; writeToBuffer and readFromBuffer add the same amount at their end, which
            // keeps their returned lengths equal to this total.
            size += JmqiTools.padding(ptrSize, 0, 0, 0);

            if (Trace.isOn)
                Trace.exit("com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getSize(JmqiTraceHandlerAdapter,int)", size);

            return size;
        }

        /// <summary>
        /// Reports how many bytes writeToBuffer will need; the code page argument is only traced,
        /// because the text fields have fixed widths whatever their encoding.
        /// </summary>
        public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getRequiredBufferSize(int,JmqiCodepage)", new object[] { ptrSize, cp });

            // Takes its value from getSize for the same pointer size and adds nothing of its own.
            int size = getSize(ptrSize);

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getRequiredBufferSize(int,JmqiCodepage)", size);
            return size;
        }

        /// <summary>
        /// Text held as a string; on the wire it always fills a 48-byte slot whatever the string's
        /// length, since the offset advances by the constant and not by the text length.
        /// </summary>
        private string CommInfoName = null;
        public virtual string getCommInfoName()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getCommInfoName()", "getter", CommInfoName);
            return CommInfoName;
        }
        public virtual void setCommInfoName(string @string)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setCommInfoName(String)", "setter", @string);
            CommInfoName = @string;
        }
        private string CommInfoDesc = null;
        public virtual string getCommInfoDesc()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getCommInfoDesc()", "getter", CommInfoDesc);
            return CommInfoDesc;
        }
        public virtual void setCommInfoDesc(string @string)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setCommInfoDesc(String)", "setter", @string);
            CommInfoDesc = @string;
        }
        /// <summary>
        /// Widest text field at 264 bytes; like the other strings it is written and read as a fixed
        /// slot through the converter's MQ field routines.
        /// </summary>
        private string GroupAddress = null;
        public virtual string getGroupAddress()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getGroupAddress()", "getter", GroupAddress);
            return GroupAddress;
        }
        public virtual void setGroupAddress(string @string)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setGroupAddress(String)", "setter", @string);
            GroupAddress = @string;
        }

        /// <summary>
        /// Written first among the integers, at byte 376 of the record; it is set through
        /// setOptions, which assigns this field.
        /// </summary>
        private int CommInfoType = 0;
        public virtual int getCommInfoType()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getCommInfoType()", "getter", CommInfoType);
            return CommInfoType;
        }
        /// <summary>
        /// Assigns CommInfoType; no other setter in this class writes that field.
        /// </summary>
        public virtual void setOptions(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setOptions(int)", "setter", value);
            CommInfoType = value;
        }

        private int Port = 0;
        public virtual int getPort()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getPort()", "getter", Port);
            return Port;
        }
        public virtual void setPort(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setPort(int)", "setter", value);
            Port = value;
        }
        private int MsgHistory = 0;
        public virtual int getMsgHistory()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getMsgHistory()", "getter", MsgHistory);
            return MsgHistory;
        }
        public virtual void setMsgHistory(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setMsgHistory(int)", "setter", value);
            MsgHistory = value;
        }
        /// <summary>
        /// Stored and moved as a plain 32-bit integer; nothing here uses it to pick the code page
        /// for the text fields, which always come from the cp argument passed to writeToBuffer and
        /// readFromBuffer.
        /// </summary>
        private int CodedCharSetId = 0;
        public virtual int getCodedCharSetId()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getCodedCharSetId()", "getter", CodedCharSetId);
            return CodedCharSetId;
        }
        public virtual void setCodedCharSetId(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setCodedCharSetId(int)", "setter", value);
            CodedCharSetId = value;
        }
        /// <summary>
        /// Plain integer like its neighbours; the byte order used for every integer field comes
        /// from the swap argument, not from this value.
        /// </summary>
        private int Encoding = 0;
        public virtual int getEncoding()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getEncoding()", "getter", Encoding);
            return Encoding;
        }
        public virtual void setEncoding(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setEncoding(int)", "setter", value);
            Encoding = value;
        }

        private int NewSubHistory = 0;
        public virtual int getNewSubHistory()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getNewSubHistory()", "getter", NewSubHistory);
            return NewSubHistory;
        }
        public virtual void setNewSubHistory(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setNewSubHistory(int)", "setter", value);
            NewSubHistory = value;
        }

        private int MCHBInterval = 0;
        public virtual int getMCHBInterval()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getMCHBInterval()", "getter", MCHBInterval);
            return MCHBInterval;
        }
        public virtual void setMCHBInterval(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setMCHBInterval(int)", "setter", value);
            MCHBInterval = value;
        }
        private int MCProperties = 0;
        public virtual int getMCProperties()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getMCProperties()", "getter", MCProperties);
            return MCProperties;
        }
        public virtual void setMCProperties(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setMCProperties(int)", "setter", value);
            MCProperties = value;
        }
        private int CommEvent = 0;
        public virtual int getCommEvent()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getCommEvent()", "getter", CommEvent);
            return CommEvent;
        }
        public virtual void setCommEvent(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setCommEvent(int)", "setter", value);
            CommEvent = value;
        }
        private int MCBridge = 0;
        public virtual int getMCBridge()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getMCBridge()", "getter", MCBridge);
            return MCBridge;
        }
        public virtual void setMCBridge(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setMCBridge(int)", "setter", value);
            MCBridge = value;
        }
        private int MonitorInterval = 0;
        public virtual int getMonitorInterval()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getMonitorInterval()", "getter", MonitorInterval);
            return MonitorInterval;
        }
        public virtual void setMonitorInterval(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setMonitorInterval(int)", "setter", value);
            MonitorInterval = value;
        }
        /// <summary>
        /// Last integer slot of the fixed part, at bytes 420 to 423; it is written and read like
        /// any other field, so whatever value it holds is carried through.
        /// </summary>
        private int Padding = 0;
        public virtual int getPadding()
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "getPadding()", "getter", Padding);
            return Padding;
        }
        public virtual void setPadding(int value)
        {
            if (Trace.isOn)
                Trace.data(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "setPadding(int)", "setter", value);
            Padding = value;
        }
        /// <summary>
        /// Writes the record at buffer[offset] and returns the bytes covered, 424 plus pointer
        /// padding; the caller must supply at least offset + getRequiredBufferSize(ptrSize, cp)
        /// bytes.
        /// </summary>
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, offset, ptrSize, swap, cp, tls });

            // Fetches the data converter from the environment; the cast requires env to be a
            // JmqiSystemEnvironment, and every read and write below goes through this converter.
            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

            // Running write position; each step adds the field's constant width so the next field
            // lands at its fixed offset, for example offset 100 puts CommInfoType at 476.
            int o = offset;
            // Each text field is encoded with cp into a slot of exactly its declared width, so the
            // following field's position never depends on the text's length.
            dc.writeMQField(CommInfoName, buffer, o, SIZEOF_CommInfoName, cp, tls); o += SIZEOF_CommInfoName;
            dc.writeMQField(CommInfoDesc, buffer, o, SIZEOF_CommInfoDesc, cp, tls); o += SIZEOF_CommInfoDesc;
            dc.writeMQField(GroupAddress, buffer, o, SIZEOF_GroupAddress, cp, tls); o += SIZEOF_GroupAddress;
            // Integers go through writeI32 with the swap flag, so one record can be produced in
            // either byte order; read it back with the same swap value or the values come out
            // reversed.
            dc.writeI32(CommInfoType, buffer, o, swap); o += SIZEOF_CommInfoType;
            dc.writeI32(Port, buffer, o, swap); o += SIZEOF_Port;
            dc.writeI32(MsgHistory, buffer, o, swap); o += SIZEOF_MsgHistory;
            dc.writeI32(CodedCharSetId, buffer, o, swap); o += SIZEOF_CodedCharSetId;
            dc.writeI32(Encoding, buffer, o, swap); o += SIZEOF_Encoding;
            dc.writeI32(NewSubHistory, buffer, o, swap); o += SIZEOF_NewSubHistory;
            dc.writeI32(MCHBInterval, buffer, o, swap); o += SIZEOF_MCHBInterval;
            dc.writeI32(MCProperties, buffer, o, swap); o += SIZEOF_MCProperties;
            dc.writeI32(CommEvent, buffer, o, swap); o += SIZEOF_CommEvent;
            dc.writeI32(MCBridge, buffer, o, swap); o += SIZEOF_MCBridge;
            dc.writeI32(MonitorInterval, buffer, o, swap); o += SIZEOF_MonitorInterval;
            dc.writeI32(Padding, buffer, o, swap); o += SIZEOF_Padding;

            // Skips the same padding that getStructureSize adds, without writing into those bytes,
            // so they keep whatever the buffer already held.
            o += JmqiTools.padding(ptrSize, 0, 0, 0);

            // Bytes covered from the start offset; with offset 100 the position reaches 524 before
            // padding, giving 424 plus the padding.
            int size = o - offset;

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", size);

            return size;
        }

        /// <summary>
        /// Mirror of writeToBuffer: fills every field from buffer[offset] onward in the same order
        /// and widths, replacing all current values, and returns the same length writeToBuffer
        /// would.
        /// </summary>
        public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, offset, ptrSize, swap, cp, tls });

            // Same converter as the write path; a buffer written with one cp and swap setting must
            // be read back with matching arguments.
            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

            int o = offset;
            // Decodes each fixed-width slot with cp; the string returned depends on the
            // converter's handling of the slot's trailing bytes.
            CommInfoName = dc.readMQField(buffer, o, SIZEOF_CommInfoName, cp, tls); o += SIZEOF_CommInfoName;
            CommInfoDesc = dc.readMQField(buffer, o, SIZEOF_CommInfoDesc, cp, tls); o += SIZEOF_CommInfoDesc;
            GroupAddress = dc.readMQField(buffer, o, SIZEOF_GroupAddress, cp, tls); o += SIZEOF_GroupAddress;
            // The first integer is read at byte 376 past the offset; any change in field order
            // here must match writeToBuffer or every later value shifts.
            CommInfoType = dc.readI32(buffer, o, swap); o += SIZEOF_CommInfoType;
            Port = dc.readI32(buffer, o, swap); o += SIZEOF_Port;
            MsgHistory = dc.readI32(buffer, o, swap); o += SIZEOF_MsgHistory;
            CodedCharSetId = dc.readI32(buffer, o, swap); o += SIZEOF_CodedCharSetId;
            Encoding = dc.readI32(buffer, o, swap); o += SIZEOF_Encoding;
            NewSubHistory = dc.readI32(buffer, o, swap); o += SIZEOF_NewSubHistory;
            MCHBInterval = dc.readI32(buffer, o, swap); o += SIZEOF_MCHBInterval;
            MCProperties = dc.readI32(buffer, o, swap); o += SIZEOF_MCProperties;
            CommEvent = dc.readI32(buffer, o, swap); o += SIZEOF_CommEvent;
            MCBridge = dc.readI32(buffer, o, swap); o += SIZEOF_MCBridge;
            MonitorInterval = dc.readI32(buffer, o, swap); o += SIZEOF_MonitorInterval;
            // Reads the last fixed slot into Padding, so a record read and then written again
            // keeps its value.
            Padding = dc.readI32(buffer, o, swap); o += SIZEOF_Padding;

            // Steps over the trailing pointer padding without reading it, so the returned length
            // covers the whole record and a caller can move to whatever follows.
            o += JmqiTools.padding(ptrSize, 0, 0, 0);

            // Same arithmetic as the write path: 424 plus the padding for ptrSize.
            int size = o - offset;

            if (Trace.isOn)
                Trace.exit(this, "com.ibm.mq.jmqi.system.LpiCOMMINFO_ATTR_DATA", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", size);

            return size;
        }

        /// <summary>
        /// Lists all fifteen fields under their own names in buffer order for formatted output; it
        /// does no tracing and changes no state.
        /// </summary>
        public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
        {
            fmt.add("CommInfoName", CommInfoName);
            fmt.add("CommInfoDesc", CommInfoDesc);
            fmt.add("GroupAddress", GroupAddress);
            fmt.add("CommInfoType", CommInfoType);
            fmt.add("Port", Port);
            fmt.add("MsgHistory", MsgHistory);
            fmt.add("CodedCharSetId", CodedCharSetId);
            fmt.add("Encoding", Encoding);
            fmt.add("NewSubHistory", NewSubHistory);
            fmt.add("MCHBInterval", MCHBInterval);
            fmt.add("MCProperties", MCProperties);
            fmt.add("CommEvent", CommEvent);
            fmt.add("MCBridge", MCBridge);
            fmt.add("MonitorInterval", MonitorInterval);
            fmt.add("Padding", Padding);
        }
    }
}
