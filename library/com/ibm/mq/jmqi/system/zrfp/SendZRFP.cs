/*
 * Serializes groups of named, typed properties into a byte buffer. The layout is a fixed header
 * followed by one parent-plus-children block per group. writeToBuffer skips the header space and
 * hands each non-empty Triplet to writeTriplet. It then writes the fixed part using totals that
 * writeTriplet added into the instance counters writeStrucLength, writePropLength and
 * writeCompatibles. writeTriplet reuses one shared node object per value type from the base class,
 * loading each with a name and value before writing it, so two writes on one instance must not
 * overlap. Byte order and codepage are fixed at construction.
 */
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using java.nio;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.system.zrfp;
namespace com.ibm.mq.jmqi.system.zrfp
{
	public class SendZRFP : com.ibm.mq.jmqi.system.zrfp.ZRFP
	{

		/// <summary>
		/// Delegates with a writing CCSID of 1208; the three-argument constructor does the codepage
		/// lookup and the byte-order choice.
		/// </summary>
		[LineNumberTable(new byte[] { 42, 111 })]
		public SendZRFP(com.ibm.mq.jmqi.JmqiEnvironment env, com.ibm.mq.jmqi.system.JmqiTls tls) : this(env, tls, 1208)
		{
		}

		/// <summary>
		/// Returns the offset just past the last written property, so the caller can continue
		/// writing there. Example: startOffset 0 and one triplet whose group takes 48 bytes returns
		/// 72 and sets the structure length to 72. The fixed part is written last, at startOffset,
		/// because its length fields are only known after every triplet is written.
		/// </summary>
		[LineNumberTable(new byte[] { 99, 103, 223, 8, 122, 155, 102, 130, 133, 131, 134, 100, 108, 234, 60, 230, 72, 144, 113, 113, 113, 180, 103, 182 }), Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual int writeToBuffer(byte[] buffer, int startOffset, com.ibm.mq.jmqi.system.zrfp.Triplet[] triplets)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.SendZRFP", "writeToBuffer(byte [ ],int,Triplet [ ])", new object[]
				{
					buffer,
					Integer.valueOf(startOffset),
					triplets
				});
			}
			// These checks run only when assertions are enabled for the class; otherwise they are
			// skipped entirely.
			if (!AssertionsDisabled && buffer == null)
			{
				throw new AssertionError("buffer is unexpectedly null");
			}
			if (!AssertionsDisabled && startOffset < 0)
			{
				throw new AssertionError("startOffset is negative");
			}
			// The counters must be zeroed first because writeTriplet only adds to them; without
			// this a second call would report the totals of both calls together.
			this.resetWriteCounters();
			int num = startOffset;
			// Child data starts after the header slot; the header itself is filled in at
			// startOffset once the totals are known.
			num += 24;//保留24字节位置
			int num2 = triplets.Length;
			for (int i = 0; i < num2; i++)
			{
				com.ibm.mq.jmqi.system.zrfp.Triplet triplet = triplets[i];
				// A null entry or a triplet with no entries writes nothing, so it neither moves
				// the offset nor counts toward writeCompatibles.
				if (triplet != null && triplet.size() > 0)
				{
					//将单个数组进行写入
					num = this.writeTriplet(buffer, num, triplet);
				}
			}
			// Adds the reserved header bytes so the structure length covers the header as well as
			// every group.
			this.writeStrucLength = this.writeStrucLength + 24L;
			// The totals go into the shared fixed part before it is written; the number of
			// triplets written becomes the compatibles value.
			base.fixedPart.setCompatibles(this.writeCompatibles);
			base.fixedPart.setStrucLength(this.writeStrucLength);
			base.fixedPart.setPropsLength(this.writePropLength);
			base.fixedPart.write(buffer, startOffset, this.writeSwap);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.SendZRFP", "writeToBuffer(byte [ ],int,Triplet [ ])", Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Reports the structure length from the most recent writeToBuffer, or 0 before any write.
		/// The long is narrowed with unchecked, so a value above int range wraps instead of
		/// throwing.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 81, 103, 240, 69, 168, 103, 182 })]
		public virtual int getStructLength()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.SendZRFP", "getStructLength()");
			}
			int num = unchecked((int)this.writeStrucLength);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.SendZRFP", "getStructLength()", Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Looks up the codepage for writeCcsid once and sets the swap flag from the platform's
		/// native byte order: true on little-endian, false otherwise. Both stay fixed for the life
		/// of the instance and are passed to every node write.
		/// </summary>
		[LineNumberTable(new byte[] { 53, 106, 103, 255, 8, 69, 109, 191, 0, 108, 103, 130, 199, 103, 178 })]
		public SendZRFP(com.ibm.mq.jmqi.JmqiEnvironment env, com.ibm.mq.jmqi.system.JmqiTls tls, int writeCcsid) : base(env, tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.SendZRFP", "<init>(JmqiEnvironment,JmqiTls,int)", new object[]
				{
					env,
					tls,
					Integer.valueOf(writeCcsid)
				});
			}
			this.writeCp = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(env, writeCcsid);
			if (!AssertionsDisabled && this.writeCp == null)
			{
				throw new AssertionError("writeCp is unexpectedly null");
			}
			if (ByteOrder.nativeOrder() == ByteOrder.LITTLE_ENDIAN)
			{
				this.writeSwap = true;
			}
			else
			{
				this.writeSwap = false;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.SendZRFP", "<init>(JmqiEnvironment,JmqiTls,int)");
			}
		}

		/// <summary>
		/// Zeroes the three totals that writeTriplet accumulates; writeToBuffer calls it at the
		/// start of each write.
		/// </summary>
		private void resetWriteCounters()
		{
			this.writeStrucLength = 0L;
			this.writePropLength = 0L;
			this.writeCompatibles = 0;
		}

		/// <summary>
		/// Writes one group. The children go first, after space left for the parent header, whose
		/// size comes from the label. The parent is written last at startOffset, once the group
		/// length is known. Example: startOffset 100, parent length 20, children writing 16 and 12
		/// bytes. The children land at 120 and 136, the group length is 48, and 148 is returned.
		/// The group length is added to writeStrucLength, and the triplet counts once in
		/// writeCompatibles.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 113, 103, 223, 8, 135, 98, 115, 100, 99,
			195, 99, 104, 108, 106, 106, 100, 99, 191, 29,
			104, 111, 111, 133, 104, 116, 111, 133, 104, 116,
			111, 133, 104, 116, 111, 133, 104, 116, 111, 133,
			104, 117, 111, 133, 104, 117, 111, 133, 104, 116,
			111, 133, 104, 116, 111, 130, 104, 109, 162, 194,
			186, 103, 178, 168, 123, 126, 125, 100, 103, 103,
			245, 159, 178, 235, 160, 82, 112, 174, 108, 110,
			112, 159, 1, 103, 183
		}), Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		private int writeTriplet(byte[] buffer, int startOffset, com.ibm.mq.jmqi.system.zrfp.Triplet tripletElement)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.SendZRFP", "writeTriplet(byte [ ],int,Triplet)", new object[]
				{
					buffer,
					Integer.valueOf(startOffset),
					tripletElement
				});
			}
			string label = tripletElement.getLabel();
			int num = startOffset;
			// The parent header's size depends on the label's encoded form in the write codepage,
			// so the children cannot be placed until it is computed.
			int num2 = Utils.computeParentStructLength(label, this.writeCp, base.dc);
			int num3 = num + num2;
			int num4 = num3;
			// Running group length: it starts with the parent header's size and grows by each
			// child's written bytes.
			int num5 = num2;
			zrfPROP zrfprop = null;
			int num6 = tripletElement.size();
			for (int i = 0; i < num6; i++)
			{
				string key = tripletElement.getKey(i);
				int type = tripletElement.getType(i);
				int num7 = num4;
				string text; //stringNode
				int num8;
				int num9;
				// Each type code selects one shared node from the base class and loads it with
				// this entry's name and value. The stored value must be of the matching boxed
				// type, or the cast throws.
				switch (type)
				{
				case 0:
					{
						zrfprop = base.stringNode;
						text = (string)tripletElement.getValue(i);
						base.stringNode.setNameValue(key, text);
						break;
					}
				case 1:
					{
						zrfprop = base.booleanNode;
						num8 = (((java.lang.Boolean)tripletElement.getValue(i)).booleanValue() ? 1 : 0);
						base.booleanNode.setNameValue(key, (num8 != 0));
						break;
					}
				case 2:
					{
						zrfprop = base.byteArrayNode;
						byte[] array = (byte[])tripletElement.getValue(i);
						base.byteArrayNode.setNameValue(key, array);
						break;
					}
				case 3:
					{
						zrfprop = base.int8Node;
						// The byte is read as signed and cast back to byte for the node, so its
						// bit pattern is kept unchanged.
						num9 = (sbyte)((java.lang.Byte)tripletElement.getValue(i)).byteValue();
						base.int8Node.setNameValue(key, unchecked((byte)num9));
						break;
					}
				case 4:
					{
						zrfprop = base.int16Node;
						int num10 = ((java.lang.Short)tripletElement.getValue(i)).shortValue();
						base.int16Node.setNameValue(key, (short)num10);
						break;
					}
				case 5:
					{
						zrfprop = base.int32Node;
						int num11 = ((Integer)tripletElement.getValue(i)).intValue();
						base.int32Node.setNameValue(key, num11);
						break;
					}
				case 6:
					{
						zrfprop = base.int64Node;
						long num12 = ((Long)tripletElement.getValue(i)).longValue();
						base.int64Node.setNameValue(key, num12);
						break;
					}
				case 7:
					{   //Float
						zrfprop = base.float32Node;
						float num13 = ((Float)tripletElement.getValue(i)).floatValue();
						base.float32Node.setNameValue(key, num13);
						break;
					}
				case 8:
					{
						zrfprop = base.float64Node;
						double num14 = ((java.lang.Double)tripletElement.getValue(i)).doubleValue();
						base.float64Node.setNameValue(key, num14);
						break;
					}
				case 9:
					{
						zrfprop = base.nullNode;
						base.nullNode.setName(key);
						break;
					}
				// Type 11 sets no node, so the property is skipped and nothing is written for it.
				case 11:
					{
						continue;
					}
				default:
					{
						// Any type code not handled above aborts the whole write with completion
						// code 2 and reason 2473. Bytes already written for earlier entries stay
						// in the buffer.
						com.ibm.mq.jmqi.JmqiException exception = new com.ibm.mq.jmqi.JmqiException(this.env, com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE, null, 2, 2473, null);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.SendZRFP", "writeTriplet(byte [ ],int,Triplet)", exception);
						}
						throw exception;
					}
				}
				if (!AssertionsDisabled && zrfprop == null)
				{
					throw new AssertionError("zrfPROP node is unexpectedly null");
				}
				// The node writes itself at the current child offset and returns the offset after
				// it; the assertion requires each property to take at least one byte.
				int num15 = zrfprop.write(buffer, num7, this.writeSwap, this.writeCp, base.tls);
				if (!AssertionsDisabled && num15 <= num7)
				{
					throw new AssertionError("Invalid end");
				}
				num4 = num15;
				int num16 = num15 - num7;
				num5 = num5 + num16;
				// The property length comes from the node and is tallied separately from the byte
				// count used for the group length.
				this.writePropLength = this.writePropLength + zrfprop.getPropLen();
			}
			this.writeStrucLength = this.writeStrucLength + num5;
			this.writeCompatibles = this.writeCompatibles + 1;
			// The shared parent node is filled only now, when the group length is final. It is
			// written back at the group's start offset, into the space skipped earlier.
			base.parentNode.setName(label);
			base.parentNode.setGroupLength(num5);
			base.parentNode.setFlags(544);
			base.parentNode.write(buffer, num, this.writeSwap, this.writeCp, base.tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.SendZRFP", "writeTriplet(byte [ ],int,Triplet)", Integer.valueOf(num4));
			}
			// The end of the last child is also the end of the whole group.
			return num4;
		}

		[LineNumberTable(new byte[] { 159, 131, 69, 149, 103, 187 })]
		static SendZRFP()
		{
			// Base-class initialization runs first; the flag set next decides whether the
			// assertion checks in this class run.
			ZRFP.InitZrfp();
			AssertionsDisabled = !ClassLiteral<com.ibm.mq.jmqi.system.zrfp.SendZRFP>.Value.desiredAssertionStatus();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.SendZRFP", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/SendZRFP.java");
			}
		}

		/// <summary>
		/// These accessors re-expose the base class's state to .NET code while hiding it from Java
		/// reflection; each returns the base member directly.
		/// </summary>
		[HideFromReflection]
		protected internal new com.ibm.mq.jmqi.system.JmqiTls tls
		{
			[HideFromJava]
			get
			{
				return base.tls;
			}
		}

		[HideFromReflection]
		protected internal JmqiDC DataContext
		{
			[HideFromJava]
			get
			{
				return base.dc;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject fixedPart
		{
			[HideFromJava]
			get
			{
				return base.fixedPart;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject booleanNode
		{
			[HideFromJava]
			get
			{
				return base.booleanNode;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject byteArrayNode
		{
			[HideFromJava]
			get
			{
				return base.byteArrayNode;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject float32Node
		{
			[HideFromJava]
			get
			{
				return base.float32Node;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject float64Node
		{
			[HideFromJava]
			get
			{
				return base.float64Node;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject int8Node
		{
			[HideFromJava]
			get
			{
				return base.int8Node;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject int16Node
		{
			[HideFromJava]
			get
			{
				return base.int16Node;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject int32Node
		{
			[HideFromJava]
			get
			{
				return base.int32Node;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject int64Node
		{
			[HideFromJava]
			get
			{
				return base.int64Node;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject nullNode
		{
			[HideFromJava]
			get
			{
				return base.nullNode;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject parentNode
		{
			[HideFromJava]
			get
			{
				return base.parentNode;
			}
		}

		[HideFromReflection]
		protected internal new JmqiObject stringNode
		{
			[HideFromJava]
			get
			{
				return base.stringNode;
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/SendZRFP.java";

		/// <summary>
		/// Set once in the constructor and passed to every node write and to the fixed-part write.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool writeSwap;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private com.ibm.mq.jmqi.system.JmqiCodepage writeCp;

		/// <summary>
		/// Running totals for one writeToBuffer call: the structure length in bytes, the summed
		/// property length and the number of triplets written. They are reset at the start of each
		/// call.
		/// </summary>
		private long writeStrucLength;

		private long writePropLength;

		private int writeCompatibles;

		public static void EmptyStaticInit()
		{
		}

		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		internal static bool AssertionsDisabled;
	}
}
