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


namespace com.ibm.mq.ese.core
{
	
	
    /// <summary>Interface containing public constants used by this component</summary>
    public interface MessageProtectionConstants
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, " + "5655-R36, 5724-L26, 5655-L82, 5724-Z94 " + "(c) Copyright IBM Corp. 2002, 2010, 2012 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication or disclosure " + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/core/MessageProtectionConstants.java";
		
		// /////////////////////////////////////////////////////////////////////
		// Public Constants
		// /////////////////////////////////////////////////////////////////////
		
		// Quality of Protection settings
		public const short QOP_NONE = 0;
		/// <summary>
		/// Values 0..2 double as indexes into QOP_NAMES, so QOP_NONE, QOP_INTEGRITY and QOP_PRIVACY
		/// must stay in step with that array's order.
		/// </summary>
		public const short QOP_INTEGRITY = 1;
		public const short QOP_PRIVACY = 2;
		
		/// <summary>
		/// Indexed by the QOP_ values; a new protection level needs its name appended at the
		/// matching position.
		/// </summary>
		public static readonly System.String[] QOP_NAMES = new System.String[]{"NONE", "INTEGRITY", "PRIVACY"};
		
		public const System.String ENCRYPTION_RC2 = "RC2";
		public const System.String ENCRYPTION_DES = "DES";
		/// <summary>
		/// "DESede" is the Java algorithm name for triple DES, so this value is passed by name to
		/// the Java crypto layer rather than shown to users.
		/// </summary>
		public const System.String ENCRYPTION_3DES = "DESede";
		public const System.String ENCRYPTION_AES128 = "AES128";
		public const System.String ENCRYPTION_AES256 = "AES256";
		
		/// <summary>
		/// Bare "AES" name used when the key size is carried separately, unlike ENCRYPTION_AES128
		/// and ENCRYPTION_AES256, which fold the size into the name.
		/// </summary>
		public const System.String ENCRYPTION_IBMJCE_AES = "AES";
		/// <summary>
		/// Dotted object identifiers for AES-128 and AES-256, kept as strings so they can be
		/// compared against algorithm identifiers read from encoded data.
		/// </summary>
		public const System.String ENCRYPTION_IBMJCE_AES128_OID = "2.16.840.1.101.3.4.1.2";
		public const System.String ENCRYPTION_IBMJCE_AES256_OID = "2.16.840.1.101.3.4.1.42";
		
		/// <summary>
		/// Effective key sizes in bits; 3DES is given as 112 rather than the 192 bits of key
		/// material in PKCS11_3DES_KEY_LENGTH.
		/// </summary>
		public const int ENCRYPTION_RC2_KEYSIZE = 40;
		public const int ENCRYPTION_DES_KEYSIZE = 56;
		public const int ENCRYPTION_3DES_KEYSIZE = 112;
		public const int ENCRYPTION_AES128_KEYSIZE = 128;
		public const int ENCRYPTION_AES256_KEYSIZE = 256;
		
		public const System.String MD2_WITH_RSAENCRYPTION = "MD2withRSA";
		public const System.String MD5_WITH_RSAENCRYPTION = "MD5withRSA";
		public const System.String SHA1_WITH_RSAENCRYPTION = "SHA1withRSA";
		
		public const System.String SHA224_WITH_RSAENCRYPTION = "SHA224withRSA";
		/// <summary>
		/// These names use a single digit ("SHA2", "SHA3", "SHA5") rather than the full digest
		/// length, so any comparison against standard Java names such as "SHA256withRSA" will not
		/// match by text.
		/// </summary>
		public const System.String SHA256_WITH_RSAENCRYPTION = "SHA2withRSA";
		public const System.String SHA384_WITH_RSAENCRYPTION = "SHA3withRSA";
		public const System.String SHA512_WITH_RSAENCRYPTION = "SHA5withRSA";
		
		// Keystore issues
		// -----------------------------------------------------------
		// mapping of ACME types to their JAVA equivalents
		// Marked obsolete because this array is no longer in active use.
		// This mapping is provided to maintain compatibility for any other software potentially
		// using it.
		[System.ObsoleteAttribute]
		public static readonly System.String[] MAP_ACME_TO_JAVA_ENC_ALG = new System.String[]{null, MessageProtectionConstants.ENCRYPTION_RSA, null, null, null, null, null, null, null, null, MessageProtectionConstants.ENCRYPTION_RC2, MessageProtectionConstants.ENCRYPTION_DES, MessageProtectionConstants.ENCRYPTION_3DES, MessageProtectionConstants.ENCRYPTION_AES128, MessageProtectionConstants.ENCRYPTION_AES256};

		// mapping of ACME signature algorithms to their JAVA equivalents
		// Marked obsolete because this array is no longer in active use.
		// This mapping is provided to maintain compatibility for any other software potentially
		// using it.
		[System.ObsoleteAttribute]
		public static readonly System.String[] MAP_ACME_TO_JAVA_SIG_ALG = new System.String[]{null, MessageProtectionConstants.SHA1_WITH_RSAENCRYPTION, MessageProtectionConstants.SHA1_WITH_RSAENCRYPTION, MessageProtectionConstants.MD5_WITH_RSAENCRYPTION, MessageProtectionConstants.MD2_WITH_RSAENCRYPTION};

		// mapping in between ACME constants and Java constants:
		// (JSSE ALG_TYPE_MAX is 50)
		[System.ObsoleteAttribute]
		public const int MAP_ACME_BASE = 256;
		
		/// <summary>
		/// Declared after MAP_ACME_TO_JAVA_ENC_ALG, which refers to it; this is fine because const
		/// values are resolved at compile time, not in declaration order.
		/// </summary>
		public const System.String ENCRYPTION_RSA = "RSA";
		
		// PKCS11 disable issues:
		// ----------------------------------------------------------
		public const int PKCS11_DES_KEY_LENGTH = 64;
		/// <summary>
		/// Lengths in bits including parity bits: 64 for DES, where ENCRYPTION_DES_KEYSIZE counts
		/// 56 effective bits, and 192 for 3DES, where ENCRYPTION_3DES_KEYSIZE counts 112.
		/// </summary>
		public const int PKCS11_3DES_KEY_LENGTH = 192;
		
		// default constants:
		public const System.String SIGNED_DATA_OID = "1.2.840.113549.1.7.2";
    }
}
