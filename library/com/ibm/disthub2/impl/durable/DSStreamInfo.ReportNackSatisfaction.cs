using System;

namespace com.ibm.disthub2.impl.durable
{
	public partial class DSStreamInfo
	{
		/// <summary>
		/// Takes l, the time in ms from sending a nack to its satisfaction, as a sample of the nack
		/// round trip. The mean and the mean deviation are smoothed with the gains g and h, and the
		/// repeat interval (getNRTInterval) becomes the mean plus four deviations.
		/// </summary>
		internal virtual void reportNackSatisfaction(long l)
		{
			lock (nrtLock)
			{
				long err = l - nrtMean;
				nrtMean = (int) (nrtMean + g * err);
				nrtDev = (int) (nrtDev + h * (System.Math.Abs(err) - nrtDev));
				nrtEstimated = nrtMean + 4 * nrtDev;
			}
			if (debug.debugIt(128))
			{
				debug.debug(-172628506547309L, "reportNackSatisfaction", "sample=" + l + ",mean=" + nrtMean + ",dev=" + nrtDev + ",estimated=" + nrtEstimated);
			}
		}
	}
}
