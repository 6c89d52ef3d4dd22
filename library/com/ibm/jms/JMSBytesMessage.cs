/*
 * Wraps a delegate bytes message and forwards every typed read and write, body reset and length
 * query to it, tracing entry and exit around each call when tracing is on. The delegate is held in
 * the inherited delegateMsg field and cast to BytesMessage on each call, so the cursor position
 * and read or write mode live in the delegate, not here. For Java object serialization,
 * writeObject resets the delegate, copies its whole body into one byte array and stores it as the
 * dataBuffer field. readObject builds a new delegate, writes that array back into it and, when a
 * configured property asks for it, resets it so the body comes back readable. A static constructor
 * sets the assertion flag and the single serialized field description before any instance is used.
 */
using System;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms.@internal;
using javax.jms;

namespace com.ibm.jms
{
    /// <summary>
    /// <c>JMSBytesMessage</c> is used to send a message containing a stream
    /// of uninterpreted bytes. The receiver of the message supplies the
    /// interpretation of the bytes. All reads and writes are delegated to the
    /// underlying message implementation.
    /// </summary>
    [Serializable]
    public class JMSBytesMessage : JMSMessage, BytesMessage
    {
        /// <summary>
        /// Identification string that the static constructor writes to trace once, when the type
        /// initializes.
        /// </summary>
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/jms/JMSBytesMessage.java";
        /// <summary>
        /// Stream version identifier for Java serialization; if it is changed, streams written with
        /// the old value no longer match this class on read.
        /// </summary>
        internal const long serialVersionUID = -8017520360760128818L;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                "
             + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. "
             + "US Government Users Restricted Rights - Use, duplication or disclosure "
             + "restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// Describes the one field carried in a serialized stream, dataBuffer of type byte[]. It is
        /// filled in by the static constructor and is the field that writeObject puts and
        /// readObject looks up.
        /// </summary>
        private static readonly java.io.ObjectStreamField[] serialPersistentFields;
        /// <summary>
        /// Name of the boolean property that readObject registers with a default of false and then
        /// reads; when it is true, a deserialized message is reset into read-only mode.
        /// </summary>
        private const string FORCEDESERIALIZEDMESSAGETOREADONLYMODE =
             "com.ibm.jms.forceDeserializedJMSBytesMessagesToReadOnlyMode";

        [Obsolete]
        public const int ENC_INTEGER_MASK = 15;

        [Obsolete]
        public const int ENC_FLOAT_MASK = 3840;

        [Obsolete]
        public const int ENC_INTEGER_UNDEFINED = 0;

        [Obsolete]
        public const int ENC_INTEGER_NORMAL = 1;

        [Obsolete]
        public const int ENC_INTEGER_REVERSED = 2;

        [Obsolete]
        public const int ENC_FLOAT_UNDEFINED = 0;

        [Obsolete]
        public const int ENC_FLOAT_IEEE_NORMAL = 256;

        [Obsolete]
        public const int ENC_FLOAT_IEEE_REVERSED = 512;

        [Obsolete]
        public const int ENC_FLOAT_S390 = 768;

        /// <summary>
        /// True when runtime assertions are disabled for this class; the obsolete default
        /// constructor throws only when this is false.
        /// </summary>
        internal static readonly bool assertionsDisabled;

        static JMSBytesMessage()
        {
            // Reads the class's desired assertion status once, and that result governs every later
            // call of the default constructor.
            assertionsDisabled = !ikvm.runtime.Util.getClassFromTypeHandle(typeof(JMSBytesMessage).TypeHandle).desiredAssertionStatus();
            // The identification string is traced here, so it appears once per type load rather
            // than once per message.
            if (Trace.isOn)
            {
                Trace.data("com.ibm.jms.JMSBytesMessage", "static", "SCCS id", sccsid);
            }
            // The name dataBuffer here must match the name used by put in writeObject and by
            // defaulted and get in readObject, or the body is not carried across serialization.
            serialPersistentFields = new java.io.ObjectStreamField[] {new java.io.ObjectStreamField(
                 "dataBuffer", ikvm.runtime.Util.getClassFromTypeHandle(typeof(byte[]).TypeHandle))};
        }

        /// <summary>
        /// Creates a bytes message wrapping the given delegate message.
        /// </summary>
        protected internal JMSBytesMessage(Message delegateMsg) : base(delegateMsg)
        {
            // Storing delegateMsg is left to the base constructor. Every method below casts that
            // field to BytesMessage, so the argument must implement BytesMessage or later calls
            // throw InvalidCastException.
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "<init>(Message)",
                     new object[] {delegateMsg});
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "<init>(Message)");
            }
        }

        /// <summary>
        /// Default constructor; fails when assertions are enabled, since messages
        /// should be created through session methods.
        /// </summary>
        [Obsolete]
        public JMSBytesMessage()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "<init>()");
            }
            // With assertions enabled the constructor throws after the entry trace, so no exit
            // trace is written for that call.
            if (!assertionsDisabled)
            {
                string message = "Do not call a message's default constructor, use javax.jms.Session methods instead";
                throw new java.lang.AssertionError(message);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "<init>()");
            }
        }

        /// <summary>
        /// Runtime serialization constructor; it only passes info and context to the base and
        /// restores nothing of the body itself.
        /// </summary>
        protected JMSBytesMessage(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Reads a <c>boolean</c> from the bytes message stream.
        /// </summary>
        public virtual bool readBoolean()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readBoolean()");
            }
            // This wrapper keeps no cursor or mode of its own, so successive reads here and in the
            // other read methods all advance the same delegate state.
            bool readBoolean = ((BytesMessage) delegateMsg).readBoolean();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "readBoolean()", java.lang.Boolean.valueOf(readBoolean));
            }
            return readBoolean;
        }

        /// <summary>
        /// Reads a signed 8-bit value from the bytes message stream.
        /// </summary>
        public virtual byte readByte()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readByte()");
            }
            // The delegate's byte is reinterpreted as sbyte and widened to int, so 0xFF becomes
            // -1. The trace and return then narrow it back to byte, which yields 255 again, so the
            // returned bits equal the delegate's.
            int readByte = (sbyte) ((BytesMessage) delegateMsg).readByte();
            // cast to a byte
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "readByte()", java.lang.Byte.valueOf((byte) readByte));
            }
            return (byte) readByte;
        }

        /// <summary>
        /// Reads a byte array from the message into the preallocated array.
        /// </summary>
        /// <param name="value">The array into which to read the data, starting at index 0.</param>
        /// <returns>The actual number of bytes read into value.</returns>
        public virtual int readBytes(byte[] value)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readBytes(byte [ ])",
                     new object[] {value});
            }
            // Returns whatever count the delegate reports. Under the JMS contract this is the
            // number of bytes copied, or -1 once the end of the body is reached, and writeObject
            // checks for that -1.
            int readBytes = ((BytesMessage) delegateMsg).readBytes(value);
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readBytes(byte [ ])",
                     java.lang.Integer.valueOf(readBytes));
            }
            return readBytes;
        }

        /// <summary>
        /// Reads a byte array of a specified length from the message.
        /// </summary>
        /// <param name="value">The array the data will be placed into, starting at index 0.</param>
        /// <param name="length">The number of bytes to transfer into value.</param>
        /// <returns>The actual number of bytes read.</returns>
        public virtual int readBytes(byte[] value, int length)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readBytes(byte [ ],int)",
                     new object[] {value, java.lang.Integer.valueOf(length)});
            }
            // length is passed through unchecked; what happens when it exceeds value.Length or the
            // remaining body is up to the delegate.
            int readBytes = ((BytesMessage) delegateMsg).readBytes(value, length);
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readBytes(byte [ ],int)",
                     java.lang.Integer.valueOf(readBytes));
            }
            return readBytes;
        }

        /// <summary>
        /// Reads a character from the bytes message stream.
        /// </summary>
        public virtual char readChar()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readChar()");
            }
            // Widening to int and narrowing back to char is lossless, so 'A' read as 65 is
            // returned as 'A'.
            int readChar = ((BytesMessage) delegateMsg).readChar();
            // cast to a char
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "readChar()", java.lang.Character.valueOf((char) readChar));
            }
            return (char) readChar;
        }

        /// <summary>
        /// Reads a 64-bit floating point value from the bytes message stream.
        /// </summary>
        public virtual double readDouble()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readDouble()");
            }
            double readDouble = ((BytesMessage) delegateMsg).readDouble();
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readDouble()",
                     java.lang.Double.valueOf(readDouble));
            }
            return readDouble;
        }

        /// <summary>
        /// Reads a 32-bit floating point value from the bytes message stream.
        /// </summary>
        public virtual float readFloat()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readFloat()");
            }
            float readFloat = ((BytesMessage) delegateMsg).readFloat();
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readFloat()",
                     java.lang.Float.valueOf(readFloat));
            }
            return readFloat;
        }

        /// <summary>
        /// Reads a signed 32-bit integer from the bytes message stream.
        /// </summary>
        public virtual int readInt()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readInt()");
            }
            int readInt = ((BytesMessage) delegateMsg).readInt();
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readInt()",
                     java.lang.Integer.valueOf(readInt));
            }
            return readInt;
        }

        /// <summary>
        /// Reads a signed 64-bit integer from the bytes message stream.
        /// </summary>
        public virtual long readLong()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readLong()");
            }
            long readLong = ((BytesMessage) delegateMsg).readLong();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "readLong()", java.lang.Long.valueOf(readLong));
            }
            return readLong;
        }

        /// <summary>
        /// Reads a signed 16-bit number from the bytes message stream.
        /// </summary>
        public virtual short readShort()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readShort()");
            }
            // Widening to int and narrowing back to short is lossless, so -2 read by the delegate
            // is returned as -2.
            int readShort = ((BytesMessage) delegateMsg).readShort();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "readShort()", java.lang.Short.valueOf((short) readShort));
            }
            return (short) readShort;
        }

        /// <summary>
        /// Reads an unsigned 8-bit number from the bytes message stream.
        /// </summary>
        public virtual int readUnsignedByte()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readUnsignedByte()");
            }
            // Returned as an int in the range 0 to 255, so a stored 0xFF comes back as 255.
            int readUnsignedByte = ((BytesMessage) delegateMsg).readUnsignedByte();
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readUnsignedByte()",
                     java.lang.Integer.valueOf(readUnsignedByte));
            }
            return readUnsignedByte;
        }

        /// <summary>
        /// Reads an unsigned 16-bit number from the bytes message stream.
        /// </summary>
        public virtual int readUnsignedShort()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readUnsignedShort()");
            }
            // Returned as an int in the range 0 to 65535, so 0xFFFF comes back as 65535 rather
            // than -1.
            int readUnsignedShort = ((BytesMessage) delegateMsg).readUnsignedShort();
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readUnsignedShort()",
                     java.lang.Integer.valueOf(readUnsignedShort));
            }
            return readUnsignedShort;
        }

        /// <summary>
        /// Reads in a string that has been encoded using a modified UTF-8 format.
        /// </summary>
        public virtual string readUTF()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "readUTF()");
            }
            // Decoding of the length-prefixed modified UTF-8 data happens in the delegate, which
            // also advances past the prefix and the string bytes.
            string readUTF = ((BytesMessage) delegateMsg).readUTF();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "readUTF()", readUTF);
            }
            return readUTF;
        }

        /// <summary>
        /// Puts the message body in read-only mode and repositions the stream
        /// to the beginning.
        /// </summary>
        public virtual void reset()
        {
            // writeObject relies on this repositioning to copy the body from offset 0, and
            // readObject calls it to switch a restored message to reading.
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "reset()");
            }
            ((BytesMessage) delegateMsg).reset();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "reset()");
            }
        }

        /// <summary>
        /// Gets the length of the bytes message body in bytes.
        /// </summary>
        public virtual long getBodyLength()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.jms.JMSBytesMessage", "getBodyLength()");
            }
            // writeObject uses this value, cast to int, to size its copy buffer. Under the JMS
            // contract the length is available only in read-only mode, which is why writeObject
            // calls reset first.
            long rc = ((BytesMessage) delegateMsg).getBodyLength();
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "getBodyLength()",
                     java.lang.Long.valueOf(rc));
            }
            return rc;
        }

        /// <summary>
        /// Writes a <c>boolean</c> to the bytes message stream.
        /// </summary>
        public virtual void writeBoolean(bool value)
        {
            // The value is converted to 0 or 1 and back, so the delegate receives the same true or
            // false that was passed in.
            int boolAsInt = value ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeBoolean(boolean)",
                     new object[] {java.lang.Boolean.valueOf(boolAsInt != 0)});
            }
            ((BytesMessage) delegateMsg).writeBoolean(boolAsInt != 0);
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeBoolean(boolean)");
            }
        }

        /// <summary>
        /// Writes a <c>byte</c> to the bytes message stream.
        /// </summary>
        public virtual void writeByte(byte value)
        {
            // Reinterpreting as sbyte and narrowing back restores the same bits: 200 becomes -56
            // and then 200 again.
            int byteAsInt = (sbyte) value;
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeByte(byte)",
                     new object[] {java.lang.Byte.valueOf((byte) byteAsInt)});
            }
            ((BytesMessage) delegateMsg).writeByte((byte) byteAsInt);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "writeByte(byte)");
            }
        }

        /// <summary>
        /// Writes a byte array to the bytes message stream.
        /// </summary>
        /// <param name="value">The byte array to be written.</param>
        public virtual void writeBytes(byte[] value)
        {
            // readObject calls this overload to put the deserialized dataBuffer into the new
            // delegate, so that delegate must accept writes at that point.
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeBytes(byte [ ])",
                     new object[] {value});
            }
            ((BytesMessage) delegateMsg).writeBytes(value);
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeBytes(byte [ ])");
            }
        }

        /// <summary>
        /// Writes a portion of a byte array to the bytes message stream.
        /// </summary>
        /// <param name="value">The byte array value to be written.</param>
        /// <param name="offset">The initial offset within the byte array.</param>
        /// <param name="length">The number of bytes to use.</param>
        public virtual void writeBytes(byte[] value, int offset, int length)
        {
            // offset and length are forwarded unchecked, and any bounds check against value.Length
            // is left to the delegate.
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeBytes(byte [ ],int,int)",
                     new object[] {
                         value,
                         java.lang.Integer.valueOf(offset),
                         java.lang.Integer.valueOf(length)});
            }
            ((BytesMessage) delegateMsg).writeBytes(value, offset, length);
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeBytes(byte [ ],int,int)");
            }
        }

        /// <summary>
        /// Writes a <c>char</c> to the bytes message stream.
        /// </summary>
        public virtual void writeChar(char value)
        {
            // Converting char to int and back is lossless; for example, 'z' is 122 in both
            // directions.
            int chrAsInt = value;
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeChar(char)",
                     new object[] {java.lang.Character.valueOf((char) chrAsInt)});
            }
            ((BytesMessage) delegateMsg).writeChar((char) chrAsInt);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "writeChar(char)");
            }
        }

        /// <summary>
        /// Writes a <c>double</c> to the bytes message stream.
        /// </summary>
        public virtual void writeDouble(double value)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeDouble(double)",
                     new object[] {java.lang.Double.valueOf(value)});
            }
            ((BytesMessage) delegateMsg).writeDouble(value);
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeDouble(double)");
            }
        }

        /// <summary>
        /// Writes a <c>float</c> to the bytes message stream.
        /// </summary>
        public virtual void writeFloat(float value)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeFloat(float)",
                     new object[] {java.lang.Float.valueOf(value)});
            }
            ((BytesMessage) delegateMsg).writeFloat(value);
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeFloat(float)");
            }
        }

        /// <summary>
        /// Writes an <c>int</c> to the bytes message stream.
        /// </summary>
        public virtual void writeInt(int value)
        {
            // The byte order of the written value is chosen by the delegate, not here.
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeInt(int)",
                     new object[] {java.lang.Integer.valueOf(value)});
            }
            ((BytesMessage) delegateMsg).writeInt(value);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "writeInt(int)");
            }
        }

        /// <summary>
        /// Writes a <c>long</c> to the bytes message stream.
        /// </summary>
        public virtual void writeLong(long value)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeLong(long)",
                     new object[] {java.lang.Long.valueOf(value)});
            }
            ((BytesMessage) delegateMsg).writeLong(value);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.jms.JMSBytesMessage", "writeLong(long)");
            }
        }

        /// <summary>
        /// Writes an object to the bytes message stream.
        /// </summary>
        public virtual void writeObject(object value)
        {
            // Public JMS overload that takes any object; it is separate from the private
            // writeObject(ObjectOutputStream) serialization hook below, despite the shared name.
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeObject(Object)",
                     new object[] {value});
            }
            ((BytesMessage) delegateMsg).writeObject(value);
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeObject(Object)");
            }
        }

        /// <summary>
        /// Writes a <c>short</c> to the bytes message stream.
        /// </summary>
        public virtual void writeShort(short value)
        {
            // Converting short to int and back keeps the value; for example, -300 stays -300.
            int shtAsInt = value;
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeShort(short)",
                     new object[] {java.lang.Short.valueOf((short) shtAsInt)});
            }
            ((BytesMessage) delegateMsg).writeShort((short) shtAsInt);
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeShort(short)");
            }
        }

        /// <summary>
        /// Writes a string to the bytes message stream using modified UTF-8 encoding.
        /// </summary>
        public virtual void writeUTF(string value)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeUTF(String)",
                     new object[] {value});
            }
            ((BytesMessage) delegateMsg).writeUTF(value);
            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeUTF(String)");
            }
        }

        /// <summary>
        /// Java serialization hook called when an instance is read from a stream. It rebuilds the
        /// delegate, refills the body from dataBuffer and optionally switches to read-only mode.
        /// Each JMSException along the way is caught and traced, not rethrown, so deserialization
        /// carries on past it.
        /// </summary>
        private void readObject(java.io.ObjectInputStream inStream)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readObject(java.io.ObjectInputStream)",
                     new object[] {inStream});
            }

            // create delegateMessage
            try
            {
                // The new delegate is built from the provider name string and the current
                // delegateMsg value. If this throws, delegateMsg keeps its previous value and the
                // writeBytes call below goes to that one.
                delegateMsg = new JmsBytesMessageImpl("com.ibm.msg.client.wmq", delegateMsg);
            }
            catch (JMSException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(
                         this,
                         "com.ibm.jms.JMSBytesMessage",
                         "readObject(java.io.ObjectInputStream)",
                         e,
                         1);
            }

            // read file - and repopulate contents
            java.io.ObjectInputStream.GetField getFields = inStream.readFields();
            try
            {
                // defaulted is true when the stream carried no dataBuffer, such as when
                // writeObject skipped put after readBytes returned -1; in that case no bytes are
                // written.
                if (!getFields.defaulted("dataBuffer"))
                    writeBytes((byte[]) getFields.get("dataBuffer", null));
            }
            catch (JMSException e)
            {
                if (Trace.isOn)
                    Trace.catchBlock(
                         this,
                         "com.ibm.jms.JMSBytesMessage",
                         "readObject(java.io.ObjectInputStream)",
                         e,
                         2);
            }

            //Check for a forced readonly mode setting
            if (Trace.isOn)
               Trace.traceData(this, "checking the property " + FORCEDESERIALIZEDMESSAGETOREADONLYMODE + " to see if the message needs to be returned in read-only or write-only mode", null);
            // Registering with a default of false means the lookup below returns false unless the
            // property has been set elsewhere, so by default no reset happens and the mode stays
            // as writeBytes left it.
            PropertyStore.register(FORCEDESERIALIZEDMESSAGETOREADONLYMODE, false);
            if (PropertyStore.getBooleanPropertyObject(FORCEDESERIALIZEDMESSAGETOREADONLYMODE).booleanValue())
            {
              if (Trace.isOn)
                Trace.traceData(this, "read-only mode requested - calling reset() on the message", null);
              try
              {
                  // reset puts the body in read-only mode with the cursor at 0, so a receiver can
                  // read the restored bytes straight away.
                  this.reset();
              }
              catch (JMSException e)
              {
                if (Trace.isOn)
                {
                  // On failure the message is left as it was after writeBytes, without the switch
                  // to read-only mode.
                  Trace.catchBlock(this, "com.ibm.jms.JMSBytesMessage", "readObject(java.io.ObjectInputStream)", e, 3);
                  Trace.traceData(this, "the call to reset() failed. Returning the message in write-only mode", null);
                }
              }
            }

            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "readObject(java.io.ObjectInputStream)");
            }
        }

        /// <summary>
        /// Java serialization hook called when an instance is written; it stores the body as one
        /// byte array under dataBuffer, copied from the delegate after a reset.
        /// </summary>
        private void writeObject(java.io.ObjectOutputStream outStream)
        {
            if (Trace.isOn)
            {
                Trace.entry(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeObject(java.io.ObjectOutputStream)",
                     new object[] {outStream});
            }

            // create the ObjectOutputStream.PutField record
            java.io.ObjectOutputStream.PutField putFields = outStream.putFields();

            // read fields and put them into putfields
            try
            {
                // As a side effect, the live message is left in read-only mode with its cursor at
                // the end of the body, so any writing or part-way reading state it had before
                // serialization is gone.
                reset();
                // The array is exactly the body length, so a 5-byte body gives a 5-byte array and
                // an empty body gives a zero-length array.
                byte[] rb = new byte[(int) getBodyLength()];
                // A single readBytes call can fill rb because its length equals the body length.
                // If the delegate reports -1 for end of body, no dataBuffer is put, and readObject
                // later finds it defaulted.
                int len = readBytes(rb);
                if (len != -1)
                    putFields.put("dataBuffer", rb);
            }
            catch (JMSException e)
            {
                // If reset or the read fails, the exception is traced and writeFields still runs,
                // so the stream gets a record with dataBuffer unset.
                if (Trace.isOn)
                    Trace.catchBlock(
                         this,
                         "com.ibm.jms.JMSBytesMessage",
                         "writeObject(java.io.ObjectOutputStream)",
                         e);
            }

            // write putfields to the output Stream
            outStream.writeFields();

            if (Trace.isOn)
            {
                Trace.exit(
                     this,
                     "com.ibm.jms.JMSBytesMessage",
                     "writeObject(java.io.ObjectOutputStream)");
            }
        }
    }
}
