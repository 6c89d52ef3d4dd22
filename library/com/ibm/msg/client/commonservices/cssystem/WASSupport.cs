namespace com.ibm.msg.client.commonservices.cssystem
{
	/// <summary>
	/// Support for running inside an application server: the server's runtime helper, which the
	/// server hands over as the property com.ibm.mq.connector.JCARuntimeHelper.
	/// </summary>
	public class WASSupport : java.lang.Object
	{
		/// <summary>What the application server tells of its environment and transactions.</summary>
		public interface WASRuntimeHelper
		{
			/// <summary>The server environment flags.</summary>
			int getEnvironment();

			/// <summary>The id of the local RRS transaction, or -1 when there is none.</summary>
			long getLocalRRSTranId();
		}

		private WASSupport()
		{
		}
	}
}
