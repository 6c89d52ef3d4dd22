namespace com.ibm.msg.client.commonservices.@internal
{
	/// <summary>
	/// Told of changes in the common-services configuration, among them the one made when the
	/// common-services implementation has been loaded.
	/// </summary>
	public interface CSIEventListener
	{
		void configurationChanged(ConfigurationChangedEvent configurationChangedEvent);
	}
}
