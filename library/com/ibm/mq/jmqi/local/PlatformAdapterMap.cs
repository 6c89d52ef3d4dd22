using System;

namespace com.ibm.mq.jmqi.local
{
	/// <summary>
	/// Which adapter family LocalMQ.getAdapter builds for each platform, by the platform's
	/// ordinal: 1 z/OS, 2 IBM i, 3 Windows, 0 (the default adapter) for the others.
	/// </summary>
	internal static class PlatformAdapterMap
	{
		internal static readonly int[] AdapterIndexByPlatform;

		static PlatformAdapterMap()
		{
			AdapterIndexByPlatform = new int[com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_UNKNOWN.ordinal() + 1];
			AdapterIndexByPlatform[com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_ZSERIES.ordinal()] = 1;
			AdapterIndexByPlatform[com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_ISERIES.ordinal()] = 2;
			AdapterIndexByPlatform[com.ibm.msg.client.commonservices.cssystem.CSSystem.Platform.OS_WINDOWS.ordinal()] = 3;
		}
	}
}
