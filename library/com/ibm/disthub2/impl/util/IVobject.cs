/*
 * Holds one public mutable int, v, which stays 0 unless given to the constructor.
 */
using System;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.util
{
	public class IVobject : java.lang.Object
	{
		public IVobject()
		{
		}

		public IVobject(int v)
		{
			this.v = v;
		}

		static IVobject()
		{
			debug = new DebugObject("IVobject");
		}

		private static DebugObject debug;

		public int v;
	}
}
