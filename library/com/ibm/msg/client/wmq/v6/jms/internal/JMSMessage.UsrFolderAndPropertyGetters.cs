/*
 * Loads message properties from a tagged text folder, stores raw IDs and internal properties, and
 * exposes typed property and header getters for a message class split across several files.
 * _parseUsrFolder walks the folder with two StringTokenizers: one splits on '<', and one splits
 * each element on '>'. Each element it finds goes to setObjectProperty, with its value converted
 * by deformatElement. The property getters reject a null name before reading through _getProperty
 * or the to* helpers. Header getters box their fields into Java wrapper objects. Every method
 * writes its trace entry and exit only when Trace.isOn is set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public abstract partial class JMSMessage : java.lang.Object, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, com.ibm.msg.client.provider.ProviderMessage, ISerializable
	{
		/// <summary>
		/// Turns each child element of the folder into a property. The property's type comes from a
		/// dt attribute, or 'string' when there is none, and a nil element stores null. Example:
		/// "&lt;usr&gt;&lt;a dt='i4'&gt;5&lt;/a&gt;&lt;b/&gt;&lt;/usr&gt;" splits on '&lt;' into
		/// "usr&gt;", "a dt='i4'&gt;5", "/a&gt;", "b/&gt;" and "/usr&gt;". That sets a to
		/// deformatElement("'i4'","5") and b to deformatElement("'string'",""). Any failure,
		/// including running out of tokens before "/usr&gt;", ends as a format exception with code
		/// 1012.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void _parseUsrFolder(string usrFolderString)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseUsrFolder(String)", new object[]
				{
					usrFolderString
				});
			}
			// Trimming first means any text before the opening '<' ends up inside the first token,
			// which is skipped next.
			string text = java.lang.String.instancehelper_trim(usrFolderString);
			try
			{
				java.util.StringTokenizer folderTokenizer = new java.util.StringTokenizer(text, "<");
				// Drops the opening tag token, which is not checked. Parsing starts at the first
				// child element.
				folderTokenizer.nextToken();
				text = folderTokenizer.nextToken();
				// The loop ends only on an exact "/usr>" token. If the input lacks one, nextToken
				// runs out of tokens and throws, and the catch below turns that into a format
				// exception.
				while (!java.lang.String.instancehelper_equals(text, "/usr>"))
				{
					bool isNil = false;
					// A nil element is recognised by " xsi:nil" anywhere in its token. The
					// property name ends at that marker.
					int nameEnd = java.lang.String.instancehelper_indexOf(text, " xsi:nil");
					if (nameEnd != -1)
					{
						int typeIndex = java.lang.String.instancehelper_indexOf(text, " dt=");
						// When " dt=" comes before " xsi:nil", the name ends at the dt attribute
						// instead. For "c dt='i4' xsi:nil='true'/" the name is "c".
						if (typeIndex != -1 && typeIndex < nameEnd)
						{
							nameEnd = typeIndex;
						}
						isNil = true;
					}
					if (isNil)
					{
						this.setObjectProperty(java.lang.String.instancehelper_substring(text, 0, nameEnd), null);
						java.util.StringTokenizer elementTokenizer = new java.util.StringTokenizer(text, ">");
						string startTag = elementTokenizer.nextToken();
						// A nil start tag that ends with '/' closes itself. Otherwise the next '<'
						// token must be a closing tag starting with '/'.
						if (java.lang.String.instancehelper_charAt(startTag, java.lang.String.instancehelper_length(startTag) - 1) != '/')
						{
							text = folderTokenizer.nextToken();
							if (java.lang.String.instancehelper_charAt(text, 0) != '/')
							{
								javax.jms.JMSException ex = this.newMessageFormatException(1012);
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseUsrFolder(String)", ex, 1);
								}
								throw ex;
							}
						}
					}
					else
					{
						java.util.StringTokenizer elementTokenizer = new java.util.StringTokenizer(text, ">");
						// The count is taken before any token is read. For "a>" the value is empty
						// and the count is 1, so the code cannot ask for a value token that is not
						// there.
						int tokenCount = elementTokenizer.countTokens();
						string startTag = elementTokenizer.nextToken();
						bool isEmptyElement = java.lang.String.instancehelper_charAt(startTag, java.lang.String.instancehelper_length(startTag) - 1) == '/';
						int typeIndex = java.lang.String.instancehelper_indexOf(startTag, " dt=");
						string elementType;
						string name;
						if (typeIndex != -1)
						{
							// Takes the type text after " dt=", including its quotes, and drops a
							// trailing '/' on a self-closing tag. For "n dt='i8'/" this gives
							// "'i8'".
							elementType = java.lang.String.instancehelper_substring(startTag, typeIndex + 4, java.lang.String.instancehelper_length(startTag) - (isEmptyElement ? 1 : 0));
							// With a dt attribute, the name is everything before the first space
							// in the tag.
							name = java.lang.String.instancehelper_substring(startTag, 0, java.lang.String.instancehelper_indexOf(startTag, ' '));
						}
						else
						{
							// Without attributes, the whole tag is the name, minus the '/' of a
							// self-closing tag: "b/" gives "b".
							name = (isEmptyElement ? java.lang.String.instancehelper_substring(startTag, 0, java.lang.String.instancehelper_length(startTag) - 1) : startTag);
							elementType = "'string'";
						}
						if (isEmptyElement)
						{
							this.setObjectProperty(name, this.deformatElement(elementType, ""));
						}
						else
						{
							// An open element with no text, such as "<a></a>", gets the same empty
							// value as a self-closing one.
							if (tokenCount == 1)
							{
								this.setObjectProperty(name, this.deformatElement(elementType, ""));
							}
							else
							{
								string elementValue = elementTokenizer.nextToken();
								this.setObjectProperty(name, this.deformatElement(elementType, elementValue));
							}
							// After a value, the next '<' token must be the closing tag. This step
							// checks only its leading '/', not that the name matches.
							text = folderTokenizer.nextToken();
							if (java.lang.String.instancehelper_charAt(text, 0) != '/')
							{
								javax.jms.JMSException ex = this.newMessageFormatException(1012);
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseUsrFolder(String)", ex, 2);
								}
								throw ex;
							}
						}
					}
					// Moves on to the next element's start token, or to "/usr>", which ends the
					// loop.
					text = folderTokenizer.nextToken();
				}
			}
			catch (global::System.Exception caught)
			{
				// The .NET exception is mapped to its Java form. When that mapping gives null, the
				// original exception is rethrown unchanged.
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(caught, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseUsrFolder(String)", mapped, 2);
				}
				// This catch also receives the 1012 exceptions thrown inside the loop. So callers
				// always get a fresh 1012 exception, with the caught one linked as its cause.
				javax.jms.JMSException formatException = this.newMessageFormatException(1012);
				formatException.setLinkedException(mapped);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseUsrFolder(String)", formatException, 5);
				}
				throw formatException;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_parseUsrFolder(String)");
			}
		}
		/// <summary>
		/// Stores the message ID in raw byte form. The string form, messageId, is set to null, so
		/// the byte array is the only ID value held after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			174,
			98,
			103,
			218,
			103,
			135,
			103,
			178
		})]
		public virtual void _setJMSMessageIDAsBytes(byte[] messageId1)
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSMessageIDAsBytes(byte [ ])", new object[]
				{
					messageId1
				});
			}
			this.messageId = null;
			this.nativeMessageId = messageId1;
			if (Trace.isOn)
			{
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSMessageIDAsBytes(byte [ ])");
			}
		}
		/// <summary>
		/// Writes straight into the properties map. This path does not consult propertiesReadOnly
		/// and does not go through setObjectProperty's handling.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			174,
			133,
			103,
			254,
			73,
			142,
			103,
			178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void _setJMSXObjectProperty(string name, object value)
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSXObjectProperty(String,Object)", new object[]
				{
					name,
					value
				});
			}
			this.properties.put(name, value);
			if (Trace.isOn)
			{
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSXObjectProperty(String,Object)");
			}
		}
		/// <summary>
		/// Makes both parts of the message read-only. The property flag is set here, and the body
		/// is handled by _setBodyReadOnly.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			174,
			157,
			103,
			208,
			135,
			102,
			103,
			146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void _setReadOnly()
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setReadOnly()");
			}
			this.propertiesReadOnly = true;
			this._setBodyReadOnly();
			if (Trace.isOn)
			{
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setReadOnly()");
			}
		}
		/// <summary>
		/// Records the acknowledgement point that acknowledge forwards to. A null here makes
		/// acknowledge only trace and return.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			174,
			186,
			103,
			186,
			103,
			103,
			178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void _setSession(JMSAcknowledgePoint session1)
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setSession(JMSAcknowledgePoint)", new object[]
				{
					session1
				});
			}
			this.session = session1;
			if (Trace.isOn)
			{
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setSession(JMSAcknowledgePoint)");
			}
		}
		/// <summary>
		/// Turns a relative time-to-live into an absolute expiration. A time-to-live of zero gives
		/// an expiration of zero. Example: currentTime 1000 and timeToLive1 500 store expiration
		/// 1500 and timeToLive 500.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			174,
			211,
			103,
			255,
			9,
			70,
			105,
			104,
			162,
			169,
			135,
			103,
			178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void _setTimeToLive(long currentTime, long timeToLive1)
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setTimeToLive(long,long)", new object[]
				{
					java.lang.Long.valueOf(currentTime),
					java.lang.Long.valueOf(timeToLive1)
				});
			}
			if (timeToLive1 == 0L)
			{
				this.expiration = 0L;
			}
			else
			{
				this.expiration = timeToLive1 + currentTime;
			}
			this.timeToLive = timeToLive1;
			if (Trace.isOn)
			{
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setTimeToLive(long,long)");
			}
		}
		/// <summary>
		/// Hands acknowledgement to the bound session and passes gotByConsume along. With no
		/// session it throws nothing and only writes a trace record.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			175,
			26,
			103,
			176,
			232,
			71,
			103,
			108,
			162,
			145,
			103,
			146
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void acknowledge()
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "acknowledge()");
			}
			JMSAcknowledgePoint jmsacknowledgePoint = (session == null) ? null : session;
			if (jmsacknowledgePoint == null)
			{
				if (Trace.isOn)
				{
                    Trace.traceData(this, "acknowledge() not valid for this session type (session is null)", null);
				}
			}
			else
			{
				jmsacknowledgePoint._acknowledge(this.gotByConsume);
			}
			if (Trace.isOn)
			{
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "acknowledge()");
			}
		}
		/// <summary>
		/// The read-only flag is cleared together with the map, so properties can be set again
		/// after this call.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			175,
			186,
			103,
			208,
			167,
			139,
			103,
			146
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clearProperties()
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "clearProperties()");
			}
			this.propertiesReadOnly = false;
			this.properties.clear();
			if (Trace.isOn)
			{
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "clearProperties()");
			}
		}
		/// <summary>
		/// Rejects a null name with an exception built from code 1003. Otherwise it looks up the
		/// stored value and converts it with toByte.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			177,
			164,
			103,
			218,
			99,
			109,
			103,
			177,
			135,
			111,
			103,
			182
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual byte getByteProperty(string name)
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getByteProperty(String)", new object[]
				{
					name
				});
			}
			if (name == null)
			{
				javax.jms.JMSException ex = this.newJMSException(1003, null);
				if (Trace.isOn)
				{
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getByteProperty(String)", ex);
				}
				throw ex;
			}
			// Conversion rules, such as how a missing property or a wrong type is treated, live in
			// toByte. _getProperty supplies its input.
			byte @byte = this.toByte(this._getProperty(name));
			if (Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getByteProperty(String)", java.lang.Byte.valueOf(@byte));
			}
			return @byte;
		}
		/// <summary>
		/// Same null-name check as the other getters. Unlike the byte and float getters, it passes
		/// the name itself to toBytes rather than a fetched value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			177,
			202,
			103,
			186,
			99,
			109,
			103,
			177,
			135,
			104,
			103,
			177
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual byte[] getBytesProperty(string name)
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getBytesProperty(String)", new object[]
				{
					name
				});
			}
			if (name == null)
			{
				javax.jms.JMSException ex = this.newJMSException(1003, null);
				if (Trace.isOn)
				{
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getBytesProperty(String)", ex);
				}
				throw ex;
			}
			byte[] bytes = this.toBytes(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getBytesProperty(String)", bytes);
			}
			return bytes;
		}
		/// <summary>
		/// Null names throw with code 1003. The value comes from toChar(name), which returns an
		/// int.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			177,
			239,
			103,
			186,
			99,
			109,
			103,
			177,
			135,
			104,
			103,
			182
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual char getCharProperty(string name)
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getCharProperty(String)", new object[]
				{
					name
				});
			}
			if (name == null)
			{
				javax.jms.JMSException ex = this.newJMSException(1003, null);
				if (Trace.isOn)
				{
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getCharProperty(String)", ex);
				}
				throw ex;
			}
			int @char = this.toChar(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getCharProperty(String)", java.lang.Character.valueOf((char)@char));
			}
			// The int from toChar is narrowed to a char here. The trace call above does the same.
			return (char)@char;
		}
		[LineNumberTable(new byte[]
		{
			178,
			20,
			103,
			218,
			99,
			109,
			103,
			177,
			135,
			111,
			103,
			182
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual double getDoubleProperty(string name)
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getDoubleProperty(String)", new object[]
				{
					name
				});
			}
			if (name == null)
			{
				javax.jms.JMSException ex = this.newJMSException(1003, null);
				if (Trace.isOn)
				{
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getDoubleProperty(String)", ex);
				}
				throw ex;
			}
			double num = (double)this.toDouble(this._getProperty(name));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getDoubleProperty(String)", java.lang.Double.valueOf(num));
			}
			return num;
		}
		/// <summary>
		/// Null names throw with code 1003. The value fetched through _getProperty is converted by
		/// toFloat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			178,
			59,
			103,
			218,
			99,
			109,
			103,
			177,
			135,
			110,
			103,
			182
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual float getFloatProperty(string name)
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getFloatProperty(String)", new object[]
				{
					name
				});
			}
			if (name == null)
			{
				javax.jms.JMSException ex = this.newJMSException(1003, null);
				if (Trace.isOn)
				{
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getFloatProperty(String)", ex);
				}
				throw ex;
			}
			float num = this.toFloat(this._getProperty(name));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getFloatProperty(String)", java.lang.Float.valueOf(num));
			}
			return num;
		}
		/// <summary>
		/// Builds the byte form of the correlation ID on first use and keeps it. Example:
		/// correlationId "abc" with no bytes stored gives its UTF-8 bytes, and later calls return
		/// that same array. It returns null when neither form is set.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			178,
			175,
			103,
			240,
			69,
			112,
			150,
			103,
			182,
			156,
			97,
			103,
			177,
			108,
			103,
			103,
			177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getJMSCorrelationIDAsBytes()
		{
			if (Trace.isOn)
			{
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSCorrelationIDAsBytes()");
			}
			try
			{
				// Existing bytes always win. The string is encoded only when no bytes are held, so
				// bytes set earlier are returned even if correlationId differs.
				if (this.nativeCorrelId == null && this.correlationId != null)
				{
					this.nativeCorrelId = java.lang.String.instancehelper_getBytes(this.correlationId, "UTF8");
				}
				if (Trace.isOn)
				{
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSCorrelationIDAsBytes()", this.nativeCorrelId);
				}
				return this.nativeCorrelId;
			}
			catch (java.io.UnsupportedEncodingException encodingException)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSCorrelationIDAsBytes()", encodingException);
				}
				// An encoding failure becomes an exception with code 1022, with the original
				// linked as its cause.
				javax.jms.JMSException ex4 = this.newJMSException(1022);
				ex4.setLinkedException(encodingException);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSCorrelationIDAsBytes()", ex4);
				}
				throw ex4;
			}
		}
		/// <summary>
		/// Returns deliveryMode as a boxed Integer and traces it as a getter value.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			178,
			212,
			108,
			103,
			182
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.lang.Integer getJMSDeliveryMode()
		{
			java.lang.Integer integer = java.lang.Integer.valueOf(this.deliveryMode);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSDeliveryMode()", "getter",integer);
			}
			return integer;
		}
		/// <summary>
		/// Returns the stored expiration as a boxed Long. This is 0 when _setTimeToLive was given a
		/// zero time-to-live.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			178,
			249,
			108,
			103,
			182
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual java.lang.Long getJMSExpiration()
		{
			java.lang.Long @long = java.lang.Long.valueOf(this.expiration);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSExpiration()", "getter", @long);
			}
			return @long;
		}
		/// <summary>
		/// Returns priority as a boxed Integer and traces it as a getter value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			179,
			57,
			108,
			103,
			182
		})]
		public virtual java.lang.Integer getJMSPriority()
		{
			java.lang.Integer integer = java.lang.Integer.valueOf(this.priority);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSPriority()", "getter", integer);
			}
			return integer;
		}
		/// <summary>
		/// Returns the redelivered flag as a boxed Boolean and traces it as a getter value.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			179,
			79,
			108,
			103,
			182
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.lang.Boolean getJMSRedelivered()
		{
			java.lang.Boolean boolean = java.lang.Boolean.valueOf(this.redelivered);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSRedelivered()", "getter", boolean);
			}
			return boolean;
		}
		/// <summary>
		/// Returns the timestamp as a boxed Long.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			179,
			107,
			121,
			103,
			182
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual java.lang.Long getJMSTimestamp()
		{
			// A stored timestamp of -1 comes back as null instead of a number, so callers must
			// check for null before unboxing.
			java.lang.Long result = (this.timestamp != -1L) ? java.lang.Long.valueOf(this.timestamp) : null;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSTimestamp()", "getter", result);
			}
			return result;
		}
		/// <summary>
		/// Returns type exactly as stored, which may be null, and traces it when tracing is on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			179,
			123,
			103,
			187
		})]
		public virtual string getJMSType()
		{
			if (Trace.isOn)
			{
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSType()", "getter", this.type);
			}
			return this.type;
		}
	}
}
