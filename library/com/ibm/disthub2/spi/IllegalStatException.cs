using System;

namespace com.ibm.disthub2.spi{
	
	/// <summary>
	/// Thrown for a statistics key the broker does not recognise.
	/// </summary>
	[Serializable]
	public class IllegalStatException:java.lang.Exception
	{
		
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary> IllegalStatException
		/// </summary>
		public IllegalStatException():base()
		{
			return ;
		}
		
		/// <summary> Construct a new IllegalStatException
		/// with the specified String as an explanation.
		/// </summary>
		/// <param name="str">The description of the error.
		/// </param>
		public IllegalStatException(System.String str):base(str)
		{
			return ;
		}
	}
}
