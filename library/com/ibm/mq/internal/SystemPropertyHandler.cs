namespace com.ibm.mq.@internal
{
	/// <summary>
	/// The property handler the queue manager classes give the JMQI environment: settings come
	/// from the system properties; null when not set.
	/// </summary>
	public class SystemPropertyHandler : java.lang.Object, com.ibm.mq.jmqi.JmqiPropertyHandler
	{
		public virtual string getProperty(string name)
		{
			return java.lang.System.getProperty(name);
		}
	}
}
