using System;

namespace com.ibm.disthub2.spi{
	
	/// <summary>
	/// Thrown when accepting another connection would go past the configured limit. Only the
	/// message constructor exists, so a description must always be given.
	/// </summary>
	[Serializable]
	public class ConnectionLimitExceededException:java.lang.Exception
	{
		
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary> Construct a new ConnectionLimitExceededException
		/// with the specified String as an explanation.
		/// </summary>
		/// <param name="str">The description of the error.
		/// </param>
		public ConnectionLimitExceededException(System.String str):base(str)
		{
			return ;
		}
	}
}
