/*
 * Checks the MQ message and client classes in process. It covers MQMessage bodies written and read
 * back under each character set and number encoding, named properties of every type sent through a
 * put and get on a local server, and objects and linked exceptions rebuilt from serialized bytes
 * only when their classes are allowed. It also covers the v6 provider's queue agent and RFH2
 * header. Body reads a message whole and rewinds it, so each theory checks the exact bytes and
 * then reads them again from the start. Several tests reach private fields, nested types and
 * constructors through reflection, so renaming those members breaks the tests at run time rather
 * than at build time.
 */
using com.ibm.mq;
using Xunit;

// MQMessage (com.ibm.mq): the body as MQPUT's <MQ> and <MQSTR> settings write it, strings in the message's CCSID and numbers in its encoding.
public class MessageTests
{
	/// <summary>
	/// Returns the whole body, however far the cursor has moved, and leaves the cursor at offset 0
	/// so the caller's next read starts at the first byte.
	/// </summary>
	static byte[] Body(MQMessage m)
	{
		m.seek(0);
		// getMessageLength gives the total body size, so the array holds every byte written, not
		// just the unread part.
		byte[] b = new byte[m.getMessageLength()];
		m.readFully(b);
		m.seek(0);
		return b;
	}

	[Theory]
	[InlineData(37, "AZ 9", new byte[] { 0xC1, 0xE9, 0x40, 0xF9 })]
	[InlineData(819, "A\u00e9", new byte[] { 0x41, 0xE9 })]
	[InlineData(1208, "A\u00e9\u20ac", new byte[] { 0x41, 0xC3, 0xA9, 0xE2, 0x82, 0xAC })]
	[InlineData(1200, "A\u00e9", new byte[] { 0x00, 0x41, 0x00, 0xE9 })]
	public void StringsAreWrittenAndReadInTheMessageCcsid(int ccsid, string text, byte[] bytes)
	{
		// The character set is set in the initializer, before writeString, because the write
		// encodes with the message's CCSID at the moment it is called.
		var m = new MQMessage { characterSet = ccsid };
		m.writeString(text);
		Assert.Equal(bytes, Body(m));
		// Reading by byte length and by character length must agree. For 1208 the three characters
		// take 1, 2 and 3 bytes, so this reads 6 bytes while the next read asks for 3 characters.
		Assert.Equal(text, m.readStringOfByteLength(bytes.Length));
		// The byte-length read moved the cursor to the end, so it is rewound before reading the
		// same text by character count.
		m.seek(0);
		Assert.Equal(text, m.readStringOfCharLength(text.Length));
	}

	// 273: integers and floats big-endian, decimals normal; 546: all reversed; 785: S/390 hexadecimal floats.
	[Theory]
	[InlineData(273, "0102" + "01020304" + "0102030405060708" + "3FF0000000000000" + "C0000000" + "0000123D")]
	[InlineData(546, "0201" + "04030201" + "0807060504030201" + "000000000000F03F" + "000000C0" + "3D120000")]
	[InlineData(785, "0102" + "01020304" + "0102030405060708" + "4110000000000000" + "C1200000" + "0000123D")]
	public void NumbersAreWrittenAndReadInTheMessageEncoding(int encoding, string hex)
	{
		// The encoding is set before any write because each write and read below converts with the
		// value current at that moment.
		var m = new MQMessage { encoding = encoding };
		// The writes take 2, 4, 8, 8, 4 and 4 bytes, 30 in all. The hex strings in the data list
		// the values in this order.
		m.writeShort(0x0102);
		m.writeInt(0x01020304);
		m.writeLong(0x0102030405060708L);
		m.writeDouble(1.0);
		m.writeFloat(-2.0f);
		m.writeDecimal4(-123);
		// Convert.ToHexString produces uppercase digits, which is why the expected strings are
		// written in uppercase.
		Assert.Equal(hex, System.Convert.ToHexString(Body(m)));
		// Body has rewound the message, so the reads run in the same order as the writes and must
		// return each value unchanged.
		Assert.Equal(0x0102, m.readShort());
		Assert.Equal(0x01020304, m.readInt());
		Assert.Equal(0x0102030405060708L, m.readLong());
		Assert.Equal(1.0, m.readDouble());
		Assert.Equal(-2.0f, m.readFloat());
		Assert.Equal(-123, m.readDecimal4());
	}
}

// MQPUT's <MQ> path in process: named properties of every type put through MQQueueManager/MQQueue to the stand-in,
// carried in the flow's properties, and read back from the message got.
public class MessagePropertiesTests
{
	/// <summary>
	/// Needs a local server, the console and a real socket, so the console and listener are
	/// restored in the finally block even when an assertion fails.
	/// </summary>
	[Fact]
	public void NamedPropertiesOfEveryTypeRoundTrip()
	{
		// Port 0 lets the operating system pick a free port. The chosen port is read back from
		// LocalEndpoint when the connection properties are built.
		System.Net.Sockets.TcpListener listener = QueueManager.Server.Start("QMP", 0);
		var log = new System.IO.StringWriter();
		System.IO.TextWriter console = System.Console.Out;
		System.Console.SetOut(log);   // the stand-in shows each call on the console
		try
		{
			var props = new java.util.Hashtable();
			props.put("hostname", "127.0.0.1");
			props.put("port", java.lang.Integer.valueOf(((System.Net.IPEndPoint) listener.LocalEndpoint).Port));
			props.put("channel", "SYSTEM.DEF.SVRCONN");
			// The hashtable supplies host, port and channel, so the queue manager connects to the
			// local server and not through any environment setting.
			var qm = new MQQueueManager("QMP", props);
			MQQueue q = qm.accessQueue("PROPS.Q", MQC.MQOO_OUTPUT | MQC.MQOO_INPUT_AS_Q_DEF);
			var put = new MQMessage();
			put.writeString("body");
			// The characters <, & and > must come back unchanged, so the string value has to
			// survive whatever form the properties take in the flow.
			put.setStringProperty("s", "text <&>");
			put.setIntProperty("i", -42);
			// 1L << 40 needs more than 32 bits, so a long carried as an int would lose it and fail
			// the assertion.
			put.setLongProperty("l", 1L << 40);
			put.setShortProperty("sh", (short) -7);
			// 0x7F is the largest positive signed byte, so it checks that the byte keeps its value
			// on the way back.
			put.setByteProperty("b", (byte) 0x7F);
			put.setBooleanProperty("t", true);
			put.setFloatProperty("f", 1.5f);
			put.setDoubleProperty("d", -2.25);
			put.setBytesProperty("by", new byte[] { 1, 0xAB });
			q.put(put);

			// A fresh message receives the get, so every property read below must have come back
			// through the server, not from the message that was put.
			var got = new MQMessage();
			q.get(got);
			Assert.Equal("text <&>", got.getStringProperty("s", null));
			Assert.Equal(-42, got.getIntProperty("i"));
			Assert.Equal(1L << 40, got.getLongProperty("l"));
			Assert.Equal((short) -7, got.getShortProperty("sh"));
			Assert.Equal((byte) 0x7F, got.getByteProperty("b", null));
			Assert.True(got.getBooleanProperty("t", null));
			Assert.Equal(1.5f, got.getFloatProperty("f", null));
			Assert.Equal(-2.25, got.getDoubleProperty("d", null));
			Assert.Equal(new byte[] { 1, 0xAB }, got.getBytesProperty("by", null));
			// The body is read only after the properties, and must still be exactly the text
			// written before the put.
			Assert.Equal("body", got.readStringOfByteLength(got.getDataLength()));
			q.close();
			qm.disconnect();
			// 17 is MQOO_OUTPUT | MQOO_INPUT_AS_Q_DEF as passed to accessQueue. The log holds it
			// because the console was redirected before the connection was made.
			Assert.Contains("MQOPEN 'PROPS.Q' options 17 ", log.ToString());
		}
		finally
		{
			System.Console.SetOut(console);
			listener.Stop();
		}
	}
}

// Objects rebuilt from serialized data that came from outside (an object message's body, the linked exceptions of an
// exception factory) only of the classes that travel there; a provider that fails while its factory is made is not kept;
// the extra pairs of a property's canonical mapping are kept.
public class SerializedDataTests
{
	/// <summary>
	/// A class from outside the java.lang, java.util and java.math patterns, so by default its
	/// serialized form must be refused when read.
	/// </summary>
	public class Order : java.lang.Object, java.io.Serializable.__Interface { public int id = 7; }

	/// <summary>
	/// Puts the object into an object message of the wmq provider and takes it out again. setObject
	/// serializes and getObject deserializes, so the result shows what deserialization allows.
	/// </summary>
	static object Body(object body)
	{
		// The cast to the implementation class gives access to getProviderFactoryFactory, which
		// builds the provider message the JMS message wraps.
		var ff = (com.ibm.msg.client.jms.@internal.JmsFactoryFactoryImpl) com.ibm.msg.client.jms.JmsFactoryFactory.getInstance("com.ibm.msg.client.wmq");
		var m = new com.ibm.msg.client.jms.@internal.JmsObjectMessageImpl(ff.getProviderFactoryFactory().getMessageFactory().createObjectMessage(null), null, "com.ibm.msg.client.wmq");
		m.setObject(java.io.Serializable.Cast(body));
		return m.getObject().ToObject();
	}

	[Fact]
	public void ObjectMessageBodyComesBackOnlyOfAllowedClasses()
	{
		var map = new java.util.HashMap();
		map.put("n", java.lang.Integer.valueOf(1));
		// A HashMap holding an Integer comes back because java.util and java.lang classes are in
		// the allowed list.
		Assert.Equal(java.lang.Integer.valueOf(1), ((java.util.HashMap) Body(map)).get("n"));
		Assert.Throws<javax.jms.JMSException>(() => Body(new Order()));
		// The same body read by the v6 provider's message and by the direct transport's.
		var v6 = new com.ibm.msg.client.wmq.v6.jms.@internal.JMSObjectMessage(new com.ibm.msg.client.wmq.v6.jms.@internal.MQJMSStringResources());
		// setSerializedObject takes the raw bytes directly, so the v6 message must check the class
		// while it reads them.
		v6.setSerializedObject(Bytes(new Order()));
		Assert.Throws<javax.jms.JMSException>(() => v6.getObject());
		var direct = new com.ibm.disthub2.impl.client.MessageImpl();
		direct.setObjectRaw(Bytes(new Order()));
		// The direct transport's message reports a refused class as InvalidClassException instead
		// of JMSException.
		Assert.Throws<java.io.InvalidClassException>(() => direct.getObjectBody());
		const string allowed = "com.ibm.msg.client.jms.objectMessage.allowedClasses";
		// The nested class is named with $ as the Java form of its binary name. The finally block
		// puts back the default list so later tests see the usual allowed classes.
		java.lang.System.setProperty(allowed, "java.lang.*, java.util.*, SerializedDataTests$Order");
		try { Assert.Equal(7, ((Order) Body(new Order())).id); }
		finally { java.lang.System.setProperty(allowed, "java.lang.*,java.util.*,java.math.*"); }
	}

	// Serialized bytes of what an exception factory holds as a linked exception.
	static byte[] Bytes(object o)
	{
		var bytes = new java.io.ByteArrayOutputStream();
		// Closing the stream flushes it, so toByteArray returns the complete serialized form.
		var output = new java.io.ObjectOutputStream(bytes);
		output.writeObject(o);
		output.close();
		return bytes.toByteArray();
	}

	static void Link(object factory, object linked)
	{
		// linkedExceptions is private, so reflection adds the serialized bytes of a non-exception.
		// createException must then skip that entry and still rebuild its real exception.
		var field = factory.GetType().GetField("linkedExceptions", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		((java.util.ArrayList) field.GetValue(factory)).add(Bytes(linked));
	}

	[Fact]
	public void ExceptionFactoriesRebuildOnlyExceptionsAsLinkedExceptions()
	{
		// The exception carries reason 2009 and an IOException cause with message "broken".
		// createException must rebuild both from what the factory stored.
		var jmqi = new com.ibm.mq.jmqi.JmqiExceptionFactory(null, new com.ibm.mq.jmqi.JmqiException(null, 0, new[] { "a" }, 2, 2009, new java.io.IOException("broken")));
		Assert.Equal("broken", java.lang.Throwable.instancehelper_getMessage(java.lang.Throwable.instancehelper_getCause(jmqi.createException())));
		// An ArrayList is serializable but not an exception. After it is added, the factory must
		// still return the JmqiException with its reason.
		Link(jmqi, new java.util.ArrayList());
		Assert.Equal(2009, ((com.ibm.mq.jmqi.JmqiException) jmqi.createException()).getReason());

		var inserts = new java.util.HashMap();
		inserts.put("k", "v");
		// The inserts map holds one pair, k to v, so the rebuilt exception's getValue("k") shows
		// whether the inserts were kept.
		var detailed = new com.ibm.msg.client.jms.DetailedJMSException("failed", "JMSCC0001", "why", "what", inserts);
		// The cause set here is what the rebuilt exception must return from getLinkedException.
		java.lang.Throwable.instancehelper_initCause(detailed, new com.ibm.mq.jmqi.JmqiException(null, 0, new[] { "a" }, 2, 2009, null));
		var jms = new com.ibm.msg.client.jms.JmsExceptionFactory(detailed);
		var rebuilt = (com.ibm.msg.client.jms.DetailedJMSException) jms.createException();
		Assert.Equal("v", rebuilt.getValue("k"));
		Assert.Equal(2009, ((com.ibm.mq.jmqi.JmqiException) rebuilt.getLinkedException()).getReason());
		Link(jms, new java.util.ArrayList());
		// Even with a non-exception in the linked list, the rebuilt exception keeps the error code
		// given at construction.
		Assert.Equal("JMSCC0001", ((javax.jms.JMSException) jms.createException()).getErrorCode());
	}

	public class BrokenProvider : com.ibm.msg.client.commonservices.componentmanager.Component
	{
		/// <summary>
		/// The name and type identify this component as an MPI provider called test.broken.
		/// isSuitable accepts only requests whose XMSC_PROVIDER_NAME is that name.
		/// </summary>
		public BrokenProvider() { name = "test.broken"; type = "MPI"; }
		public override object getFactoryInstance() => new BrokenFactoryFactory();
		public override java.lang.Class getFactoryClass() => java.lang.Class.forType(typeof(BrokenFactoryFactory));
		public override bool isSuitable(java.util.HashMap hm) => "test.broken".Equals(hm.get("XMSC_PROVIDER_NAME"));
	}

	public class BrokenFactoryFactory : com.ibm.msg.client.wmq.factories.WMQFactoryFactory
	{
		/// <summary>
		/// Failing here makes creation of the provider's factory throw while
		/// JmsFactoryFactory.getInstance is building it.
		/// </summary>
		public override com.ibm.msg.client.provider.ProviderJmsFactory getJmsFactory() => throw new java.lang.RuntimeException("no factory");
	}

	[Fact]
	public void ProviderWhoseFactoryFailsIsNotKept()
	{
		Assert.Throws<javax.jms.JMSException>(() => com.ibm.msg.client.jms.JmsFactoryFactory.getInstance("test.broken"));
		// The second call must fail the same way. This shows the first failure did not leave a
		// provider behind that a later request would reuse.
		Assert.Throws<javax.jms.JMSException>(() => com.ibm.msg.client.jms.JmsFactoryFactory.getInstance("test.broken"));
	}

	public class ExtraPairDestination : com.ibm.msg.client.wmq.common.@internal.WMQDestination
	{
		public ExtraPairDestination(com.ibm.msg.client.jms.JmsPropertyContext props) : base(1, "Q1", props) { }

		/// <summary>
		/// Adds a derived pair only for priority, so the test can see whether the property context
		/// keeps pairs beyond the one for the key that was set.
		/// </summary>
		public override java.util.Vector mapToCanonical(string key, object value)
		{
			java.util.Vector pairs = base.mapToCanonical(key, value);
			if (key == "priority") { pairs.add("derived"); pairs.add("yes"); }
			return pairs;
		}
	}

	[Fact]
	public void ExtraMappedPairOfACachedPropertyIsKept()
	{
		var props = new com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl();
		// The destination is built only for its effect on props and is not kept. The assertion
		// below relies on props reaching this mapToCanonical.
		new ExtraPairDestination(props);
		props.setObjectProperty("priority", java.lang.Integer.valueOf(4));
		// derived was never set directly. It can only have come from the extra pair the
		// destination returned when priority was set.
		Assert.Equal("yes", props.getObjectProperty("derived"));
	}
}

// The v6 provider's queue agent and RFH2 header: the data quantity its browsers need, and the folders written to a message.
public class V6AgentAndHeaderTests
{
	const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;

	/// <summary>
	/// GetUninitializedObject runs no constructor, so only the selector, the receive flag and the
	/// quantity hint read by the agent are set by hand. Every other field stays at its default.
	/// </summary>
	static com.ibm.msg.client.wmq.v6.jms.@internal.MQConnectionBrowser Browser(int quantityHint)
	{
		var type = typeof(com.ibm.msg.client.wmq.v6.jms.@internal.MQConnectionBrowser);
		var b = (com.ibm.msg.client.wmq.v6.jms.@internal.MQConnectionBrowser) System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
		type.GetField("messageSelector", Any).SetValue(b, new com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageSelector());
		// ReceiverFlag is a private nested type whose constructor takes the browser it belongs to,
		// so it is built by reflection with the browser as its one argument.
		type.GetField("receiveFlag", Any).SetValue(b, System.Activator.CreateInstance(type.GetNestedType("ReceiverFlag", Any), Any, null, new object[] { b }, null));
		type.GetField("quantityHint", Any).SetValue(b, quantityHint);
		return b;
	}

	// A browser that needs full data, then one that needs none (no selector): the agent still fetches full data.
	[Fact]
	public void QueueAgentKeepsTheLargestQuantityItsBrowsersNeed()
	{
		// MQQueueAgent is not accessible from the tests, so it is looked up by name in the
		// provider's assembly and used through reflection.
		var type = typeof(com.ibm.msg.client.wmq.v6.jms.@internal.MQConnectionBrowser).Assembly.GetType("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgent");
		object agent = System.Activator.CreateInstance(type, Any, null, new object[] { "QM1", "Q1", "id", 0, false }, null);
		// The browser with hint 2 is added before the one with hint 0. A value taken from the last
		// browser added would give 0 and fail.
		foreach (int hint in new[] { 2, 0 })
		{
			type.GetMethod("addBrowser", Any).Invoke(agent, new object[] { Browser(hint), false });
		}
		// performConfigChange recomputes the required quantity from the browsers now registered,
		// so it must run before the value is read.
		type.GetMethod("performConfigChange", Any).Invoke(agent, null);
		Assert.Equal(2, type.GetMethod("getRequiredDataQuantity", Any).Invoke(agent, null));
	}

	/// <summary>
	/// Reads a 32-bit big-endian integer. C# bytes are unsigned, so each shifted byte adds no sign
	/// bits. For bytes 00 00 00 20 at b[36..39] the result is 32.
	/// </summary>
	static int Int(byte[] b, int at) => b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];

	// An RFH2 with folders written to a message: each folder's length and text, and a header length that covers them.
	[Fact]
	public void Rfh2WrittenToMessageCarriesItsFolders()
	{
		var rfh2 = new com.ibm.msg.client.wmq.v6.jms.@internal.RFH2();
		rfh2.addFolder(new com.ibm.msg.client.wmq.v6.jms.@internal.RFH2Folder("<mcd><Msd>jms_text</Msd></mcd>"));
		rfh2.addFolder(new com.ibm.msg.client.wmq.v6.jms.@internal.RFH2Folder("<usr><a>1</a></usr>"));
		// The message uses character set 819, so the folder text is written one byte per character
		// and can be checked with Latin1.
		var m = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMessage { characterSet = 819 };
		rfh2.writeToMessage(m);
		m.seek(0);
		byte[] b = new byte[m.getMessageLength()];
		m.readFully(b);
		// The field at offset 8 holds the header's total length, which must equal the whole
		// message because nothing else is written.
		Assert.Equal(b.Length, Int(b, 8));
		// The first folder's length is at 36, right after the fixed part. Its 30 characters are
		// padded with two spaces to 32, a multiple of 4.
		Assert.Equal(32, Int(b, 36));
		Assert.Equal("<mcd><Msd>jms_text</Msd></mcd>  ", System.Text.Encoding.Latin1.GetString(b, 40, 32));
		// The second length sits at 72, which is 40 + 32. Its 19 characters are padded to 20, so
		// the text spans 76 to 96, the message's total length.
		Assert.Equal(20, Int(b, 72));
		Assert.Equal("<usr><a>1</a></usr> ", System.Text.Encoding.Latin1.GetString(b, 76, 20));
	}
}
