namespace com.ibm.msg.client.commonservices.@internal
{
	/// <summary>
	/// Names the change in the common-services configuration that CSIEventListeners are told of.
	/// </summary>
	public class ConfigurationChangedEvent : java.lang.Object
	{
		private readonly string description;

		public ConfigurationChangedEvent(string description)
		{
			this.description = description;
		}

		public override string toString()
		{
			return description;
		}
	}
}
