/*
 * Stores StampPair objects in a FastHashtable, each keyed by its pid wrapped in a java.lang.Long.
 */
using System;
using java.io;
using java.lang;
using java.util;

#pragma warning disable 109

namespace com.ibm.disthub2.impl.util
{
	#region
	//========================================================================
	public class StampPairVector : java.lang.Object
	{
		#region
		internal FastHashtable sv;
		#endregion

		#region
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 177, 104, 113})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StampPairVector():base()
			{
				// The table starts with initial capacity 4 and load factor 0.75.
				this.sv = new FastHashtable(4, 0.7500F);
				return ;
			}
		
		/// <summary>
		/// The key is a new Long built from sp.pid, so sp must not be null or the field access
		/// fails before put runs.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 182, 113, 110})]
		public virtual void  insert(StampPair sp)
			{
				java.lang.Long key = new java.lang.Long(sp.pid);
				this.sv.put(key, sp);
				return ;
			}
		#endregion
	}
	#endregion
}
