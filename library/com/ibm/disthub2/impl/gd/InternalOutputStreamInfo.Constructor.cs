namespace com.ibm.disthub2.impl.gd
{
	using FastVector = com.ibm.disthub2.impl.util.FastVector;

	public partial class InternalOutputStreamInfo
	{
		/// <summary>
		/// The outgoing stream of sg from s1 to cellule s2. Its knowledge stream and value table
		/// start empty, as releaseMemory makes them again (fv is the base's scratch vector), and the
		/// stream is registered for the lock-waiting statistics.
		/// </summary>
		public InternalOutputStreamInfo(StreamGraph sg, short s1, short s2, FastVector fv) : base("InternalOutputStreamInfo", sg, s1, s2, fv)
		{
			oknstream = new KnStream();
			oknstream.init(100, fv);
			oknvticks = new KnVTickTable(100);
			// One flag per tracking id of the dispatch threads (ids are handed out compactly from
			// 0), and one stats slot per possible count of waiters, 0 to flags.Length.
			flags = new int[64];
			stats = new int[flags.Length + 1];
			com.ibm.disthub2.impl.admin.GDStats.createdIOSI(this);
		}
	}
}
