namespace com.ibm.disthub2.impl.gd
{
	public partial class KnStream
	{
		// The tick types a knowledge stream holds, as DSStreamInfo reads them from its ranges: the
		// KnTickRange types Q, S, D and L.
		public const int KS_CpTICK_Q = KnTickRange.QTYPE;

		public const int KS_CpTICK_S = KnTickRange.STYPE;

		public const int KS_CpTICK_D = KnTickRange.DTYPE;

		public const int KS_CpTICK_L = KnTickRange.LTYPE;
	}
}
