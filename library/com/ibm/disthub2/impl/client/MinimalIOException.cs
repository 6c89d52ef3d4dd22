using System;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.client
{
	
	/// <summary>  An exception indicating an unplanned shutdown of the connection system,
	/// including network shutdown or connection system shutdown.
	/// 
	/// </summary>
	
	[Serializable]
	public class MinimalIOException : java.io.IOException
	{
		/// <summary>
		/// Holds int.MaxValue until a constructor sets it. Both constructors set it from their
		/// argument.
		/// </summary>
		internal int errorcode = int.MaxValue;
		
		public MinimalIOException(int i, System.String str):base(str)
		{
			this.errorcode = i;
		}
		
		public MinimalIOException(int i):base()
		{
			this.errorcode = i;
		}
		
		/// <summary>
		/// Returns the code given at construction, such as -30 when the monitor reaps a connection.
		/// </summary>
		public virtual int getErrorCode()
		{
			return errorcode;
		}
	}
}
