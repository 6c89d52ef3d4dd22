/*
 * Part of MQMessage that handles named message properties. It converts between ints, bytes and hex
 * text, adds a folder prefix to bare property names, checks names and property descriptors, and
 * sends named values either to MQMD fields or to JMS setter methods. Every method records a trace
 * entry when Trace.isOn, and rejected input is raised as an MQException carrying a reason code.
 * The RFH2 parse, lookup and append paths always end by throwing java.lang.NoClassDefFoundError
 * for the MQRFH2 types. Callers of those paths must therefore expect that error rather than a
 * return value.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.lang;
using Object = java.lang.Object;
using String = java.lang.String;
namespace com.ibm.mq
{
	public partial class MQMessage : MQMD, DataInput, DataOutput
	{
			// JAVA TYPE:  void MQMessage.appendMQPDToRfhElement(com.ibm.mq.headers.MQRFH2.Element, java.lang.String, java.lang.String, com.ibm.mq.MQPropertyDescriptor)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"com.ibm.mq.MQException"
			}),
			LineNumberTable(new byte[]
			{
				156, 26, 177, 103, 223, 8, 134, 112, 136, 103,
				102, 105, 16, 198, 103, 109, 152, 105, 150, 106,
				182, 142, 103, 178, 232, 110, 103, 178
			})]
			private void appendMQPDToRfhElement(object element, string name, string folder, MQPropertyDescriptor descriptor)
			{
				// The cast result is discarded, so this call only checks the argument against the
				// MQRFH2$Element type before any tracing happens.
				ByteCodeHelper.DynamicCast(element, typeof(MQMessage).TypeHandle, "com.ibm.mq.headers.MQRFH2$Element");
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "appendMQPDToRfhElement(Element,String,String,MQPropertyDescriptor)", new object[]
					{
						element,
						name,
						folder,
						descriptor
					});
				}
				// A null element produces no output and no exception; the method just traces its
				// exit.
				if (element != null)
				{
					// The "mq" folder is matched case-sensitively here, unlike the
					// case-insensitive name matching used in the setters below.
					if (String.instancehelper_equals(folder, "mq"))
					{
						int support = descriptor.support;
						// The support int is split big-endian into four bytes: index 0 takes shift
						// 24, index 3 takes shift 0. For example, 0x01020304 gives {1, 2, 3, 4}.
						byte[] supportBytes = new byte[4];
						for (int index = 0; index < 4; index++)
						{
							int shift = (supportBytes.Length - 1 - index) * 8;
							supportBytes[index] = (byte)(support >> shift & 255);
						}
						StringBuffer hex = new StringBuffer();
						// binToHex appends two BIN2HEX entries per byte, so the four support bytes
						// add eight entries to the buffer.
						this.binToHex(supportBytes, 0, supportBytes.Length, hex);
						// The string built here is not stored, and the next statement throws
						// regardless.
						hex.toString();
						throw new java.lang.NoClassDefFoundError("com.ibm.mq.headers.MQRFH2$Element");
					}
					// Outside the "mq" folder, a context of 0 or 1 leads to NoClassDefFoundError;
					// any other context falls through to reason 2482.
					if (descriptor.context == 0)
					{
						throw new java.lang.NoClassDefFoundError("com.ibm.mq.headers.MQRFH2$Element");
					}
					if (descriptor.context == 1)
					{
						throw new java.lang.NoClassDefFoundError("com.ibm.mq.headers.MQRFH2$Element");
					}
					// Reached only for a non-null element, a folder other than "mq", and a
					// descriptor context other than 0 or 1.
					MQException exception = new MQException(MQException.MQCC_FAILED, 2482, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "appendMQPDToRfhElement(Element,String,String,MQPropertyDescriptor)", exception);
					}
					throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(exception);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQMessage", "appendMQPDToRfhElement(Element,String,String,MQPropertyDescriptor)");
				}
			}

			// JAVA TYPE: int MQMessage.binToHex(byte[] b, int c, int e, java.lang.StringBuffer i)
			[MethodImpl(MethodImplOptions.NoInlining),
			LineNumberTable(new byte[]
			{
				177, 0, 103, 191, 18, 98, 98, 104, 100, 100,
				136, 100, 114, 251, 57, 230, 74, 103, 182
			})]
			private int binToHex(byte[] bytes, int start, int length, java.lang.StringBuffer buffer)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "binToHex(byte [ ],int,int,StringBuffer)", new object[]
					{
						bytes,
						Integer.valueOf(start),
						Integer.valueOf(length),
						buffer
					});
				}
				// The sum is a running total of the unsigned byte values (0 to 255), not a
				// checksum of the appended text. For example, bytes {0x0A, 0xFF} return 10 + 255 =
				// 265.
				int sum = 0;
				// No bounds check is made; start + length must not pass bytes.Length, or the array
				// access throws.
				for (int index = start; index < start + length; index++)
				{
					// A C# byte widens to 0..255, so value / 16 and value % 16 both stay in 0..15
					// and index BIN2HEX safely. For example, 171 gives indices 10 and 11.
					int value = bytes[index];
					sum += value;
					buffer.append(BIN2HEX[value / 16]);
					buffer.append(BIN2HEX[value % 16]);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQMessage", "binToHex(byte [ ],int,int,StringBuffer)", Integer.valueOf(sum));
				}
				// The buffer is filled in place, so the caller reads the appended text from the
				// buffer it passed in, and the return value only carries the byte sum.
				return sum;
			}

			// JAVA TYPE:  boolean MQMessage.parsePropertiesRfh2(com.ibm.mq.headers.MQRFH2 b)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"java.io.IOException"
			}),
			LineNumberTable(new byte[]
			{
				155, 215, 113, 103, 186, 98
			})]
			private bool parsePropertiesRfh2(object rfh2)
			{
				// Only type-checks rfh2; the method then always throws, so its bool result is
				// never produced.
				ByteCodeHelper.DynamicCast(rfh2, typeof(MQMessage).TypeHandle, "com.ibm.mq.headers.MQRFH2");
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "parsePropertiesRfh2(MQRFH2)", new object[]
					{
						rfh2
					});
				}
				// Thrown on every call after the entry trace, with no exit trace.
				throw new java.lang.NoClassDefFoundError("com.ibm.mq.headers.MQRFH2");
			}

			// JAVA TYPE:  boolean MQMessage.parsePropertiesRfh2Folder(com.ibm.mq.headers.MQRFH2.Element b)
			[MethodImpl(MethodImplOptions.NoInlining),
			LineNumberTable(new byte[]
			{
				155, 202, 177, 103, 186
			})]
			private bool parsePropertiesRfh2Folder(object folder)
			{
				// Same pattern as parsePropertiesRfh2: a type check on the folder, an entry trace,
				// then an unconditional NoClassDefFoundError.
				ByteCodeHelper.DynamicCast(folder, typeof(MQMessage).TypeHandle, "com.ibm.mq.headers.MQRFH2$Element");
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "parsePropertiesRfh2Folder(Element)", new object[]
					{
						folder
					});
				}
				throw new java.lang.NoClassDefFoundError("com.ibm.mq.headers.MQRFH2$Element");
			}

			// JAVA TYPE:  void MQMessage.parsePropertiesRfh2Element(java.lang.String b, com.ibm.mq.headers.MQRFH2.Element c)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"com.ibm.mq.MQException"
			}),
			LineNumberTable(new byte[]
			{
				155, 191, 177, 103, 190, 98, 98
			})]
			private void parsePropertiesRfh2Element(string prefix, object element)
			{
				// The prefix is only passed to the trace; every call ends in NoClassDefFoundError.
				ByteCodeHelper.DynamicCast(element, typeof(MQMessage).TypeHandle, "com.ibm.mq.headers.MQRFH2$Element");
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "parsePropertiesRfh2Element(String,Element)", new object[]
					{
						prefix,
						element
					});
				}
				throw new java.lang.NoClassDefFoundError("com.ibm.mq.headers.MQRFH2$Element");
			}

			// JAVA TYPE:  com.ibm.mq.MQPropertyDescriptor MQMessage.getMQPDFromRfhElement(com.ibm.mq.headers.MQRFH2.Element b)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"com.ibm.mq.MQException"
			}),
			LineNumberTable(new byte[]
			{
				155, 172, 177, 103, 218, 102, 98
			})]
			private MQPropertyDescriptor getMQPDFromRfhElement(object element)
			{
				ByteCodeHelper.DynamicCast(element, typeof(MQMessage).TypeHandle, "com.ibm.mq.headers.MQRFH2$Element");
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "getMQPDFromRfhElement(Element)", new object[]
					{
						element
					});
				}
				// The new descriptor is created and dropped, and the method always throws instead
				// of returning one.
				new MQPropertyDescriptor();
				throw new java.lang.NoClassDefFoundError("com.ibm.mq.headers.MQRFH2$Element");
			}

			// JAVA TYPE:  byte[] MQMessage.hexToBin(java.lang.String b, int c)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"com.ibm.mq.MQException"
			}),
			LineNumberTable(new byte[]
			{
				176, 195, 103, 223, 4, 137, 99, 135, 103, 146,
				130, 146, 109, 103, 146, 167, 132, 167, 105, 118,
				214, 138, 110, 103, 147, 136, 233, 50, 233, 80,
				103, 146
			})]
			private byte[] hexToBin(string hex, int startIndex)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "hexToBin(String,int)", new object[]
					{
						hex,
						Integer.valueOf(startIndex)
					});
				}
				// Only the characters from startIndex onward are decoded, and each pair of hex
				// digits becomes one byte.
				int length = String.instancehelper_length(hex) - startIndex;
				// A startIndex equal to the string length gives an empty array and traces exit
				// point 1.
				if (length == 0)
				{
					byte[] empty = new byte[0];
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.MQMessage", "hexToBin(String,int)", empty, 1);
					}
					return empty;
				}
				// A startIndex beyond the end (negative length) or an odd number of remaining
				// characters is rejected with reason 2207, before any array is allocated.
				if (length < 0 || length % 2 != 0)
				{
					MQException exception = new MQException(MQException.MQCC_FAILED, 2207, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "hexToBin(String,int)", exception, 1);
					}
					throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(exception);
				}
				length /= 2;
				byte[] result = new byte[length];
				for (int index = 0; index < length; index++)
				{
					// Character.digit returns -1 for a non-hex character, and -1 << 4 is -16, so
					// the negative test below still catches a bad high digit.
					int high = java.lang.Character.digit(String.instancehelper_charAt(hex, 2 * index + startIndex), 16) << 4;
					int low = java.lang.Character.digit(String.instancehelper_charAt(hex, 2 * index + startIndex + 1), 16);
					// A bad digit in either position fails the whole call with reason 2207 at
					// throw point 2; no partial array is returned.
					if (high < 0 || low < 0)
					{
						MQException invalidDigit = new MQException(MQException.MQCC_FAILED, 2207, this);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.MQMessage", "hexToBin(String,int)", invalidDigit, 2);
						}
						throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(invalidDigit);
					}
					// Example: "0A1f" from index 0 gives 0 + 10 = 10 and 16 + 15 = 31, so the
					// result is {10, 31}. Upper- and lower-case digits are both accepted.
					result[index] = (byte)(high + low);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQMessage", "hexToBin(String,int)", result, 2);
				}
				return result;
			}

			// JAVA TYPE:  java.lang.String MQMessage.makeMqFolderExplicit(java.lang.String b)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"com.ibm.mq.MQException"
			}),
			LineNumberTable(new byte[]
			{
				181, 67, 103, 186, 108, 141, 103, 145, 167, 98,
				122, 123, 98, 110, 123, 130, 130, 103, 145
			})]
			private string makeMqFolderExplicit(string name)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "makeMqFolderExplicit(String)", new object[]
					{
						name
					});
				}
				MQException ex;
				// A null or empty name is rejected with reason 2442 before any prefix is added.
				if (name == null || String.instancehelper_length(name) <= 0)
				{
					ex = new MQException(MQException.MQCC_FAILED, 2442, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "makeMqFolderExplicit(String)", ex);
					}
					throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
				}
				string text;
				// The top/topicstring test runs before the dot test, so "Top" becomes "mqps.Top"
				// rather than "mq.Top".
				if (String.instancehelper_equalsIgnoreCase(name, "top") || String.instancehelper_equalsIgnoreCase(name, "topicstring"))
				{
					text = new java.lang.StringBuilder().append("mqps.").append(name).toString();
				}
				else
				{
					// A name with no dot gets the "mq." folder, for example "Priority" becomes
					// "mq.Priority".
					if (String.instancehelper_indexOf(name, ".") < 0)
					{
						text = new java.lang.StringBuilder().append("mq.").append(name).toString();
					}
					else
					{
						// Any name that already contains a dot is taken as already qualified and
						// returned unchanged, whatever folder it names, for example "usr.x".
						text = name;
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQMessage", "makeMqFolderExplicit(String)", text);
				}
				return text;
			}

			// JAVA TYPE:  java.lang.String MQMessage.makeUsrFolderExplicit(java.lang.String b)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"com.ibm.mq.MQException"
			}),
			LineNumberTable(new byte[]
			{
				181, 34, 103, 186, 108, 141, 103, 145, 135, 98,
				110, 123, 130, 130, 103, 145
			})]
			private string makeUsrFolderExplicit(string name)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "makeUsrFolderExplicit(String)", new object[]
					{
						name
					});
				}
				MQException ex;
				// Same empty-name rule and reason 2442 as makeMqFolderExplicit.
				if (name == null || String.instancehelper_length(name) <= 0)
				{
					ex = new MQException(MQException.MQCC_FAILED, 2442, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "makeUsrFolderExplicit(String)", ex);
					}
					throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
				}
				string text;
				// Only a dot-free name gets the "usr." prefix, so "color" becomes "usr.color"
				// while "mq.x" is returned as is.
				if (String.instancehelper_indexOf(name, ".") < 0)
				{
					text = new java.lang.StringBuilder().append("usr.").append(name).toString();
				}
				else
				{
					text = name;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQMessage", "makeUsrFolderExplicit(String)", text);
				}
				return text;
			}

			// JAVA TYPE:  void MQMessage.validatePropertyName(java.lang.String b)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"com.ibm.mq.MQException"
			}),
			LineNumberTable(new byte[]
			{
				181, 138, 103, 218, 141, 135, 135, 135, 135, 135,
				135, 135, 167, 103, 146
			})]
			private void validatePropertyName(string name)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "validatePropertyName(String)", new object[]
					{
						name
					});
				}
				// A name found in ALL_JMS_PROPERTY_NAMES skips every check below and is accepted
				// as is.
				if (!ALL_JMS_PROPERTY_NAMES.contains(name))
				{
					// The eight checks run in this fixed order on the raw name; if one throws, the
					// later ones are not reached.
					this.validatePropertyNameReservedJmsNames(name);
					this.validatePropertyNameReservedJmsInternalNames(name);
					this.validatePropertyNameReservedSqlNames(name);
					this.validatePropertyNameReservedHierarchyNames(name);
					this.validatePropertyNameJavaIdentifiers(name);
					this.validatePropertyNameForNestedGroupsInReservedFolders(name);
					this.validatePropertyNameSeperators(name);
					this.validatePropertyNameMixedContent(name);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQMessage", "validatePropertyName(String)");
				}
			}

			// JAVA TYPE:  void MQMessage.validatePropertyDescriptor(com.ibm.mq.MQPropertyDescriptor b)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"com.ibm.mq.MQException"
			}),
			LineNumberTable(new byte[]
			{
				175, 195, 103, 186, 103, 103, 98, 106, 130, 100,
				130, 100, 141, 103, 177, 135, 103, 178
			})]
			private void validatePropertyDescriptor(MQPropertyDescriptor descriptor)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "validatePropertyDescriptor(MQPropertyDescriptor)", new object[]
					{
						descriptor
					});
				}
				int context = descriptor.context;
				int version = descriptor.version;
				int invalid = 0;
				if ((context & 0) != 0 && (context & 1) != 0)
				{
					invalid = 1;
				}
				// A descriptor whose version is above 1 is marked invalid.
				if (version > 1)
				{
					invalid = 1;
				}
				// An invalid descriptor raises reason 2482; otherwise the method only traces and
				// returns.
				if (invalid == 1)
				{
					MQException ex = new MQException(MQException.MQCC_FAILED, 2482, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "validatePropertyDescriptor(MQPropertyDescriptor)", ex);
					}
					throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQMessage", "validatePropertyDescriptor(MQPropertyDescriptor)");
				}
			}

			// JAVA TYPE:  void MQMessage.setMQMDProperty(java.lang.String b, java.lang.Object c)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"com.ibm.mq.MQException"
			}),
			LineNumberTable(new byte[]
			{
				175, 232, 103, 222, 109, 113, 101, 109, 113, 101,
				109, 113, 101, 109, 113, 101, 109, 113, 101, 109,
				113, 101, 109, 113, 101, 109, 113, 101, 109, 108,
				101, 109, 113, 101, 109, 113, 101, 109, 113, 101,
				109, 113, 101, 109, 113, 101, 109, 108, 101, 109,
				108, 101, 109, 103, 101, 109, 113, 101, 109, 108,
				101, 109, 113, 101, 109, 108, 101, 109, 108, 101,
				109, 107, 108, 124, 133, 109, 113, 101, 109, 113,
				101, 109, 113, 101, 109, 113, 98, 109, 113, 226,
				69, 141, 103, 145, 135, 103, 146
			})]
			private void setMQMDProperty(string name, object value)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "setMQMDProperty(String,Object)", new object[]
					{
						name,
						value
					});
				}
				// Names are compared ignoring case, and the first matching branch wins. Each
				// numeric field expects a java.lang.Integer, so a value of any other type fails
				// the cast.
				if (String.instancehelper_equalsIgnoreCase(name, "report"))
				{
					this.report = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "msgType"))
				{
					this.messageType = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "expiry"))
				{
					this.expiry = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "feedback"))
				{
					this.feedback = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "encoding"))
				{
					this.encoding = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "characterSet"))
				{
					this.characterSet = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "format"))
				{
					// Text fields such as format use toString on the value, so any non-null object
					// is accepted and stored as its string form.
					this.format = Object.instancehelper_toString(value);
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "priority"))
				{
					this.priority = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "persistence"))
				{
					this.persistence = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "MsgId"))
				{
					// Message and correlation ids go through their setters, while accoundingToken
					// below stores the passed array reference directly.
					this.setMessageId((byte[])value);
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "correlId"))
				{
					this.setCorrelationId((byte[])value);
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "ReplyToQ"))
				{
					this.replyToQueueName = Object.instancehelper_toString(value);
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "ReplyToQMgr"))
				{
					this.replyToQueueManagerName = Object.instancehelper_toString(value);
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "UserIdentifier"))
				{
					// UserIdentifier is delegated to the same setter that setJmsProperty uses for
					// JMSXUserID.
					this.setJMSXUserID(value);
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "accoundingToken"))
				{
					this.accountingToken = (byte[])value;
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "applicationIdData"))
				{
					this.applicationIdData = Object.instancehelper_toString(value);
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "putApplicationType"))
				{
					this.putApplicationType = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "putApplName"))
				{
					// putApplName is cast straight to string instead of using toString, so a
					// non-string value fails the cast here.
					this.putApplicationName = (string)value;
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "applicationOrginData"))
				{
					this.applicationOriginData = Object.instancehelper_toString(value);
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "groupId"))
				{
					// A groupId value that is not a byte array is ignored without an error.
					if (value is byte[])
					{
						byte[] array = (byte[])value;
						// Copies at most groupId.Length bytes. A shorter array overwrites only its
						// own length, so a 5-byte value changes the first 5 bytes and leaves the
						// rest of groupId as it was.
						ByteCodeHelper.arraycopy_primitive_1(array, 0, this.groupId, 0, java.lang.Math.min(array.Length, this.groupId.Length));
					}
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "MsgSeqNumber"))
				{
					this.messageSequenceNumber = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "offset"))
				{
					this.offset = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "messageFlags"))
				{
					this.messageFlags = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "originalLength"))
				{
					this.originalLength = ((Integer)value).intValue();
				}
				else if (String.instancehelper_equalsIgnoreCase(name, "BackoutCount"))
				{
					this.backoutCount = ((Integer)value).intValue();
				}
				else
				{
					// Any name that matches none of the MQMD branches is rejected with reason
					// 2442.
					MQException ex = new MQException(MQException.MQCC_FAILED, 2442, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "setMQMDProperty(String,Object)", ex);
					}
					throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQMessage", "setMQMDProperty(String,Object)");
				}
			}

			// JAVA TYPE:  void MQMessage.setJmsProperty(java.lang.String b, java.lang.Object c)
			[MethodImpl(MethodImplOptions.NoInlining),
			Throws(new string[]
			{
				"com.ibm.mq.MQException"
			}),
			LineNumberTable(new byte[]
			{
				177, 96, 103, 190, 112, 109, 103, 101, 109, 103,
				101, 109, 103, 101, 109, 103, 101, 109, 103, 101,
				109, 103, 101, 109, 103, 101, 109, 103, 101, 109,
				103, 101, 109, 103, 101, 109, 103, 101, 109, 103,
				101, 109, 103, 101, 109, 103, 101, 109, 103, 101,
				109, 103, 101, 109, 103, 101, 109, 103, 101, 109,
				103, 130, 141, 103, 178, 199, 134, 105, 103, 178,
				135, 103, 146
			})]
			private void setJmsProperty(string name, object value)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.MQMessage", "setJmsProperty(String,Object)", new object[]
					{
						name,
						value
					});
				}
				// Membership in SETTABLE_JMS_PROPERTY_NAMES is checked first; only names in that
				// set reach the case-insensitive dispatch below.
				if (MQMessage.SETTABLE_JMS_PROPERTY_NAMES.contains(name))
				{
					// Each branch hands the raw value to the matching setJMS method, which handles
					// any conversion.
					if (String.instancehelper_equalsIgnoreCase(name, "JMSCorrelationID"))
					{
						this.setJMSCorrelationID(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSDeliveryMode"))
					{
						this.setJMSDeliveryMode(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSDestination"))
					{
						this.setJMSDestination(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSExpiration"))
					{
						this.setJMSExpiration(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSMessageID"))
					{
						this.setJMSMessageID(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSPriority"))
					{
						this.setJMSPriority(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSReplyTo"))
					{
						this.setJMSReplyTo(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSType"))
					{
						this.setJMSType(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSTimestamp"))
					{
						this.setJMSTimeStamp(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSXAppID"))
					{
						this.setJMSXAppID(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSXDeliveryCount"))
					{
						this.setJMSXDeliveryCount(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSXGroupID"))
					{
						this.setJMSXGroupID(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSXGroupSeq"))
					{
						this.setJMSXGroupSeq(value);
					}
					else if (String.instancehelper_equalsIgnoreCase(name, "JMSXUserID"))
					{
						this.setJMSXUserID(value);
					}
					else
					{
						// A name that is in the settable set but matches no branch gives reason
						// 2442 at throw point 1.
						MQException ex = new MQException(MQException.MQCC_FAILED, 2442, this);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.MQMessage", "setJmsProperty(String,Object)", ex, 1);
						}
						throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
					}
				}
				else
				{
					// A name outside the settable set fails with completion code 2 and reason
					// 2471, traced as throw point 2.
					int reason = 2471;
					MQException ex2 = new MQException(2, reason, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "setJmsProperty(String,Object)", ex2, 2);
					}
					throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex2);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQMessage", "setJmsProperty(String,Object)");
				}
			}
	}
}
