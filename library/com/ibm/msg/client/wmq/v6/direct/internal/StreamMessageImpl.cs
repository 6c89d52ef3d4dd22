/*
 * Implements a stream-style message body as an ordered Vector of boxed values, with one cursor for
 * reading and writing. Each write method advances lastField, inserts its value at that index and
 * passes the list to the base class through setFields. Each read method advances the same index,
 * fetches the element and converts it to the requested type. When a conversion fails, the read
 * steps the index back so the caller can retry the field with another read method. A byte-array
 * field can be drained across several readBytes calls, and while that partial read is open the buf
 * field blocks every other read. The readOnly flag splits the message's life: clearBody starts a
 * writable empty body, while reset and the receiving constructor reload the list through getFields
 * and rewind it for reading.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.spi;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
    /// <summary>
    /// Message body made of a sequence of typed fields. The cursor state (lastField, buf and
    /// offset) belongs to the instance, next to the inherited readOnly flag, and every read and
    /// write changes it, including failed reads that rewind it.
    /// </summary>
    [System.Serializable]
    public class StreamMessageImpl : MessageImpl, ProviderStreamMessage, ClientExceptionConstants
    {
    private const long serialVersionUID = -3519325868296264923L;
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/StreamMessageImpl.java";

    /// <summary>
    /// Debug helper built in the static constructor; most methods report entry and exit through it
    /// when its level check passes.
    /// </summary>
    private static readonly DebugObject debug;

    /// <summary>
    /// Sentinel compared by reference, not by content. The numeric, char and byte-array readers
    /// treat a field that is this exact object like a null field, so a different StringBuffer
    /// holding the same text would not match.
    /// </summary>
    internal static readonly java.lang.StringBuffer NULL;

    /// <summary>
    /// Field values of the body in order, where index i is the i-th field written. The write
    /// methods in this class store only boxed Boolean, Byte, Short, Character, Integer, Long,
    /// Float, Double, string and byte[] values; writeObject admits only these as well.
    /// </summary>
    internal Vector fields;
    /// <summary>
    /// Index of the field most recently read or written, or -1 before the first one. Every read and
    /// write increments it first, so after clearBody the first write lands at index 0, and after
    /// reset the first read fetches index 0.
    /// </summary>
    internal int lastField = -1;

    /// <summary>
    /// Byte-array field that readBytes is currently draining. It is non-null only between a
    /// readBytes call that has not finished the array and the call that does; in between, every
    /// other typed read throws a MessageFormatException.
    /// </summary>
    private byte[] buf;

    /** The current offset where users are reading from the data */
    private int offset;

    /// <summary>
    /// Runs once for the type: logs the source id when tracing is on, then builds the debug helper
    /// and the NULL sentinel before any instance can use them.
    /// </summary>
    static StreamMessageImpl()
    {
    	if (Trace.isOn)
    		Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "static", "SCCS id", sccsid);

    	debug = new DebugObject("StreamMessageImpl");

    	NULL = new java.lang.StringBuffer("<null>");
    }

    /// <summary>
    /// Builds a message around an existing handle so it can be read. The field list comes from the
    /// base class through getFields and readOnly is set, so read methods work at once and write
    /// methods throw until clearBody is called.
    /// </summary>
    public StreamMessageImpl(MessageHandle cursor, ConnectionImpl conn) : base(cursor, conn)
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "<init>(MessageHandle,ConnectionImpl)", new object[]{cursor, conn});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "StreamMessageImpl", cursor);
	messageClass = CLASS_STREAM;
	fields = getFields();
	readOnly = true;
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "StreamMessageImpl");
	if (Trace.isOn)
	    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "<init>(MessageHandle,ConnectionImpl)");
    }

    /// <summary>
    /// Builds an empty body for writing. A fresh Vector is kept in fields and passed to the base
    /// class through setFields. lastField keeps its initial value of -1, so the first write goes to
    /// index 0. readOnly is not set here and keeps whatever value the base class gives it.
    /// </summary>
    public StreamMessageImpl()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "<init>()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "StreamMessageImpl");
	messageClass = CLASS_STREAM;
	setFields(fields = new Vector());
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "StreamMessageImpl");
	if (Trace.isOn)
	    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "<init>()");
    }

    /// <summary>
    /// Discards the body and makes it writable. A new empty Vector replaces the old list, the
    /// cursor goes back to -1 and any half-read byte array is dropped. The new list is then passed
    /// to setFields so the base class also sees the empty body.
    /// </summary>
    public override void clearBody()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "clearBody()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "clearBody");
	readOnly = false;
	fields = new Vector();
	lastField = -1;
	buf = null;
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "clearBody");
	if (Trace.isOn)
	    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "clearBody()");
    }

    /// <summary>
    /// Reads the next field as a bool. Boolean fields are returned as stored. String fields go
    /// through Boolean.valueOf, which gives true only for "true" in any letter case, so "TRUE"
    /// yields true while "yes" or "1" yield false. Any other type, including a null field, rewinds
    /// the cursor and throws a MessageFormatException.
    /// </summary>
    public virtual bool readBoolean()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBoolean()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readBoolean");
	// Reads are allowed only after a constructor or reset has made the body read-only; a message
	// that is still being written throws here.
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBoolean()", throwable, 1);
	    throw throwable;
	}
	// A byte array that readBytes has only partly returned must be finished before any other type
	// can be read.
	if (this.buf != null)
	{
	    MessageFormatException throwable = new MessageFormatException (ExceptionBuilder.buildReasonString(-881562132, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBoolean()", throwable, 2);
	    throw throwable;
	}
	// The index is advanced before the bounds check and is not stepped back on end of stream, so
	// after a MessageEOFException it stays one past the last field.
	this.lastField++;
	if (this.lastField >= this.fields.size())
	{
	    MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBoolean()", throwable, 3);
	    throw throwable;
	}
	object field = this.fields.elementAt(this.lastField);
	java.lang.Boolean ret;
	if (field is java.lang.Boolean)
	    ret = (java.lang.Boolean)field;
	else if (field is string)
	    ret = java.lang.Boolean.valueOf((string)field);
	else
	{
	    // Stepping back leaves the rejected field as the next one to read, so the caller can try a
	    // different read method on it.
	    this.lastField--;
	    string arg0 = "MQJMS0006";
	    string errorString = ConfigEnvironment.getErrorMessage(arg0);
	    MessageFormatException throwable = new MessageFormatException(errorString, arg0);
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBoolean()", throwable, 4);
	    throw throwable;
	}
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readBoolean", ret);

	int rr = ret.booleanValue() ? 1 : 0;
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBoolean()", java.lang.Boolean.valueOf(rr != 0));

	return (rr != 0);
    }

    /// <summary>
    /// Reads the next field as a byte. Only Byte fields and strings are accepted. A string is
    /// parsed with Byte.parseByte, whose range is -128 to 127, so "100" gives 100 while "200"
    /// throws NumberFormatException after the cursor is rewound.
    /// </summary>
    public virtual byte readByte()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readByte()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readByte");
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readByte()", throwable, 1);
	    throw throwable;
	}
	if (this.buf != null)
	{
	    MessageFormatException throwable = new MessageFormatException(ExceptionBuilder.buildReasonString(-881562132, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readByte()", throwable, 2);
	    throw throwable;
	}
	this.lastField++;
	if (this.lastField >= this.fields.size())
	{
	    MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readByte()", throwable, 3);
	    throw throwable;
	}
	object field = this.fields.elementAt(this.lastField);
	// A missing value cannot become a number, so a null field and the sentinel both raise
	// NumberFormatException, not a message exception, after the cursor is rewound.
	if ((field == null) || (field == NULL))
	{
	    this.lastField--;
	    java.lang.NumberFormatException throwable = new java.lang.NumberFormatException();
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readByte()", throwable, 4);
	    throw throwable;
	}
	int ret;
	if (field is java.lang.Byte)
	    ret = ((java.lang.Byte)field).byteValue();
	else if (field is string)
	{
	    try
	    {
		ret = java.lang.Byte.parseByte((string)field);
	    }
	    catch (java.lang.NumberFormatException throwable)
	    {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readByte()", throwable);
		this.lastField--;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readByte()", throwable, 5);
		throw throwable;
	    }
	}
	else
	{
	    this.lastField--;
	    string arg0 = "MQJMS0006";
	    string errorString = ConfigEnvironment.getErrorMessage(arg0);
	    MessageFormatException throwable = new MessageFormatException(errorString, arg0);
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readByte()", throwable, 6);
	    throw throwable;
	}
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readByte", java.lang.Byte.valueOf((byte)ret));
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readByte()", java.lang.Byte.valueOf((byte)ret));
	return (byte)ret;
    }

    /// <summary>
    /// Reads the next field as a short. Short and Byte fields are widened through shortValue, so a
    /// stored Byte 5 gives 5. An Integer field is rejected even when its value is small, because
    /// only narrower types are widened. Strings go through parseShort, so "40000" fails because it
    /// exceeds 32767.
    /// </summary>
    public virtual short readShort()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readShort()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readShort");
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readShort()", throwable, 1);
	    throw throwable;
	}
	if (this.buf != null)
	{
	    MessageFormatException throwable = new MessageFormatException(ExceptionBuilder.buildReasonString(-881562132, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readShort()", throwable, 2);
	    throw throwable;
	}
	this.lastField++;
	if (this.lastField >= this.fields.size())
	{
	    MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readShort()", throwable, 3);
	    throw throwable;
	}
	object field = this.fields.elementAt(this.lastField);
	if ((field == null) || (field == NULL))
	{
	    lastField--;
	    java.lang.NumberFormatException throwable = new java.lang.NumberFormatException();
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readShort()", throwable, 4);
	    throw throwable;
	}
	int ret;
	// Widening from a narrower type cannot lose information; wider types fall through to the
	// format error below.
	if ((field is java.lang.Short) || (field is java.lang.Byte))
	    ret = ((java.lang.Number)field).shortValue();
	else if (field is string)
	{
	    try
	    {
		ret = java.lang.Short.parseShort((string)field);
	    }
	    catch (java.lang.NumberFormatException throwable)
	    {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readShort()", throwable);
		this.lastField--;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readShort()", throwable, 5);
		throw throwable;
	    }
	}
	else
	{
	    this.lastField--;
	    string arg0 = "MQJMS0006";
	    string errorString = ConfigEnvironment.getErrorMessage(arg0);
	    MessageFormatException throwable = new MessageFormatException(errorString, arg0);
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readShort()", throwable, 6);
	    throw throwable;
	}
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readShort", java.lang.Short.valueOf((short)ret));
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readShort()", java.lang.Short.valueOf((short)ret));
	return (short)ret;
    }

    /// <summary>
    /// Reads the next field as a char. Only Character fields are accepted, with no string
    /// conversion, so a stored string "a" throws a MessageFormatException. Unlike the numeric
    /// readers, a null field raises NullPointerException. The cursor is rewound in both failure
    /// cases.
    /// </summary>
    public virtual char readChar()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readChar()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readChar");
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readChar()", throwable, 1);
	    throw throwable;
	}
	if (this.buf != null)
	{
	    MessageFormatException throwable = new MessageFormatException(ExceptionBuilder.buildReasonString(-881562132, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readChar()", throwable, 2);
	    throw throwable;
	}
	this.lastField++;
	if (this.lastField >= this.fields.size())
	{
	    MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readChar()", throwable, 3);
	    throw throwable;
	}
	object field = this.fields.elementAt(this.lastField);
	if ((field == null) || (field == NULL))
	{
	    this.lastField--;
	    java.lang.NullPointerException throwable = new java.lang.NullPointerException();
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readChar()", throwable, 4);
	    throw throwable;
	}
	int ret;
	if (field is java.lang.Character)
	    ret = ((java.lang.Character)field).charValue();
	else
	{
	    this.lastField--;
	    string arg0 = "MQJMS0006";
	    string errorString = ConfigEnvironment.getErrorMessage(arg0);
	    MessageFormatException throwable = new MessageFormatException(errorString, arg0);
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readChar()", throwable, 5);
	    throw throwable;
	}
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readChar", java.lang.Character.valueOf((char)ret));
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readChar()", java.lang.Character.valueOf((char)ret));
	return (char)ret;
    }

    /// <summary>
    /// Reads the next field as an int. Integer, Short and Byte fields are widened through intValue.
    /// A Long field is rejected even if it holds 7. Strings go through Integer.parseInt, so "-12"
    /// gives -12 and "12.0" fails and rewinds the cursor.
    /// </summary>
    public virtual int readInt()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readInt()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readInt");
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readInt()", throwable, 1);
	    throw throwable;
	}
	if (this.buf != null)
	{
	    MessageFormatException throwable = new MessageFormatException(ExceptionBuilder.buildReasonString(-881562132, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readInt()", throwable, 2);
	    throw throwable;
	}
	this.lastField++;
	if (this.lastField >= this.fields.size())
	{
	    MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readInt()", throwable, 3);
	    throw throwable;
	}
	object field = this.fields.elementAt(this.lastField);
	if ((field == null) || (field == NULL))
	{
	    this.lastField--;
	    java.lang.NumberFormatException throwable = new java.lang.NumberFormatException();
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readInt()", throwable, 4);
	    throw throwable;
	}
	int ret;
	if ((field is java.lang.Integer) || (field is java.lang.Short) || (field is java.lang.Byte))
	    ret = ((java.lang.Number)field).intValue();
	else if (field is string)
	{
	    try
	    {
		ret = java.lang.Integer.parseInt((string)field);
	    }
	    catch (java.lang.NumberFormatException throwable)
	    {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readInt()", throwable);
		this.lastField--;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readInt()", throwable, 5);
		throw throwable;
	    }
	}
	else
	{
	    this.lastField--;
	    string arg0 = "MQJMS0006";
	    string errorString = ConfigEnvironment.getErrorMessage(arg0);
	    MessageFormatException throwable = new MessageFormatException(errorString, arg0);
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readInt()", throwable, 6);
	    throw throwable;
	}
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readInt", java.lang.Integer.valueOf(ret));
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readInt()", java.lang.Integer.valueOf(ret));
	return ret;
    }

    /// <summary>
    /// Reads the next field as a long. All four integer box types are widened through longValue,
    /// and strings are parsed with Long.parseLong. A Float or Double field is a format error even
    /// when it holds a whole number.
    /// </summary>
    public virtual long readLong()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readLong()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readLong");
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readLong()", throwable, 1);
	    throw throwable;
	}
	if (this.buf != null)
	{
	    MessageFormatException throwable = new MessageFormatException(ExceptionBuilder.buildReasonString(-881562132, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readLong()", throwable, 2);
	    throw throwable;
	}
	this.lastField++;
	if (this.lastField >= this.fields.size())
	{
	    MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readLong()", throwable, 3);
	    throw throwable;
	}
	object field = this.fields.elementAt(this.lastField);
	if ((field == null) || (field == NULL))
	{
	    this.lastField--;
	    java.lang.NumberFormatException throwable = new java.lang.NumberFormatException();
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readLong()", throwable, 4);
	    throw throwable;
	}
	long ret;
	if ((field is java.lang.Long) || (field is java.lang.Integer) || (field is java.lang.Short) || (field is java.lang.Byte))
	    ret = ((java.lang.Number)field).longValue();
	else if (field is string)
	{
	    try
	    {
		ret = java.lang.Long.parseLong((string)field);
	    }
	    catch (java.lang.NumberFormatException throwable)
	    {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readLong()", throwable);
		this.lastField--;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readLong()", throwable, 5);
		throw throwable;
	    }
	}
	else
	{
	    this.lastField--;
	    string arg0 = "MQJMS0006";
	    string errorString = ConfigEnvironment.getErrorMessage(arg0);
	    MessageFormatException throwable = new MessageFormatException(errorString, arg0);
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readLong()", throwable, 6);
	    throw throwable;
	}
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readLong", java.lang.Long.valueOf(ret));
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readLong()", java.lang.Long.valueOf(ret));
	return ret;
    }

    /// <summary>
    /// Reads the next field as a float. Only Float fields and strings are accepted. A Double field
    /// is rejected, while Float.valueOf parses text such as "1.5" or "1e3". A parse failure
    /// rethrows NumberFormatException after the rewind.
    /// </summary>
    public virtual float readFloat()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readFloat()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readFloat");
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readFloat()", throwable, 1);
	    throw throwable;
	}
	if (this.buf != null)
	{
	    MessageFormatException throwable = new MessageFormatException(ExceptionBuilder.buildReasonString(-881562132, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readFloat()", throwable, 2);
	    throw throwable;
	}
	this.lastField++;
	if (this.lastField >= this.fields.size())
	{
	    MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readFloat()", throwable, 3);
	    throw throwable;
	}
	object field = this.fields.elementAt(this.lastField);
	if ((field == null) || (field == NULL))
	{
	    this.lastField--;
	    java.lang.NumberFormatException throwable = new java.lang.NumberFormatException();
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readFloat()", throwable, 4);
	    throw throwable;
	}
	java.lang.Float ret;
	if (field is java.lang.Float)
	    ret = (java.lang.Float)field;
	else if (field is string)
	{
	    try
	    {
		ret = java.lang.Float.valueOf((string)field);
	    }
	    catch (java.lang.NumberFormatException throwable)
	    {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readFloat()", throwable);
		this.lastField--;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readFloat()", throwable, 5);
		throw throwable;
	    }
	}
	else
	{
	    this.lastField--;
	    string arg0 = "MQJMS0006";
	    string errorString = ConfigEnvironment.getErrorMessage(arg0);
	    MessageFormatException throwable = new MessageFormatException(errorString, arg0);
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readFloat()", throwable, 6);
	    throw throwable;
	}
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readFloat", ret);

	float rr = ret.floatValue();
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readFloat()", java.lang.Float.valueOf(rr));
	return rr;
    }

    /// <summary>
    /// Reads the next field as a double. Double fields are returned as stored, strings are parsed
    /// with Double.valueOf, and Float fields are widened. A stored 0.1f therefore comes back as the
    /// double nearest that float, about 0.10000000149, not as 0.1.
    /// </summary>
    public virtual double readDouble()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readDouble()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readDouble");
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readDouble()", throwable, 1);
	    throw throwable;
	}
	if (this.buf != null)
	{
	    MessageFormatException throwable = new MessageFormatException(ExceptionBuilder.buildReasonString(-881562132, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readDouble()", throwable, 2);
	    throw throwable;
	}
	this.lastField++;
	if (this.lastField >= this.fields.size())
	{
	    MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readDouble()", throwable, 3);
	    throw throwable;
	}
	object field = this.fields.elementAt(this.lastField);
	if ((field == null) || (field == NULL))
	{
	    this.lastField--;
	    java.lang.NumberFormatException throwable = new java.lang.NumberFormatException();
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readDouble()", throwable, 4);
	    throw throwable;
	}
	java.lang.Double ret;
	if (field is java.lang.Double)
	    ret = (java.lang.Double)field;
	else if (field is string)
	{
	    try
	    {
		ret = java.lang.Double.valueOf((string)field);
	    }
	    catch (java.lang.NumberFormatException throwable)
	    {
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readDouble()", throwable);
		this.lastField--;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readDouble()", throwable, 5);
		throw throwable;
	    }
	}
	else if (field is java.lang.Float)
	    ret = new java.lang.Double(((java.lang.Float)field).doubleValue());
	else
	{
	    this.lastField--;
	    string arg0 = "MQJMS0006";
	    string errorString = ConfigEnvironment.getErrorMessage(arg0);
	    MessageFormatException throwable = new MessageFormatException(errorString, arg0);
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readDouble()", throwable, 6);
	    throw throwable;
	}
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readDouble", ret);

	double rr = ret.doubleValue();
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readDouble()", java.lang.Double.valueOf(rr));
	return rr;
    }

    /// <summary>
    /// Reads the next field as text. A null field returns null and advances the cursor. A
    /// byte-array field is refused. A string is returned as stored, and any other stored object is
    /// converted through its ToString.
    /// </summary>
    public virtual string readString()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readString()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readString");
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readString()", throwable, 1);
	    throw throwable;
	}
	if (this.buf != null)
	{
	    MessageFormatException throwable = new MessageFormatException(ExceptionBuilder.buildReasonString(-881562132, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readString()", throwable, 2);
	    throw throwable;
	}
	this.lastField++;
	if (this.lastField >= this.fields.size())
	{
	    MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readString()", throwable, 3);
	    throw throwable;
	}
	object field = this.fields.elementAt(this.lastField);
	string ret = null;
	if (field != null)
	{
	    // Byte arrays have no text form here, so they are refused and the cursor is stepped back.
	    if (field is byte[])
	    {
		this.lastField--;
		string arg0 = "MQJMS0006";
		string errorString = ConfigEnvironment.getErrorMessage(arg0);
		MessageFormatException throwable = new MessageFormatException(errorString, arg0);
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readString()", throwable, 4);
		throw throwable;
	    }
	    else if (field is string)
		ret = (string)field;
	    else
		ret = field.ToString();
	}
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readString", ret);
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readString()", ret);
	return ret;
    }

    /// <summary>
    /// Copies the next chunk of a byte-array field into value and returns the number of bytes
    /// copied, or -1 when a null field is read or a finished array is reported as ended. It moves
    /// to a new field only when no array is in progress, so several calls can drain one field piece
    /// by piece.
    /// </summary>
    public virtual int readBytes(byte[] value)
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBytes(byte [ ])", new object[]{value});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readBytes", value);
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBytes(byte [ ])", throwable, 1);
	    throw throwable;
	}
	// With no array in progress, this call starts on the next field; otherwise it continues the
	// array held in buf.
	if (this.buf == null)
	{
	    this.lastField++;
	    if (this.lastField >= this.fields.size())
	    {
		MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBytes(byte [ ])", throwable, 2);
		throw throwable;
	    }
	    object field = this.fields.elementAt(this.lastField);
	    // A null field returns -1 and counts as read, because the cursor is not stepped back and
	    // buf stays null.
	    if ((field == null) || (field == NULL))
	    {
		int nullRet = -1;
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBytes(byte [ ])", java.lang.Integer.valueOf(nullRet), 1);
		return nullRet;
	    }
	    if (field is byte[])
	    {
		this.buf = (byte[])field;
		// The new array is read from its start; offset counts the bytes already handed out.
		this.offset = 0;
	    }
	    else
	    {
		this.lastField--;
		string arg0 = "MQJMS0006";
		string errorString = ConfigEnvironment.getErrorMessage(arg0);
		MessageFormatException throwable = new MessageFormatException(errorString, arg0);
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBytes(byte [ ])", throwable, 3);
		throw throwable;
	    }
	}
	// rem is the number of unread bytes. For a 10-byte field and a 4-byte value, the first call
	// copies 4 (offset 4), the second copies 4 (offset 8), and the third takes the branch for a
	// larger value: it copies the last 2, clears buf and returns 2.
	int rem = this.buf.Length - this.offset;
	// An empty array returns 0 once and clears buf, so the following call moves on to the next
	// field.
	if (this.buf.Length == 0)
	{
	    this.buf = null;
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBytes(byte [ ])", java.lang.Integer.valueOf(0), 2);
	    return 0;
	}
	// rem reaches zero only after an exact-fit copy has set offset to the end. For an 8-byte field
	// read with a 4-byte value the calls return 4, 4 and then -1 here, and clearing buf lets the
	// next call start the next field.
	if (rem == 0)
	{
	    this.buf = null;
	    int endRet = -1;
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBytes(byte [ ])", java.lang.Integer.valueOf(endRet), 3);
	    return endRet;
	}
	int ret;
	// The value is larger than the remainder, so the rest is copied and buf is released at once;
	// the next call starts the next field without returning -1 first.
	if (value.Length > rem)
	{
	    java.lang.System.arraycopy(this.buf, this.offset, value, 0, rem);
	    this.offset = 0;
	    this.buf = null;
	    ret = rem;
	}
	else if (value.Length == rem)
	{
	    java.lang.System.arraycopy(this.buf, this.offset, value, 0, rem);
	    this.offset = this.buf.Length;
	    ret = rem;
	}
	else
	{
	    // Partial copy: offset advances by the value's length and buf stays set, which keeps the
	    // other typed reads blocked.
	    java.lang.System.arraycopy(this.buf, this.offset, value, 0, value.Length);
	    this.offset += value.Length;
	    ret = value.Length;
	}
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readBytes", java.lang.Integer.valueOf(rem));
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readBytes(byte [ ])", java.lang.Integer.valueOf(ret), 4);
	return ret;
    }

    /// <summary>
    /// Returns the next field exactly as stored, with no conversion, so it is the one read that
    /// never steps the cursor back. A null field returns null, and the NULL sentinel is returned as
    /// the object itself.
    /// </summary>
    public virtual object readObject()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readObject()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "readObject");
	if (!this.readOnly)
	{
	    MessageNotReadableException throwable = new MessageNotReadableException(ExceptionBuilder.buildReasonString(-228824350, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readObject()", throwable, 1);
	    throw throwable;
	}
	if (this.buf != null)
	{
	    MessageFormatException throwable = new MessageFormatException(ExceptionBuilder.buildReasonString(-881562132, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readObject()", throwable, 2);
	    throw throwable;
	}
	this.lastField++;
	if (this.lastField >= this.fields.size())
	{
	    MessageEOFException throwable = new MessageEOFException(ExceptionBuilder.buildReasonString(1019955564, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readObject()", throwable, 3);
	    throw throwable;
	}
	object ret = this.fields.elementAt(this.lastField);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "readObject", ret);
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "readObject()", ret);
	return ret;
    }

    /// <summary>
    /// Appends a boolean field. Like every writer, it refuses while the body is read-only,
    /// increments lastField and inserts at that index, then passes the list to setFields. The
    /// stored value can be read back with readBoolean, readString or readObject.
    /// </summary>
    public virtual void writeBoolean(bool value)
    {
	int iValue = (value ? 1 : 0);
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeBoolean(boolean)", new object[]{java.lang.Boolean.valueOf(iValue != 0)});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeBoolean", java.lang.Boolean.valueOf(iValue != 0));
	if (this.readOnly)
	{
	    // Writes are refused after reset, or on a received message, until clearBody makes the body
	    // writable.
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeBoolean(boolean)", throwable);
	    throw throwable;
	}
	// After clearBody lastField is -1, so writes fill indexes 0, 1, 2 and so on. For example,
	// writeInt(1) followed by writeString("a") gives [1, "a"] with lastField at 1.
	this.lastField++;
	fields.insertElementAt(java.lang.Boolean.valueOf(iValue != 0), this.lastField);
	// setFields is called after each insert, so the base class receives the current list after
	// every write, not only at the end.
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeBoolean");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeBoolean(boolean)");
    }

    /// <summary>
    /// Appends a Byte box; readShort, readInt and readLong can widen it later, so it is the most
    /// widely readable numeric field.
    /// </summary>
    public virtual void writeByte(byte value)
    {
	int iValue = value;
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeByte(byte)", new object[]{java.lang.Byte.valueOf((byte)iValue)});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeByte", java.lang.Byte.valueOf((byte)iValue));
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeByte(byte)", throwable);
	    throw throwable;
	}
	this.lastField++;
	fields.insertElementAt(java.lang.Byte.valueOf((byte)iValue), this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeByte");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeByte(byte)");
    }

    /// <summary>
    /// Appends a Short box, which readShort, readInt and readLong accept and readByte rejects.
    /// </summary>
    public virtual void writeShort(short value)
    {
	int iValue = value;
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeShort(short)", new object[]{java.lang.Short.valueOf((short)iValue)});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeShort", java.lang.Short.valueOf((short)iValue));
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeShort(short)", throwable);
	    throw throwable;
	}
	this.lastField++;
	fields.insertElementAt(java.lang.Short.valueOf((short)iValue), this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeShort");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeShort(short)");
    }

    /// <summary>
    /// Appends a Character box. Among the typed readers only readChar accepts it; readString and
    /// readObject also return it.
    /// </summary>
    public virtual void writeChar(char value)
    {
	int iValue = value;
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeChar(char)", new object[]{java.lang.Character.valueOf((char)iValue)});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeChar", java.lang.Character.valueOf((char)iValue));
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeChar(char)", throwable);
	    throw throwable;
	}
	this.lastField++;
	fields.insertElementAt(java.lang.Character.valueOf((char)iValue), this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeChar");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeChar(char)");
    }

    /// <summary>
    /// Appends an Integer box, which readInt and readLong accept and readShort and readByte reject.
    /// </summary>
    public virtual void writeInt(int value)
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeInt(int)", new object[]{java.lang.Integer.valueOf(value)});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeInt", java.lang.Integer.valueOf(value));
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeInt(int)", throwable);
	    throw throwable;
	}
	this.lastField++;
	fields.insertElementAt(java.lang.Integer.valueOf(value), this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeInt");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeInt(int)");
    }

    /// <summary>
    /// Appends a Long box, which among the integer readers only readLong accepts.
    /// </summary>
    public virtual void writeLong(long value)
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeLong(long)", new object[]{java.lang.Long.valueOf(value)});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeLong", java.lang.Long.valueOf(value));
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeLong(long)", throwable);
	    throw throwable;
	}
	this.lastField++;
	fields.insertElementAt(java.lang.Long.valueOf(value), this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeLong");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeLong(long)");
    }

    /// <summary>
    /// Appends a Float box, which readFloat returns as stored and readDouble widens.
    /// </summary>
    public virtual void writeFloat(float value)
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeFloat(float)", new object[]{java.lang.Float.valueOf ( (float)value)});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeFloat",  new java.lang.Float((float)value));
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeFloat(float)", throwable);
	    throw throwable;
	}
	this.lastField++;
	fields.insertElementAt(new java.lang.Float((float)value), this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeFloat");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeFloat(float)");
    }

    /// <summary>
    /// Appends a Double box, which among the numeric readers only readDouble accepts.
    /// </summary>
    public virtual void writeDouble(double value)
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeDouble(double)", new object[]{java.lang.Double.valueOf((double)value)});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeDouble",  new java.lang.Double((double)value));
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeDouble(double)", throwable);
	    throw throwable;
	}
	this.lastField++;
	fields.insertElementAt(new java.lang.Double((double)value), this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeDouble");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeDouble(double)");
    }

    /// <summary>
    /// Appends a string field. Strings are the most flexible field, because every typed reader
    /// except readChar parses them. A null argument is stored as is, and readString returns it as
    /// null.
    /// </summary>
    public virtual void writeString(string value)
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeString(String)", new object[]{value});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeString", value);
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeString(String)", throwable);
	    throw throwable;
	}
	this.lastField++;
	fields.insertElementAt(value, this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeString");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeString(String)");
    }

    /// <summary>
    /// Appends the caller's array itself, not a copy, so changes the caller later makes to that
    /// array show up in the stored field.
    /// </summary>
    public virtual void writeBytes(byte[] value)
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeBytes(byte [ ])", new object[]{value});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeBytes", value);
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeBytes(byte [ ])", throwable);
	    throw throwable;
	}
	this.lastField++;
	fields.insertElementAt(value, this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeBytes");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeBytes(byte [ ])");
    }

    /// <summary>
    /// Appends a copy of length bytes of value, starting at offset. For example, a 10-byte value
    /// with offset 2 and length 3 stores a new 3-byte array holding value[2], value[3] and
    /// value[4].
    /// </summary>
    public virtual void writeBytes(byte[] value, int offset, int length)
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeBytes(byte [ ],int,int)", new object[]{value, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length)});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeBytes", value, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length));
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeBytes(byte [ ],int,int)", throwable);
	    throw throwable;
	}
	this.lastField++;
	// Copying into a new array cuts the link to the caller's buffer, unlike the one-argument
	// writeBytes.
	byte[] bytes = new byte[length];
	java.lang.System.arraycopy(value, offset, bytes, 0, length);
	fields.insertElementAt(bytes, this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeBytes");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeBytes(byte [ ],int,int)");
    }

    /// <summary>
    /// Appends any value of the types the typed writers store, plus string and byte[]. A null
    /// argument matches none of the type tests and is rejected with a MessageFormatException.
    /// Accepted values are stored by reference, so a byte[] is not copied.
    /// </summary>
    public virtual void writeObject(object value)
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeObject(Object)", new object[]{value});
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "writeObject", value);
	if (this.readOnly)
	{
	    MessageNotWriteableException throwable = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeObject(Object)", throwable, 1);
	    throw throwable;
	}
	if ((! (value is string)) &&
	    (! (value is java.lang.Integer)) &&
	    (! (value is java.lang.Boolean)) &&
	    (! (value is java.lang.Short)) &&
	    (! (value is java.lang.Long)) &&
	    (! (value is byte[])) &&
	    (! (value is java.lang.Byte)) &&
	    (! (value is java.lang.Character)) &&
	    (! (value is java.lang.Double)) &&
	    (! (value is java.lang.Float)))
	{
	    string arg0 = "MQJMS0006";
	    string errorString = ConfigEnvironment.getErrorMessage(arg0);
	    javax.jms.MessageFormatException throwable = new MessageFormatException(errorString, arg0);
	    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeObject(Object)", throwable, 2);
	    throw throwable;
	}
	this.lastField++;
	fields.insertElementAt(value, this.lastField);
	setFields(fields);
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "writeObject");
	if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
	    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "writeObject(Object)");
    }

    /// <summary>
    /// Switches the body to reading. It reloads the list from getFields, rewinds the cursor to -1,
    /// sets readOnly and drops any half-read array. Called during reading, it starts the stream
    /// again from its first field.
    /// </summary>
    public virtual void reset()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "reset()");
	if (debug.debugIt(32))
	    debug.debug(-165922073994779L, "reset");
	// Reloading through getFields uses the list the base class holds, which the writers keep
	// current through setFields.
	fields = getFields();
	lastField = -1;
	readOnly = true;
	buf = null;
	if (debug.debugIt(64))
	    debug.debug(-142394261359015L, "reset");
	if (Trace.isOn)
	    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "reset()");
    }

    /// <summary>
    /// Moves the cursor back one field without any check and without touching buf, so the next read
    /// fetches the same field again.
    /// </summary>
    public virtual void stepBack()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "stepBack()");
	this.lastField--;
	if (Trace.isOn)
	    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "stepBack()");
    }

    /// <summary>
    /// Returns a new ArrayList holding the same element references in order. Adding or removing
    /// entries in it does not change fields or the cursor, but byte arrays inside are shared with
    /// the body.
    /// </summary>
    public virtual ArrayList getStreamData()
    {
	if (Trace.isOn)
	    Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "getStreamData()");
	ArrayList ret = new ArrayList(this.fields);
	if (Trace.isOn)
	    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.StreamMessageImpl", "getStreamData()", ret);
	return ret;
    }
    }
}
