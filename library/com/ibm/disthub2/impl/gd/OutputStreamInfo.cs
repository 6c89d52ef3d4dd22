/*
 * Abstract base for the output side of a stream between two cellules of a StreamGraph. It holds
 * the ack and release prefixes, knowledge tables and a curiosity stream, and declares the
 * accumulate, ack, release and nack operations that subclasses implement against that state.
 * Subclasses and the nested handle classes share the static debug object for conditional logging.
 */
namespace com.ibm.disthub2.impl.gd
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.ServerLogConstants"
	})]
	public abstract class OutputStreamInfo : global::java.lang.Object, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		private const string copyright = "Licensed Material - Property of Example Vendor \n5648-C63 (c) Copyright Example Vendor Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with Example Vendor Corp.";

		public abstract bool accumV(object j, object mpsp);

		public abstract bool accumS(object j, object mpsp);

		public abstract void processAckExpected(long l, object mpsp);

		public abstract void processReleaseExpected(long l, object mpsp);

		public abstract bool accumPreValue(object j, com.ibm.disthub2.impl.gd.KnIncrement ki, object mpsp);

		public abstract bool accumSilence(com.ibm.disthub2.impl.formats.bridge.Silence s, com.ibm.disthub2.impl.gd.KnIncrement ki, object mpsp);

		public abstract bool accumAckPrefix(long l);

		public abstract bool accumReleasePrefix(long l);

		public abstract void nackReceived(com.ibm.disthub2.impl.formats.bridge.Nack n, bool b, object mpsp);

		public abstract long getLprefix();

		public abstract void releaseMemory();
		
		// Records the container and the from/to cellules, starts both prefixes at 0, and creates
		// the curiosity stream (initialised with 100) and the tick table; oknstream and oknvticks
		// stay null here. The FastVector argument is only reset.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 124, 69, 104, 103, 103, 135, 104, 136, 107, 139, 109, 105 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OutputStreamInfo(string str, com.ibm.disthub2.impl.gd.StreamGraph sg, short s1, short s2, com.ibm.disthub2.impl.util.FastVector fv)
		{
			int toValue = s2;
			int fromValue = s1;
			container = sg;
			toCellule = (short)toValue;
			fromCellule = (short)fromValue;
			oack = 0L;
			orelease = 0L;
			ocurious = new com.ibm.disthub2.impl.gd.NtkStream();
			ontkdticks = new com.ibm.disthub2.impl.gd.NtkDTickTable();
			ocurious.init(100);
			fv.reset();
		}
		
		// Returns the larger value; on a tie l2 is returned, which is the same number. For
		// example, max(3, 7) = 7.
		protected internal static long max(long l1, long l2)
		{
			return l1 <= l2 ? l2 : l1;
		}
		
		// Mirror of max: for example, min(3, 7) = 3, and on a tie l2 is returned.
		protected internal static long min(long l1, long l2)
		{
			return l1 >= l2 ? l2 : l1;
		}

		internal com.ibm.disthub2.impl.gd.StreamGraph container;

		internal short toCellule;

		internal short fromCellule;

		internal com.ibm.disthub2.impl.gd.KnStream oknstream;

		internal com.ibm.disthub2.impl.gd.KnVTickTable oknvticks;

		internal com.ibm.disthub2.impl.gd.NtkStream ocurious;

		internal com.ibm.disthub2.impl.gd.NtkDTickTable ontkdticks;

		// Acknowledged prefix; starts at 0 in the constructor.
		internal long oack;

		internal long orelease;
		
		// Not set in this class; callers test debugIt(level) before building messages, so disabled
		// levels cost no string work.
		protected internal static com.ibm.disthub2.impl.client.DebugObject debug;
	}
}
