using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.durable.pfs
{
	/// <summary>
	/// Writes the D records of one pubend into its log stream (PubendInfo.lstream) for the
	/// persistent filtering service. The log stream is a class of the broker's log library, which
	/// this client does not hold: like the service's own calls into it, the calls that reach the
	/// stream report it as missing.
	/// </summary>
	public class AFilteredWriteStream : object, FilteredWriteStream, ServerLogConstants, ClientLogConstants, LogConstants, BuildConstants
	{
		internal long p;

		internal java.lang.Long pl;

		internal APersistentFilteringService.PubendInfo pinfo;

		internal APersistentFilteringService pfs;

		public AFilteredWriteStream(long l, APersistentFilteringService.PubendInfo apfspi, APersistentFilteringService apfs)
		{
			this.p = l;
			this.pl = apfspi.pl;
			this.pinfo = apfspi;
			this.pfs = apfs;
		}

		public virtual long logD(object dav, long protocolBackpointer, FastVector fv)
		{
			IKVM.Runtime.ByteCodeHelper.DynamicCast(dav, typeof(AFilteredWriteStream).TypeHandle, "com.ibm.disthub2.impl.server.DestinationAttributesVector");
			com.ibm.disthub2.impl.util.log.LogStreamTS stream = (com.ibm.disthub2.impl.util.log.LogStreamTS) this.pinfo.lstream;
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.util.log.LogStreamTS");
		}

		public virtual void chop(long bp)
		{
			com.ibm.disthub2.impl.util.log.LogStreamTS stream = (com.ibm.disthub2.impl.util.log.LogStreamTS) this.pinfo.lstream;
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.util.log.LogStreamTS");
		}

		public virtual void registerCallback(object lcb)
		{
			IKVM.Runtime.ByteCodeHelper.DynamicCast(lcb, typeof(AFilteredWriteStream).TypeHandle, "com.ibm.disthub2.impl.util.log.LogCallBack");
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.util.log.LogStreamTS");
		}

		public virtual int getNumBufferedWrites()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.util.log.LogStreamTS");
		}

		public virtual void releaseMemory()
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.util.log.LogStreamTS");
		}
	}
}
