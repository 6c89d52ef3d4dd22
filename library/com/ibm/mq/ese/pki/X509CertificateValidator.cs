using System;
using com.ibm.mq;
using com.ibm.mq.headers;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.query;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.pcf;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.j2se.channel.channel;
using com.ibm.msg.client.commonservices.j2se.channel.exception;
using com.ibm.msg.client.commonservices.j2se.wsocket;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.jms.jndi;
using com.ibm.mq.constants;
using com.ibm.mq.ese.core;
using com.ibm.mq.ese.debug;
using com.ibm.mq.ese.mcast;
using com.ibm.mq.ese.pki;
using com.ibm.wsif.util;
using com.ibm.ws.logging;
using com.ibm.ws.security.core.crl;
using com.ibm.ws.wim.adapter.ldap.context;
using ikvm.runtime;


namespace com.ibm.mq.ese.pki
{
	using MessageProtectionConstants = com.ibm.mq.ese.core.MessageProtectionConstants;
	
    /// <summary>X509 certificate validation code compliant with RFC3280.
    /// See:
    /// http://www.ietf.org/rfc/rfc3280.txt
    /// </summary>
    public interface X509CertificateValidator
	{
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 " + "(c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication or disclosure " + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/pki/X509CertificateValidator.java";
		
		/// <summary>
		/// Filled in by static initialisation; holds names presumably indexed by the _INDEX
		/// constants below.
		/// </summary>
		public static readonly System.String[] KEY_USAGE_NAMES;
		
		// indexes into the key usage flags
		public const int DIGITAL_SIGNATURE_INDEX = 0;
		/// <summary>
		/// Positions 0..8 follow the bit order of the X.509 keyUsage extension, the same order as
		/// java.security.cert.X509Certificate.getKeyUsage(), so these index directly into that
		/// boolean array.
		/// </summary>
		public const int NON_REPUDIATION_INDEX = 1;
		public const int KEY_ENCIPHERMENT_INDEX = 2;
		public const int DATA_ENCIPHERMENT_INDEX = 3;
		public const int KEY_AGREEMENT_INDEX = 4;
		public const int KEY_CERT_SIGN_INDEX = 5;
		public const int CRL_SIGN_INDEX = 6;
		public const int ENCIPHER_ONLY_INDEX = 7;
		/// <summary>
		/// Highest index is 8, so a key usage flag array needs at least 9 entries to cover every
		/// index.
		/// </summary>
		public const int DECIPHER_ONLY_INDEX = 8;
		
		/// <summary>
		/// Preset flag and mapping pairs for certificates used to sign (sender) and to receive
		/// protected messages (recipient), passed as barr and iarr to validateX509Certificate.
		/// </summary>
		public static readonly bool[] SENDER_KEY_USAGE;
		public static readonly int[] SENDER_KEY_USAGE_MATCH;
		public static readonly bool[] RECIPIENT_KEY_USAGE;
		public static readonly int[] RECIPIENT_KEY_USAGE_MATCH;
		
		/// <param name="xc">the certificate to validate
		/// </param>
		/// <param name="barr">an array of key usage flags
		/// </param>
		/// <param name="iarr">an array of mappings for the key usage flags
		/// </param>
		/// <exception cref="InvalidCertificateException">if the validation fails</exception>
		[IKVM.Attributes.Throws(new System.String[]{"com.ibm.mq.ese.pki.InvalidCertificateException"})]
		void validateX509Certificate(java.security.cert.X509Certificate xc, bool[] barr, int[] iarr, com.ibm.mq.ese.core.EseUser eu);
		
		/// <param name="xc">the certificate to validate
		/// </param>
		/// <param name="barr">an array of key usage flags
		/// </param>
		/// <param name="iarr">an array of mappings for the key usage flags
		/// </param>
		/// <param name="b">check authkeyid and subject pk and subjectkey
		/// </param>
		/// <exception cref="InvalidCertificateException">if the validation fails</exception>
		[IKVM.Attributes.Throws(new System.String[]{"com.ibm.mq.ese.pki.InvalidCertificateException"})]
		void validateX509Certificate(java.security.cert.X509Certificate xc, bool[] barr, int[] iarr, bool b, com.ibm.mq.ese.core.EseUser eu);
	}
}
