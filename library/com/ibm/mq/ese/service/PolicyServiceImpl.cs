/*
 * Looks up a named security policy for a queue manager by reading messages from the policy queue,
 * and falls back to an empty "none" policy when no policy applies. getPolicy checks its inputs and
 * the blacklist, then opens the queue. It reads an index message selected by a fixed correlation
 * id, finds the named entry in it, turns that entry's hex text into a correlation id and reads the
 * matching policy message. Helpers report through Pint completion and reason holders that
 * getPolicy creates per call and each step overwrites, so getPolicy checks them right after every
 * call. Failures surface as EseMQException carrying the MQ reason, and a finally block closes the
 * queue handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using IKVM.Attributes;
using ikvm.@internal;
using IKVM.Runtime;
using com.ibm.mq.ese.nls;
namespace com.ibm.mq.ese.service
{
	[Implements(new string[]{ "com.ibm.mq.ese.service.PolicyService" })]
	public partial class PolicyServiceImpl : java.lang.Object, com.ibm.mq.ese.service.PolicyService
	{
		// Empty body; calling any static member of this class makes the runtime run the static
		// constructor first, so IndexCorrelId is filled before use.
		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/PolicyServiceImpl.java";
		public const int SMQOP_WAIT_INTERVAL = 5000;
		// Queue that openPolicyQueue opens and that the index and policy messages are read from.
		public const string MQESE_POLICY_QUEUE_NAME = "SYSTEM.PROTECTION.POLICY.QUEUE";
		// Error queue given to every none policy and returned by getDefaultErrorQueueName; a
		// policy read from the queue takes its error queue from the index message instead.
		public const string MQESE_ERROR_QUEUE_NAME = "SYSTEM.PROTECTION.ERROR.QUEUE";
		// Upper bound on the retry loop in getPolicy: after five passes that each end in a
		// retryable code, getPolicy throws a security error instead of looping again.
		public const int SMQOP_MAX_GET_ATTEMPTS = 5;
		// Traces the sccsid when tracing is on, then fills IndexCorrelId with 24 bytes, each 0xFF,
		// which loadIndexMessage puts in the message descriptor to select the index message.
		static PolicyServiceImpl()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.service.PolicyServiceImpl", "static", "SCCS id", com.ibm.mq.ese.service.PolicyServiceImpl.sccsid);
			}
			com.ibm.mq.ese.service.PolicyServiceImpl.IndexCorrelId = new byte[]{0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF};
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{ "com.ibm.mq.ese.service.EseMQException" })]
		[LineNumberTable(new byte[]{161, 13, 99, 145, 99, 145, 99, 145})]
		private  void  validateGetPolicyInput(string qmgrName, string name, com.ibm.mq.jmqi.handles.Hconn hconn)
		{
			// Checks run in the order name, hconn, qmgrName, and the first null one decides the
			// reason code, so a call with both name and qmgrName null reports 2152.
			if (name == null)
			{
				throw failedToObtainPolicyException(2152, null);
			}
			if (hconn == null)
			{
				throw failedToObtainPolicyException(com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, null);
			}
			if (qmgrName == null)
			{
				throw failedToObtainPolicyException(2153, null);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{163, 69, 103, 107, 107, 107, 107, 108, 135, 103, 214 })]
		public virtual com.ibm.mq.ese.core.SecurityPolicy createNonePolicy(string name)
		{
			// Builds a policy with empty sign and encryption algorithms, no signer DNs, no
			// recipient certificates, the default error queue and version 1, so callers get a
			// usable object rather than null when no stored policy applies.
			com.ibm.mq.ese.core.SecurityPolicy none = new com.ibm.mq.ese.core.SecurityPolicy(name);
			none.setEncAlg("");
			none.setSignAlg("");
			none.setErrorQName(com.ibm.mq.ese.service.PolicyServiceImpl.MQESE_ERROR_QUEUE_NAME);
			none.setSignerDNs(java.util.Collections.EMPTY_LIST);
			none.setRecipientsCertificates(new java.security.cert.X509Certificate[0]);
			none.setVersion(com.ibm.mq.ese.service.PolicyServiceImpl.MQESE_POLICY_INDEX_VERSION_1);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "createNonePolicy(String)", "createNonePolicy", none);
			}
			return none;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 251, 108, 103, 107, 98, 117})]
		private  void  openPolicyQueue(string qmgrName, com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Phobj phandlePoliciesQueue, com.ibm.mq.jmqi.handles.Pint cc, com.ibm.mq.jmqi.handles.Pint rc)
		{
			// Opens the policy queue on the named queue manager and reports only through
			// phandlePoliciesQueue, cc and rc; nothing is thrown here, so the caller must inspect
			// rc and cc afterwards.
			com.ibm.mq.jmqi.MQOD mqod = this.env.newMQOD();
			mqod.setObjectQMgrName(qmgrName);
			mqod.setObjectName(com.ibm.mq.ese.service.PolicyServiceImpl.MQESE_POLICY_QUEUE_NAME);
			int openOption = 8;
			this.jmqi.MQOPEN(hconn, mqod, openOption, phandlePoliciesQueue, cc, rc);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{ "com.ibm.mq.ese.service.EseMQException" })]
		[LineNumberTable(new byte[]{161, 34, 102, 119, 98, 99, 114, 98, 145, 103})]
		private static com.ibm.mq.ese.service.EseMQException failedToObtainPolicyException(int reason, System.Exception cause)
		{
			// Returns the exception rather than throwing it, so callers write "throw
			// failedToObtainPolicyException(...)"; the reason is stored both as a text insert and
			// as the numeric reason, so reason 2153 becomes the insert "2153" and getReason()
			// 2153.
			java.util.HashMap inserts = new java.util.HashMap();
#pragma warning disable 612, 618
			inserts.put("AMS_INSERT_MQ_REASON_CODE", new java.lang.Integer(reason).toString());
#pragma warning restore 612, 618
			com.ibm.mq.ese.service.EseMQException exception;
			// The cause is chained only when one is given; every caller in this class passes null.
			if (cause != null)
			{
				exception = new com.ibm.mq.ese.service.EseMQException(AmsErrorMessages.nn, inserts, cause);
			}
			else
			{
				exception = new com.ibm.mq.ese.service.EseMQException(AmsErrorMessages.nn, inserts);
			}
			// getPolicy's catch block copies this reason into the wrapping exception, so it must
			// be set here.
			exception.setReason(reason);
			return exception;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{ "com.ibm.mq.ese.service.EseMQException" })]
		[LineNumberTable(new byte[]{162, 155, 103, 208, 108, 108, 98, 140, 103, 105, 103, 135, 107, 107, 139, 156, 105, 109, 103, 176, 163, 103, 190})]
		private  com.ibm.mq.ese.service.PolicyServiceImpl.IndexMessage loadIndexMessage(int options, com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hPoliciesQueue, com.ibm.mq.jmqi.handles.Pint cc, com.ibm.mq.jmqi.handles.Pint rc)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "loadIndexMessage(int, Hconn, Hobj, Pint, Pint)");
			}
			// Fresh descriptor, get options and length holder per call, so no state carries over
			// between the index read and the policy read.
			com.ibm.mq.jmqi.MQMD md = this.env.newMQMD();
			com.ibm.mq.jmqi.MQGMO gmo = this.env.newMQGMO();
			com.ibm.mq.jmqi.handles.Pint datalen = this.env.newPint();
			gmo.setVersion(2);
			// ORs 16384 into whatever the caller passed; getPolicy passes 20.
			options = options | 16384;
			gmo.setOptions(options);
			// Match options plus the correlation id set below make the read pick only the message
			// whose correlation id equals IndexCorrelId.
			gmo.setMatchOptions(2);
			md.setCorrelId(com.ibm.mq.ese.service.PolicyServiceImpl.IndexCorrelId);
			md.setCodedCharSetId(1208);
			md.setEncoding(273);
			java.nio.ByteBuffer data = this.mqService.getMessage(hconn, hPoliciesQueue, md, gmo, -1, int.MaxValue, null, datalen, cc, rc);
			// Data is parsed only on a good completion code; otherwise null is returned and cc and
			// rc are left for getPolicy to inspect.
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_OK)
			{
				com.ibm.mq.ese.service.PolicyServiceImpl.IndexMessage _index = indexFromPcf(data, cc, rc);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "loadIndexMessage(int, Hconn, Hobj, Pint, Pint)");
				}
				return _index;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "loadIndexMessage(int, Hconn, Hobj, Pint, Pint)", new object[] { "null" });
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{160, 213, 103, 208, 108, 108, 98, 140, 103, 99, 101, 103, 107, 139, 187, 103, 178})]
		private  void  browseFirstMessage(com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hPoliciesQueue, com.ibm.mq.jmqi.handles.Pint cc, com.ibm.mq.jmqi.handles.Pint rc)
		{
			// Used by getPolicy when no index message was found, to tell an empty queue apart from
			// a queue that holds other messages.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "browseFirstMessage(Hconn, Hobj, Pint, Pint)");
			}
			com.ibm.mq.jmqi.MQMD md = this.env.newMQMD();
			com.ibm.mq.jmqi.MQGMO gmo = this.env.newMQGMO();
			com.ibm.mq.jmqi.handles.Pint datalen = this.env.newPint();
			gmo.setVersion(2);
			// 16 & ~64 is still 16, so the options passed are 16.
			int bfirst_options = 16;
			bfirst_options &= ~64;
			gmo.setOptions(bfirst_options);
			md.setCodedCharSetId(1208);
			md.setEncoding(273);
			// The 0 buffer argument means no data is kept; only the cc and rc left in the holders
			// matter to the caller.
			this.mqService.getMessage(hconn, hPoliciesQueue, md, gmo, -1, 0, null, datalen, cc, rc);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "browseFirstMessage(Hconn, Hobj, Pint, Pint)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{162, 115, 103, 218, 103, 108, 104, 108, 108, 105, 103, 186, 130, 130, 103, 190})]
		private  com.ibm.mq.ese.service.PolicyServiceImpl.PolicyMapping findMapping(string policyName, com.ibm.mq.ese.service.PolicyServiceImpl.IndexMessage index)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "findMapping(String, IndexMessage)", new object[]{policyName});
			}
			// Both the wanted name and each stored name are trimmed before an exact,
			// case-sensitive comparison, so " Pol1 " matches "Pol1" but "pol1" does not; the first
			// match in list order wins and null means no entry.
			string trimmedName = policyName.Trim();
			for (java.util.Iterator it = index.mapping.iterator(); it.hasNext(); )
			{
				com.ibm.mq.ese.service.PolicyServiceImpl.PolicyMapping mapping = (com.ibm.mq.ese.service.PolicyServiceImpl.PolicyMapping)it.next();
				string mappingName = mapping.policyName.Trim();
				if (trimmedName.Equals(mappingName))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "findMapping(String, IndexMessage)", new object[] { mappingName });
					}
					return mapping;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "findMapping(String, IndexMessage)", new object[] { "null" });
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{ "com.ibm.mq.ese.service.EseMQException" })]
		[LineNumberTable(new byte[]{161, 57, 99, 104, 102, 104, 104, 241, 61, 230, 70, 102, 106, 109, 115, 230, 60, 230, 70})]
		public static byte[] hexToString(string correlId)
		{
			// Builds a 24-byte array from hex text, two characters per byte: text starting "0A1F"
			// gives result[0] = 0x0A (10) and result[1] = 0x1F (31).
			int length = 24;
			byte[] result = new byte[length];
			int i;
			int n;
			// Any character among the first 24 that is not a hex digit throws with reason 2207
			// before any byte is built.
			for (i = 0; i < length; i++)
			{
				n = correlId[i];
				if (!com.ibm.mq.ese.service.PolicyServiceImpl.isHexDigit((char) n))
				{
					throw com.ibm.mq.ese.service.PolicyServiceImpl.failedToObtainPolicyException(2207, null);
				}
			}
			// Reads characters 2*i and 2*i+1 for i up to 23, so it indexes up to position 47 and
			// input shorter than 48 characters throws from the string indexer.
			for (i = 0; i < length; i++)
			{
				n = correlId[2 * i];
				int nn = correlId[2 * i + 1];
				// The high digit shifts left four bits and ORs with the low digit: 'A' (10) and
				// '1' (1) give 160 | 1 = 161.
				int b = ((com.ibm.mq.ese.service.PolicyServiceImpl.toDigit((char) n)) << 4) | (com.ibm.mq.ese.service.PolicyServiceImpl.toDigit((char) nn));
				result[i] = (byte) b;
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{ "com.ibm.mq.ese.service.EseMQException" })]
		[LineNumberTable(new byte[]{161, 125, 103, 208, 108, 108, 140, 103, 105, 103, 107, 139, 103, 135, 157, 105, 110, 103, 176, 163, 103, 176})]
		private  com.ibm.mq.ese.core.SecurityPolicy loadPolicyMessage(int options, byte[] correlId, com.ibm.mq.jmqi.handles.Hconn hconn, com.ibm.mq.jmqi.handles.Hobj hPoliciesQueue, com.ibm.mq.jmqi.handles.Pint cc, com.ibm.mq.jmqi.handles.Pint rc)
		{
			// Same read pattern as loadIndexMessage, but the correlation id comes from the index
			// entry and the data goes to policyFromPcf with the connection handle.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "loadPolicyMessage(int, byte[], Hconn, Hobj, Pint, Pint)");
			}
			com.ibm.mq.jmqi.MQMD md = this.env.newMQMD();
			com.ibm.mq.jmqi.MQGMO gmo = this.env.newMQGMO();
			com.ibm.mq.jmqi.handles.Pint datalen = this.env.newPint();
			gmo.setVersion(2);
			options = options | 16384;
			gmo.setOptions(options);
			md.setCodedCharSetId(1208);
			md.setEncoding(273);
			gmo.setMatchOptions(2);
			md.setCorrelId(correlId);
			// On a good completion code the parsed policy is returned; otherwise null, with cc and
			// rc holding the outcome of the get.
			java.nio.ByteBuffer data = this.mqService.getMessage(hconn, hPoliciesQueue, md, gmo, -1, int.MaxValue, null, datalen, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_OK)
			{
				com.ibm.mq.ese.core.SecurityPolicy policy = policyFromPcf(data, cc, rc, hconn);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "loadPolicyMessage(int, byte[], Hconn, Hobj, Pint, Pint)");
				}
				return policy;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "loadPolicyMessage(int, byte[], Hconn, Hobj, Pint, Pint)");
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(655)]
		private  string trimmedOrEmpty(string s)
		{
			// Turns a missing name into an empty string so getPolicy never stores null as a
			// policy's error queue name.
			return s != null ? s.Trim() : "";
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 29, 98, 110, 112, 97})]
		private static bool isHexDigit(char c)
		{
#pragma warning disable 168
			// True exactly when the single character parses as a radix-16 integer; the
			// NumberFormatException from a bad character is swallowed and turned into false.
			try
			{
				java.lang.Integer.valueOf(new java.lang.StringBuilder().append(c).toString(), 16);
				return true;
			}
			catch (java.lang.NumberFormatException _)
			{
			}
			return false;
#pragma warning restore 168
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(476)]
		private static int toDigit(char c)
		{
			// Value of one hex character, for example 'c' gives 12; throws NumberFormatException
			// for a character that is not a hex digit.
			return java.lang.Integer.valueOf(new java.lang.StringBuilder().append(c).toString(), 16).intValue();
		}
		
		private  string signAlgToString(int alg)
		{
			// Maps sign algorithm codes 1 to 6 to names; any other code, including 0 and
			// negatives, gives the empty string.
			switch (alg)
			{
				case 1: 
				{
					return "MD5withRSA";
				}
				
				case 2: 
				{
					return "SHA1withRSA";
				}
				
				case 3: 
				{
					return "SHA224withRSA";
				}
				
				case 4: 
				{
					return "SHA2withRSA";
				}
				
				case 5: 
				{
					return "SHA3withRSA";
				}
				
				case 6: 
				{
					return "SHA5withRSA";
				}
				
				default: 
				{
					return "";
				}
				
			}
		}
		
		private  string encAlgToString(int alg)
		{
			// Maps encryption algorithm codes 1 to 5 to names; any other code gives the empty
			// string.
			switch (alg)
			{
				case 1: 
				{
					return "RC2";
				}
				
				case 2: 
				{
					return "DES";
				}
				
				case 3: 
				{
					return "DESede";
				}
				
				case 4: 
				{
					return "AES128";
				}
				
				case 5: 
				{
					return "AES256";
				}
				
				default: 
				{
					return "";
				}
				
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{162, 41, 105, 103, 139})]
		private  void  validatePolicy(com.ibm.mq.ese.core.SecurityPolicy policy, com.ibm.mq.jmqi.handles.Pint cc, com.ibm.mq.jmqi.handles.Pint rc)
		{
			// Only a version mismatch sets the holders (failed, reason 3014); a matching version
			// leaves cc and rc as they were, so callers must not rely on this method to reset
			// them.
			if (policy.getVersion() != com.ibm.mq.ese.service.PolicyServiceImpl.MQESE_POLICY_INDEX_VERSION_1)
			{
				cc.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
				rc.x = 3014;
				return ;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{163, 38, 105, 103, 107, 130, 104, 103, 107, 130, 108, 104, 108, 150, 103, 107, 130, 130})]
		private  bool validateIndex(com.ibm.mq.ese.service.PolicyServiceImpl.IndexMessage index, com.ibm.mq.jmqi.handles.Pint cc, com.ibm.mq.jmqi.handles.Pint rc)
		{
			// Checks in order: version must be 1 (reason 3014), then the mapping list must exist
			// (reason 3008), then every entry must be complete (reason 3008); an empty list passes
			// and returns true.
			if (index.version != com.ibm.mq.ese.service.PolicyServiceImpl.MQESE_POLICY_INDEX_VERSION_1)
			{
				cc.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
				rc.x = 3014;
				return false;
			}
			if (index.mapping == null)
			{
				cc.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
				rc.x = 3008;
				return false;
			}
			for (java.util.Iterator it = index.mapping.iterator(); it.hasNext(); )
			{
				com.ibm.mq.ese.service.PolicyServiceImpl.PolicyMapping map = (com.ibm.mq.ese.service.PolicyServiceImpl.PolicyMapping) it.next();
				// Reduces to: the entry is null, or its policyName or correlId is null.
				if (map == null || (map != null && (map.policyName == null || map.correlId == null)))
				{
					cc.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
					rc.x = 3008;
					return false;
				}
			}
			return true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{110, 136, 103, 103, 103})]
		public PolicyServiceImpl(com.ibm.mq.jmqi.JmqiMQ jmqi, com.ibm.mq.jmqi.system.JmqiSystemEnvironment env, com.ibm.mq.ese.service.EseMQService mqService)
		{
			
			// jmqi opens and closes the queue, env creates the MQ structures and Pint/Phobj
			// holders, and mqService performs the message gets.
			this.jmqi = jmqi;
			this.env = env;
			this.mqService = mqService;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{ "com.ibm.mq.ese.service.EseMQException" })]
		public virtual com.ibm.mq.ese.core.SecurityPolicy getPolicy(string qmgrName, string name, com.ibm.mq.jmqi.handles.Hconn hconn)
		{
			// The three fallbacks to a none policy are a blacklisted name, a missing policy queue,
			// and an empty queue or missing index entry; every other failure becomes an
			// EseMQException.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "getPolicy(String, String, Hconn)", new object[]{name, hconn});
			}
			// cc and rc are shared by every helper below and overwritten by each call, so each
			// check must follow right after the call it refers to.
			com.ibm.mq.jmqi.handles.Phobj phandlePoliciesQueue = this.env.newPhobj();
			com.ibm.mq.ese.core.SecurityPolicy mPolicy = null;
			com.ibm.mq.jmqi.handles.Pint cc = this.env.newPint();
			com.ibm.mq.jmqi.handles.Pint rc = this.env.newPint();
			try
			{
				validateGetPolicyInput(qmgrName, name, hconn);
				// A blacklisted name returns a none policy before the queue is opened.
				if (com.ibm.mq.ese.service.PolicyBlackList.isPolicyBlackListed(name))
				{
					return createNonePolicy(name);
				}
				openPolicyQueue(qmgrName, hconn, phandlePoliciesQueue, cc, rc);
				// Reason 2085 is treated as the policy queue not existing, which means no
				// protection applies rather than an error.
				if (rc.x == 2085)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "getPolicy(String, String, Hconn)", "MQRC_UNKNOWN_OBJECT_NAME policy queue not found", "");
					}
					return createNonePolicy(name);
				}
				if (cc.x != com.ibm.mq.constants.CMQC.MQCC_OK)
				{
					throw failedToObtainPolicyException(rc.x, null);
				}
				// Each pass rereads the index, so a policy added between passes can be found on a
				// later pass.
				for (int attempts = 1; attempts <= com.ibm.mq.ese.service.PolicyServiceImpl.SMQOP_MAX_GET_ATTEMPTS; attempts++)
				{
					com.ibm.mq.ese.service.PolicyServiceImpl.IndexMessage _index = loadIndexMessage(20, hconn, phandlePoliciesQueue.getHobj(), cc, rc);
					if (rc.x == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE)
					{
						// No index message matched, so a zero-length browse of the first message
						// shows whether the queue holds anything at all.
						browseFirstMessage(hconn, phandlePoliciesQueue.getHobj(), cc, rc);
						if (rc.x == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "getPolicy(String, String, Hconn)", "Policy queue is empty", "");
							}
							return createNonePolicy(name);
						}
						// A truncation failure on the zero-length browse means some message is
						// present but not the index, so the loop waits and tries again;
						// Thread.sleep takes milliseconds, so each wait is 5 ms.
						if (rc.x == com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_FAILED)
						{
							java.lang.Thread.sleep(com.ibm.mq.ese.service.PolicyServiceImpl.SMQOP_GETPOLICY_SLEEP_TIME);
						}
						else
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "getPolicy(String, String, Hconn)", "Could not get policy message. RC = ", rc);
							}
							throw failedToObtainPolicyException(rc.x, null);
						}
					}
					else
					{
						// A failure other than "no message" on the index read ends the lookup
						// immediately with that reason.
						if (cc.x != com.ibm.mq.constants.CMQC.MQCC_OK)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "getPolicy(String, String, Hconn)", "error while getting the index message ", rc);
							}
							throw failedToObtainPolicyException(rc.x, null);
						}
						// A name missing from the index is not an error; it yields a none policy.
						com.ibm.mq.ese.service.PolicyServiceImpl.PolicyMapping map = findMapping(name, _index);
						if (map == null)
						{
							return createNonePolicy(name);
						}
						// The entry's hex text becomes the 24-byte correlation id of the policy
						// message and can throw reason 2207 for bad text.
						byte[] correlId = com.ibm.mq.ese.service.PolicyServiceImpl.hexToString(map.correlId);
						mPolicy = loadPolicyMessage(20, correlId, hconn, phandlePoliciesQueue.getHobj(), cc, rc);
						if (cc.x == com.ibm.mq.constants.CMQC.MQCC_OK)
						{
							// The error queue name comes from the index message, not from the
							// policy message, and a missing name becomes "".
							mPolicy.setErrorQName(trimmedOrEmpty(_index.errorQName));
							return mPolicy;
						}
						// The index named a policy message that could not be read yet, so the loop
						// waits and starts again from the index read.
						if (rc.x == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE)
						{
							java.lang.Thread.sleep(com.ibm.mq.ese.service.PolicyServiceImpl.SMQOP_GETPOLICY_SLEEP_TIME);
						}
						else
						{
							throw failedToObtainPolicyException(rc.x, null);
						}
					}
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "getPolicy(String, String, Hconn)", "Could not read policy message ", "");
				}
				// Reached only after five retryable passes.
				throw failedToObtainPolicyException(com.ibm.mq.constants.CMQC.MQRC_SECURITY_ERROR, null);
			}
			catch (com.ibm.mq.ese.service.EseMQException mq)
			{
				// Every EseMQException raised inside the try, including those built by
				// failedToObtainPolicyException, is wrapped once more with the same reason, so
				// callers see an outer exception whose cause holds the first one.
				java.util.HashMap inserts = new java.util.HashMap();
#pragma warning disable 612, 618
				inserts.put("AMS_INSERT_MQ_REASON_CODE", new java.lang.Integer(mq.getReason()).toString());
#pragma warning restore 612, 618
				com.ibm.mq.ese.service.EseMQException outer = new com.ibm.mq.ese.service.EseMQException(AmsErrorMessages.nn, inserts, mq);
				outer.setReason(mq.getReason());
				throw outer;
			}
			catch (java.lang.Exception e)
			{
				// Any other exception, such as an interruption of Thread.sleep, becomes an
				// EseMQException with MQRC_UNEXPECTED_ERROR.
				throw new com.ibm.mq.ese.service.EseMQException(e, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR);
			}
			finally
			{
				// Runs on every exit, returns included; the handle is closed only when its integer
				// value is neither -1 nor 0, and the close reuses the cc and rc holders after the
				// result has been decided.
				if (phandlePoliciesQueue != null && phandlePoliciesQueue.getHobj().getIntegerHandle() != - 1 && phandlePoliciesQueue.getHobj().getIntegerHandle() != 0)
				{
					this.jmqi.MQCLOSE(hconn, phandlePoliciesQueue, 0, cc, rc);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					// The trace text lists the policy, then each signer DN and each recipient DN
					// in single quotes; mPolicy is non-null only after a policy message has been
					// read.
					string methodTraceExit2 = "<null>";
					if (mPolicy != null)
					{
						methodTraceExit2 = mPolicy.ToString();
						java.util.List signersDNs = mPolicy.getSignerDNs();
						methodTraceExit2 = string.Concat(methodTraceExit2, " /signer DNs: ");
						if (signersDNs != null)
						{
							for (java.util.Iterator it = signersDNs.iterator(); it.hasNext(); )
							{
								string s = (string) it.next();
								methodTraceExit2 = string.Concat(methodTraceExit2, string.Concat(" '", string.Concat(s, "'")));
							}
						}
						methodTraceExit2 = string.Concat(methodTraceExit2, " /recipient DNs: ");
						java.util.List recipientsDNs = mPolicy.getRecipientDNs();
						if (recipientsDNs != null)
						{
							for (java.util.Iterator it = recipientsDNs.iterator(); it.hasNext(); )
							{
								string s = (string) it.next();
								methodTraceExit2 = string.Concat(methodTraceExit2, string.Concat(" '", string.Concat(s, "'")));
							}
						}
					}
					com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "getPolicy(String, String, Hconn)", methodTraceExit2, "");
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.service.PolicyServiceImpl", "getPolicy(String, String, Hconn)");
				}
			}
		}

		public virtual string getDefaultErrorQueueName()
		{
			// Same constant that createNonePolicy gives to none policies.
			return com.ibm.mq.ese.service.PolicyServiceImpl.MQESE_ERROR_QUEUE_NAME;
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static byte[] MQESE_POLINDEX_CORREL_ID_ARRAY
		{
			[HideFromJava]
			get
			{
				// Returns the array that the static constructor filled and that loadIndexMessage
				// matches on.
				return com.ibm.mq.ese.service.PolicyServiceImpl.IndexCorrelId;
			}
			
		}
		internal static byte[] IndexCorrelId;
		private const int MQESE_POLINDEX_QPOL_MAP_PARM = 2;
		private const int MQESE_POLINDEX_VERSION_PARM = 3;
		private const int MQESE_ERROR_Q_NAME_PARM = 4;
		private const int MQESE_POLINDEX_MAPSTR_LENGTH = 96;
		private const int MQESE_POLICY_VERSION_PARM = 5;
		private const int MQESE_POLICY_NAME_PARM = 6;
		private const int MQESE_POLICY_SIGN_ALG_PARM = 7;
		private const int MQESE_POLICY_ENC_ALG_PARM = 8;
		private const int MQESE_POLICY_AUDIT_PARM = 9;
		private const int MQESE_POLICY_SIGNERDN_COUNT_PARM = 10;
		private const int MQESE_POLICY_SIGNERDN_PARM = 11;
		private const int MQESE_POLICY_RECIPIENTDN_COUNT_PARM = 12;
		private const int MQESE_POLICY_RECIPIENTDN_PARM = 13;
		private const int MQESE_POLICY_TOLERATE_FLAG_PARM = 14;
		// Only version 1 is accepted by validateIndex and validatePolicy, and createNonePolicy
		// stamps it on none policies.
		private const int MQESE_POLICY_INDEX_VERSION_1 = 1;

		/* the period to wait before a retry to get a policy */
		private const int SMQOP_GETPOLICY_SLEEP_TIME = 5;

		// Set once by the constructor and used by every queue operation in this class.
		private com.ibm.mq.jmqi.JmqiMQ jmqi;
		private com.ibm.mq.jmqi.system.JmqiSystemEnvironment env;
		private com.ibm.mq.ese.service.EseMQService mqService;
		
		// Only a parameter type for the internal constructors of IndexMessage and PolicyMapping;
		// its own constructor throws, so no instance is ever made.
		[IKVM.Attributes.InnerClass(null, Modifiers.Static | Modifiers.Synthetic)]
		[IKVM.Attributes.EnclosingMethod("com.ibm.mq.ese.service.PolicyServiceImpl", null, null)]
		[IKVM.Attributes.SourceFile("PolicyServiceImpl.java")]
		[IKVM.Attributes.Modifiers(Modifiers.Super)]
		internal sealed class ConstructionToken
			: java.lang.Object
		{
			internal ConstructionToken()
			{
				throw null;
			}
		}
		
		
		// Parsed contents of the index message: a version, a list of PolicyMapping entries
		// searched by findMapping, and the error queue name copied into the returned policy.
		[IKVM.Attributes.InnerClass(null, Modifiers.Private | Modifiers.Static)]
		[IKVM.Attributes.SourceFile("PolicyServiceImpl.java")]
		[IKVM.Attributes.Modifiers(Modifiers.Super)]
		internal sealed class IndexMessage
			: java.lang.Object
		{
			internal int version;
			internal java.util.List mapping;
			internal string errorQName;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			[LineNumberTable(980)]
			internal IndexMessage(PolicyServiceImpl.ConstructionToken x0)
				: this()
			{
				
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]{163, 98, 232, 74})]
			private IndexMessage()
			{
				
				// The list starts empty rather than null, so a fresh instance passes the null
				// check in validateIndex and findMapping loops zero times over it.
				mapping = new java.util.LinkedList();
			}
		}
		
		
		// One index entry: a policy name and the hex text of its policy message's correlation id,
		// which hexToString turns into bytes.
		[IKVM.Attributes.InnerClass(null, Modifiers.Private | Modifiers.Static)]
		[IKVM.Attributes.SourceFile("PolicyServiceImpl.java")]
		[IKVM.Attributes.Modifiers(Modifiers.Super)]
		internal sealed class PolicyMapping
			: java.lang.Object
		{
			internal string policyName;
			internal string correlId;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(Modifiers.Synthetic)]
			[LineNumberTable(1001)]
			internal PolicyMapping(PolicyServiceImpl.ConstructionToken x0)
				: this()
			{
				
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1001)]
			private PolicyMapping()
			{
				
			}
		}
	}
}
