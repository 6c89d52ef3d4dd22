/*
 * Priority-queue entry built on PriorityQueueNode with the given time, carrying a subscriber end
 * object and its name. The constructor checks the subend argument against SubEnd before storing
 * it; toString starts a "(" buffer and then throws NoClassDefFoundError naming SubEnd.
 */
namespace com.ibm.disthub2.impl.gd
{
	[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
	[global::IKVM.Attributes.SourceFileAttribute("EdgeOutputStreamInfo.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class SubscriberQueueNode : com.ibm.disthub2.impl.util.PriorityQueueNode
	{
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 157, 168, 81, 105, 103, 103 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal SubscriberQueueNode(long time, object subend, string subName)
			:
			base(time)
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(subend, typeof(SubscriberQueueNode).TypeHandle, "com.ibm.disthub2.impl.server.SubEnd");
			this.subend = subend;
			this.subName = subName;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(1950)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// The partial buffer is discarded when the throw happens, so no string is ever
			// returned.
			new global::java.lang.StringBuffer().append("(");
			_ = subend;
			throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.SubEnd");
		}
		
		internal object subend;
		
		internal string subName;
		
		/// <summary>
		/// Calls PriorityQueueNode.rh() once, before the first use of this type.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		static SubscriberQueueNode()
		{
			com.ibm.disthub2.impl.util.PriorityQueueNode.rh();
		}
	}
}
