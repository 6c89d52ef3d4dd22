/*
 * Implements a JMS map message body as a table from names to boxed Java primitives, strings and
 * byte arrays. Each setter first checks the inherited readOnly flag, then stores or removes an
 * entry, then passes the table to setNamedFields so the base message holds the current body. Each
 * getter looks the name up and converts the stored value when the typed read allows it; otherwise
 * it throws MessageFormatException. A message built with no arguments starts with an empty table,
 * while one built from a message handle takes its table from getNamedFields and stays read-only
 * until clearBody replaces the table. Every method wraps its work in entry and exit trace calls
 * guarded by the shared static debug object.
 */
using System.Runtime.Serialization;
using java.lang;
using java.util;
using javax.jms;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.jms
{
	[System.Serializable]
	public class MapMessageImpl : MessageImpl, MapMessage, Message, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants
	{
		private new const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Shared trace object, created in the static constructor. Each trace call is guarded by
		/// debugIt, so with tracing off a method only pays for the check.
		/// </summary>
		private static DebugObject debug;
		/// <summary>
		/// The body table. In this class it is either a new Hashtable or the table returned by
		/// getNamedFields, and itemExists casts it to Hashtable. java.util.Hashtable rejects null
		/// keys and values, so a null name passed to any setter fails in put.
		/// </summary>
		internal Dictionary fields;
		/// <summary>
		/// Builds an outgoing message with an empty body. It registers the new table with
		/// setNamedFields at once, so the base message and this object share the same table from
		/// the start.
		/// </summary>
		public MapMessageImpl()
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "MapMessageImpl");
			}
			this.fields = new Hashtable();
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "MapMessageImpl");
			}
		}
		/// <summary>
		/// Builds a message from a received handle. The body comes from getNamedFields, and
		/// readOnly is set so that every setter throws MessageNotWriteableException until clearBody
		/// runs.
		/// </summary>
		public MapMessageImpl(com.ibm.disthub2.impl.formats.MessageHandle mh, ConnectionImpl ci) : base(mh, ci)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "MapMessageImpl", mh);
			}
			this.fields = this.getNamedFields();
			this.readOnly = true;
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "MapMessageImpl");
			}
		}
		/// <summary>
		/// Unlike the numeric getters, a missing name yields false instead of an exception. A
		/// string goes through Boolean.valueOf, which gives true only for "true" in any case, so a
		/// stored "yes" reads back as false with no error. Any other type, such as an Integer,
		/// throws MessageFormatException.
		/// </summary>
		public virtual bool getBoolean(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getBoolean", str);
			}
			object obj = this.fields.get(str);
			Boolean @boolean;
			if (obj == null)
			{
				@boolean = new Boolean(false);
			}
			else
			{
				if (obj is Boolean)
				{
					@boolean = (Boolean)obj;
				}
				else
				{
					if (obj is string)
					{
						@boolean = Boolean.valueOf((string)obj);
					}
					else
					{
						string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1967595332, new object[]
						{
							"boolean",
							java.lang.Object.instancehelper_getClass(obj).toString()
						});
						
						throw new MessageFormatException(message);
					}
				}
			}
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getBoolean", @boolean);
			}
			return @boolean.booleanValue();
		}
		/// <summary>
		/// Accepts only a stored Byte or a string. A missing name throws NumberFormatException, the
		/// same type a parse of null would give. A string is parsed in the range -128 to 127, so
		/// "200" throws NumberFormatException from parseByte.
		/// </summary>
		public virtual byte getByte(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getByte", str);
			}
			object obj = this.fields.get(str);
			if (obj == null)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1076016791, new object[]
				{
					str
				});
				
				throw new NumberFormatException(message);
			}
			int num;
			if (obj is Byte)
			{
				// The sbyte cast keeps the sign in num, and the final cast back to the unsigned
				// .NET byte keeps the same bits. A stored Java byte of -1 therefore reads back as
				// 255.
				num = (sbyte)((Byte)obj).byteValue();
			}
			else
			{
				if (obj is string)
				{
					num = (sbyte)Byte.parseByte((string)obj);
				}
				else
				{
					string message2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1967595332, new object[]
					{
						"byte",
						java.lang.Object.instancehelper_getClass(obj).toString()
					});
					
					throw new MessageFormatException(message2);
				}
			}
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getByte", new Byte((byte)num));
			}
			return (byte)num;
		}
		/// <summary>
		/// Widens a stored Byte or Short. A string is parsed as a 16-bit value, so "40000" throws
		/// NumberFormatException. An Integer is rejected with MessageFormatException even when its
		/// value would fit.
		/// </summary>
		public virtual short getShort(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getShort", str);
			}
			object obj = this.fields.get(str);
			if (obj == null)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1076016791, new object[]
				{
					str
				});
				
				throw new NumberFormatException(message);
			}
			int num;
			if (obj is Short || obj is Byte)
			{
				num = ((Number)obj).shortValue();
			}
			else
			{
				if (obj is string)
				{
					num = Short.parseShort((string)obj);
				}
				else
				{
					string message2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1967595332, new object[]
					{
						"short",
						java.lang.Object.instancehelper_getClass(obj).toString()
					});
					
					throw new MessageFormatException(message2);
				}
			}
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getShort", new Short((short)num));
			}
			return (short)num;
		}
		/// <summary>
		/// A missing name throws NullPointerException rather than NumberFormatException. Only a
		/// stored Character is accepted, so even a one-character string such as "x" throws
		/// MessageFormatException.
		/// </summary>
		public virtual char getChar(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getChar", str);
			}
			object obj = this.fields.get(str);
			if (obj == null)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1076016791, new object[]
				{
					str
				});
				
				throw new NullPointerException(message);
			}
			int num;
			if (obj is Character)
			{
				num = ((Character)obj).charValue();
			}
			else
			{
				string message2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1967595332, new object[]
				{
					"char",
					java.lang.Object.instancehelper_getClass(obj).toString()
				});
				
				throw new MessageFormatException(message2);
			}
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getChar", new Character((char)num));
			}
			return (char)num;
		}
		/// <summary>
		/// Widens a stored Integer, Short or Byte through Number.intValue. A stored Long throws
		/// MessageFormatException even if it is small, for example 5L.
		/// </summary>
		public virtual int getInt(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getInt", str);
			}
			object obj = this.fields.get(str);
			if (obj == null)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1076016791, new object[]
				{
					str
				});
				
				throw new NumberFormatException(message);
			}
			int num;
			if (obj is Integer || obj is Short || obj is Byte)
			{
				num = ((Number)obj).intValue();
			}
			else
			{
				if (obj is string)
				{
					num = Integer.parseInt((string)obj);
				}
				else
				{
					string message2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1967595332, new object[]
					{
						"int",
						java.lang.Object.instancehelper_getClass(obj).toString()
					});
					
					throw new MessageFormatException(message2);
				}
			}
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getInt", new Integer(num));
			}
			return num;
		}
		/// <summary>
		/// Accepts every stored integer type, from Byte up to Long, and widens it through
		/// longValue. A string is parsed with Long.parseLong.
		/// </summary>
		public virtual long getLong(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getLong", str);
			}
			object obj = this.fields.get(str);
			if (obj == null)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1076016791, new object[]
				{
					str
				});
				
				throw new NumberFormatException(message);
			}
			long num;
			if (obj is Long || obj is Integer || obj is Short || obj is Byte)
			{
				num = ((Number)obj).longValue();
			}
			else
			{
				if (obj is string)
				{
					num = Long.parseLong((string)obj);
				}
				else
				{
					string message2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1967595332, new object[]
					{
						"long",
						java.lang.Object.instancehelper_getClass(obj).toString()
					});
					
					throw new MessageFormatException(message2);
				}
			}
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getLong", new Long(num));
			}
			return num;
		}
		/// <summary>
		/// A missing name throws NullPointerException. Only a Float or a string is accepted, so a
		/// stored Double throws MessageFormatException, because narrowing is refused.
		/// </summary>
		public virtual float getFloat(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getFloat", str);
			}
			object obj = this.fields.get(str);
			if (obj == null)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1076016791, new object[]
				{
					str
				});
				
				throw new NullPointerException(message);
			}
			Float @float;
			if (obj is Float)
			{
				@float = (Float)obj;
			}
			else
			{
				if (obj is string)
				{
					@float = Float.valueOf((string)obj);
				}
				else
				{
					string message2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1967595332, new object[]
					{
						"float",
						java.lang.Object.instancehelper_getClass(obj).toString()
					});
					
					throw new MessageFormatException(message2);
				}
			}
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getFloat", @float);
			}
			return @float.floatValue();
		}
		/// <summary>
		/// Accepts a Double, a string or a Float. A Float is widened exactly, so a stored 0.1f
		/// reads back as 0.10000000149011612, not as 0.1.
		/// </summary>
		public virtual double getDouble(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getDouble", str);
			}
			object obj = this.fields.get(str);
			if (obj == null)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1076016791, new object[]
				{
					str
				});
				
				throw new NullPointerException(message);
			}
			Double @double;
			if (obj is Double)
			{
				@double = (Double)obj;
			}
			else
			{
				if (obj is string)
				{
					@double = Double.valueOf((string)obj);
				}
				else
				{
					if (obj is Float)
					{
						@double = new Double(((Float)obj).doubleValue());
					}
					else
					{
						string message2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1967595332, new object[]
						{
							"double",
							java.lang.Object.instancehelper_getClass(obj).toString()
						});
						
						throw new MessageFormatException(message2);
					}
				}
			}
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getDouble", @double);
			}
			return @double.doubleValue();
		}
		/// <summary>
		/// A missing name returns null, and a byte array is refused. Every other stored type is
		/// turned into text with toString: an Integer 42 gives "42", a Boolean true gives "true",
		/// and a Character 'x' gives "x".
		/// </summary>
		public virtual string getString(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getString", str);
			}
			object obj = this.fields.get(str);
			string str2 = null;
			if (obj != null)
			{
				if (obj is byte[])
				{
					string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1967595332, new object[]
					{
						"string",
						java.lang.Object.instancehelper_getClass(obj).toString()
					});
					
					throw new MessageFormatException(message);
				}
				str2 = java.lang.Object.instancehelper_toString(obj);
			}
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getString", str2);
			}
			return str2;
		}
		/// <summary>
		/// A missing name returns null, and only a stored byte array is accepted. The stored array
		/// reference itself is returned, so writes into it by the caller show up in the table.
		/// </summary>
		public virtual byte[] getBytes(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getBytes", str);
			}
			object obj = this.fields.get(str);
			byte[] result = null;
			if (obj != null)
			{
				if (obj is byte[])
				{
					result = (byte[])obj;
				}
				else
				{
					string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1967595332, new object[]
					{
						"byte[]",
						java.lang.Object.instancehelper_getClass(obj).toString()
					});
					
					throw new MessageFormatException(message);
				}
			}
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getBytes", result);
			}
			return result;
		}
		/// <summary>
		/// Returns the stored boxed value with no conversion, or null for a missing name.
		/// </summary>
		public virtual object getObject(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getObject", str);
			}
			object obj = this.fields.get(str);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getObject", obj);
			}
			return obj;
		}
		/// <summary>
		/// Enumerates the keys of the current table in the Hashtable's own order, not the order
		/// they were set. After clearBody the table is a new object, so an enumeration taken
		/// earlier still walks the old one.
		/// </summary>
		public virtual Enumeration getMapNames()
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "getMapNames");
			}
			Enumeration enumeration = this.fields.keys();
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "getMapNames", enumeration);
			}
			return enumeration;
		}
		/// <summary>
		/// Like every setter, this does the readOnly check after the entry trace and before it
		/// touches the table. put replaces an entry of any type: after setInt("a",1),
		/// setBoolean("a",true) makes a later getInt("a") throw MessageFormatException.
		/// </summary>
		public virtual void setBoolean(string str, bool b)
		{
			int num = b ? 1 : 0;
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setBoolean", str, new Boolean(num != 0));
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			this.fields.put(str, new Boolean(num != 0));
			// Each setter calls setNamedFields after every change, passing the same table again so
			// the base message sees the update.
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setBoolean");
			}
		}
		/// <summary>
		/// The .NET byte is unsigned; the sbyte cast makes num hold the signed value. For example,
		/// 255 is stored as Java byte -1, which getByte turns back into 255.
		/// </summary>
		public virtual void setByte(string str, byte b)
		{
			int num = (sbyte)b;
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setByte", str, new Byte((byte)num));
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			this.fields.put(str, new Byte((byte)num));
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setByte");
			}
		}
		public virtual void setShort(string str, short s)
		{
			int num = s;
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setShort", str, new Short((short)num));
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			this.fields.put(str, new Short((short)num));
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setShort");
			}
		}
		/// <summary>
		/// Stores the value as a Character, which is the only type getChar accepts.
		/// </summary>
		public virtual void setChar(string str, char ch)
		{
			int num = ch;
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setChar", str, new Character((char)num));
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			this.fields.put(str, new Character((char)num));
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setChar");
			}
		}
		/// <summary>
		/// Stores the value as an Integer, which getInt, getLong and getString accept.
		/// </summary>
		public virtual void setInt(string str, int i)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setInt", str, new Integer(i));
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			this.fields.put(str, new Integer(i));
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setInt");
			}
		}
		public virtual void setLong(string str, long l)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setLong", str, new Long(l));
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			this.fields.put(str, new Long(l));
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setLong");
			}
		}
		public virtual void setFloat(string str, float f)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setFloat", str, new Float(f));
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			this.fields.put(str, new Float(f));
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setFloat");
			}
		}
		/// <summary>
		/// A Double stored here can be read by getDouble and getString but not by getFloat.
		/// </summary>
		public virtual void setDouble(string str, double d)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setDouble", str, new Double(d));
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			this.fields.put(str, new Double(d));
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setDouble");
			}
		}
		/// <summary>
		/// A Hashtable cannot hold a null value, so a null string removes the entry instead. After
		/// that, itemExists returns false and getString returns null.
		/// </summary>
		public virtual void setString(string str1, string str2)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setString", str1, str2);
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			if (str2 != null)
			{
				this.fields.put(str1, str2);
			}
			else
			{
				this.fields.remove(str1);
			}
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setString");
			}
		}
		/// <summary>
		/// Stores the caller's array reference itself, so later changes to barr also change the
		/// body. A null array removes the entry.
		/// </summary>
		public virtual void setBytes(string str, byte[] barr)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setBytes", str, barr);
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			if (barr != null)
			{
				byte[] value = barr;
				this.fields.put(str, value);
			}
			else
			{
				this.fields.remove(str);
			}
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setBytes");
			}
		}
		/// <summary>
		/// Copies i2 bytes starting at index i1 into a new array that the table owns. For example,
		/// with a 10-byte barr, i1=2 and i2=3, elements 2, 3 and 4 are stored. If the allocation or
		/// the copy throws, the table is unchanged, because put runs only afterwards.
		/// </summary>
		public virtual void setBytes(string str, byte[] barr, int i1, int i2)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setBytes", str, barr, new Integer(i1), new Integer(i2));
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			byte[] array = new byte[i2];
			IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(barr, i1, array, 0, i2);
			this.fields.put(str, array);
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setBytes");
			}
		}
		public virtual void setObject(string str, object obj)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "setObject", str, obj);
			}
			if (this.readOnly)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null);
				
				throw new MessageNotWriteableException(message);
			}
			// Allows only the value types the typed setters store. A null object removes the
			// entry, and any other type, such as a java.util.Date or another Number subclass,
			// throws MessageFormatException without changing the table.
			if (obj is string || obj is Integer || obj is Boolean || obj is Short || obj is Long || obj is byte[] || obj is Byte || obj is Character || obj is Double || obj is Float)
			{
				this.fields.put(str, obj);
			}
			else
			{
				if (obj == null)
				{
					this.fields.remove(str);
				}
				else
				{
					string message2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1603263993, new object[]
					{
						java.lang.Object.instancehelper_getClass(obj).toString()
					});
					
					throw new MessageFormatException(message2);
				}
			}
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "setObject");
			}
		}
		/// <summary>
		/// Checks only whether the key is present; it cannot tell which type the value has. It
		/// relies on fields being a Hashtable for the cast.
		/// </summary>
		public virtual bool itemExists(string str)
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "itemExists", str);
			}
			int num = ((Hashtable)this.fields).containsKey(str) ? 1 : 0;
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "itemExists", new Boolean(num != 0));
			}
			return num != 0;
		}
		/// <summary>
		/// Makes the message writable again and swaps in a new empty table rather than emptying the
		/// old one. The new table is then passed to setNamedFields so the base message drops the
		/// old body.
		/// </summary>
		public override void clearBody()
		{
			if (MapMessageImpl.debug.debugIt(32))
			{
				MapMessageImpl.debug.debug(-165922073994779L, "clearBody");
			}
			this.readOnly = false;
			this.fields = new Hashtable();
			this.setNamedFields(this.fields);
			if (MapMessageImpl.debug.debugIt(64))
			{
				MapMessageImpl.debug.debug(-142394261359015L, "clearBody");
			}
		}
		/// <summary>
		/// Calls MessageImpl.vy before creating the debug object, so the base setup runs before any
		/// instance of this class can trace.
		/// </summary>
		static MapMessageImpl()
		{
			MessageImpl.vy();
			MapMessageImpl.debug = new DebugObject("MapMessageImpl");
		}
		/// <summary>
		/// Forwards deserialization to the base class; this class reads nothing of its own from
		/// info.
		/// </summary>
		protected MapMessageImpl(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
