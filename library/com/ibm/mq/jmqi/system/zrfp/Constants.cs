/*
 * Defines the shared numeric codes for typed message properties: the type code of each property
 * value, bit flags that can be combined on a property, option bits and character-set codes for the
 * properties structure, and the fixed byte lengths of each kind of property structure. Every
 * member is a constant or a static readonly value, so the interface holds no state and no call
 * order is needed. Code that builds or parses property structures can compare a stored type or
 * flag against these values.
 */
using System;
using java.util;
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


namespace com.ibm.mq.jmqi.system.zrfp
{
	
	
	
	
	public interface Constants
	{
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication or disclosure " + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/Constants.java";
		
		/// <summary>
		/// Type codes run from 0 to 11 with no gaps. zrfTYPE_LAST is 12, one past zrfTYPE_UNKNOWN,
		/// so it can bound a loop over the known types. zrfTYPE_MAX of 255 is the largest value
		/// that fits in one unsigned byte.
		/// </summary>
		public const int zrfTYPE_STRING = 0;
		public const int zrfTYPE_BOOLEAN = 1;
		public const int zrfTYPE_BYTE_STRING = 2;
		public const int zrfTYPE_INT8 = 3;
		public const int zrfTYPE_INT16 = 4;
		public const int zrfTYPE_INT32 = 5;
		public const int zrfTYPE_INT64 = 6;
		public const int zrfTYPE_FLOAT32 = 7;
		public const int zrfTYPE_FLOAT64 = 8;
		public const int zrfTYPE_NULL = 9;
		public const int zrfTYPE_PARENT = 10;
		public const int zrfTYPE_UNKNOWN = 11;
		public const int zrfTYPE_LAST = 12; // highest known native type
		public const int zrfTYPE_MAX = 255;
		
		// property types as Integer objects
		public static readonly java.lang.Integer TYPE_STRING = java.lang.Integer.valueOf(zrfTYPE_STRING);
		/// <summary>
		/// Each boxed Integer holds the same number as its int code above. For example,
		/// TYPE_FLOAT64 wraps 8 and TYPE_MAX wraps 255.
		/// </summary>
		public static readonly java.lang.Integer TYPE_BOOLEAN = java.lang.Integer.valueOf(zrfTYPE_BOOLEAN);
		public static readonly java.lang.Integer TYPE_BYTE_STRING = java.lang.Integer.valueOf(zrfTYPE_BYTE_STRING);
		public static readonly java.lang.Integer TYPE_INT8 = java.lang.Integer.valueOf(zrfTYPE_INT8);
		public static readonly java.lang.Integer TYPE_INT16 = java.lang.Integer.valueOf(zrfTYPE_INT16);
		public static readonly java.lang.Integer TYPE_INT32 = java.lang.Integer.valueOf(zrfTYPE_INT32);
		public static readonly java.lang.Integer TYPE_INT64 = java.lang.Integer.valueOf(zrfTYPE_INT64);
		public static readonly java.lang.Integer TYPE_FLOAT32 = java.lang.Integer.valueOf(zrfTYPE_FLOAT32);
		public static readonly java.lang.Integer TYPE_FLOAT64 = java.lang.Integer.valueOf(zrfTYPE_FLOAT64);
		public static readonly java.lang.Integer TYPE_NULL = java.lang.Integer.valueOf(zrfTYPE_NULL);
		public static readonly java.lang.Integer TYPE_PARENT = java.lang.Integer.valueOf(zrfTYPE_PARENT);
		public static readonly java.lang.Integer TYPE_UNKNOWN = java.lang.Integer.valueOf(zrfTYPE_UNKNOWN);
		public static readonly java.lang.Integer TYPE_LAST = java.lang.Integer.valueOf(zrfTYPE_LAST);
		public static readonly java.lang.Integer TYPE_MAX = java.lang.Integer.valueOf(zrfTYPE_MAX);
		
		// property flags ***********************************************
		public const int zrfPROPERTY_FLAGS_NONE = 0;
		/// <summary>
		/// Each flag is a distinct power of two from 1 to 1024, so flags combine with OR and are
		/// tested with AND. zrfPROPERTY_FLAGS_ALL is 2047, which is 2^11 − 1, the OR of all eleven
		/// bits.
		/// </summary>
		public const int zrfPROPERTY_FLAGS_AS_STRING = 1;
		public const int zrfPROPERTY_FLAGS_ESCAPED = 2;
		public const int zrfPROPERTY_FLAGS_NAME_ATTR = 4;
		public const int zrfPROPERTY_FLAGS_FOR_DELETION = 8;
		public const int zrfPROPERTY_FLAGS_USER_CONTEXT = 16;
		public const int zrfPROPERTY_FLAGS_RECOGNIZED = 32;
		public const int zrfPROPERTY_FLAGS_FROM_MQRFH2 = 64;
		public const int zrfPROPERTY_FLAGS_GROUPS_ALLOWED = 128;
		public const int zrfPROPERTY_FLAGS_MQ_FOLDER = 256;
		public const int zrfPROPERTY_FLAGS_COMPATIBLE = 512;
		public const int zrfPROPERTY_FLAGS_HIDDEN = 1024;
		public const int zrfPROPERTY_FLAGS_ALL = 2047;
		/// <summary>
		/// 544 is zrfPROPERTY_FLAGS_RECOGNIZED (32) plus zrfPROPERTY_FLAGS_COMPATIBLE (512). A
		/// flags value ANDed with 544 gives 544 only when both bits are set.
		/// </summary>
		public const int flagsForKnownFolder = 544; // 32+512
		
		// properties structure options ********************************
		
		public const int zrfPROPERTIES_STRUC_LENGTH = 24;
		public const long zrfPROPS_STRUC_ID = 1515341392L;
		/// <summary>
		/// zrfPROPS_ALL (7) is the OR of the three option bits 1, 2 and 4. zrfPROPS_VERSION_1
		/// shares the number 1 with zrfPROPS_ENCODING_REVERSED, so it must be read as a separate
		/// field and not as an option bit.
		/// </summary>
		public const int zrfPROPS_ENCODING_REVERSED = 1;
		public const int zrfPROPS_INCLUDES_MQ_FOLDER = 2;
		public const int zrfPROPS_VERIFY = 4;
		public const int zrfPROPS_VERSION_1 = 1;
		public const int zrfPROPS_NONE = 0;
		public const int zrfPROPS_ALL = 7;
		/// <summary>
		/// These four character-set codes are distinct values from 1 to 4. They are not bits and
		/// are not meant to be combined.
		/// </summary>
		public const int xcsEBCDIC = 1;
		public const int xcsASCII = 2;
		public const int xcsISO = 3;
		public const int xcsUNICODE = 4;
		
		//Field_Sizes for fixed parts of ZRF property structures
		public const int zrfPARENT_STRUC_LENGTH_FIXED = (10);
		
		/// <summary>
		/// Every fixed length is the 10-byte parent length plus an extra amount. For the 8-, 16-,
		/// 32- and 64-bit forms, that amount is one more than the value's width in bytes. The
		/// 32-bit form is therefore 10 + 5 = 15 and the 64-bit form is 10 + 9 = 19. The string form
		/// adds the same 5 as the 32-bit form.
		/// </summary>
		public const int zrfPROP_STR_STRUC_LENGTH_FIXED = zrfPARENT_STRUC_LENGTH_FIXED + 5;
		public const int zrfPROP_8_STRUC_LENGTH_FIXED = zrfPARENT_STRUC_LENGTH_FIXED + 2;
		public const int zrfPROP_16_STRUC_LENGTH_FIXED = zrfPARENT_STRUC_LENGTH_FIXED + 3;
		public const int zrfPROP_32_STRUC_LENGTH_FIXED = zrfPARENT_STRUC_LENGTH_FIXED + 5;
		public const int zrfPROP_64_STRUC_LENGTH_FIXED = zrfPARENT_STRUC_LENGTH_FIXED + 9;
		public const int zrfPROP_NULL_STRUC_LENGTH_FIXED = zrfPARENT_STRUC_LENGTH_FIXED + 1;
		/// <summary>
		/// The unknown-type structure has the largest fixed part, 10 + 13 = 23 bytes. The null form
		/// has the smallest, 10 + 1 = 11 bytes.
		/// </summary>
		public const int zrfPROP_UNKNOWN_STRUC_LENGTH_FIXED = zrfPARENT_STRUC_LENGTH_FIXED + 13;
	}
}
