namespace com.ibm.disthub2.impl.crypto.nonexport.cl3
{
	/// <summary>
	/// A failure inside the crypto library, identified by its error code.
	/// </summary>
	[System.Serializable]
	public class CL3Exception : java.lang.Exception
	{
		private readonly int code;

		public CL3Exception(int code) : base("CL3 error 0x" + ((uint)code).ToString("x8"))
		{
			this.code = code;
		}
	}
}
