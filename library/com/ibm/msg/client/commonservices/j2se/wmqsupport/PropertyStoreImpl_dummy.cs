/*
 * Declares an empty internal sealed class with no behaviour of its own, holding only a private
 * constant identification string.
 */
namespace com.ibm.msg.client.commonservices.j2se.wmqsupport
{
	[global::IKVM.Attributes.SourceFileAttribute("PropertyStoreImpl.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class PropertyStoreImpl_dummy
		: global::java.lang.Object
	{
		private const global::System.String tail = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/wmqsupport/PropertyStoreImpl.java";
		
		/// <summary>
		/// The constructor's body is empty and the class declares no fields besides the constant,
		/// so instances carry no state.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(133)]
		internal PropertyStoreImpl_dummy() {}
	}
}
