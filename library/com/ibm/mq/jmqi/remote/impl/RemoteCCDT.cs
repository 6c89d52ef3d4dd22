using System;

namespace com.ibm.mq.jmqi.remote.impl
{
	/// <summary>A channel definition table the client transport reads from a file.</summary>
	public class RemoteCCDT : com.ibm.mq.jmqi.system.@internal.CCDT
	{
		private readonly java.io.File ccdtFile;

		public RemoteCCDT(JmqiEnvironment env, java.net.URL url)
			: base(env, url)
		{
			ccdtFile = url == null ? null : new java.io.File(url.getPath());
		}

		/// <summary>The file the table was read from.</summary>
		public virtual java.io.File getCCDTFile()
		{
			return ccdtFile;
		}
	}
}
