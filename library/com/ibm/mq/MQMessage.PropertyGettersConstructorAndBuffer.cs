/*
 * Typed property getters, the constructor, buffer sizing and primitive readers for a message whose
 * body is held in one java.nio ByteBuffer, dataBuffer. Every typed getter fetches a value through
 * getProperty and accepts it only if its boxed type matches exactly; otherwise it throws an
 * MQException, tracing the throw first. The body methods share dataBuffer: its limit is the body
 * length and its position is the read cursor. Each read method checks remaining bytes before
 * consuming any, and the float and double readers choose their byte layout from bits of the
 * encoding field. Trace calls bracket each method only when Trace.isOn is set.
 */
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using System;

namespace com.ibm.mq
{
	public partial class MQMessage : MQMD, java.io.DataInput, java.io.DataOutput
	{
		/// <summary>
		/// Returns a property as an int only when getProperty yields a java.lang.Integer. No
		/// widening or narrowing is done, so a stored Long or Short fails. A missing property
		/// (null) also fails the type test and throws, unlike getStringProperty.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			186,
			142,
			103,
			222,
			105,
			104,
			108,
			130,
			141,
			103,
			177,
			135,
			103,
			182
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		public virtual int getIntProperty(string name, MQPropertyDescriptor descriptor)
		{
			// Trace.isOn is read again before every trace call, so tracing switched on or off
			// mid-call is honoured at each point.
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getIntProperty(String,MQPropertyDescriptor)", new object[]
				{
					name,
					descriptor
				});
			}
			// The descriptor is passed straight to getProperty, which does the lookup; null is
			// allowed, as the one-argument overload shows.
			object property = this.getProperty(name, descriptor);
			int result;
			if (property is java.lang.Integer)
			{
				result = ((java.lang.Integer)property).intValue();
			}
			else
			{
				// Completion code MQCC_FAILED with reason 2473 is the same failure every typed
				// getter in this file raises on a type mismatch.
				MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "getIntProperty(String,MQPropertyDescriptor)", ex);
				}
				throw ex;
			}
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getIntProperty(String,MQPropertyDescriptor)", java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Convenience overload that delegates with a null descriptor, so it keeps the same
		/// exact-Integer rule and the same exception.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			186,
			119,
			103,
			154,
			137,
			103,
			182
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		public virtual int getIntProperty(string name)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getIntProperty(String)", new object[]
				{
					name
				});
			}
			int intProperty = this.getIntProperty(name, null);
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getIntProperty(String)", java.lang.Integer.valueOf(intProperty));
			}
			return intProperty;
		}

		/// <summary>
		/// Same pattern as getIntProperty, but the value must be a java.lang.Long; an Integer
		/// property is not promoted and throws.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			186,
			245,
			103,
			222,
			105,
			104,
			108,
			130,
			141,
			103,
			177,
			135,
			103,
			182
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		public virtual long getLongProperty(string name, MQPropertyDescriptor descriptor)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getLongProperty(String,MQPropertyDescriptor)", new object[]
				{
					name,
					descriptor
				});
			}
			object property = this.getProperty(name, descriptor);
			long num;
			// Exact type test: for example, a property stored as Integer 5 fails here rather than
			// returning 5L.
			if (property is java.lang.Long)
			{
				num = ((java.lang.Long)property).longValue();
			}
			else
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "getLongProperty(String,MQPropertyDescriptor)", ex);
				}
				throw ex;
			}
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getLongProperty(String,MQPropertyDescriptor)", java.lang.Long.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Delegates with a null descriptor; any MQException from the two-argument form propagates
		/// unchanged.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			186,
			222,
			103,
			154,
			137,
			103,
			182
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		public virtual long getLongProperty(string name)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getLongProperty(String)", new object[]
				{
					name
				});
			}
			long longProperty = this.getLongProperty(name, null);
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getLongProperty(String)", java.lang.Long.valueOf(longProperty));
			}
			return longProperty;
		}

		/// <summary>
		/// Accepts only java.lang.Float; a Double property, even one that fits a float, throws
		/// reason 2473.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			187,
			92,
			103,
			222,
			105,
			104,
			108,
			130,
			141,
			103,
			177,
			135,
			103,
			182
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		public virtual float getFloatProperty(string name, MQPropertyDescriptor descriptor)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getFloatProperty(String,MQPropertyDescriptor)", new object[]
				{
					name,
					descriptor
				});
			}
			object property = this.getProperty(name, descriptor);
			float num;
			if (property is java.lang.Float)
			{
				num = ((java.lang.Float)property).floatValue();
			}
			else
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "getFloatProperty(String,MQPropertyDescriptor)", ex);
				}
				throw ex;
			}
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getFloatProperty(String,MQPropertyDescriptor)", java.lang.Float.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Accepts only java.lang.Double; a Float property is not widened and throws.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			187,
			149,
			103,
			222,
			105,
			104,
			109,
			130,
			141,
			103,
			177,
			135,
			103,
			182
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		public virtual double getDoubleProperty(string name, MQPropertyDescriptor descriptor)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getDoubleProperty(String,MQPropertyDescriptor)", new object[]
				{
					name,
					descriptor
				});
			}
			object property = this.getProperty(name, descriptor);
			double num;
			if (property is java.lang.Double)
			{
				num = ((java.lang.Double)property).doubleValue();
			}
			else
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "getDoubleProperty(String,MQPropertyDescriptor)", ex);
				}
				throw ex;
			}
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getDoubleProperty(String,MQPropertyDescriptor)", java.lang.Double.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Unlike the numeric getters, a null result from getProperty is returned as null instead
		/// of throwing; only a non-null value of another type fails.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			187,
			205,
			103,
			222,
			105,
			99,
			98,
			98,
			104,
			103,
			130,
			141,
			103,
			177,
			135,
			103,
			177
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		public virtual string getStringProperty(string name, MQPropertyDescriptor descriptor)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getStringProperty(String,MQPropertyDescriptor)", new object[]
				{
					name,
					descriptor
				});
			}
			object property = this.getProperty(name, descriptor);
			string result;
			// Null must be tested before the type check, because a null reference would fail `is
			// string` and throw.
			if (property == null)
			{
				result = null;
			}
			else
			{
				if (!(property is string))
				{
					MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
					isOn = Trace.isOn;
					if (isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "getStringProperty(String,MQPropertyDescriptor)", ex);
					}
					throw ex;
				}
				result = (string)property;
			}
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getStringProperty(String,MQPropertyDescriptor)", result);
			}
			return result;
		}

		/// <summary>
		/// Returns whatever getProperty yields, with no type check and no exception of its own, so
		/// any null or boxed value passes through.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			188,
			18,
			103,
			190,
			137,
			103,
			177
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		public virtual object getObjectProperty(string name, MQPropertyDescriptor descriptor)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getObjectProperty(String,MQPropertyDescriptor)", new object[]
				{
					name,
					descriptor
				});
			}
			object property = this.getProperty(name, descriptor);
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getObjectProperty(String,MQPropertyDescriptor)", property);
			}
			return property;
		}

		/// <summary>
		/// Starts with empty property maps and an empty body, leaving the read cursor and the limit
		/// at zero.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161,
			205,
			232,
			158,
			215,
			231,
			160,
			140,
			231,
			88,
			103,
			231,
			76,
			235,
			69,
			235,
			160,
			116,
			103,
			144,
			107,
			109,
			141,
			103,
			146
		})]
		public MQMessage()
		{
			this.proxyOutputStream = null;
			this.proxyInputStream = null;
			this._totalMessageLength = 0;
			// -1 marks that no size hint has been recorded; resizeBuffer sets it only when asked
			// to grow.
			this._bufferSizeHint = -1;
			// properties and propertyDescTable start empty and are separate maps.
			this.properties = new java.util.HashMap();
			this.propertyDescTable = new java.util.HashMap();
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "<init>()");
			}
			// The body points at the static EMPTY_BUFFER rather than a fresh allocation; position
			// and limit are then forced to zero so the body reads as zero bytes long.
			this.dataBuffer = MQMessage.EMPTY_BUFFER;
			this.dataBuffer.position(0);
			this.dataBuffer.limit(0);
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "<init>()");
			}
		}

		/// <summary>
		/// Reports the larger of the current body limit and _totalMessageLength. For example, limit
		/// 100 and _totalMessageLength 500 give 500, while limit 100 and 0 give 100.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161,
			231,
			119,
			103,
			187
		})]
		public virtual int getTotalMessageLength()
		{
			int num = java.lang.Math.max(this.dataBuffer.limit(), this._totalMessageLength);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQMessage", "getTotalMessageLength()", "getter", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Returns the body length as the buffer's limit, regardless of how far the read cursor has
		/// moved.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161,
			248,
			108,
			103,
			187
		})]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		public virtual int getMessageLength()
		{
			int num = this.dataBuffer.limit();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQMessage", "getMessageLength()", "getter", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Drops the body by pointing back at EMPTY_BUFFER with position and limit zero, and resets
		/// _totalMessageLength so getTotalMessageLength then returns 0. Properties are left
		/// untouched.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162,
			156,
			103,
			144,
			107,
			109,
			109,
			135,
			103,
			146
		})]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		public virtual void clearMessage()
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "clearMessage()");
			}
			this.dataBuffer = MQMessage.EMPTY_BUFFER;
			this.dataBuffer.position(0);
			this.dataBuffer.limit(0);
			this._totalMessageLength = 0;
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "clearMessage()");
			}
		}

		/// <summary>
		/// Only shrinking reallocates. A size below the current limit copies the first size bytes
		/// into a new buffer, a larger size just records _bufferSizeHint, and an equal size does
		/// nothing.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162,
			186,
			103,
			223,
			0,
			145,
			103,
			108,
			109,
			109,
			109,
			135,
			100,
			130,
			109,
			109,
			98,
			206,
			167,
			103,
			146
		})]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		public virtual void resizeBuffer(int size)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "resizeBuffer(int)", new object[]
				{
					java.lang.Integer.valueOf(size)
				});
			}
			// ByteBuffer.allocate throws IllegalArgumentException for a negative size, so a
			// negative request fails here.
			if (size < this.dataBuffer.limit())
			{
				java.nio.ByteBuffer byteBuffer = java.nio.ByteBuffer.allocate(size);
				// Saves the read cursor before position and limit are changed for the copy, so it
				// can be restored afterwards.
				int num = this.dataBuffer.position();
				this.dataBuffer.position(0);
				// Narrowing the old buffer to [0, size) makes put copy exactly size bytes and no
				// more.
				this.dataBuffer.limit(size);
				byteBuffer.put(this.dataBuffer);
				this.dataBuffer = byteBuffer;
				// Clamps the cursor to the new end. With limit 10, position 7 and size 4, the new
				// buffer holds bytes 0 to 3 and the cursor ends at 4; with position 2, it stays at
				// 2.
				if (num >= size)
				{
					num = size;
				}
				// After put the new buffer's position sits at size, so the limit and the saved
				// cursor are set explicitly.
				this.dataBuffer.limit(size);
				this.dataBuffer.position(num);
			}
			else
			{
				if (size > this.dataBuffer.limit())
				{
					// Growing does not allocate; the body keeps its current limit, and only the
					// hint is kept.
					this._bufferSizeHint = size;
				}
			}
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "resizeBuffer(int)");
			}
		}

		/// <summary>
		/// Consumes one byte; any non-zero value reads as true and only 0 reads as false.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			162,
			228,
			103,
			176,
			110,
			149,
			103,
			145,
			167,
			115,
			103,
			150
		})]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException",
			"java.io.EOFException"
		})]
		public virtual bool readBoolean()
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "readBoolean()");
			}
			// The check runs before get, so at end of body the cursor is not moved and an
			// EOFException is thrown.
			if (this.dataBuffer.remaining() < 1)
			{
				java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readBoolean()"));
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "readBoolean()", ex);
				}
				throw ex;
			}
			int num = this.dataBuffer.get() == 0 ? 0 : 1;
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "readBoolean()", java.lang.Boolean.valueOf((num > 0)));
			}
			return num != 0;
		}

		/// <summary>
		/// Returns the next byte as a signed value and advances the cursor by one.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163,
			1,
			103,
			176,
			110,
			149,
			103,
			145,
			135,
			109,
			103,
			150
		})]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException",
			"java.io.EOFException"
		})]
		public virtual byte readByte()
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "readByte()");
			}
			if (this.dataBuffer.remaining() < 1)
			{
				java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readByte()"));
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "readByte()", ex);
				}
				throw ex;
			}
			int value = this.dataBuffer.get();
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "readByte()", java.lang.Byte.valueOf((byte)value));
			}
			return (byte)value;
		}

		[LineNumberTable(new byte[]
		{
			163,
			85,
			103,
			144,
			134,
			110,
			149,
			103,
			146,
			199,
			191,
			24,
			113,
			109,
			133,
			113,
			109,
			133,
			108,
			104,
			130,
			103,
			191,
			2,
			117,
			103,
			146,
			199,
			103,
			150
		})]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException",
			"java.io.EOFException"
		})]
		public virtual double readDouble()
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "readDouble()");
			}
			// All 8 bytes must remain before the encoding is examined, so a short body gives an
			// EOFException even when the encoding would also be rejected.
			if (this.dataBuffer.remaining() < 8)
			{
				java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readDouble()"));
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "readDouble()", ex, 1);
				}
				throw ex;
			}
			double val;
			// Masking with 3840 keeps bits 8 to 11 of encoding; the case values below are the only
			// ones accepted.
			switch (this.encoding & 3840)
			{
			// Both 0 and 256 read big-endian. order() changes the buffer's byte order for all
			// later reads, not just this one.
			case 0:
			case 256:
				this.dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
				val = (double)this.dataBuffer.getDouble();
				break;
			case 512:
				this.dataBuffer.order(java.nio.ByteOrder.LITTLE_ENDIAN);
				val = (double)this.dataBuffer.getDouble();
				break;
			// getLong reads with whatever byte order the buffer currently has, and
			// MQS390FloatSupport then converts the raw bits into a double.
			case 768:
			{
				long bits = this.dataBuffer.getLong();
				val = (double)MQS390FloatSupport.longS390BitsToDouble(bits);
				break;
			}
			// Any other masked value, such as 1024, throws an IOException. The length check has
			// already passed and nothing has been consumed at that point.
			default:
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.data(this, "readDouble()", "Invalid encoding : ", java.lang.Integer.toString(this.encoding & 3840));
				}
				java.io.IOException ex2 = new java.io.IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.readDouble()"));
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "readDouble()", ex2, 2);
				}
				throw ex2;
			}
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "readDouble()", java.lang.Double.valueOf(val));
			}
			return val;
		}

		/// <summary>
		/// Mirrors readDouble with 4-byte values and the same encoding selection.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			163,
			146,
			103,
			144,
			134,
			110,
			149,
			103,
			146,
			199,
			191,
			24,
			113,
			108,
			133,
			113,
			108,
			133,
			108,
			103,
			130,
			103,
			191,
			2,
			117,
			103,
			146,
			199,
			103,
			150
		})]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException",
			"java.io.EOFException"
		})]
		public virtual float readFloat()
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "readFloat()");
			}
			if (this.dataBuffer.remaining() < 4)
			{
				java.io.EOFException ex = new java.io.EOFException(MQException.getNLSMsg("MQEOFEXCEPTION", "MQMessage.readFloat()"));
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "readFloat()", ex, 1);
				}
				throw ex;
			}
			float val;
			// Same mask and cases as readDouble: 0 or 256 big-endian, 512 little-endian, 768
			// through the S390 conversion, anything else an IOException.
			switch (this.encoding & 3840)
			{
			case 0:
			case 256:
				this.dataBuffer.order(java.nio.ByteOrder.BIG_ENDIAN);
				val = this.dataBuffer.getFloat();
				break;
			case 512:
				this.dataBuffer.order(java.nio.ByteOrder.LITTLE_ENDIAN);
				val = this.dataBuffer.getFloat();
				break;
			// The 4 raw bytes are read as an int in the buffer's current order before conversion.
			case 768:
			{
				int bits = this.dataBuffer.getInt();
				val = MQS390FloatSupport.intS390BitsToFloat(bits);
				break;
			}
			default:
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.data(this, "readFloat()", "Invalid encoding : ", java.lang.Integer.toString(this.encoding & 3840));
				}
				java.io.IOException ex2 = new java.io.IOException(MQException.getNLSMsg("MQIOEXCEPTION", "MQMessage.readFloat()"));
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "readFloat()", ex2, 2);
				}
				throw ex2;
			}
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "readFloat()", java.lang.Float.valueOf(val));
			}
			return val;
		}
	}
}
