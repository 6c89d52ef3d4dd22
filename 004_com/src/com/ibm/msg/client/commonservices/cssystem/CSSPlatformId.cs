namespace com.ibm.msg.client.commonservices.cssystem
{
	/// <summary>The platform ordinals of CSSystem.Platform, as constants for switch cases.</summary>
	public sealed class CSSPlatformId
	{
		public const int WINDOWS = 0; // Value assigned here
		public const int UNIX = 1; // Value assigned here
		public const int ZOS = 2; // Value assigned here
		public const int OS400 = 3; // Value assigned here
		public const int NSS = 4; // Value assigned here
		public const int UNKNOWN = 5; // Value assigned here

		private CSSPlatformId()
		{
		}
	}
}
