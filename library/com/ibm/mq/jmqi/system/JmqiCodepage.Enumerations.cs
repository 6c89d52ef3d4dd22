/*
 * Exposes the keys of two static lookup tables, byCcsid and byCharset, as enumerations, so callers
 * can list the CCSIDs and character-set names those tables hold.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.mq.jmqi.system
{
	public partial class JmqiCodepage : global::java.lang.Object
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(226)]
		[Modifiers(Modifiers.Public | Modifiers.Static)]
		public static global::java.util.Enumeration getCCSIDs()
		{
			return byCcsid.keys();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static)]
		[LineNumberTable(232)]
		public static global::java.util.Enumeration getCharSetNames()
		{
			return byCharset.keys();
		}
	}
}
