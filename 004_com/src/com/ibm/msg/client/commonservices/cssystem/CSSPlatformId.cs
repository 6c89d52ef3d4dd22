namespace com.ibm.msg.client.commonservices.cssystem
{
	/// <summary>The platform ordinals of CSSystem.Platform, as constants for switch cases.</summary>
	public sealed class CSSPlatformId
	{
		public const int WINDOWS = 0;
		public const int UNIX = 1;
		public const int ZOS = 2;
		public const int OS400 = 3;
		public const int NSS = 4;
		public const int UNKNOWN = 5;

		private CSSPlatformId()
		{
		}
	}
}
