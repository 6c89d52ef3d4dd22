/*
 * Declares an empty internal sealed class whose only members are a private constant identification
 * string and a constructor with an empty body, so instances hold no state and do no work.
 */
namespace com.ibm.msg.client.commonservices.j2se.wmqsupport
{
	[global::IKVM.Attributes.SourceFileAttribute("TracerImpl.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class TracerImpl_dummy
		: global::java.lang.Object
	{
		private const global::System.String tail = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/wmqsupport/TracerImpl.java";
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(148)]
		internal TracerImpl_dummy() {}
	}
}
