/*
 * Compile-time constants: debugEnabled is true, and release holds a fixed digit string.
 */
namespace com.ibm.disthub2.spi
{
	public interface BuildConstants
	{
		const bool debugEnabled = true;
		const string release = "20030103180607";
	}
}
