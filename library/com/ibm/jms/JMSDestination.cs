namespace com.ibm.jms
{
	/// <summary>
	/// Marks the destinations of this provider (MQDestination implements it); it adds nothing to
	/// javax.jms.Destination.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "javax.jms.Destination" })]
	public interface JMSDestination : global::javax.jms.Destination
	{
	}
}
