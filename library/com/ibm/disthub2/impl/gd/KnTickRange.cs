/*
 * Represents one range of ticks [startstamp, endstamp] tagged with one of five kinds, 0 to 4, that
 * printIt shows as the letters Q, S, D, V and L. It can sit in a doubly linked list through its
 * prev and next links. The static factories build it: newQTick and newSTick cover a span, newDTick
 * and newVTick cover a single tick, and only newVTick attaches a payload in value. The constructor
 * sets the bounds and the type, clears value and vDiscarded, and checks that the start does not
 * exceed the end.
 */
#pragma warning disable 109, 1591, 612
#pragma warning disable 114
namespace com.ibm.disthub2.impl.gd
{
	using global::java.lang;
	
	
	[global::IKVM.Attributes.ImplementsAttribute("com.ibm.disthub2.impl.gd.DoublyLinkedListElement")]
	public class KnTickRange : com.ibm.disthub2.impl.gd.RangeObject, DoublyLinkedListElement
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const byte QTYPE = 0;
		
		public const byte STYPE = 1;
		
		public const byte DTYPE = 2;
		
		public const byte VTYPE = 3;
		
		public const byte LTYPE = 4;
		
		/// <summary>
		/// Kind of the range, one of QTYPE to LTYPE; printIt shows any other value as *.
		/// </summary>
		public byte type;
		
		/// <summary>
		/// Payload; only newVTick sets it, and it stays null for ranges built by the other
		/// factories or by the constructor.
		/// </summary>
		public object value;
		
		/// <summary>
		/// Starts false in the constructor; nothing in this class changes it afterwards.
		/// </summary>
		public bool vDiscarded;
		
		/// <summary>
		/// Neighbour links, changed only through setPrev and setNext. Those setters do not update
		/// the neighbour's own link, so the caller must keep both directions in step.
		/// </summary>
		private DoublyLinkedListElement prev;
		
		private DoublyLinkedListElement next;
		
		/// <summary>
		/// Formats the range as "[letter start, end] " with a trailing space. For example, a D tick
		/// at 42 gives "[D 42, 42] ".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {6, 102, 105, 104, 106, 104, 106, 104, 106, 104, 106, 134, 127, 48})]
		public virtual string printIt()
		{
			string s = "*";
			if ((sbyte)type == 0) {
				s = "Q";
			} else if ((sbyte)type == 1) {
				s = "S";
			} else if ((sbyte)type == 2) {
				s = "D";
			} else if ((sbyte)type == 3) {
				s = "V";
			} else if ((sbyte)type == 4) {
				s = "L";
			} 
			return new java.lang.StringBuffer().append("[").append(s).append(" ").append(startstamp).append(", ").append(endstamp).append("] ").toString();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(79)]
		public static com.ibm.disthub2.impl.gd.KnTickRange newQTick(long l1, long l2) {
			return new com.ibm.disthub2.impl.gd.KnTickRange(0, l1, l2);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(76)]
		public static com.ibm.disthub2.impl.gd.KnTickRange newSTick(long l1, long l2) {
			return new com.ibm.disthub2.impl.gd.KnTickRange(1, l1, l2);
		}
		
		/// <summary>
		/// A D tick is a single-tick range: start and end are both l.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(73)]
		public static com.ibm.disthub2.impl.gd.KnTickRange newDTick(long l) {
			return new com.ibm.disthub2.impl.gd.KnTickRange(2, l, l);
		}
		
		/// <summary>
		/// The kind is cast through sbyte and back, which leaves the values 0 to 4 unchanged.
		/// Assert.condition receives l1 &lt;= l2, so a reversed pair such as (10, 5) fails that
		/// check, while equal bounds form a one-tick range.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 131, 131, 8, 167, 108, 103, 103, 103, 103})]
		public KnTickRange(byte b, long l1, long l2) {
			int i = (sbyte)b;
			this.vDiscarded = false;
			com.ibm.disthub2.impl.util.Assert.condition(l1 <= l2);
			this.type = (byte)i;
			this.startstamp = l1;
			this.endstamp = l2;
			this.value = null;
		}
		
		/// <summary>
		/// Builds a one-tick range of kind VTYPE, then stores obj in value as given, with no null
		/// check.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {32, 105, 103})]
		public static com.ibm.disthub2.impl.gd.KnTickRange newVTick(long l, object obj) {
			com.ibm.disthub2.impl.gd.KnTickRange ktr = new com.ibm.disthub2.impl.gd.KnTickRange(3, l, l);
			ktr.value = obj;
			return ktr;
		}
		
		public virtual DoublyLinkedListElement getPrev() {
			return prev;
		}
		
		public virtual DoublyLinkedListElement getNext() {
			return next;
		}
		
		public virtual void setPrev(DoublyLinkedListElement dlle) {
			prev = dlle;
		}
		
		public virtual void setNext(DoublyLinkedListElement dlle) {
			next = dlle;
		}
	}
}
#pragma warning restore 1591
