/*
 * A selector leaf that names a variable by string. It always has type 0 and one identifier. Its
 * wire form is one byte written as 0, then a two-byte UTF length, then the UTF bytes; length
 * predicts what encode writes. Equality needs a matching name and schemaId, while the hash uses
 * only the name, so equal identifiers still hash alike. ordinalPosition is filled in by
 * PositionAssigner.
 */
using System;
namespace com.ibm.disthub2.impl.matching.selector
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using IKVM.Runtime;
	
	public sealed class Identifier:com.ibm.disthub2.impl.matching.selector.Selector
	{
		/// <summary>
		/// Reads the form encode writes, skipping the first byte. The byte length sizes the char
		/// buffer, which is enough because each char takes at least one UTF byte; UTFToChars
		/// returns the real char count.
		/// </summary>
		[LineNumberTable(new byte[] { 49, 104, 106, 103, 109, 110, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new String[] {"java.io.UTFDataFormatException"})]
		internal Identifier(byte[] data, int offset):base()
		{
			int _utfLen = com.ibm.disthub2.impl.util.ArrayUtil.readShort(data, offset + 1);
			char[] _utfBuf = new char[_utfLen];
			_utfLen = com.ibm.disthub2.impl.util.UTF.UTFToChars(data, offset + 3, _utfBuf, 0, _utfLen);
			this.name = new String(_utfBuf, 0, _utfLen);
			this.type = 0;
			this.numIds = 1;
		}
		
		[LineNumberTable(new byte[] { 38, 104, 103, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Identifier(System.String name):base()
		{
            this.name = name;
			this.type = 0;
			this.numIds = 1;
		}
		
		/// <summary>
		/// The name "ab" gives 2 UTF bytes, so the total is 5.
		/// </summary>
		[LineNumberTable(new byte[] { 65, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int length()
		{
			char[] u = name.ToCharArray();
			return com.ibm.disthub2.impl.util.UTF.lengthUTF(u, 0, u.Length) + 3;
		}
		
		[LineNumberTable(new byte[] { 75, 100, 108, 106, 107, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int encode(byte[] buf, int offset)
		{
			buf[offset] = 0;
			char[] u = name.ToCharArray();
			int len = com.ibm.disthub2.impl.util.UTF.lengthUTF(u, 0, u.Length);
			com.ibm.disthub2.impl.util.ArrayUtil.writeShort(buf, offset + 1, (short) len);
			com.ibm.disthub2.impl.util.UTF.charsToUTF(u, 0, buf, offset + 3, u.Length);
			return len + 3;
		}
		
		[LineNumberTable(new byte[] { 87, 113, 159, 17 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			// schemaId takes part in equality but not in hashCode.
			if (obj is com.ibm.disthub2.impl.matching.selector.Identifier && base.equals(obj))
				return ((com.ibm.disthub2.impl.matching.selector.Identifier) obj).name.Equals(name) && ((com.ibm.disthub2.impl.matching.selector.Identifier) obj).schemaId == schemaId?true:false;
			
			return false;
		}
		
		[LineNumberTable(144)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return java.lang.String.instancehelper_hashCode(name);
		}
		
		public override System.String toString()
		{
			return name;
		}

        public System.String name;

        public com.ibm.disthub2.impl.matching.selector.ValueAccessor accessor;

        public int ordinalPosition;

        public long schemaId;

        public com.ibm.disthub2.impl.matching.selector.Identifier caseOf;

		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
	}
}
