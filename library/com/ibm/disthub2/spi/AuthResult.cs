/*
 * Holds an authentication outcome in public fields: the principal, metadata properties and a
 * shared secret as bytes.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.disthub2.spi
{
	
	public class AuthResult : java.lang.Object
	{
		public Principal authPrincipal;
		
		public global::java.util.Properties authMetaData;
		
		public byte[] sharedSecret;
		
		[LineNumberTable(38)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthResult()
		{
		}
	}
}
