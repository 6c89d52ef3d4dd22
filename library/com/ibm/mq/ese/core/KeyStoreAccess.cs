/*
 * Declares read access to a key store addressed by alias strings: retrieving private keys,
 * certificates and chains, listing and testing aliases, telling key entries from certificate
 * entries, and reporting the store type and provider. Every method except getType, getProvider and
 * toString declares AMBIException, so callers of the lookups must be ready to handle it.
 */
namespace com.ibm.mq.ese.core
{
	public interface KeyStoreAccess
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/core/KeyStoreAccess.java";

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		java.security.PrivateKey getPrivateKey(string str);

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		java.security.cert.X509Certificate getCertificate(string str);

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		java.security.PrivateKey getPrivateKey(string str1, string str2);

		/// <summary>
		/// Returns a raw java.util.Enumeration, so each element arrives as object and the caller
		/// must cast it.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		java.util.Enumeration aliases();

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		bool containsAlias(string str);

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		java.security.cert.Certificate[] getCertificateChain(string str);

		string getType();

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		bool isCertificateEntry(string str);

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		bool isKeyEntry(string str);

		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		java.security.cert.X509Certificate[] getCertificates(java.util.List l, bool b);

		string getProvider();
		string toString();
	}
}
