namespace com.ibm.msg.client.commonservices.cssystem
{
	/// <summary>The platform ordinals of CSSystem.Platform, as constants for switch cases.</summary>
	public sealed class CSSPlatformId
	{
		public const int ZOS = 2; // Value assigned here
		public const int OS400 = 3; // Value assigned here

		private CSSPlatformId()
		{
		}
	}
}
