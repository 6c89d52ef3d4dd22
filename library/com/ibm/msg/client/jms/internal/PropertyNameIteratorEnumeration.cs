/*
 * Exposes a java.util.Iterator of property names as a java.util.Enumeration, for use by
 * JmsReadablePropertyContextImpl.getPropertyNames. The wrapper keeps no position of its own.
 * hasMoreElements and nextElement both forward to the same iterator, so the order of names and the
 * end of the sequence come entirely from that iterator.
 */
namespace com.ibm.msg.client.jms.@internal
{
	[IKVM.Attributes.InnerClassAttribute(null, 0)]
	[IKVM.Attributes.ImplementsAttribute(new string[]{"java.util.Enumeration"})]
	[IKVM.Attributes.EnclosingMethodAttribute("com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "getPropertyNames", "()Ljava.util.Enumeration;")]
	[IKVM.Attributes.SourceFileAttribute("JmsReadablePropertyContextImpl.java")]
	[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
	internal sealed class PropertyNameIteratorEnumeration : java.lang.Object, java.util.Enumeration
	{
		
		// The supplied iterator is held by reference, so anything else advancing it also moves
		// this enumeration.
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final)]
		internal java.util.Iterator iterator;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final)]
		internal JmsReadablePropertyContextImpl context;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(303)]
		internal PropertyNameIteratorEnumeration(JmsReadablePropertyContextImpl outer, java.util.Iterator names)
		{
			context = outer;
			iterator = names;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 185, 108 })]
		public bool hasMoreElements()
		{
			// The boolean goes through an int and back, but the result is always exactly
			// iterator.hasNext().
			int hasNext = iterator.hasNext()?1:0;
			return hasNext != 0;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 190, 108 })]
		public object nextElement()
		{
			// At the end of the sequence this does whatever the iterator's next does, which under
			// the Iterator contract is to throw NoSuchElementException.
			return iterator.next();
		}
	}
}
