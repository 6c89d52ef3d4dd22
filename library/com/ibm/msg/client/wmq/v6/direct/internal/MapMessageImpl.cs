/*
 * Holds the body of a map message as a table from names to boxed values and provides typed writes
 * and reads over it. Each setter checks, in a fixed order, that the message is writable, that the
 * name is not blank and, when mapNameStyle is false, that the name is a Java identifier. It then
 * stores a boxed value and hands the table back to the base class through setNamedFields. Each
 * getter looks the name up and does one of four things: returns the stored value, widens a
 * narrower stored number, parses a stored string, or throws MessageFormatException for any other
 * type. A message built from a handle starts read-only over the base class's table. A message from
 * the parameterless constructor starts with an empty Hashtable, and clearBody returns either kind
 * to an empty, writable table.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.spi;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;
using java.util;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	/// <summary>
	/// Map-message type built on MessageImpl. Members it uses but does not declare here, such as
	/// readOnly, messageClass, CLASS_MAP, NULL, getNamedFields and setNamedFields, are inherited.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.provider.ProviderMapMessage", "com.ibm.disthub2.spi.ClientLogConstants", "com.ibm.disthub2.spi.ClientExceptionConstants" })]
	[Serializable]
	public class MapMessageImpl : MessageImpl, ProviderMapMessage, ClientLogConstants, ClientExceptionConstants
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Identification string that the static constructor writes to the trace once, when tracing
		// is on.
		private static readonly string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/MapMessageImpl.java";
		// Shared by every instance and every method here for debug output. It is created in the
		// static constructor, so it exists before any constructor or instance method runs.
		private static DebugObject debug;

		// When true, the default, setters accept any name that is not blank. When false, they also
		// require the name to pass isSettableMapName, or they throw MessageFormatException. It is
		// protected internal, so code in subclasses or in the assembly can switch it.
		protected internal bool mapNameStyle = true;

		/// <summary>
		/// Message fields.
		/// </summary>
		internal Dictionary fields;

		private const long serialVersionUID = -916298549716198003L;

		// Stores a value of any type the typed getters understand: String, any java.lang.Number,
		// Boolean, Character or byte[]. Any other type, for example a java.util.Date, is rejected
		// with MessageFormatException and the table is left unchanged. A byte[] is stored as
		// given, not copied, unlike in the setBytes overload that takes an offset.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setObject(string name, object value)
		{
			// Trace calls bracket each method: entry with the arguments, throwing at each throw
			// site, and exit on success, sometimes with the result.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setObject(String,Object)", new object[2]
				{
				name,
				value
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setObject", name, value);
			}
			// Check order matters. A read-only message rejects the write before the name is
			// examined, so even a blank name on a received message yields
			// MessageNotWriteableException rather than IllegalArgumentException.
			if (readOnly)
			{
				// Every setter builds this exception the same way, from ExceptionBuilder with the
				// same fixed reason code.
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					// The last argument numbers the throw site within the method, 1 to 4 here, so
					// a trace shows which check failed.
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setObject(String,Object)", ex, 1);
				}
				throw ex;
			}
			// Trim makes whitespace-only names count as blank, so "   " fails here with
			// IllegalArgumentException, the same as null or "".
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setObject(String,Object)", ex2, 2);
				}
				throw ex2;
			}
			// The identifier check runs only when mapNameStyle is false. Names such as "1abc" or
			// "a-b" then fail, while "_abc", "$x" and "a1" pass.
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setObject(String,Object)", ex3, 3);
				}
				throw ex3;
			}
			// A null value is stored as NULL instead of a null reference. The name therefore still
			// has an entry, so it appears in getMapNames and itemExists returns true for it.
			if (value == null)
			{
				fields.put(name, NULL);
			}
			else if (value is string || value is java.lang.Number || value is java.lang.Boolean || value is java.lang.Character || value is byte[])
			{
				fields.put(name, value);
			}
			else
			{
				// Unsupported types end here without reaching a put, so an existing entry under
				// the same name keeps its old value.
				string errorCode = "MQJMS0006";
				MessageFormatException ex4 = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setObject(String,Object)", ex4, 4);
				}
				throw ex4;
			}
			// Pushes the table back to the base class after the write. Every setter here ends with
			// this call, so the base class's named fields and the fields member stay the same
			// table.
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setObject");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setObject(String,Object)");
			}
		}

		// Wraps a message reached through a handle. The table comes from the base class's named
		// fields, so reads see what that message carries. The message is then made read-only, so
		// every setter throws MessageNotWriteableException until clearBody is called.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MapMessageImpl(MessageHandle cursor, ConnectionImpl conn)
			: base(cursor, conn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "<init>(MessageHandle,ConnectionImpl)", new object[2]
				{
				cursor,
				conn
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "MapMessageImpl", cursor);
			}
			this.messageClass = CLASS_MAP;
			// Takes the base class's existing table rather than creating one, so both sides refer
			// to the same object and no setNamedFields call is needed here.
			fields = getNamedFields();
			// Set only after the table is in place, so the getters work at once while every setter
			// fails.
			readOnly = true;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "MapMessageImpl");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "<init>(MessageHandle,ConnectionImpl)");
			}
		}

		// Builds an empty map message. This constructor does not set readOnly itself, so
		// writability is whatever the base class's parameterless constructor leaves.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MapMessageImpl()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "<init>()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "MapMessageImpl");
			}
			this.messageClass = CLASS_MAP;
			// A fresh Hashtable is registered with the base class at once, so both sides share one
			// table from the start. itemExists relies on this table being a Hashtable.
			fields = new Hashtable();
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "MapMessageImpl");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "<init>()");
			}
		}

		// Returns true only if every character fits a Java identifier: the first must satisfy
		// Character.isJavaIdentifierStart and each later one isJavaIdentifierPart. Reserved words
		// such as "class" are not rejected, because only character classes are checked. An empty
		// name returns true because the loop never runs, but callers reject blank names before
		// reaching this.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isSettableMapName(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "isSettableMapName(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "isSettableMapName");
			}
			bool settable = true;
			// The loop stops at the first bad character. For "ab c", index 2 is a space, which is
			// not an identifier part, so the result is false without looking at "c".
			for (int index = 0; index < name.Length; index++)
			{
				char ch = name[index];
				if (index == 0)
				{
					if (!java.lang.Character.isJavaIdentifierStart(ch))
					{
						settable = false;
						break;
					}
				}
				else if (!java.lang.Character.isJavaIdentifierPart(ch))
				{
					settable = false;
					break;
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "isSettableMapName");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "isSettableMapName(String)", java.lang.Boolean.valueOf(settable));
			}
			return settable;
		}

		// Runs once before the type is first used. It traces sccsid and creates debug, which every
		// constructor and method here dereferences.
		static MapMessageImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "static", "SCCS id", sccsid);
			}
			debug = new DebugObject("MapMessageImpl");
		}

		// Stores a copy of length bytes starting at offset, so later changes to the caller's array
		// do not reach the message. For example, offset 2 and length 3 on a 6-byte array store
		// elements 2, 3 and 4. Unlike the two-argument overload, a zero length stores an empty
		// array rather than NULL.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setBytes(string name, byte[] value, int offset, int length)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBytes(String,byte [ ],int,int)", new object[4]
				{
				name,
				value,
				java.lang.Integer.valueOf(offset),
				java.lang.Integer.valueOf(length)
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setBytes", name, value, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(length));
			}
			if (readOnly)
			{
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBytes(String,byte [ ],int,int)", ex, 1);
				}
				throw ex;
			}
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBytes(String,byte [ ],int,int)", ex2, 2);
				}
				throw ex2;
			}
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBytes(String,byte [ ],int,int)", ex3, 3);
				}
				throw ex3;
			}
			// A zero length returns an empty array before Array.Copy is reached, so value may be
			// null here and offset is never checked.
			if (length == 0)
			{
				fields.put(name, new byte[0]);
			}
			else
			{
				// A negative length makes this allocation throw. An offset plus length reaching
				// past the end of value makes Array.Copy throw. In both cases nothing is put into
				// the table.
				byte[] array = new byte[length];
				Array.Copy(value, offset, array, 0, length);
				fields.put(name, array);
			}
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setBytes");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBytes(String,byte [ ],int,int)");
			}
		}

		// A missing name reads as false rather than throwing, unlike the numeric getters. A stored
		// string is parsed with Boolean.valueOf, which yields true only for "true" in any letter
		// case: "TRUE" gives true, while "yes" or "1" give false. Numbers and other types throw
		// MessageFormatException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getBoolean(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getBoolean(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getBoolean", name);
			}
			// fields.get returns null only for a name with no entry. Names written with a null
			// value hold NULL instead and are not treated as missing here.
			object value = fields.get(name);
			java.lang.Boolean result;
			if (value == null)
			{
				result = java.lang.Boolean.valueOf(false);
			}
			else if (value is java.lang.Boolean)
			{
				result = (java.lang.Boolean)value;
			}
			else if (value is string)
			{
				result = java.lang.Boolean.valueOf((string)value);
			}
			else
			{
				string errorCode = "MQJMS0006";
				MessageFormatException ex = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getBoolean(String)", ex);
				}
				throw ex;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getBoolean", result);
			}
			bool flag = result.booleanValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getBoolean(String)", java.lang.Boolean.valueOf(flag));
			}
			return flag;
		}

		// Accepts only a stored Byte, or a string parsed with Byte.parseByte. Text outside the
		// signed byte range, such as "200", makes parseByte throw NumberFormatException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte getByte(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getByte(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getByte", name);
			}
			object value = fields.get(name);
			// A missing name is reported as NumberFormatException, the same exception type a
			// failed string parse gives. All the integral getters follow this rule.
			if (value == null)
			{
				java.lang.NumberFormatException ex = new java.lang.NumberFormatException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getByte(String)", ex, 1);
				}
				throw ex;
			}
			// The value passes through sbyte and int before the final cast to byte, and only the
			// low eight bits survive. A stored value whose signed form is -1 is therefore returned
			// as 255.
			int result;
			if (value is java.lang.Byte)
			{
				result = (sbyte)((java.lang.Byte)value).byteValue();
			}
			else if (value is string)
			{
				result = (sbyte)java.lang.Byte.parseByte((string)value);
			}
			else
			{
				string errorCode = "MQJMS0006";
				MessageFormatException ex2 = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getByte(String)", ex2, 2);
				}
				throw ex2;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getByte", java.lang.Byte.valueOf((byte)result));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getByte(String)", java.lang.Byte.valueOf((byte)result));
			}
			return (byte)result;
		}

		// Only widening reads are allowed. A stored Short or Byte is returned through
		// Number.shortValue, while a stored Integer or Long throws MessageFormatException even
		// when it would fit. For example, setByte("b", 5) then getShort("b") gives 5, but
		// setInt("i", 5) then getShort("i") throws.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual short getShort(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getShort(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getShort", name);
			}
			object value = fields.get(name);
			if (value == null)
			{
				java.lang.NumberFormatException ex = new java.lang.NumberFormatException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getShort(String)", ex, 1);
				}
				throw ex;
			}
			short result;
			if (value is java.lang.Short || value is java.lang.Byte)
			{
				result = ((java.lang.Number)value).shortValue();
			}
			else if (value is string)
			{
				// Short.parseShort throws NumberFormatException for text outside the short range,
				// such as "40000", and for non-numeric text.
				result = java.lang.Short.parseShort((string)value);
			}
			else
			{
				string errorCode = "MQJMS0006";
				MessageFormatException ex2 = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getShort(String)", ex2, 2);
				}
				throw ex2;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getShort", java.lang.Short.valueOf(result));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getShort(String)", java.lang.Short.valueOf(result));
			}
			return result;
		}

		// Only a stored Character is accepted. A string, even one of length one, throws
		// MessageFormatException. A missing name throws NullPointerException rather than the
		// NumberFormatException the integral getters use.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual char getChar(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getChar(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getChar", name);
			}
			object value = fields.get(name);
			if (value == null)
			{
				java.lang.NullPointerException ex = new java.lang.NullPointerException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getChar(String)", ex, 1);
				}
				throw ex;
			}
			char result;
			if (value is java.lang.Character)
			{
				result = ((java.lang.Character)value).charValue();
			}
			else
			{
				string errorCode = "MQJMS0006";
				MessageFormatException ex2 = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getChar(String)", ex2, 2);
				}
				throw ex2;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getChar", java.lang.Character.valueOf(result));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getChar(String)", java.lang.Character.valueOf(result));
			}
			return result;
		}

		// A stored Integer, Short or Byte is widened to int. A Long, Float, Double, Boolean or
		// Character throws MessageFormatException. A string is parsed with Integer.parseInt, so
		// "42" gives 42, while "4.2" or "" throw NumberFormatException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getInt(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getInt(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getInt", name);
			}
			object value = fields.get(name);
			if (value == null)
			{
				java.lang.NumberFormatException ex = new java.lang.NumberFormatException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getInt(String)", ex, 1);
				}
				throw ex;
			}
			int result;
			if (value is java.lang.Integer || value is java.lang.Short || value is java.lang.Byte)
			{
				result = ((java.lang.Number)value).intValue();
			}
			else if (value is string)
			{
				result = java.lang.Integer.parseInt((string)value);
			}
			else
			{
				string errorCode = "MQJMS0006";
				MessageFormatException ex2 = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getInt(String)", ex2, 2);
				}
				throw ex2;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getInt", java.lang.Integer.valueOf(result));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getInt(String)", java.lang.Integer.valueOf(result));
			}
			return result;
		}

		// Accepts every integral boxed type up to Long and widens it, so setShort("s", 7) reads
		// back as 7L. Floating types throw MessageFormatException, and strings go through
		// Long.parseLong.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getLong(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getLong(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getLong", name);
			}
			object value = fields.get(name);
			if (value == null)
			{
				java.lang.NumberFormatException ex = new java.lang.NumberFormatException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getLong(String)", ex, 1);
				}
				throw ex;
			}
			long result;
			if (value is java.lang.Long || value is java.lang.Integer || value is java.lang.Short || value is java.lang.Byte)
			{
				result = ((java.lang.Number)value).longValue();
			}
			else if (value is string)
			{
				result = java.lang.Long.parseLong((string)value);
			}
			else
			{
				string errorCode = "MQJMS0006";
				MessageFormatException ex2 = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getLong(String)", ex2, 2);
				}
				throw ex2;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getLong", java.lang.Long.valueOf(result));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getLong(String)", java.lang.Long.valueOf(result));
			}
			return result;
		}

		// Only a stored Float or a string is accepted. Double and integral values throw
		// MessageFormatException, and a missing name throws NullPointerException. Strings go
		// through Float.valueOf, so "1.5" gives 1.5f and non-numeric text throws
		// NumberFormatException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual float getFloat(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getFloat(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getFloat", name);
			}
			object value = fields.get(name);
			if (value == null)
			{
				java.lang.NullPointerException ex = new java.lang.NullPointerException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getFloat(String)", ex, 1);
				}
				throw ex;
			}
			java.lang.Float result;
			if (value is java.lang.Float)
			{
				result = (java.lang.Float)value;
			}
			else if (value is string)
			{
				result = java.lang.Float.valueOf((string)value);
			}
			else
			{
				string errorCode = "MQJMS0006";
				MessageFormatException ex2 = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getFloat(String)", ex2, 2);
				}
				throw ex2;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getFloat", result);
			}
			float number = result.floatValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getFloat(String)", java.lang.Float.valueOf(number));
			}
			return number;
		}

		// Accepts a Double, a Float or a string, and a missing name throws NullPointerException.
		// Integral values throw MessageFormatException rather than being widened.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getDouble(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getDouble(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getDouble", name);
			}
			object value = fields.get(name);
			if (value == null)
			{
				java.lang.NullPointerException ex = new java.lang.NullPointerException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getDouble(String)", ex, 1);
				}
				throw ex;
			}
			java.lang.Double result;
			if (value is java.lang.Double)
			{
				result = (java.lang.Double)value;
			}
			else if (value is string)
			{
				result = java.lang.Double.valueOf((string)value);
			}
			else if (value is java.lang.Float)
			{
				// A stored Float is widened through doubleValue. setFloat("f", 0.1f) therefore
				// reads back as the double nearest that float, not as the double nearest 0.1.
				result = new java.lang.Double(((java.lang.Float)value).doubleValue());
			}
			else
			{
				string errorCode = "MQJMS0006";
				MessageFormatException ex2 = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getDouble(String)", ex2, 2);
				}
				throw ex2;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getDouble", result);
			}
			double number = result.doubleValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getDouble(String)", java.lang.Double.valueOf(number));
			}
			return number;
		}

		// Any stored value except a byte array is turned into text, so numbers, booleans and
		// characters all read back as strings. A byte array throws MessageFormatException. A
		// missing name returns null instead of throwing.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getString(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getString(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getString", name);
			}
			object value = fields.get(name);
			string text = null;
			if (value != null)
			{
				if (value is byte[])
				{
					string errorCode = "MQJMS0006";
					MessageFormatException ex = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getString(String)", ex);
					}
					throw ex;
				}
				// ToString gives the usual text form of the boxed value, so a stored Integer 42
				// reads as "42".
				text = value.ToString();
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getString", text);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getString(String)", text);
			}
			return text;
		}

		// Returns the stored array itself, with no copy, so a caller who changes it changes the
		// entry in the message. A missing name returns null, and any stored value that is not a
		// byte array throws MessageFormatException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getBytes(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getBytes(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getBytes", name);
			}
			object value = fields.get(name);
			byte[] result = null;
			if (value != null)
			{
				if (value is byte[])
				{
					result = (byte[])value;
				}
				else
				{
					string errorCode = "MQJMS0006";
					MessageFormatException ex = new MessageFormatException(ConfigEnvironment.getErrorMessage(errorCode), errorCode);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getBytes(String)", ex);
					}
					throw ex;
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getBytes", result);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getBytes(String)", result);
			}
			return result;
		}

		// Returns whatever the table holds, with no type check or conversion, including the NULL
		// entry written for null values. A missing name gives null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getObject(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getObject(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getObject", name);
			}
			object obj = fields.get(name);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getObject", obj);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getObject(String)", obj);
			}
			return obj;
		}

		// Enumerates the keys of fields directly; no copy is taken here. Unlike the other public
		// methods, it writes only a data record to the trace, not entry and exit records.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Enumeration getMapNames()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getMapNames");
			}
			Enumeration names = fields.keys();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getMapNames", names);
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "getMapNames()", "getter", names);
			}
			return names;
		}

		// Runs the same three checks as the other setters, then stores a boxed Boolean.
		// getBoolean, getString and getObject can read it back, while the numeric getters reject
		// it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setBoolean(string name, bool value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBoolean(String,boolean)", new object[2]
				{
				name,
				java.lang.Boolean.valueOf(value)
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setBoolean", name, java.lang.Boolean.valueOf(value));
			}
			if (readOnly)
			{
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBoolean(String,boolean)", ex, 1);
				}
				throw ex;
			}
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBoolean(String,boolean)", ex2, 2);
				}
				throw ex2;
			}
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBoolean(String,boolean)", ex3, 3);
				}
				throw ex3;
			}
			// put replaces any earlier entry under the same name, whatever that entry's type was.
			fields.put(name, java.lang.Boolean.valueOf(value));
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setBoolean");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBoolean(String,boolean)");
			}
		}

		// A stored Byte can be read by getByte, getShort, getInt, getLong, getString and
		// getObject.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setByte(string name, byte value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setByte(String,byte)", new object[2]
				{
				name,
				java.lang.Byte.valueOf(value)
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setByte", name, java.lang.Byte.valueOf(value));
			}
			if (readOnly)
			{
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setByte(String,byte)", ex, 1);
				}
				throw ex;
			}
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setByte(String,byte)", ex2, 2);
				}
				throw ex2;
			}
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setByte(String,byte)", ex3, 3);
				}
				throw ex3;
			}
			fields.put(name, java.lang.Byte.valueOf(value));
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setByte");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setByte(String,byte)");
			}
		}

		// A stored Short can be read by getShort, getInt and getLong. getByte rejects it with
		// MessageFormatException even for small values.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setShort(string name, short value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setShort(String,short)", new object[2]
				{
				name,
				java.lang.Short.valueOf(value)
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setShort", name, java.lang.Short.valueOf(value));
			}
			if (readOnly)
			{
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setShort(String,short)", ex, 1);
				}
				throw ex;
			}
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setShort(String,short)", ex2, 2);
				}
				throw ex2;
			}
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setShort(String,short)", ex3, 3);
				}
				throw ex3;
			}
			fields.put(name, java.lang.Short.valueOf(value));
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setShort");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setShort(String,short)");
			}
		}

		// A stored Character can be read only by getChar, getString and getObject. Every numeric
		// getter rejects it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setChar(string name, char value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setChar(String,char)", new object[2]
				{
				name,
				java.lang.Character.valueOf(value)
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setChar", name, java.lang.Character.valueOf(value));
			}
			if (readOnly)
			{
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setChar(String,char)", ex, 1);
				}
				throw ex;
			}
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setChar(String,char)", ex2, 2);
				}
				throw ex2;
			}
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setChar(String,char)", ex3, 3);
				}
				throw ex3;
			}
			fields.put(name, java.lang.Character.valueOf(value));
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setChar");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setChar(String,char)");
			}
		}

		// A stored Integer reads back through getInt or getLong. getShort and getByte throw
		// MessageFormatException whatever the value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setInt(string name, int value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setInt(String,int)", new object[2]
				{
				name,
				java.lang.Integer.valueOf(value)
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setInt", name, java.lang.Integer.valueOf(value));
			}
			if (readOnly)
			{
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setInt(String,int)", ex, 1);
				}
				throw ex;
			}
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setInt(String,int)", ex2, 2);
				}
				throw ex2;
			}
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setInt(String,int)", ex3, 3);
				}
				throw ex3;
			}
			fields.put(name, java.lang.Integer.valueOf(value));
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setInt");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setInt(String,int)");
			}
		}

		// Among the typed numeric getters, a stored Long reads back only through getLong.
		// getString and getObject also return it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLong(string name, long value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setLong(String,long)", new object[2]
				{
				name,
				java.lang.Long.valueOf(value)
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setLong", name, java.lang.Long.valueOf(value));
			}
			if (readOnly)
			{
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setLong(String,long)", ex, 1);
				}
				throw ex;
			}
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setLong(String,long)", ex2, 2);
				}
				throw ex2;
			}
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setLong(String,long)", ex3, 3);
				}
				throw ex3;
			}
			fields.put(name, java.lang.Long.valueOf(value));
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setLong");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setLong(String,long)");
			}
		}

		// A stored Float can be read by getFloat and, widened, by getDouble. The integral getters
		// reject it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setFloat(string name, float value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setFloat(String,float)", new object[2]
				{
				name,
				java.lang.Float.valueOf(value)
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setFloat", name, new java.lang.Float(value));
			}
			if (readOnly)
			{
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setFloat(String,float)", ex, 1);
				}
				throw ex;
			}
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setFloat(String,float)", ex2, 2);
				}
				throw ex2;
			}
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setFloat(String,float)", ex3, 3);
				}
				throw ex3;
			}
			fields.put(name, new java.lang.Float(value));
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setFloat");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setFloat(String,float)");
			}
		}

		// A stored Double reads back through getDouble, getString or getObject. getFloat rejects
		// it rather than narrowing it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDouble(string name, double value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setDouble(String,double)", new object[2]
				{
				name,
				java.lang.Double.valueOf(value)
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setDouble", name, new java.lang.Double(value));
			}
			if (readOnly)
			{
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setDouble(String,double)", ex, 1);
				}
				throw ex;
			}
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setDouble(String,double)", ex2, 2);
				}
				throw ex2;
			}
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setDouble(String,double)", ex3, 3);
				}
				throw ex3;
			}
			fields.put(name, new java.lang.Double(value));
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setDouble");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setDouble(String,double)");
			}
		}

		// Strings are the most flexible entry: every typed getter except getChar and getBytes will
		// parse or return one. As a result, a bad value such as "abc" stored under a numeric name
		// fails only when it is read.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setString(string name, string value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setString(String,String)", new object[2]
				{
				name,
				value
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setString", name, value);
			}
			if (readOnly)
			{
				MessageNotWriteableException ex = new MessageNotWriteableException(ExceptionBuilder.buildReasonString(2144856379, null));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setString(String,String)", ex, 1);
				}
				throw ex;
			}
			if (name == null || name.Trim().Length == 0)
			{
				string message = ConfigEnvironment.getErrorMessage("MQJMS1058", name);
				java.lang.IllegalArgumentException ex2 = new java.lang.IllegalArgumentException(message);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setString(String,String)", ex2, 2);
				}
				throw ex2;
			}
			if (!mapNameStyle && !isSettableMapName(name))
			{
				MessageFormatException ex3 = new MessageFormatException("MQJMS1066", name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setString(String,String)", ex3, 3);
				}
				throw ex3;
			}
			// A null string is stored as NULL, the same way setObject handles a null value.
			if (value == null)
			{
				fields.put(name, NULL);
			}
			else
			{
				fields.put(name, value);
			}
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setString");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setString(String,String)");
			}
		}

		// Delegates instead of repeating the checks, so the readOnly and name checks happen in the
		// method it calls. A null or empty array goes through setObject(name, null) and is stored
		// as NULL, not as an empty array. A non-empty array goes to the copying overload with
		// offset 0 and its full length.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setBytes(string name, byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBytes(String,byte [ ])", new object[2]
				{
				name,
				value
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setBytes", name, value);
			}
			if (value == null)
			{
				setObject(name, null);
			}
			else if (value.Length == 0)
			{
				setObject(name, null);
			}
			else
			{
				setBytes(name, value, 0, value.Length);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setBytes");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "setBytes(String,byte [ ])");
			}
		}

		// Reports whether the name has any entry, so names written with a null value count as
		// present. The cast requires fields to be a Hashtable, as it is after the parameterless
		// constructor or clearBody.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool itemExists(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "itemExists(String)", new object[1]
				{
				name
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "itemExists", name);
			}
			bool exists = ((Hashtable)(object)fields).containsKey(name);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "itemExists", java.lang.Boolean.valueOf(exists));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "itemExists(String)", java.lang.Boolean.valueOf(exists));
			}
			return exists;
		}

		// Drops every entry and makes the message writable again, whichever constructor built it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void clearBody()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "clearBody()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "clearBody");
			}
			readOnly = false;
			// A new table is created and registered with the base class instead of clearing the
			// old one. The table handed over in the handle constructor is therefore not modified
			// by this method.
			fields = new Hashtable();
			setNamedFields(fields);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "clearBody");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MapMessageImpl", "clearBody()");
			}
		}
	}
}
