/*
 * Parses a received ZRFP property buffer into one Triplet per accepted top-level folder, each
 * holding the names, values and type codes of that folder's properties. readFromBuffer reads the
 * fixed part, takes the byte-swap setting and codepage from it, and then walks the top-level
 * parent nodes up to the structure length. readParentNode decodes the children of folders whose
 * names are in foldersSupportedOnRead and skips every other group whole. getTriplets gives the
 * result of the most recent read, and each read replaces the previous one. Any malformed length,
 * unknown type code or failed number conversion is reported as a JmqiException.
 */
namespace com.ibm.mq.jmqi.system.zrfp
{
	using JmqiEnvironment = com.ibm.mq.jmqi.JmqiEnvironment;
	using JmqiException = com.ibm.mq.jmqi.JmqiException;
	using JmqiTls = com.ibm.mq.jmqi.system.JmqiTls;
	using JmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage;
	using java.lang;
	using java.util;
	using com.ibm.msg.client.commonservices.trace;

    /// <summary>
    /// Keeps the node reader instances, env, dc and tls from ZRFP, so one instance decodes one
    /// buffer at a time, and reads on the same instance overwrite each other's state.
    /// </summary>
    public class ReceiveZRFP : ZRFP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/ReceiveZRFP.java";

        /// <summary>
        /// Whether need to swap the endianness when reading </summary>
        private bool readSwap;

        /// <summary>
        /// The codepage that this buffer is read in. </summary>
        private com.ibm.mq.jmqi.system.JmqiCodepage readCp;

        /// <summary>
        /// The array of <seealso cref="Triplet"/> instances </summary>
        private Triplet[] triplets;

        /// <summary>
        /// The index into the triplets array in which to write the next triplet </summary>
        private int tripletsIndex;

        /// <summary>
        /// The size of the foldersSupportedOnRead map i.e. the number of folders that
        /// can be handled on read
        /// </summary>
        private const int foldersSupportedOnRead_Size = 5;

        /// <summary>
        /// Map which holds the set of folders (3 character MQRFH2 destination) that the ZRFP will accept when reading i.e. when reading
        /// the ZRFP will only iterate through those folders at the top level and will assume nothing about the contents of those folders
        /// </summary>
		private static HashMap foldersSupportedOnRead;

		/// <summary>
		/// Set in the static constructor from the desired assertion status; when false, the null
		/// and negative checks throw AssertionError.
		/// </summary>
		internal static bool AssertionsDisabled;

		public static void InitializeStatics()
		{
		}

        /// <summary>
        /// Creates a new <seealso cref="ReceiveZRFP"/> instance
        /// </summary>
        public ReceiveZRFP(JmqiEnvironment env, JmqiTls tls):base(env, tls)
		{
			// Apart from tracing, construction only runs the ZRFP base constructor, so
			// readFromBuffer must run before getTriplets returns anything.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "<init>(JmqiEnvironment,JmqiTls)", new object[] {env, tls});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "<init>(JmqiEnvironment,JmqiTls)");
			}
		}

        /// <summary>
        /// Read all of the fields from the supplied buffer.  Read will start at the specified offset of the buffer
        /// and ends when the whole ZRFP structure has been read.  The length and order of the structure is determined
        /// by the structure's contents.
        /// </summary>
        public virtual int readFromBuffer(byte[] buffer, int startOffset)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "readFromBuffer(byte [ ],int)", new object[] {buffer, Integer.valueOf(startOffset)});
			}
			if (!ReceiveZRFP.AssertionsDisabled && buffer == null)
			{
				string @string = "buffer is unexpectedly null";
				throw new AssertionError(@string);
			}
			if (!ReceiveZRFP.AssertionsDisabled && startOffset < 0)
			{
				string string2 = "startOffset is negative";
				throw new AssertionError(string2);
			}
			// Resetting here discards the triplets from any earlier call, so getTriplets only
			// reflects the latest buffer.
			triplets = new Triplet[foldersSupportedOnRead_Size];
			tripletsIndex = 0;
			// The fixed part must be read first because readSwap, the CCSID and the structure
			// length all come from it; l becomes the offset just past it.
			int l = fixedPart.read(buffer, startOffset);
			readSwap = fixedPart.getReadSwap();
			int ccsid = fixedPart.getCcsid();
			// The codepage is cached across calls and only looked up again when the CCSID changes.
			if (readCp == null || readCp.ccsid != ccsid)
			{
				readCp = JmqiCodepage.getJmqiCodepage(env, ccsid);
			}
			if (!ReceiveZRFP.AssertionsDisabled && readCp == null)
			{
				string string3 = "readCp is unexpectedly null";
				throw new AssertionError(string3);
			}
			// The structure length is measured from startOffset, so it sets the end of the whole
			// walk: with startOffset 0, a length of 200 and a 150-byte buffer, num2 is 200 > 150
			// and the insufficient-buffer exception is thrown.
			int num = (int)fixedPart.getStrucLength();
			if (num < 0)
			{
				throwStrucLengthException(null);
			}
			int num2 = startOffset + num;
			int num3 = buffer.Length;
			if (num3 < num2)
			{
				throwInsufficientBufferException(null);
			}
			while (l < num2)
			{
				int num4 = l;
				// Peeks the type byte and 24-bit flags at l without moving l; the chosen node
				// reader parses the same header again itself.
				int[] array = Utils.readU8U24(buffer, l, readSwap);
				int num5 = array[0];
				int num6 = array[1];
				// Type codes outside 0 to 11 fail here, before the check for 10; a valid code
				// other than 10 at top level fails with the buffer exception below.
				throwPropTypeException(num5, false);
				if (num5 == 10)
				{
					if (isNonNestedNode(num6))
					{
						l = readParentNode(buffer, l);
					}
					else
					{
						l = skipReadingNestedParentNode(buffer, l);
					}
				}
				else
				{
					throwBufferException(null);
				}
				int num7 = l;
				// If a node reader returns the offset it was given, the loop would never end, so
				// zero progress is treated as a corrupt buffer.
				if (num4 == num7)
				{
					throwBufferException(null);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "readFromBuffer(byte [ ],int)", Integer.valueOf(l));
			}
			return l;
		}

        /// <summary>
        /// Returns a copy of the triplets discovered on read i.e. one <seealso cref="Triplet"/> for
        /// every property which we recognise from the folders that we expect to see.  The returned array
        /// will be small than the triplets array because it will be trimmed back to
        /// the actual amount of folders that were discovered e.g. there were four folders handled in the
        /// MQRFH2 header, so the returned array will have a size of four, even though the backing triplets
        /// array will still have a length of five
        /// </summary>
        public virtual Triplet[] getTriplets()
		{
			// Copies only the first tripletsIndex entries. Before any read, triplets is null but
			// the index is 0, so the result is an empty array.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "getTriplets()");
			}
			Triplet[] array = new Triplet[tripletsIndex];
			for (int i = 0; i < tripletsIndex; i++)
			{
				array[i] = triplets[i];
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "getTriplets()", array);
			}
			return array;
		}

        private void throwStrucLengthException(global::System.Exception ex)
		{
			JmqiException ex2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6123, ex);
			throw ex2;
		}

        private void throwInsufficientBufferException(global::System.Exception ex)
		{
			JmqiException ex2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6113, ex);
			throw ex2;
		}

        /// <summary>
        /// Passing true always throws; that is how the default switch branches force the error.
        /// Otherwise it throws only for codes below 0 or above 11.
        /// </summary>
        private void throwPropTypeException(int num, bool flag)
		{
			int num2 = flag ? 1 : 0;
			if (num2 != 0 || num < 0 || num >= 12)
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);
				throw ex;
			}
		}

        /// <summary>
        /// True when bit 128 of the flags is clear; for example, flags 0x81 mark a nested node,
        /// which readFromBuffer skips.
        /// </summary>
        private bool isNonNestedNode(int flags)
		{
			int num = (flags & 128) == 128 ? 1 : 0;
			return (num != 0 ? 0 : 1) != 0;
		}

		/// <summary>
		/// Reads the parent header and, for an accepted folder name, decodes every child until the
		/// group end into a new Triplet of type 10. For any other name it returns the group end, so
		/// the whole folder is skipped.
		/// </summary>
		private int readParentNode(byte[] buffer, int offset)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "readParentNode(byte [ ],int)", new object[] {buffer, Integer.valueOf(offset)});
			}
			int num = offset;
			num = parentNode.read(buffer, num, readSwap, readCp, tls);
			string name = parentNode.getName();
			int num2 = (int)parentNode.getGroupLength();
			// The group end is counted from offset, the start of the parent header, not from the
			// position after it.
			int num3 = getGroupEnd(buffer, offset, num2);
			int num4;
			if (foldersSupportedOnRead.containsKey(name))
			{
				Triplet triplet = new Triplet(name, 10);
				while (num < num3)
				{
					int num5 = num;
					int[] array = Utils.readU8U24(buffer, num, readSwap);
					int num6 = array[0];
					int num7 = array[1];
					throwPropTypeException(num6, false);
					// With bit 1 clear, each type has its own binary reader; with it set, the
					// value is stored as a string and converted by getTypedValue.
					int flag = isAsStringFlagNotEnabled(num7) ? 1 : 0;
					string name2 = null;
					object value = null;
					if (flag != 0)
					{
						switch (num6)
						{
						case 0:
							num = stringNode.read(buffer, num, readSwap, readCp, tls);
							name2 = stringNode.getName();
							value = stringNode.getValue();
							break;
						case 5:
							num = int32Node.read(buffer, num, readSwap, readCp, tls);
							name2 = int32Node.getName();
							value = Integer.valueOf(int32Node.getValue());
							break;
						case 1:
							num = booleanNode.read(buffer, num, readSwap, readCp, tls);
							name2 = booleanNode.getName();
							value = ((!booleanNode.getValue()) ? Boolean.FALSE : Boolean.TRUE);
							break;
						case 2:
							num = byteArrayNode.read(buffer, num, readSwap, readCp, tls);
							name2 = byteArrayNode.getName();
							value = byteArrayNode.getValue();
							break;
						case 7:
							num = float32Node.read(buffer, num, readSwap, readCp, tls);
							name2 = float32Node.getName();
							value = new Float(float32Node.getValue());
							break;
						case 8:
							num = float64Node.read(buffer, num, readSwap, readCp, tls);
							name2 = float64Node.getName();
							value = new Double(float64Node.getValue());
							break;
						case 3:
							num = int8Node.read(buffer, num, readSwap, readCp, tls);
							name2 = int8Node.getName();
							value = Byte.valueOf(int8Node.getValue());
							break;
						case 4:
							num = int16Node.read(buffer, num, readSwap, readCp, tls);
							name2 = int16Node.getName();
							value = Short.valueOf(int16Node.getValue());
							break;
						case 6:
							num = int64Node.read(buffer, num, readSwap, readCp, tls);
							name2 = int64Node.getName();
							value = Long.valueOf(int64Node.getValue());
							break;
						case 9:
							num = nullNode.read(buffer, num, readSwap, readCp, tls);
							name2 = nullNode.getName();
							value = null;
							break;
						case 11:
							zrfpUnknown.Placeholder();
							zrfpUnknown unknownNode = new zrfpUnknown(env, dc);
							num = unknownNode.read(buffer, num, readSwap, readCp, tls);
							name2 = null;
							value = null;
							break;
						default:
							throwPropTypeException(num6, true);
							break;
						}
					}
					else
					{
						num = stringNode.read(buffer, num, readSwap, readCp, tls);
						name2 = stringNode.getName();
						value = getTypedValue(stringNode.getValue(), num6);
					}
					// Every other type must have yielded a name; the type code is stored beside
					// the value through Utils.getTypeObject.
					if (num6 != 11)
					{
						if (!ReceiveZRFP.AssertionsDisabled && name2 == null)
						{
							string @string = "propName is unexpectedly null";
							throw new AssertionError(@string);
						}
						Integer typeObject = Utils.getTypeObject(num6);
						triplet.add(name2, value, typeObject);
					}
					int num8 = num;
					if (num5 == num8)
					{
						throwBufferException(null);
					}
				}
				// Grows the array by five slots once it is full, so a buffer with more than five
				// accepted folders still fits.
				if (tripletsIndex >= triplets.Length)
				{
					global::System.Array.Resize(ref triplets, triplets.Length + foldersSupportedOnRead_Size);
				}
				// Stores the triplet at tripletsIndex and then advances the index by one.
				Triplet[] array2 = triplets;
				ReceiveZRFP receiveZRFP = this;
				int num9 = receiveZRFP.tripletsIndex;
				ReceiveZRFP receiveZRFP2 = receiveZRFP;
				int num10 = num9;
				receiveZRFP2.tripletsIndex = num9 + 1;
				array2[num10] = triplet;
				num4 = num;
			}
			else
			{
				num4 = num3;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "readParentNode(byte [ ],int)", Integer.valueOf(num4));
			}
			return num4;
		}

        /// <summary>
        /// Reads the parent header only to learn its group length and ignores the offset it
        /// returns; the result is the end of the whole group.
        /// </summary>
        private int skipReadingNestedParentNode(byte[] buffer, int offset)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "skipReadingNestedParentNode(byte [ ],int)", new object[] {buffer, Integer.valueOf(offset)});
			}
			parentNode.read(buffer, offset, readSwap, readCp, tls);
			int num = (int)parentNode.getGroupLength();
			int num2 = getGroupEnd(buffer, offset, num);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "skipReadingNestedParentNode(byte [ ],int)", Integer.valueOf(num2));
			}
			return num2;
		}

        private void throwBufferException(global::System.Exception ex)
		{
			JmqiException ex2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2004, ex);
			throw ex2;
		}

        /// <summary>
        /// Rejects a length that is zero, negative, or longer than the bytes left after offset:
        /// with offset 100 and length 40, a 120-byte buffer throws (40 &gt; 20), while a 200-byte
        /// buffer gives 140.
        /// </summary>
        private int getGroupEnd(byte[] buffer, int offset, int groupLength)
		{
			if (groupLength <= 0 || groupLength > buffer.Length - offset)
			{
				throwBufferException(null);
			}
			return offset + groupLength;
		}

        /// <summary>
        /// True when bit 1 is clear; flags 0x01 give false, so the value is taken as a string.
        /// </summary>
        private bool isAsStringFlagNotEnabled(int flags)
		{
			int num = (flags & 1) == 1 ? 1 : 0;
			return (num != 0 ? 0 : 1) != 0;
		}

        /// <summary>
        /// Converts a string-encoded property value into the boxed object for its type code. A
        /// boolean is parsed as an integer, so "0" gives false and "5" gives true. Text that does
        /// not parse, such as "300" for a byte, becomes the number-format JmqiException.
        /// </summary>
        private object getTypedValue(string stringValue, int type)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "getTypedValue(String,int)", new object[] {stringValue, Integer.valueOf(type)});
			}
			if (!ReceiveZRFP.AssertionsDisabled && stringValue == null)
			{
				string @string = "stringValue is unexpectedly null";
				throw new AssertionError(@string);
			}
			object typedValue = null;
			try
			{
				switch (type)
				{
				case 5:
					typedValue = Integer.valueOf(stringValue);
					break;
				case 1:
				{
					int num = Integer.valueOf(stringValue).intValue();
					int num2;
					if (num == 0)
					{
						num2 = 0;
					}
					else
					{
						num2 = 1;
					}
					int num3 = num2;
					typedValue = Boolean.valueOf(num3 != 0);
					break;
				}
				case 7:
					typedValue = Float.valueOf(stringValue);
					break;
				case 8:
					typedValue = Double.valueOf(stringValue);
					break;
				case 3:
					typedValue = Byte.valueOf(stringValue);
					break;
				case 4:
					typedValue = Short.valueOf(stringValue);
					break;
				case 6:
					typedValue = Long.valueOf(stringValue);
					break;
				// Types 0 and 2 keep the string as it is, without conversion.
				case 0:
				case 2:
					typedValue = stringValue;
					break;
				// Null and type 11 values have no string form, so the conversion is refused.
				case 9:
				case 11:
					throwPropConvNotSupportedException(null);
					break;
				default:
					throwPropTypeException(type, true);
					break;
				}
			}
			catch (NumberFormatException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "getTypedValue(String,int)", e);
				}
				throwPropNumberFormatException(e);
			}
			if (!ReceiveZRFP.AssertionsDisabled && typedValue == null)
			{
				string string2 = "typedValue is unexpectedly null";
				throw new AssertionError(string2);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "getTypedValue(String,int)", typedValue);
			}
			return typedValue;
		}

        private void throwPropConvNotSupportedException(global::System.Exception ex)
		{
			JmqiException ex2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2470, ex);
			throw ex2;
		}

        private void throwPropNumberFormatException(global::System.Exception ex)
		{
			JmqiException ex2 = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2472, ex);
			throw ex2;
		}

        /// <summary>
        /// The base ZRFP statics are set up before the assertion flag and the accepted-folder map.
        /// Only the map keys are used, through containsKey, so the Boolean.TRUE values play no
        /// part.
        /// </summary>
        static ReceiveZRFP()
		{
			ZRFP.InitZrfp();
			ReceiveZRFP.AssertionsDisabled = !ikvm.@internal.ClassLiteral<ReceiveZRFP>.Value.desiredAssertionStatus();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "static", "SCCS id", sccsid1);
			}
			foldersSupportedOnRead = new HashMap(5);
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "static()");
			}
			foldersSupportedOnRead.put("mcd", Boolean.TRUE);
			foldersSupportedOnRead.put("jms", Boolean.TRUE);
			foldersSupportedOnRead.put("usr", Boolean.TRUE);
			foldersSupportedOnRead.put("mqext", Boolean.TRUE);
			foldersSupportedOnRead.put("mqps", Boolean.TRUE);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.zrfp.ReceiveZRFP", "static()");
			}
		}
	}
}
