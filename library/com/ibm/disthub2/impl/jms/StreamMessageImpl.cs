/*
 * Stores a JMS stream message body as an ordered list of boxed values, with one cursor, lastField,
 * that both the writers and the readers use. Each write requires writable mode, moves the cursor
 * forward, inserts the value at the cursor and passes the list to the base class through
 * setFields. Each read requires read-only mode, moves the cursor forward and converts the stored
 * value to the requested type; when a type is refused, the cursor steps back so another reader can
 * try the same field. readBytes can hand out a byte-array field in chunks, keeping the array in
 * buf and its position in offset, and other reads are refused until that array is used up. reset
 * switches to read-only mode and rewinds, and clearBody empties the body and returns to write
 * mode.
 */
using System;
using javax.jms;
using ikvm.extensions;
using com.ibm.disthub2.spi;
using com.ibm.disthub2.impl.client;

namespace com.ibm.disthub2.impl.jms {
  /// <summary>
  /// Serializable; the protected serialization constructor at the end of the class only passes its
  /// arguments to the base class.
  /// </summary>
  [Serializable()]
  public class StreamMessageImpl : MessageImpl, javax.jms.StreamMessage, com.ibm.disthub2.spi.ClientExceptionConstants {
    private const String copyright =
      "Licensed Material - Property of Example Corp. \n" +
      "(c) Copyright Example Corp. - All Rights Reserved.";

    /// <summary>
    /// Keys that ExceptionBuilder.buildReasonString turns into exception text, one for each failure
    /// kind in this class: reading while writable, reading while a byte array is only partly read,
    /// reading past the last field, a field of the wrong type, writing while read-only, and
    /// writeObject given an unsupported type.
    /// </summary>
    private const int StreamMessageImpl_notReadable = -228824350;
    private const int StreamMessageImpl_readByteArray = -881562132;
    private const int StreamMessageImpl_lastField = 1019955564;
    private const int StreamMessageImpl_clazz = 1967595332;
    private const int StreamMessageImpl_readOnly = 2144856379;
    private const int StreamMessageImpl_object = -1603263993;

    /// <summary>
    /// debugEntry and debugExit are the levels passed to debugIt, which decides whether each method
    /// logs its entry and exit; entryPoint and exitPoint are the first argument of those trace
    /// calls.
    /// </summary>
    private const int debugEntry = 32;
    private const int debugExit = 64;
    private const long entryPoint = -165922073994779L;
    private const long exitPoint = -142394261359015L;

    /// <summary>
    /// A single static tracer that every instance shares.
    /// </summary>
    private static DebugObject debug = new DebugObject("StreamMessageImpl");

    /// <summary>
    /// The body values in stream order. This is the same Vector that is given to the base class
    /// through setFields or taken from it through getFields.
    /// </summary>
    internal java.util.Vector fields;
    /// <summary>
    /// Index of the last field written or read; -1 means the cursor is before the first field.
    /// Writes insert at lastField + 1 and reads fetch lastField + 1, so three writes starting from
    /// -1 leave it at 2.
    /// </summary>
    internal int lastField;
    /// <summary>
    /// The byte-array field that readBytes is handing out. While it is non-null, every other read
    /// method throws MessageFormatException.
    /// </summary>
    byte[] buf;
    /// <summary>
    /// Position in buf of the next byte readBytes will copy.
    /// </summary>
    int offset;

    /// <summary>
    /// Builds a new outgoing message: the cursor starts before the first field and an empty list is
    /// registered with the base class.
    /// </summary>
    public StreamMessageImpl() {
      lastField = -1;
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"StreamMessageImpl");
      }
      fields = new java.util.Vector();
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"StreamMessageImpl");
      }
    }

    /// <summary>
    /// Builds a message from a handle and connection. The field list comes from the base class
    /// after the base constructor has run with the handle, and readOnly is set so the body can be
    /// read at once without calling reset.
    /// </summary>
    public StreamMessageImpl(com.ibm.disthub2.impl.formats.MessageHandle mh, ConnectionImpl ci)
      : base(mh, ci) {
      lastField= -1;
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"StreamMessageImpl",mh);
      }
      fields = getFields();
      readOnly = true;
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"StreamMessageImpl");
      }
    }

    /// <summary>
    /// Returns to write mode with an empty body and the cursor at -1. buf is dropped so that a
    /// partial readBytes does not carry over, and the new list is registered with the base class.
    /// </summary>
    public override void clearBody() { 
      if(debug.debugIt(debugEntry)) debug.debug(entryPoint,"clearBody");
      readOnly = false;
      fields = new java.util.Vector();
      lastField = -1;
      buf = null;
      setFields(fields);
      if(debug.debugIt(debugExit)) debug.debug(exitPoint,"clearBody");
    }

    /// <summary>
    /// Accepts a Boolean field or a String field. A String goes through java.lang.Boolean.valueOf,
    /// so "TRUE" reads as true and "yes" reads as false. Every other type steps the cursor back and
    /// throws MessageFormatException.
    /// </summary>
    public virtual bool readBoolean() 

    //       throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readBoolean");
      }
      // The order of these checks is the same in every typed reader: mode first, then a pending
      // byte-array read, then end of stream, then type.
      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }
      if (buf != null) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readByteArray,null);
	throw new MessageFormatException(reason);
      }
      // The cursor moves before the bounds check. On end of stream it is not stepped back, so each
      // further read also throws MessageEOFException.
      lastField++;
      if (lastField >= fields.size()) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	throw new javax.jms.MessageEOFException(reason);
      }
      Object field = fields.elementAt(lastField);
      java.lang.Boolean value;
      if (field is java.lang.Boolean) { 
        value = (java.lang.Boolean)field;
      } else if (field is String) {
        value = java.lang.Boolean.valueOf((String)field);
      } else {
        // Stepping back undoes the increment above, so the same field can still be read with a
        // reader that accepts its type.
        lastField--;
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_clazz,new Object[]{"boolean", field.getClass().toString()});
        throw new javax.jms.MessageFormatException(reason);
      }
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readBoolean",value);
      }
      return value.booleanValue();
    } 

    /// <summary>
    /// Accepts a Byte field or a String parsed by parseByte. A String out of range, such as "200",
    /// throws NumberFormatException before the cursor is stepped back. The value is narrowed to
    /// sbyte and then cast to the unsigned C# byte, so a stored -5 comes back as 251.
    /// </summary>
    public virtual byte readByte() 

    // throws JMSException
    { 

      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readByte");
      }

      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }
      if (buf != null) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readByteArray,null);
	throw new javax.jms.MessageFormatException(reason);

      }

      lastField++;
      if (lastField >= fields.size()) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	throw new javax.jms.MessageEOFException(reason);
      }
      Object field = fields.elementAt(lastField);
      int value;
      if (field is java.lang.Byte) {
        value = (sbyte)((java.lang.Byte)field).byteValue();
      } else if (field is String) {
        value = (sbyte)java.lang.Byte.parseByte((String)field);
      } else {
        lastField--;
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_clazz,new Object[]{"byte", field.getClass().toString()});
        throw new javax.jms.MessageFormatException(reason);
      }
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readByte", new java.lang.Byte((byte)value));
      }
      return (byte)value;
    }

    /// <summary>
    /// Accepts Short and Byte fields, widened through Number.shortValue, or a String parsed by
    /// parseShort; Integer, Long, Float and Double fields are refused. For example, a stored Byte
    /// of -5 reads as -5.
    /// </summary>
    public virtual short readShort()

    // throws JMSException
    { 

      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readShort");
      }
      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }
      if (buf != null) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readByteArray,null); 
	throw new javax.jms.MessageFormatException(reason);
      }

      lastField++;
      if (lastField >= fields.size()) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	throw new javax.jms.MessageEOFException(reason);
      }
      Object field = fields.elementAt(lastField);
      int value;
      
      if (field is java.lang.Short || field is java.lang.Byte) {
        value = ((java.lang.Number)field).shortValue();
      } else if (field is String) {
        value = java.lang.Short.parseShort((String)field);
      } else {
        lastField--;
        string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_clazz,new Object[]{"short", field.getClass().toString()});
        throw new javax.jms.MessageFormatException(reason);
      }
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readShort", new java.lang.Short((short)value));
      }
      return (short)value;
    }

    /// <summary>
    /// Accepts only Character fields. There is no String conversion here, so a String "a" throws
    /// MessageFormatException and the cursor steps back.
    /// </summary>
    public virtual char readChar() 

    //       throws JMSException
    { 

      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readChar");
      }

      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }
      if (buf != null) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readByteArray,null); 
	throw new javax.jms.MessageFormatException(reason);
      }

      lastField++;
      if (lastField >= fields.size()) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	throw new javax.jms.MessageEOFException(reason);
      }
      Object field = fields.elementAt(lastField);
      int value;
      
      if (field is java.lang.Character) {
        value = ((java.lang.Character)field).charValue();
      } else {
        lastField--;
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_clazz,new Object[]{"char", field.getClass().toString()});
        throw new javax.jms.MessageFormatException(reason);
      }
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readChar", new java.lang.Character((char)value));
      }
      return (char)value;
    }
   
    /// <summary>
    /// Accepts Integer, Short and Byte fields, which are widened, and Strings parsed by parseInt.
    /// Long fields are refused even when the value would fit in an int, such as a Long of 7.
    /// </summary>
    public virtual int readInt() 

    //       throws JMSException
    { 

      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readInt");
      }
      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }
      if (buf != null) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readByteArray,null); 
	throw new javax.jms.MessageFormatException(reason);
      }

      lastField++;
      if (lastField >= fields.size()) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	throw new javax.jms.MessageEOFException(reason);
      }
      Object field = fields.elementAt(lastField);
      int value;
      
      if (field is java.lang.Integer || field is java.lang.Short || field is java.lang.Byte) {
        value = ((java.lang.Number)field).intValue();
      } else if (field is String) {
        value = java.lang.Integer.parseInt((String)field);
      } else {
        lastField--;
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_clazz,new Object[]{"int", field.getClass().toString()});
        throw new javax.jms.MessageFormatException(reason);
      }
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readInt", new java.lang.Integer(value));
      }
      return value;
    }

    /// <summary>
    /// Accepts every integral box, that is Long, Integer, Short and Byte, widened through
    /// longValue, as well as Strings parsed by parseLong. Float and Double fields are refused.
    /// </summary>
    public virtual long readLong() 

    // throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readLong");
      }
      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }
      if (buf != null) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readByteArray,null); 
	throw new javax.jms.MessageFormatException(reason);
      }
      lastField++;
      if (lastField >= fields.size()) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	throw new javax.jms.MessageEOFException(reason);
      }
      Object field = fields.elementAt(lastField);
      long value;
      if (field is java.lang.Long || 
	  field is java.lang.Integer ||
	  field is java.lang.Short ||
	  field is java.lang.Byte) {
        value = ((java.lang.Number)field).longValue();
      } else if (field is String) {
        value = java.lang.Long.parseLong((String)field);
      } else {
        lastField--;
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_clazz,new Object[]{"long", field.getClass().toString()});
        throw new javax.jms.MessageFormatException(reason);
      }
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readLong", new java.lang.Long(value));
      }
      return value;
    } 

    /// <summary>
    /// Accepts only Float fields or Strings parsed by Float.valueOf. A Double field is refused,
    /// even one that a float could hold exactly.
    /// </summary>
    public virtual float readFloat() 

    // throws JMSException
    { 

      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readFloat");
      }
      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }
      if (buf != null) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readByteArray,null); 
	throw new javax.jms.MessageFormatException(reason);
      }

      lastField++;
      if (lastField >= fields.size()) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	throw new javax.jms.MessageEOFException(reason);
      }
      Object field = fields.elementAt(lastField);
      java.lang.Float value;

      if (field is java.lang.Float) {
        value = (java.lang.Float)field;
      } else if (field is String) {
        value = java.lang.Float.valueOf((String)field);
      } else {
        lastField--;
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_clazz,new Object[]{"float", field.getClass().toString()});
        throw new javax.jms.MessageFormatException(reason);
      }
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readFloat",value);
      }
      return value.floatValue();
    } 

    /// <summary>
    /// Accepts Double fields, Strings and Float fields. A Float is widened, so 0.1f reads as
    /// 0.10000000149011612 and not as 0.1.
    /// </summary>
    public virtual double readDouble() 

    // throws JMSException
    { 

      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readDouble");
      }
      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }
      if (buf != null) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readByteArray,null); 
	throw new javax.jms.MessageFormatException(reason);
      }
      lastField++;
      if (lastField >= fields.size()) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	throw new javax.jms.MessageEOFException(reason);
      }
      Object field = fields.elementAt(lastField);
      java.lang.Double value;

      if (field is java.lang.Double) {
        value = (java.lang.Double)field;
      } else if (field is String) {
        value = java.lang.Double.valueOf((String)field);
      } else if (field is java.lang.Float) {
        value = new java.lang.Double(((java.lang.Float)field).doubleValue());
      } else {
        lastField--;
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_clazz,new Object[]{"double", field.getClass().toString()});
        throw new javax.jms.MessageFormatException(reason);
      }
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readDouble",value);
      }            
      return value.doubleValue();
    } 

    /// <summary>
    /// Converts any field except a byte array to text through ToString, so an Integer 42 reads as
    /// "42" and a Boolean reads as "true". A null field, for example one stored by
    /// writeString(null), returns null.
    /// </summary>
    public virtual string readString() 

    // throws JMSException
    { 

      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readString");
      }
      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }
      if (buf != null) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readByteArray,null); 
	throw new javax.jms.MessageFormatException(reason);
      }

      lastField++;
      if (lastField >= fields.size()) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	throw new javax.jms.MessageEOFException(reason);
      }
      Object field = fields.elementAt(lastField);
      String value = null;

      // Only byte arrays are refused. Every other stored type has a text form.
      if (field != null) {
        if (field is byte[]) {
          lastField--;
          string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_clazz,new Object[]{"string", field.getClass().toString()});
          throw new javax.jms.MessageFormatException(reason);
        }
        value = field.ToString();
      }
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readString",value);
      }            
      return value;
    } 

    /// <summary>
    /// Copies one byte-array field out in chunks of at most barr.Length bytes. For a 10-byte field
    /// and a 4-byte barr, the calls return 4, 4, 2 and then -1. Only the call that returns -1
    /// clears buf and lets the other readers go on, so a caller must read until -1 even when the
    /// first chunk held every byte.
    /// </summary>
    public virtual int readBytes(byte[] barr) 

    // throws JMSException
    { 

      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readBytes",barr);
      }
      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }

      // A new field is fetched only when no array is in progress. Otherwise the call carries on
      // from offset inside the current buf.
      if (buf == null) {
	lastField++;
	if (lastField >= fields.size()) {
	  string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	  throw new javax.jms.MessageEOFException(reason);
	}
	Object field = fields.elementAt(lastField);
	// A null field returns -1 at once and leaves buf null. The cursor stays on that field, so the
	// next read moves past it.
	if (field == null) {
	  return(-1);
	}
	if (field is byte[]) {
	  buf = (byte[])field;
	  offset = 0;
	} else {
	  // Steps back so the wrong-typed field can still be read with a matching reader.
	  lastField--;
	  String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_clazz,new Object[]{"byte[]", field.getClass().toString()});
	  throw new javax.jms.MessageFormatException(reason);

	}
      }
      // The number of bytes still unread in the current array.
      int count = (buf.Length - offset);
  
      // Both a null barr and an array with nothing left end the chunked read. buf is cleared, the
      // cursor stays past this field, and -1 signals that nothing was copied.
      if (barr == null || count == 0) {
	buf = null;
	return(-1);
      }

      // Copies no more than the caller's array can hold. The rest stays for the next call because
      // offset moves only by the amount copied.
      if (count > barr.Length) {
	count = barr.Length;
      }

      Array.Copy(buf, offset, barr, 0,count);
      offset += count;
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readBytes", new java.lang.Integer(count));
      }
      return count;

    } 


    /// <summary>
    /// Returns the stored box, byte array or null exactly as written, with no conversion and no
    /// type check. On end of stream the cursor still moves forward, just as in the typed readers.
    /// </summary>
    public virtual Object readObject() 

    //       throws JMSException
    { 

      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"readObject");
      }
      if (readOnly == false) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_notReadable,null);
	throw new MessageNotReadableException(reason);
      }
      if (buf != null) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readByteArray,null); 
	throw new javax.jms.MessageFormatException(reason);
      }

      lastField++;
      if (lastField >= fields.size()) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_lastField,null);
	throw new javax.jms.MessageEOFException(reason);
      }
      Object value = fields.elementAt(lastField);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"readObject",value);
      }            
      return value;
    }

    /// <summary>
    /// Like every writer, refuses to write in read-only mode, then moves the cursor and inserts at
    /// it, then registers the list again through setFields. A Boolean can be read back through
    /// readBoolean, readString or readObject.
    /// </summary>
    public virtual void writeBoolean(bool b) 
    
    //       throws JMSException
    { 
      int boolInt = b ? 1 : 0;
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeBoolean",new java.lang.Boolean(boolInt != 0));
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new javax.jms.MessageNotWriteableException(reason);
      }
      // Inserting at the moved cursor appends when the cursor is at the end of the list, which is
      // where clearBody and the first constructor leave it.
      lastField++;
      fields.insertElementAt(new java.lang.Boolean(boolInt != 0),lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeBoolean");
      }
    }

    /// <summary>
    /// Stored as a java.lang.Byte, which readByte, readShort, readInt, readLong, readString and
    /// readObject all accept.
    /// </summary>
    public virtual void writeByte(byte b) 
    
    //       throws JMSException
    { 
      int byteInt = b;
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeByte",new java.lang.Byte((byte)byteInt));
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      lastField++;
      fields.insertElementAt(new java.lang.Byte((byte)byteInt),lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeByte");
      }
    }

    /// <summary>
    /// Stored as a java.lang.Short, which readShort, readInt, readLong, readString and readObject
    /// accept; readByte refuses it.
    /// </summary>
    public virtual void writeShort(short s) 
    
    //       throws JMSException
    { 
      short shortInt = s;
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeShort",new java.lang.Short(shortInt));
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      lastField++;
      fields.insertElementAt(new java.lang.Short(shortInt),lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeShort");
      }
    }

    /// <summary>
    /// Stored as a java.lang.Character. Only readChar, readString and readObject accept it.
    /// </summary>
    public virtual void writeChar(char ch) 
    
    //       throws JMSException
    { 
      char c = ch;
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeChar",new java.lang.Character(c));
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      lastField++;

      fields.insertElementAt(new java.lang.Character(c),lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeChar");
      }
    }

    /// <summary>
    /// Stored as a java.lang.Integer, which readInt, readLong, readString and readObject accept;
    /// readShort and readByte refuse it.
    /// </summary>
    public virtual void writeInt(int i) 
    
    //       throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeInt",new java.lang.Integer(i));
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      lastField++;
      fields.insertElementAt(new java.lang.Integer(i),lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeInt");
      }
    }

    /// <summary>
    /// Stored as a java.lang.Long, which readLong, readString and readObject accept; every narrower
    /// integral reader refuses it.
    /// </summary>
    public virtual void writeLong(long l) 
    
    //       throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeLong",new java.lang.Long(l));
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      lastField++;
      fields.insertElementAt(new java.lang.Long(l),lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeLong");
      }
    }

    /// <summary>
    /// Stored as a java.lang.Float, which readFloat, readDouble, readString and readObject accept.
    /// </summary>
    public virtual void writeFloat(float f) 
    
    //       throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeFloat", new java.lang.Float(f));
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      lastField++;
      fields.insertElementAt(new java.lang.Float(f),lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeFloat");
      }
    }

    /// <summary>
    /// Stored as a java.lang.Double, which readDouble, readString and readObject accept; readFloat
    /// refuses it.
    /// </summary>
    public virtual void writeDouble(double d) 
    
    //       throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeDouble",new java.lang.Double(d));
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      lastField++;
      fields.insertElementAt(new java.lang.Double(d),lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeDouble");
      }
    }

    /// <summary>
    /// The string is stored as it is. The numeric and boolean readers parse it later, and a null
    /// string reads back as null through readString.
    /// </summary>
    public virtual void writeString(string str) 
    
    //       throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeString",str);
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      lastField++;
      fields.insertElementAt(str,lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeString");
      }
    }


    /// <summary>
    /// Vector keeps the reference itself, so the field is the caller's array, and changes the
    /// caller makes to it afterwards show up in the body.
    /// </summary>
    public virtual void writeBytes(byte[] barr) 
    
    //       throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeBytes",barr);
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      lastField++;
      fields.insertElementAt(barr,lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeBytes");
      }
    }
      
    /// <summary>
    /// Stores a new array of i2 bytes copied from barr starting at index i1. For a 10-byte barr, i1
    /// = 2 and i2 = 3 store a 3-byte array holding barr[2] to barr[4].
    /// </summary>
    public virtual void writeBytes(byte[] barr, int i1,int i2) 

    //       throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeBytes",barr,new java.lang.Integer(i1),new java.lang.Integer(i2));
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      lastField++;
      byte[] newBarr = new byte[i2];
      Array.Copy(barr, i1, newBarr, 0,i2);
      fields.insertElementAt(newBarr,lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeBytes");
      }
    }

    public virtual void writeObject(Object obj) 
    
    //       throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"writeObject",obj);
      }
      if (readOnly == true) {
	String reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_readOnly,null);
	throw new MessageNotWriteableException(reason);
      }
      // Only these ten types are accepted: String, byte[] and the eight boxed primitives that the
      // typed writers store. Any other class throws MessageFormatException, and the exception text
      // names that class.
      if (!(obj is String) &&
	  !(obj is java.lang.Integer) &&
	  !(obj is java.lang.Boolean) &&
	  !(obj is java.lang.Short) &&
	  !(obj is java.lang.Long) &&
	  !(obj is byte[]) &&
	  !(obj is java.lang.Byte) &&
	  !(obj is java.lang.Character) &&
	  !(obj is java.lang.Double) &&
	  !(obj is java.lang.Float)) {
	string reason = ExceptionBuilder.buildReasonString(StreamMessageImpl_object,new Object[]{obj.getClass().toString()});
	throw new MessageFormatException(reason);
      }
      lastField++;
      fields.insertElementAt(obj,lastField);
      setFields(fields);
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"writeObject");
      }
    }

    /// <summary>
    /// Gets the field list from the base class again, puts the cursor before the first field,
    /// switches to read mode and drops any partial byte-array read. After a series of writes, this
    /// is the call that makes the body readable from the start.
    /// </summary>
    public virtual void reset() 

    //       throws JMSException
    { 
      if (debug.debugIt(debugEntry)) {
	debug.debug(entryPoint,"reset");
      }
      fields = getFields();
      lastField = -1;
      readOnly = true;
      buf = null;
      if (debug.debugIt(debugExit)) {
	debug.debug(exitPoint,"reset");
      }
    }


    /// <summary>
    /// Passes the serialization data to the base class and sets none of fields, lastField, buf or
    /// offset itself.
    /// </summary>
    protected StreamMessageImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
      : base(info, context)
    {
    }

  } /* StreamMessageImpl */
} /* com.ibm.disthub2.impl.jms */
