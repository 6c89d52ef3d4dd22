/*
 * Writes big- and little-endian numbers and UTF-16 text into the message's shared dataBuffer, and
 * moves between that buffer and the RFH2 properties header. The integer writers reserve space with
 * ensureWriteSpace, then set the buffer's byte order from the low four bits of encoding before
 * putting the value; that order stays set for whatever reads or writes the buffer next.
 * configureDecoderBehaviour applies the environment's unmappable-character settings to a
 * CharsetDecoder. The RFH2 routines seek to offset 0 and hand off to the header reader or writer,
 * turning unexpected failures into FFST records and, when writing, an MQException.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.mq.jmqi.@internal;
using java.io;
using java.lang;
using java.nio;
using java.nio.charset;
using java.util;

namespace com.ibm.mq
{
  public partial class MQMessage : MQMD, java.io.DataInput, java.io.DataOutput
  {
    /// <summary>
    /// Reserves four bytes and then writes v in the order chosen by the low nibble of encoding. For
    /// example, encoding 273 gives 273 &amp; 15 = 1, so the write is big-endian, and 546 gives 2,
    /// so it is little-endian. Any other nibble throws IOException before anything is written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[]
    {
      168,
      184,
      103,
      191,
      0,
      103,
      188,
      113,
      133,
      113,
      130,
      103,
      190,
      149,
      103,
      145,
      167,
      109,
      103,
      146
    })]
    [Throws(new string[] {"java.io.IOException"})]
    public virtual void writeInt(int v)
    {
      // Each trace call is guarded by Trace.isOn, so the boxed argument arrays and strings are
      // built only while tracing is on.
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "writeInt(int)", new Integer[1]
        {
          global::java.lang.Integer.valueOf(v)
        });
      // Space is reserved before the encoding check, so a message whose encoding is rejected may
      // still have had its buffer grown.
      this.ensureWriteSpace(4);
      // Only bits 0 to 3 of encoding are examined; higher bits do not affect the byte order used
      // here.
      switch (this.encoding & 15)
      {
        case 0:
        case 1:
          // The order is set on the shared buffer itself rather than on a view, so it stays in
          // force for later buffer operations until another call changes it.
          this.dataBuffer.order(ByteOrder.BIG_ENDIAN);
          break;
        case 2:
          this.dataBuffer.order(ByteOrder.LITTLE_ENDIAN);
          break;
        // Nibble values 3 through 15 reach this branch, and the method exits by exception without
        // writing any bytes.
        default:
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "writeInt(int)", "Unsupported encoding: ", Integer.toString(this.encoding & 15));
          IOException ioException = new IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.writeInt()"));
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "writeInt(int)", ioException);
          throw ioException;
      }
      this.dataBuffer.putInt(v);
      if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        return;
      global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "writeInt(int)");
    }

    /// <summary>
    /// Same flow as writeInt, but reserves and writes eight bytes, and the order is chosen by the
    /// same low-nibble switch on encoding.
    /// </summary>
    [LineNumberTable(new byte[]
    {
      168,
      252,
      103,
      191,
      0,
      103,
      188,
      113,
      133,
      113,
      130,
      103,
      191,
      2,
      149,
      103,
      145,
      167,
      109,
      103,
      146
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"java.io.IOException"})]
    public virtual void writeLong(long v)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "writeLong(long)", new Long[1]
        {
          global::java.lang.Long.valueOf(v)
        });
      // Eight bytes are reserved for the long before the byte order is validated.
      this.ensureWriteSpace(8);
      switch (this.encoding & 15)
      {
        case 0:
        case 1:
          this.dataBuffer.order(ByteOrder.BIG_ENDIAN);
          break;
        case 2:
          this.dataBuffer.order(ByteOrder.LITTLE_ENDIAN);
          break;
        default:
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "writeLong(long)", "Unsupported encoding: ", Integer.toString(this.encoding & 3840));
          IOException ioException = new IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.writeLong()"));
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "writeLong(long)", ioException);
          throw ioException;
      }
      this.dataBuffer.putLong(v);
      if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        return;
      global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "writeLong(long)");
    }

    /// <summary>
    /// Writes the low 16 bits of v in the byte order chosen from encoding's low nibble. For
    /// example, v = 0x12345 is cast to short 0x2345, and the higher bits are dropped without any
    /// error.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[]
    {
      169,
      69,
      103,
      191,
      0,
      103,
      188,
      113,
      133,
      113,
      130,
      103,
      191,
      2,
      149,
      103,
      145,
      167,
      110,
      103,
      146
    })]
    [Throws(new string[] {"java.io.IOException"})]
    public virtual void writeShort(int v)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "writeShort(int)", new Integer[1]
        {
          global::java.lang.Integer.valueOf(v)
        });
      // Two bytes are reserved before the encoding is checked.
      this.ensureWriteSpace(2);
      switch (this.encoding & 15)
      {
        case 0:
        case 1:
          this.dataBuffer.order(ByteOrder.BIG_ENDIAN);
          break;
        case 2:
          this.dataBuffer.order(ByteOrder.LITTLE_ENDIAN);
          break;
        default:
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "writeShort(int)", "Unsupported encoding: ", Integer.toString(this.encoding & 3840));
          IOException ioException = new IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.writeShort()"));
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "writeShort(int)", ioException);
          throw ioException;
      }
      // The narrowing cast keeps only the low 16 bits; out-of-range values wrap rather than being
      // rejected.
      this.dataBuffer.putShort((short) v);
      if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        return;
      global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "writeShort(int)");
    }

    /// <summary>
    /// Writes each UTF-16 code unit of s as two bytes, always big-endian, whatever encoding says.
    /// An empty string reserves zero bytes and writes nothing, but still sets the buffer's order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[]
    {
      168,
      31,
      103,
      186,
      103,
      106,
      113,
      103,
      47,
      198,
      103,
      146
    })]
    [Throws(new string[] {"java.io.IOException"})]
    public virtual void writeChars(string s)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "writeChars(String)", new string[1]
        {
          s
        });
      char[] charArray = String.instancehelper_toCharArray(s);
      // Two bytes are needed per char, so "ab" reserves 4 bytes.
      this.ensureWriteSpace(charArray.Length * 2);
      // Forcing big-endian here ignores encoding, and it leaves the buffer big-endian for any
      // later write that does not set the order itself.
      this.dataBuffer.order(ByteOrder.BIG_ENDIAN);
      for (int index = 0; index < charArray.Length; ++index)
        this.dataBuffer.putChar(charArray[index]);
      if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        return;
      global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "writeChars(String)");
    }

    /// <summary>
    /// Sets how decoder b treats unmappable input, based on the UNMAPPABLE_DECODE_ACTION
    /// configuration value. The value is matched ignoring case against DEFAULT_ACTION, REPORT,
    /// IGNORE and REPLACE. DEFAULT_ACTION, or any value that matches none of these, leaves b as it
    /// was.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[]
    {
      188,
      140,
      103,
      218,
      108,
      140,
      103,
      byte.MaxValue,
      16,
      69,
      173,
      178,
      140,
      146,
      140,
      149,
      236,
      69,
      108,
      134,
      103,
      223,
      16,
      250,
      76,
      226,
      53,
      226,
      70,
      103,
      179,
      232,
      69,
      103,
      144
    })]
    private void configureDecoderBehaviour(CharsetDecoder b)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "configureDecoderBehaviour(CharsetDecoder)", new CharsetDecoder[1]
        {
          b
        });
      // Both the action and the replacement string are read from the same configuration object
      // taken from env.
      Configuration configuration = this.env.getConfiguration();
      string data1 = configuration.getStringValue(Configuration.UNMAPPABLE_DECODE_ACTION);
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "configureDecoderBehaviour(CharsetDecoder)", new StringBuilder().append("UNMAPPABLE_DECODE_ACTION is set to: \"").append(data1).append("\"").toString());
      // An empty branch is used so that DEFAULT_ACTION is accepted but makes no change to the
      // decoder.
      if (String.instancehelper_equalsIgnoreCase(data1, "DEFAULT_ACTION"))
      {
      }
      else if (String.instancehelper_equalsIgnoreCase(data1, "REPORT"))
      {
        b.onUnmappableCharacter(CodingErrorAction.REPORT);
      }
      else if (String.instancehelper_equalsIgnoreCase(data1, "IGNORE"))
      {
        b.onUnmappableCharacter(CodingErrorAction.IGNORE);
      }
      else if (String.instancehelper_equalsIgnoreCase(data1, "REPLACE"))
      {
        // The REPLACE action is set before the replacement string is read. If replaceWith later
        // throws, this action stays applied with the decoder's existing replacement.
        b.onUnmappableCharacter(CodingErrorAction.REPLACE);
        string data2 = configuration.getStringValue(Configuration.UNMAPPABLE_DECODE_REPLACEMENT);
        // When no replacement is configured, the decoder keeps its current replacement string.
        if (data2 != null)
        {
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "configureDecoderBehaviour(CharsetDecoder)", new StringBuilder().append("UNMAPPABLE_DECODE_REPLACEMENT is set to: \"").append(data2).append("\"").toString());
          // replaceWith rejects a string the decoder cannot use; the IllegalArgumentException is
          // traced and then propagated unchanged to the caller.
          try
          {
            b.replaceWith(data2);
          }
          catch (IllegalArgumentException ex)
          {
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
              global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "configureDecoderBehaviour(CharsetDecoder)", ex, 1);
            throw;
          }
        }
      }
      if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        return;
      global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "configureDecoderBehaviour(CharsetDecoder)");
    }

    /// <summary>
    /// Returns a new heap buffer with the same capacity, limit and position as b. It copies bytes 0
    /// up to b's limit and leaves b's position as it was. For example, capacity 100, limit 40 and
    /// position 10 give a copy with 40 bytes copied, limit 40 and position 10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[]
    {
      171,
      251,
      103,
      186,
      103,
      103,
      103,
      103,
      104,
      104,
      104,
      104,
      136,
      103,
      145
    })]
    private ByteBuffer copyDataBuffer(ByteBuffer b)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "copyDataBuffer(ByteBuffer)", new ByteBuffer[1]
        {
          b
        });
      int num1 = b.position();
      int num2 = b.limit();
      int num3 = b.capacity();
      // ByteBuffer.allocate gives a big-endian buffer, so the copy does not carry over b's byte
      // order.
      ByteBuffer b1 = ByteBuffer.allocate(num3);
      // Setting the copy's limit to b's limit makes its remaining space exactly equal to the bytes
      // put copies from b, so put cannot overflow.
      b1.limit(num2);
      // Rewinding b to 0 makes put copy from the start of b rather than from its current position.
      b.position(0);
      b1.put(b);
      // After put, both buffers sit at the old limit, so both positions are reset to the saved
      // value: the copy's to match, and b's so the caller sees no change.
      b1.position(num1);
      b.position(num1);
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "copyDataBuffer(ByteBuffer)", b1);
      return b1;
    }

    /// <summary>
    /// Writes the RFH2 properties header at the start of the message, first taking b as the
    /// character set if none is set yet. An MQException from seek or the header writer is traced
    /// and rethrown. Any other exception is recorded with an FFST and replaced by an MQException
    /// with MQCC_FAILED and MQRC_UNEXPECTED_ERROR.
    /// </summary>
    [LineNumberTable(new byte[]
    {
      172,
      100,
      103,
      191,
      0,
      230,
      69,
      98,
      104,
      231,
      69,
      135,
      130,
      byte.MaxValue,
      17,
      160,
      143,
      103,
      176,
      246,
      159,
      111,
      98,
      103,
      243,
      72,
      byte.MaxValue,
      18,
      160,
      131,
      103,
      176,
      236,
      34,
      98,
      103,
      179,
      103,
      147,
      232,
      82,
      103,
      176,
      229,
      44,
      98,
      103,
      179,
      103,
      116,
      114,
      115,
      110,
      103,
      147,
      168,
      103,
      176
    })]
    [Throws(new string[] {"com.ibm.mq.MQException"})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void writePropertiesRfh2(int b)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "writePropertiesRfh2(int)", new Integer[1]
        {
          global::java.lang.Integer.valueOf(b)
        });
      // A characterSet of 0 counts as unset; once b has been adopted, it stays even if writing the
      // header then fails.
      if (this.characterSet == 0)
        this.characterSet = b;
      try
      {
        // The header is written from offset 0, so the message cursor is moved there before
        // writing.
        this.seek(0);
        // The catch blocks below handle what seek or building the header raises.
        this.writeRfh2Header();
      }
      catch (MQException ex)
      {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQMessage", "writePropertiesRfh2(int)", ex, 2);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "writePropertiesRfh2(int)", ex, 2);
        throw;
      }
      catch (Exception data)
      {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQMessage", "writePropertiesRfh2(int)", data, 3);
        // The FFST record carries the exception text and a description, giving details that the
        // generic MQException thrown next does not include.
        HashMap hashMap = new HashMap();
        hashMap.put("Exception", Throwable.instancehelper_toString(data));
        hashMap.put("Description", "An unexpected error occurred while creating the message properties RFH2 header");
        global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "writePropertiesRfh2(int)", "1", hashMap, null);
        MQException mqException = new MQException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, this);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "writePropertiesRfh2(int)", mqException, 3);
        throw mqException;
      }
      finally
      {
        // The finally block only traces; on success the method returns through it without an exit
        // trace.
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQMessage", "writePropertiesRfh2(int)");
      }
    }

    /// <summary>
    /// Parses RFH2 headers from the start of the message when format allows. A RuntimeException is
    /// traced and rethrown. Any other exception is recorded with an FFST and not rethrown, so the
    /// method then returns normally.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[]
    {
      173,
      218,
      103,
      144,
      166,
      223,
      52,
      103,
      98,
      226,
      70,
      130,
      byte.MaxValue,
      52,
      160,
      64,
      98,
      103,
      243,
      73,
      191,
      34,
      99,
      237,
      69,
      byte.MaxValue,
      20,
      88,
      229,
      43,
      98,
      103,
      147,
      103,
      146,
      136,
      98,
      103,
      243,
      70,
      103,
      116,
      114,
      179,
      103,
      144
    })]
    private void readPropertiesRfh2()
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "readPropertiesRfh2()");
      try
      {
        // Headers are read when format is non-null and is not "MQADMIN ", "MQPCF   " or eight
        // blanks. "MQHRF2  " passes this test either way, and a format such as "MQSTR   " is also
        // read. A null format skips parsing entirely.
        if (this.format != null && (String.instancehelper_equals(this.format, "MQHRF2  ") || !String.instancehelper_equals(this.format, "MQADMIN ") && !String.instancehelper_equals(this.format, "MQPCF   ") && !String.instancehelper_equals(this.format, "        ")))
        {
          // Parsing starts at offset 0, so the cursor is moved there first and is left wherever
          // readRfh2Headers stops.
          this.seek(0);
          this.readRfh2Headers();
        }
      }
      catch (RuntimeException ex)
      {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQMessage", "readPropertiesRfh2()", ex, 3);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "readPropertiesRfh2()", ex);
        throw;
      }
      catch (Exception data)
      {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQMessage", "readPropertiesRfh2()", data, 4);
        // This catch block ends after the FFST without throwing, so callers get no sign of the
        // failure apart from the FFST record.
        HashMap hashMap = new HashMap();
        hashMap.put("Exception", Throwable.instancehelper_toString(data));
        hashMap.put("Description", "An unexpected error occurred while parsing the message properties RFH2 header");
        global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "readPropertiesRfh2()", "1", hashMap, null);
      }
      if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        return;
      global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "readPropertiesRfh2()");
    }

    [LineNumberTable(new byte[]
    {
      173,
      27,
      103,
      144,
      98
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.ibm.mq.MQException", "java.io.IOException"})]
    private object createPropertiesRfh2()
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "createPropertiesRfh2()");
      throw new NoClassDefFoundError("com.ibm.mq.headers.MQRFH2");
    }

    /// <summary>
    /// Returns the text before the first '.' in b. For example, "usr.a.b" gives "usr" and ".x"
    /// gives an empty string. A name with no dot throws an MQException with MQCC_FAILED and
    /// MQRC_UNEXPECTED_ERROR.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.ibm.mq.MQException"})]
    [LineNumberTable(new byte[]
    {
      173,
      191,
      103,
      186,
      108,
      100,
      105,
      130,
      141,
      103,
      145,
      135,
      103,
      145
    })]
    private string getPropertyFolder(string b)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQMessage", "getPropertyFolder(String)", new string[1]
        {
          b
        });
      // indexOf finds the first dot, so only the first segment is returned however many dots
      // follow.
      int length = String.instancehelper_indexOf(b, ".");
      string str;
      // An index of 0 also passes this check, so a leading dot yields an empty folder name rather
      // than an error.
      if (length >= 0)
      {
        str = String.instancehelper_substring(b, 0, length);
      }
      else
      {
        MQException mqException = new MQException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, this);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQMessage", "getPropertyFolder(String)", mqException);
        throw mqException;
      }
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQMessage", "getPropertyFolder(String)", str);
      return str;
    }
  }
}
