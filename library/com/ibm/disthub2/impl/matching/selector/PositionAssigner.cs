/*
 * Gives every identifier with the same type and name one shared ordinal position, numbered from 0
 * in the order first seen. Each of types -6, -5 and 0 gets its own key prefix, and every other
 * type except 4 shares the prefix N. Identifiers of type 4 are left unchanged.
 */
namespace com.ibm.disthub2.impl.matching.selector
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
    using IKVM.Runtime;

    public sealed class PositionAssigner:java.lang.Object
	{
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		private com.ibm.disthub2.impl.util.FastHashtable positions;
		private int nextPosition;
 
		[LineNumberTable(new byte[] { 159, 158, 168, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PositionAssigner()
		{
            positions = new com.ibm.disthub2.impl.util.FastHashtable();
			nextPosition = 0;
		}
		
		/// <summary>
		/// For example, x of type 0 maps to "U:x" and gets 0, a second x of type 0 also gets 0, and
		/// x of type -5 maps to "S:x" and gets 1.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 169, 98, 159, 14, 127, 1, 130, 127, 1, 130, 127, 1, 130, 130, 159, 1, 99, 114, 99, 126, 142, 172 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  assign(com.ibm.disthub2.impl.matching.selector.Identifier i)
		{
			System.String key = null;
			int type = i.type;
			if (type == -6)
			{
				key = "B:" + i.name;
			}
			else if (type == -5)
			{
				key = "S:" + i.name;
			}
            else if (type == 0)
            {
                key = "U:" + i.name;
            }
			else if (type != 4)
			{
				key = "N:" + i.name;
			}
			if (key != null)
			{
				System.Object o = positions.get(key);
				if (o == null)
				{
					o = new java.lang.Integer(nextPosition++);
					positions.put(key, o);
				}
				i.ordinalPosition = ((java.lang.Integer) o).intValue();
			}
		}
	}
}
