/*
 * A RangeObject span tagged N (5), Cp (6) or Cs (7), the kinds NtkStream keeps in its range list.
 * The numeric order N < Cp < Cs is what NtkStream's removal and lookupC compare against. The
 * constructor only copies the type and bounds, so force starts false.
 */
#pragma warning disable 109, 1591, 612
#pragma warning disable 114
namespace com.ibm.disthub2.impl.gd
{
	using global::java.lang;
	
	
	public class NtkTickRange : com.ibm.disthub2.impl.gd.RangeObject
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const byte NTYPE = 5;
		
		public const byte CpTYPE = 6;
		
		public const byte CsTYPE = 7;
		
		public byte type;
		
		public bool force;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 131, 99, 104, 103, 103, 103})]
		public NtkTickRange(byte b, long l1, long l2) {
			int i = (sbyte)b;
			this.type = (byte)i;
			this.startstamp = l1;
			this.endstamp = l2;
		}
	}
}
#pragma warning restore 1591
