/*
 * Adapts a CSHashtable to the Enumeration interface by iterating the key set of the table that
 * CSHashtable.GetTable returns. The iterator is fetched once at construction, so each enumerator
 * makes one pass.
 */
using java.lang;
using java.util;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.commonservices.collections
{
	internal sealed class KeyEnumerator : Object, Enumeration
	{
		private readonly Iterator it;

		internal CSHashtable Source;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object nextElement()
		{
			return this.it.next();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasMoreElements()
		{
			return this.it.hasNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal KeyEnumerator(CSHashtable cSHashtable)
		{
			this.Source = cSHashtable;
			this.it = CSHashtable.GetTable(this.Source).keySet().iterator();
		}
	}
}
