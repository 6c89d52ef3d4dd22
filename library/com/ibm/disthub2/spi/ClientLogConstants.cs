/*
 * Adds long-valued constants to those inherited from LogConstants and BuildConstants.
 */
namespace com.ibm.disthub2.spi
{
	public interface ClientLogConstants : LogConstants, BuildConstants
	{
		/// <summary>
		/// LOGM_SERVICE is exactly 2^53, a single set bit. All values here are long and exceed int
		/// range, so narrowing any of them to int loses it.
		/// </summary>
		const long LOGM_SERVICE = 9007199254740992L;

		const long LOG_CNFERROR_MAXCRT = 18054161409129114L;

		const long LOG_CNFERROR_PINGMULT = 18063217281625150L;

		const long LOG_CNFERROR_PINGMIN = 18054007676077718L;

		const long LOG_CNFERROR_EXPMSG = 18079543986522840L;

		const long LOG_CNFERROR_MSGSIZE = 18073413546909307L;

		const long LOG_CNFERROR_MSGSIZE2 = 18049976867431774L;
		
		const long LOG_CRYPTO_LIBINSTERR = 1217109667145409L;
		
		const long LOG_CRYPTO_LIBINSTERR_FATAL = 1193193450557935L;
		
		const long LOG_AUTH_QOPPIC = 1218236852071002L;
		
		const long LOG_MSGLSTNR_ERR = 613844851112205L;
	}
}
