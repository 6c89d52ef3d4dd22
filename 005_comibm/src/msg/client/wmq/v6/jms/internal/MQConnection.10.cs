namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQConnection
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void amc()
		{
		}

		// The .NET deserialization constructor the subclasses chain to.
		[IKVM.Attributes.HideFromJava]
		protected MQConnection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
