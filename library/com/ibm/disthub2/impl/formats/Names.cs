/*
 * Name tree for ColumnDef.setNames; subNames holds one entry per choice.
 */
using System;

namespace com.ibm.disthub2.impl.formats
{
	public sealed class Names : java.lang.Object
	{
		
		public Names(string str, Names[] narr) {
			name = str;
			subNames = narr;
		}

		public string name;
		public Names[] subNames;
	}
}
