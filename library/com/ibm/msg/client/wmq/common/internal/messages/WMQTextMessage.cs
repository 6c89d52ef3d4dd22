/*
 * Holds a JMS text message body for the WMQ provider as a decoded string, as encoded bytes tagged
 * with their character set, or as both, and converts between the two only when needed. Importing
 * bytes stores a private copy and drops any cached text. getText decodes the bytes on first use
 * and caches the string while keeping the bytes. Exporting reuses the stored bytes when the
 * requested character set matches; otherwise it re-encodes through the text and replaces the
 * stored bytes. Text updates follow the base class's null-message flag, and Java object
 * serialization is refused in both directions.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.compat.@base.@internal;

namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	/// <summary>
	/// When both text and body are set, they hold the same content, with body encoded in
	/// characterSet; the bytes are meaningful only together with that character set name.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.provider.ProviderTextMessage"
	})]
	[Serializable]
	public class WMQTextMessage : WMQMessage, ProviderTextMessage, ProviderMessage, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		// Lets the message be passed where a java.io.Serializable value is expected, by storing
		// this instance in the wrapper's field.
		[HideFromJava]
		public static implicit operator java.io.Serializable(WMQTextMessage _)
		{
			java.io.Serializable __result = default(java.io.Serializable);
			__result.__n419d09ce27d40ccf8a2fb2a7 = _;
			return __result;
		}

		// Map equality and hashing go through the java.lang.Object helpers for this instance
		// rather than comparing entries.
		[HideFromJava]
		bool java.util.Map.equals(object _)
		{
			return java.lang.Object.instancehelper_equals(this, _);
		}

		[HideFromJava]
		int java.util.Map.hashCode()
		{
			return java.lang.Object.instancehelper_hashCode(this);
		}

		[HideFromJava]
		protected WMQTextMessage(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
			: base(p0, p1)
		{
		}

		private const long serialVersionUID = -8937815037534630461L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQTextMessage.java";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void zs()
		{
		}

		// Names the encoding of body, and is set or cleared together with it by setNewBody,
		// setMessageText and initialize.
		private string characterSet;

		// Not serialized, and only ever holds bytes matching characterSet, so it cannot be read
		// back without that name.
		[NonSerialized]
		private java.nio.ByteBuffer body;

		// Cached decoded text, or the text set by the application; after import it stays null
		// until getText decodes body.
		private string text;

		[LineNumberTable(new byte[]
		{
			38, 104, 103, 240, 69, 171, 134, 103,
			178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WMQTextMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "<init>()");
			}
			// The message class is set first; initialize then leaves the message with no text, no
			// bytes and no character set.
			base.messageClass = WMQMessage.CLASS_TEXT;
			this.initialize();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "<init>()");
			}
		}

		[LineNumberTable(new byte[]
		{
			68, 103, 255, 8, 70, 168, 136, 98,
			162, 110, 137, 194, 142, 103, 226, 71,
			178, 105, 201, 103, 177
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual java.nio.ByteBuffer _exportBodyUsingTls(int encoding, string cSet, WMQThreadLocalStorage tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "_exportBodyUsingTls(int,String,WMQThreadLocalStorage)", new object[]
				{
					java.lang.Integer.valueOf(encoding),
					cSet,
					tls
				});
			}
			// There are three cases: no bytes yet, so text is encoded if present, or null is
			// returned when the message has neither; bytes already in the requested character set
			// are returned unchanged; bytes in another character set are decoded with the stored
			// set and re-encoded with the requested one.
			java.nio.ByteBuffer byteBuffer;
			if (this.body == null)
			{
				if (this.text == null)
				{
					byteBuffer = null;
				}
				else
				{
					byteBuffer = WMQUtils.computeBytesFromTextUsingTls(this.text, cSet, tls);
					// clearText is false because the new bytes encode the cached text, so both
					// stay valid; the next export in the same character set then takes the cheap
					// branch.
					this.setNewBody(byteBuffer, cSet, false);
				}
			}
			else if (java.lang.String.instancehelper_equals(this.characterSet, cSet))
			{
				byteBuffer = this.body;
			}
			else
			{
				// For example, bytes stored in one character set and requested in another are
				// decoded with characterSet, re-encoded with cSet, and stored along with cSet.
				string text = WMQUtils.computeTextFromByteBuffer(this.body, this.characterSet);
				byteBuffer = WMQUtils.computeBytesFromTextUsingTls(text, cSet, tls);
				this.setNewBody(byteBuffer, cSet, false);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "_exportBodyUsingTls(int,String,WMQThreadLocalStorage)", byteBuffer);
			}
			return byteBuffer;
		}

		// Shared by the constructor and clearBody; it leaves isNullMessage in the base class
		// unchanged.
		private void initialize()
		{
			this.text = null;
			this.body = null;
			this.characterSet = null;
		}

		[LineNumberTable(new byte[]
		{
			159, 72, 162, 103, 223, 8, 99, 135,
			103, 103, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setNewBody(java.nio.ByteBuffer newBody, string cSet, bool clearText)
		{
			int flag = clearText ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "setNewBody(ByteBuffer,String,boolean)", new object[]
				{
					newBody,
					cSet,
					java.lang.Boolean.valueOf(flag != 0)
				});
			}
			// Only _importBody passes true, because incoming bytes may differ from any cached
			// text; the export path passes false since its bytes come from the current text.
			if (flag != 0)
			{
				this.text = null;
			}
			this.body = newBody;
			this.characterSet = cSet;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "setNewBody(ByteBuffer,String,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 66, 130, 103, 223, 4, 135, 99,
			103, 199, 105, 103, 145, 103, 98, 112,
			103, 145, 139, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setMessageText(string newText, bool clearBinary)
		{
			bool flag = true;
			int clear = clearBinary ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "setMessageText(String,boolean)", new object[]
				{
					newText,
					java.lang.Boolean.valueOf(clear != 0)
				});
			}
			// clearBinary is true from setText, where a new string makes old bytes stale, and
			// false from getText, where the string was just decoded from those bytes.
			this.text = newText;
			if (clear != 0)
			{
				this.body = null;
				this.characterSet = null;
			}
			// This check runs after the assignment, so a null message always ends with null text
			// whatever newText was.
			if (base.isNullMessage == flag)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "setMessageText(String)", "isNullMessage is true. Ignoring new message text = ", newText);
				}
				this.text = null;
			}
			else if (!base.isNullMessage && this.text == null)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "setMessageText(String)", "isNullMessage is false. New message text is null, but using empty string.", null);
				}
				// A message not flagged as null never exposes null text; a null newText becomes
				// the empty string.
				this.text = "";
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "setMessageText(String,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 65, 170
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] _exportBody(int encoding, string cSet)
		{
			// The null storage argument is passed straight on to the encoder; array() hands back
			// the buffer's backing array itself, so the caller sees the same bytes that are kept
			// in body.
			java.nio.ByteBuffer byteBuffer = this._exportBodyUsingTls(encoding, cSet, null);
			return (byteBuffer == null) ? null : byteBuffer.array();
		}

		[LineNumberTable(new byte[]
		{
			160, 85, 103, 255, 28, 77, 108, 103,
			106, 103, 138, 103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void _importBody(byte[] input, int startIndex, int endIndex, int encoding, string cSet)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "_importBody(byte [ ],int,int,int,String)", new object[]
				{
					input,
					java.lang.Integer.valueOf(startIndex),
					java.lang.Integer.valueOf(endIndex),
					java.lang.Integer.valueOf(encoding),
					cSet
				});
			}
			// An endIndex of -1 means the rest of the input from startIndex is taken. Otherwise, for example,
			// startIndex 4 and endIndex 10 copy 6 bytes.
			int num = (endIndex != -1) ? (endIndex - startIndex) : (input.Length - startIndex);
			byte[] array = new byte[num];
			// The range is copied so body owns its bytes and later changes to the caller's array
			// do not reach the message.
			ByteCodeHelper.arraycopy_primitive_1(input, startIndex, array, 0, num);
			java.nio.ByteBuffer newBody = java.nio.ByteBuffer.wrap(array);
			// true drops any cached text, so the next getText decodes these bytes with cSet.
			this.setNewBody(newBody, cSet, true);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "_importBody(byte [ ],int,int,int,String)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 116, 103, 208, 134, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void clearBody()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "clearBody()");
			}
			// Only the body fields are reset; the null-message flag keeps its last value.
			this.initialize();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "clearBody()");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 139, 112, 114, 168, 103, 187
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			// Decoding happens once; the result is cached with the bytes kept, so repeated calls
			// and a later export in the same character set do no further conversion.
			if (this.text == null && this.body != null)
			{
				string text = WMQUtils.computeTextFromByteBuffer(this.body, this.characterSet);
				this.setMessageText(text, false);
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "getText()", "getter", this.text);
			}
			return this.text;
		}

		[LineNumberTable(new byte[]
		{
			160, 231, 103, 246, 69, 141, 138
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setText(string newText)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "setText(String)", "setter", newText);
			}
			// The flag is set before setMessageText so that its null handling applies:
			// setText(null) leaves text null, while setText("") stores "".
			base.isNullMessage = (newText == null);
			this.setMessageText(newText, true);
		}

		[LineNumberTable(new byte[]
		{
			160, 248, 103, 186, 102, 103, 177
		})]
		[Throws(new string[]
		{
			"java.io.IOException",
			"java.lang.ClassNotFoundException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void readObject(java.io.ObjectInputStream p0)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "readObject(ObjectInputStream)", new object[]
				{
					p0
				});
			}
			// Both readObject and writeObject throw, so this message cannot pass through Java
			// object streams despite declaring Serializable.
			java.io.NotSerializableException ex = new java.io.NotSerializableException();
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "readObject(ObjectInputStream)", ex);
			}
			throw ex;
		}

		[LineNumberTable(new byte[]
		{
			161, 9, 103, 186, 102, 103, 177
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void writeObject(java.io.ObjectOutputStream p0)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "writeObject(ObjectOutputStream)", new object[]
				{
					p0
				});
			}
			java.io.NotSerializableException ex = new java.io.NotSerializableException();
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "writeObject(ObjectOutputStream)", ex);
			}
			throw ex;
		}

		[LineNumberTable(new byte[]
		{
			159, 131, 69, 103, 187
		})]
		static WMQTextMessage()
		{
			// The base class hook runs before the SCCS id is traced when tracing is on.
			global::com.ibm.msg.client.wmq.common.@internal.messages.WMQMessage.wr();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQTextMessage", "static", "SCCS id", WMQTextMessage.sccsid);
			}
		}
	}
}
