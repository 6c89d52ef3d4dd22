/*
 * Plain holder pairing an EdgeOutputStreamInfo owner with a registration flag and the DSStreamInfo
 * it concerns; it has no behaviour beyond holding these three values.
 */
namespace com.ibm.disthub2.impl.gd
{
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.SourceFileAttribute("EdgeOutputStreamInfo.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class StreamRegistration : global::java.lang.Object
	{
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 158, 25, 179, 111, 103, 103 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal StreamRegistration(object owner, bool reg, com.ibm.disthub2.impl.durable.DSStreamInfo dss)
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(owner, typeof(StreamRegistration).TypeHandle, "com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			// Converting reg to an int flag and back leaves the value unchanged: true stays true
			// and false stays false.
			int flag = (reg ? 1 : 0);
			this.owner = owner;
			this.reg = flag != 0;
			this.dss = dss;
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private object owner;
		
		/// <summary>
		/// Set once from the constructor argument; because it is internal, other classes in the
		/// assembly can change it.
		/// </summary>
		internal bool reg;
		
		internal com.ibm.disthub2.impl.durable.DSStreamInfo dss;
	}
}
