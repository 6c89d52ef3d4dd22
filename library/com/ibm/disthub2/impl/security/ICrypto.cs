/*
 * Declares crypto helpers: random returns a byte array from an int, and hmac returns a byte array
 * computed from two byte arrays, plus a constant notice string.
 */
namespace com.ibm.disthub2.impl.security
{
	public interface ICrypto
	{
		const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

		byte[] random(int i);
		byte[] hmac(byte[] barr1, byte[] barr2);
	}
}
