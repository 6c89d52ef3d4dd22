/*
 * Keeps NtkDTick objects in a FastHashtable keyed by each object's t, so a tick can be checked for
 * membership by its number. Entries go in through accumCuriousD. They leave through
 * removeCuriousD, which also runs the entry's removed() hook, or through forgetCuriousD and clear,
 * which do not.
 */
#pragma warning disable 109, 1591, 612
#pragma warning disable 114
namespace com.ibm.disthub2.impl.gd
{
	using global::java.lang;
	
	
	public class NtkDTickTable : java.lang.Object
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		internal com.ibm.disthub2.impl.util.FastHashtable table;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 187, 104, 107})]
		public NtkDTickTable() {
			table = new com.ibm.disthub2.impl.util.FastHashtable();
		}
		
		/// <summary>
		/// Uses the value of ndt.t at the moment of the call as the key; changing t later does not
		/// move the entry.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {4, 115})]
		public virtual void accumCuriousD(NtkDTick ndt)
		{
			table.put(ndt.t, ndt);
		}
		
		/// <summary>
		/// Returns true only when the table yields a non-null entry for l.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {12, 109, 99, 130})]
		public virtual bool lookupCuriousD(java.lang.Long l)
		{
			object o = table.get(l);
			if (o == null) {
				return false;
			} 
			return true;
		}
		
		/// <summary>
		/// Takes out the entry for l and, if one was present, calls its removed() hook; a key that
		/// is absent does nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {25, 114, 99, 104})]
		public virtual void removeCuriousD(java.lang.Long l)
		{
			NtkDTick ndt = (NtkDTick)table.remove(l);
			if (ndt != null) {
				ndt.removed();
			} 
		}
		
		/// <summary>
		/// Removes by ndt.t without calling removed(), unlike removeCuriousD.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {35, 114})]
		public virtual void forgetCuriousD(NtkDTick ndt)
		{
			table.remove(ndt.t);
		}
		
		/// <summary>
		/// Empties the table without running the removed() hook of any dropped entry.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {42, 109})]
		public virtual void clear()
		{
			table.clear();
		}
	}
}
#pragma warning restore 1591
