/*
 * Holds a named, versioned list of TupleDef choices and converts it to and from a compact byte
 * form. The decoding constructors walk a byte array with a two-element int array that holds a read
 * cursor and an end limit. TupleDef's constructor shares that same array, so every nested read
 * advances one cursor. Encoding first sizes a buffer with encodedSize and then fills it through
 * encode. toEncodedForm caches the result, and hashCode, equals and getId all build on that cached
 * form. Counts use a variable-length prefix scheme in getCount and setCount, which TupleDef also
 * calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using java.io;
using java.lang;

namespace com.ibm.disthub2.impl.formats
{
	[Serializable()]
	public class Schema : java.lang.Object, com.ibm.disthub2.client.Schema, java.io.Serializable.__Interface, com.ibm.disthub2.spi.ExceptionConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, ISerializable
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void hv() { }
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private static DebugObject debug;
		static Schema()
		{
			{
				debug = new DebugObject("Schema");
			}
		}
		
		private const int INIT_CHOICES = 8;
		
		/// <summary>
		/// Number of slots in choices actually in use; the array may be longer because add grows it
		/// by doubling.
		/// </summary>
		private int nChoices;
		
		private TupleDef[] choices;
		
		private System.String name;
		
		/// <summary>
		/// Cached byte form built by toEncodedForm; add resets it to null so the next call
		/// re-encodes.
		/// </summary>
		[NonSerialized()]
		private byte[] encodedForm;
		
		[NonSerialized()]
		private FlatSchema flat;
		
		private byte version;
		
		/// <summary>
		/// Cached result of getId; 0 means it has not been computed yet.
		/// </summary>
		[NonSerialized()]
		private long id = 0;
		
		// Class/field names should not be changed after shipping code!
		
		internal Schema(byte[] barr, int[] pos)
		{
			// pos[0] is the read cursor and pos[1] the exclusive end; each read advances pos[0],
			// so afterwards it points just past this schema.
			this.version = getByte(barr, pos);
			nChoices = getCount(barr, pos);
			// Every choice takes at least one byte, so a count larger than the bytes left cannot
			// be valid and is rejected before the array is allocated.
			if (nChoices > pos[1] - pos[0])
			{
				throw new RuntimeException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-551098147, null));
			}
			choices = new TupleDef[nChoices];
			for (int i = 0; i < nChoices; i++)
			{
				choices[i] = new TupleDef(barr, pos);
			}
			// Decoded bytes carry no names; callers attach them afterwards through setName or
			// setNames.
			name = "";
		}


        // This method must remain public for the Schema interface
        public virtual void  setName(System.String str)
        {
            name = str != null ? str : "";
        }

        // This method must remain public for the Schema interface
        public virtual void setNames(Names n)
        {
            // n.subNames must hold at least nChoices entries, matched to choices by index; each
            // TupleDef gets null as its parent column.
            setName(n.name);
            for (int i = 0; i < nChoices; i++)
            {
                choices[i].setNames(n.subNames[i], null);
            }
        }

        // throws RuntimeException
        internal static byte getByte(byte[] a, int[] p)
        {
			int num;
            // Reads are bounded by the limit in p[1], not by the array length, so decoding a slice
            // never reads past the slice's end.
            if (p[0] < p[1])
            {
                num = (sbyte) a[p[0]++];
            }
            else
            {
                throw new RuntimeException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-551098147, null));
            }
            return (byte) num;
        }
		
        internal static int getCount(byte[] a, int[] p)
        {
            // The first byte's leading bits give the width: 0xxxxxxx is a value from 0 to 127,
            // while a 10 prefix means two bytes, 110 three and 1110 four. The byte 0xFF comes back
            // as -1, which TupleDef reads as a table marker, and any other 1111 prefix is
            // rejected.
            int n = (sbyte) getByte(a, p);
            if (n < - 1)
            {
                if ((n & 192) == 128)
                {
                    // Example: bytes 0x81 0x2C give n = -127, whose low six bits are 1, so the
                    // result is 1 << 8 | 44 = 300.
                    n = (n & 63) << 8 | getByte(a, p) & 0xFF;
                }
                else if ((n & 224) == 192)
                {
                    n = (n & 31) << 16 | (getByte(a, p) & 0xFF) << 8 | getByte(a, p) & 0xFF;
                }
                else if ((n & 240) == 224)
                {
                    n = (n & 15) << 24 | (getByte(a, p) & 0xFF) << 16 | (getByte(a, p) & 0xFF) << 8 | getByte(a, p) & 0xFF;
                }
                else
                {
                    throw new RuntimeException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1700454902, null));
                }
            }

            return n;
        }
		
        internal static void setByte(byte[] a, int[] p, byte b)
        {
            int ib = (sbyte) b;
            if (p[0] < p[1])
            {
				a[p[0]++] = (byte) ib;
            }
            else
            {
                throw new RuntimeException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1334042977, null));
            }
        }
		
		/* return the size of this schema in bytes */
        internal virtual int encodedSize()
        {
            // 2 covers the version byte plus a choice count written in one byte, which is the
            // width setCount uses for counts under 128.
            int s = 2;
            for (int i = 0; i < nChoices; )
            {
                s += choices[i].encodedSize();
                i++;
            }
            return s;
        }
		
        internal virtual void encode(byte[] a, int[] p)
        {
            // Writes in the same order the decoding constructor reads: the version, the choice
            // count, then each choice. The caller must give p a limit large enough, as
            // toEncodedForm does with encodedSize.
            setByte(a, p, version);
            setCount(a, p, nChoices);
            for (int i = 0; i < nChoices; )
            {
                choices[i].encode(a, p);
                i++;
            }
        }
		
        internal static void setCount(byte[] a, int[] p, int i)
        {
            // The four-byte form carries 28 payload bits, so 268435455 (2^28 - 1) is the largest
            // count. Negatives are rejected, which also keeps -1 free for TupleDef's marker.
            if (i < 0 || i > 268435455)
            {
                throw new RuntimeException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-135628274, new System.Object[] { 
                                                                            new java.lang.Integer(i) 
                                                                        }));
            }
            //- one byte
            if (i < 128)
            {
                setByte(a, p, (byte) i);
            }
            //- two bytes
            else if (i < 16384)
            {
                // Setting bit 15 yields the 10 prefix; for 300 this gives 0x812C, written as 0x81
                // then 0x2C.
                i = i | 32768;
                setByte(a, p, (byte) (i >> 8));
                setByte(a, p, (byte) i);
            }
            //- three bytes
            else if (i < 2097152)
            {
                // 0xC00000 puts the 110 prefix on the top byte of a 21-bit value.
                i = i | 12582912;
                setByte(a, p, (byte) (i >> 16));
                setByte(a, p, (byte) (i >> 8));
                setByte(a, p, (byte) i);
            }
            //- four bytes
            else
            {
                // -(1 << 29) sets the top three bits; since i is below 2^28, bit 28 stays clear,
                // which gives the 1110 prefix.
                i = i | - (1 << 29);
                setByte(a, p, (byte) (i >> 24));
                setByte(a, p, (byte) (i >> 16));
                setByte(a, p, (byte) (i >> 8));
                setByte(a, p, (byte) i);
            }
            return ;
        }
		
        // this method must remain public for the Schema interface
        // throws RuntimeException
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual byte[] toEncodedForm()
        {
            // Synchronized so that concurrent callers build the cache only once; every caller gets
            // the same cached array.
            if (encodedForm == null)
            {
                encodedForm = new byte[encodedSize()];
                encode(encodedForm, new int[] {
                        0, encodedForm.Length
                    });
            }
            return encodedForm;
        }
		
		public Schema()
		{
			// Starts empty with room for eight choices and version 1; the byte-decoding
			// constructors take the version from the input instead.
			choices = new TupleDef[8];
			name = "";
			version = 1;
		}
		
        /// <summary>
        /// i1 is the start offset and i2 the length, so the read limit is i1 + i2.
        /// </summary>
        public Schema(byte[] barr, int i1, int i2):this(barr, new int[] {
                    i1, i1 + i2
                })
		{
		}
		
        protected internal Schema(byte[] barr, System.String str):this(barr, new int[] {
                    0, barr.Length
                })
		{
			setName(str);
		}
		
        public Schema(byte[] barr, Names n):this(barr, new int[] {
                    0, barr.Length
                })
		{
			setNames(n);
		}

        public virtual int getVersion()
        {
            // Because of the sbyte cast, a stored version above 127 is returned as a negative
            // number.
            return (sbyte) version;
        }

        // This method must remain public for the Schema interface
        public virtual System.String getName()
        {
            return name;
        }

        public virtual int getChoiceCount()
        {
            return nChoices;
        }

        // This method must remain public for the Schema interface
        public virtual TupleDef getTupleDef(int i)
        {
            TupleDef result = null;

            // An index out of range returns null rather than throwing.
            if (i >= 0 && i < nChoices)
            {
                result = choices[i];
            }

            return result;
        }
		
		
        /// <summary> add is not a contractual method, cannot be changed. </summary>
		public virtual void  add(TupleDef td)
		{
            TupleDef[] t;
            // When the array is full, its capacity doubles.
            if (nChoices == choices.Length)
            {
                t = new TupleDef[nChoices * 2];
                System.Array.Copy(choices, 0, t, 0, nChoices);
                choices = t;
            }
            choices[nChoices++] = td;
            // Clears the cached encoding so that the new choice appears in the next toEncodedForm.
            encodedForm = null;
		}
		
        public virtual FlatSchema getFlatSchema()
        {
            // Built on the first call and reused after that.
            if (flat == null)
            {
                flat = new FlatSchema(this);
            }
            return flat;
        }
		
        public override int hashCode()
        {
            if (encodedForm == null)
                toEncodedForm();
            // Combines the same two parts that equals compares, the encoded bytes and the name, so
            // equal schemas produce equal hashes.
            return java.util.Arrays.hashCode(encodedForm) + java.lang.String.instancehelper_hashCode(name);
        }

        // This method must remain public for the Schema interface
        public override bool equals(System.Object obj)
        {
            if (obj is Schema)
            {
                Schema s = (Schema) obj;
                // The name is compared first as the cheaper test; then both encoded forms are
                // built if needed and compared byte by byte.
                if (!java.lang.String.instancehelper_equals(name, s.name))
                {
                    return false;
                }
                byte[] e1 = toEncodedForm();
                byte[] e2 = s.toEncodedForm();
                if (e1.Length != e2.Length)
                {
                    return false;
                }
                for (int i = 0; i < e1.Length; i++)
                {
                    if (e1[i] != e2[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
		
        // throws RuntimeException
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual long getId()
        {
            // Because 0 marks an id that has not been computed, a hash that happens to be 0 is
            // recomputed on every call.
            if (id != 0)
            {
                return id;
            }
            if (encodedForm == null)
            {
                toEncodedForm();
            }
            // The hash input is the UTF bytes of the name followed by the encoded form. An empty
            // name adds no bytes, so the id then depends on the layout alone.
            int bidlen = 0;
            char[] ch = null;
            if (java.lang.String.instancehelper_length(name) > 0)
            {
                ch = java.lang.String.instancehelper_toCharArray(name);
                bidlen = UTF.lengthUTF(ch, 0, ch.Length);
            }
            byte[] bid = new byte[bidlen + encodedForm.Length];
            if (ch != null)
            {
                UTF.charsToUTF(ch, 0, bid, 0, ch.Length);
            }
            System.Array.Copy(encodedForm, 0, bid, bidlen, encodedForm.Length);
            id = CryptoHash.hash(bid);
            return id;
        }
		
        // this method must remain public for the Schema interface
        public override System.String toString()
        {
            java.lang.StringBuffer sb;
            // An unnamed schema prints as "{", then each choice's text, then "}"; a named one
            // starts with the name followed by " { ".
            if (name != null && java.lang.String.instancehelper_length(name) > 0)
            {
                sb = new java.lang.StringBuffer(name).append(" { ");
            }
            else
            {
                sb = new java.lang.StringBuffer("{");
            }
            for (int i = 0; i < nChoices; i++)
            {
                sb.append(choices[i].toString());
            }
            return sb.append("}").toString();
        }

        [SecurityCritical]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serialization goes through the runtime's Java-style object writer; the protected
            // constructor below reads the object back.
            ikvm.@internal.Serialization.writeObject(this, info);
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        protected Schema(SerializationInfo info, StreamingContext context)
        {
            ikvm.@internal.Serialization.readObject(this, info);
        }
    }
}
