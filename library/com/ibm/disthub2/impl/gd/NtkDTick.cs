/*
 * Holds a tick number t, which NtkDTickTable uses as the key when it stores the object. It also
 * has a removed() hook that does nothing here; NtkDTickTable.removeCuriousD calls it after taking
 * the entry out, and subclasses can override it.
 */
#pragma warning disable 109, 1591, 612
#pragma warning disable 114
namespace com.ibm.disthub2.impl.gd
{
	using java.lang;
	
	
	public class NtkDTick : java.lang.Object
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public java.lang.Long t;
		
		public virtual void removed() {}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(32)]
		public NtkDTick() {}
	}
}
#pragma warning restore 1591
