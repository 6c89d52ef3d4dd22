/*
 * Publicly forwards to AddDLL.LoadDLL to set the folder and resolver.
 */
using MQPUT;

namespace MQPUT
{
	public class Initialize
    {
		public static void LoadDLL(string DLLFolder="")
		{
			AddDLL.LoadDLL(DLLFolder);
		}
	}
}
