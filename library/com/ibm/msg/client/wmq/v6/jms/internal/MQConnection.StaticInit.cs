namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQConnection
	{
		// The class initialiser: the group objects that keep the non-XA and the XA queue manager
		// connections apart (the connection request infos compare their group), the assertion
		// flag (set when assertions are disabled, as MQSession's), and the names under which the
		// header data size and sweep time are registered in the property store.
		static MQConnection()
		{
			nonXAConnectionGroup = new java.lang.Object();
			xaConnectionGroup = new java.lang.Object();
			assertionsDisabled = !ikvm.@internal.ClassLiteral<MQConnection>.Value.desiredAssertionStatus();
			HEADERSIZE_PROPERTY = "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection.headerDataSize"; // Value assigned here
			SWEEPTIME_PROPERTY = "com.ibm.msg.client.wmq.v6.jms.internal.MQConnection.sweep_time"; // Value assigned here
		}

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
