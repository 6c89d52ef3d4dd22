/*
 * Wraps one administered messaging object behind an integer type code, building a BAO helper
 * either from a name/value property map or from an existing object whose runtime class name must
 * match that code. Each constructor picks a concrete BAO subtype from the OBJTYPE_ value and then
 * hands it the input. Failures are not thrown to the caller but recorded as an error code plus up
 * to two detail strings. Callers construct, check errorRaised, read getErrorType, getErrorString1
 * and getErrorString2, and only then rely on getObject, getProperties or getType. When the type
 * code is rejected the helper stays null, and the getters fall back to null or -1.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Holds at most one helper in obj plus the last recorded error. Nothing in this class replaces
	/// obj after construction, so an instance stays bound to the type chosen when it was built.
	/// </summary>
	public class AdminObject : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/AdminObject.java";
		
		public const string CLASSNAME = "com.ibm.mq.jms.admin.AdminObject";
		/// <summary>
		/// Type codes accepted by the constructors. Only 0 through 9 select a helper. CONTEXT (-2)
		/// and NONE (-1) fall into the default branch and are recorded as ERROR_TYPE_MISMATCH. NONE
		/// is also the value getType returns when no helper exists. CF and XACF are 8 and 9, so the
		/// codes are not grouped by kind.
		/// </summary>
		public const int OBJTYPE_CONTEXT = - 2;
		public const int OBJTYPE_NONE = - 1;
		public const int OBJTYPE_CF = 8;
		public const int OBJTYPE_QCF = 0;
		public const int OBJTYPE_Q = 1;
		public const int OBJTYPE_TCF = 2;
		public const int OBJTYPE_T = 3;
		public const int OBJTYPE_XACF = 9;
		public const int OBJTYPE_XAQCF = 4;
		public const int OBJTYPE_XATCF = 5;
		public const int OBJTYPE_WSXAQCF = 6;
		public const int OBJTYPE_WSXATCF = 7;
		/// <summary>
		/// Shares the value -1 with the initial errorFlag, which is the value errorRaised compares
		/// against.
		/// </summary>
		public const int ERROR_NONE = - 1;
		
		/// <summary>
		/// Public error categories 0 to 5. The constructors set ERROR_OTHER directly. The other
		/// categories can only arrive through BAOException.getErrorFlag.
		/// </summary>
		public const int ERROR_LEX = 0;
		public const int ERROR_SYN_INVALID = 1;
		public const int ERROR_SYN_MISSING = 2;
		public const int ERROR_SEM = 3;
		public const int ERROR_PRAG = 4;
		public const int ERROR_OTHER = 5;
		/// <summary>
		/// Lies outside the public 0 to 5 range. Within this class it is set only when a type code,
		/// or a source object's class name, does not match a known type.
		/// </summary>
		internal const int ERROR_TYPE_MISMATCH = 10;
		
		/// <summary>
		/// Long property keys. The map constructor upper-cases every incoming key before the helper
		/// sees it, so these upper-case forms match keys supplied in any letter case. propBPUB and
		/// propTBPUBQ hold the same string, so they name one map entry.
		/// </summary>
		public const string propVER = "VERSION";
		public const string propTRAN = "TRANSPORT";
		public const string propBPUB = "BROKERPUBQ";
		public const string propBSUB = "BROKERSUBQ";
		public const string propCID = "CLIENTID";
		public const string propHOST = "HOSTNAME";
		public const string propCHAN = "CHANNEL";
		public const string propRCX = "RECEXIT";
		public const string propSCX = "SECEXIT";
		public const string propSDX = "SENDEXIT";
		public const string propTM = "TEMPMODEL";
		public const string propEXP = "EXPIRY";
		public const string propPER = "PERSISTENCE";
		public const string propQU = "QUEUE";
		public const string propENC = "ENCODING";
		public const string propCCSUB = "BROKERCCSUBQ";
		public const string propMSEL = "MSGSELECTION";
		public const string propSRI = "STATREFRESHINT";
		public const string propMBS = "MSGBATCHSZ";
		public const string propUCP = "USECONNPOOLING";
		public const string propDESC = "DESCRIPTION";
		public const string propBCON = "BROKERCONQ";
		public const string propBQM = "BROKERQMGR";
		public const string propBDSUB = "BROKERDURSUBQ";
		public const string propQMGR = "QMANAGER";
		public const string propPORT = "PORT";
		public const string propCCS = "CCSID";
		public const string propRCXI = "RECEXITINIT";
		public const string propSCXI = "SECEXITINIT";
		public const string propSDXI = "SENDEXITINIT";
		public const string propBVER = "BROKERVER";
		public const string propPRI = "PRIORITY";
		public const string propTOP = "TOPIC";
		public const string propTC = "TARGCLIENT";
		public const string propMRET = "MSGRETENTION";
		public const string propCCDSUB = "BROKERCCDURSUBQ";
		public const string propPAI = "PUBACKINT";
		public const string propSPAG = "SYNCPOINTALLGETS";
		public const string propPINT = "POLLINGINT";
		public const string propFIQ = "FAILIFQUIESCE";
		public const string propLA = "LOCALADDRESS";
		public const string propTBPUBQ = "BROKERPUBQ";
		public const string propTBQM = "BROKERPUBQMGR";
		public const string propTQP = "TEMPQPREFIX";
		public const string propSBRWS = "SPARSESUBS";
		public const string propMCAST = "MULTICAST";
		public const string propDAUTH = "DIRECTAUTH";
		public const string propPHOST = "PROXYHOSTNAME";
		public const string propPPORT = "PROXYPORT";
		public const string propMBSZ = "MAXBUFFSIZE";
		public const string propHC = "COMPHDR";
		public const string propMC = "COMPMSG";
		public const string propSRC = "SSLRESETCOUNT";
		public const string propCNTAG = "CONNTAG";
		public const string propCNOPT = "CONNOPT";
		public const string propTCM = "TARGCLIENTMATCHING";
		public const string propCCDT = "CCDTURL";
		public const string propMNST = "MAPNAMESTYLE";
		public const string propPAALD = "PUTASYNCALLOWED";
		public const string propRAALD = "READAHEADALLOWED";
		public const string propRACP = "READAHEADCLOSEPOLICY";
		public const string propPVER = "PROVIDERVERSION";
		public const string propSCALD = "SHARECONVALLOWED";
		public const string propSCC = "SENDCHECKCOUNT";
		public const string propTTP = "TEMPTOPICPREFIX";
		public const string propWCFMT = "WILDCARDFORMAT";
		public const string propCROPT = "CLIENTRECONNECTOPTIONS";
		public const string propCRT = "CLIENTRECONNECTTIMEOUT";

        /// <summary>
        /// Short key forms, paired with the long keys by their shared suffix. ipropBPUB and
        /// ipropTBPUBQ are equal, and ipropPORT has the same text as propPORT, so these short forms
        /// do not all differ from each other or from the long keys.
        /// </summary>
        public const string ipropVER = "VER";
		public const string ipropTRAN = "TRAN";
		public const string ipropBPUB = "BPUB";
		public const string ipropBSUB = "BSUB";
		public const string ipropCID = "CID";
		public const string ipropHOST = "HOST";
		public const string ipropCHAN = "CHAN";
		public const string ipropRCX = "RCX";
		public const string ipropSCX = "SCX";
		public const string ipropSDX = "SDX";
		public const string ipropTM = "TM";
		public const string ipropEXP = "EXP";
		public const string ipropPER = "PER";
		public const string ipropQU = "QU";
		public const string ipropENC = "ENC";
		public const string ipropCCSUB = "CCSUB";
		public const string ipropMSEL = "MSEL";
		public const string ipropSRI = "SRI";
		public const string ipropMBS = "MBS";
		public const string ipropUCP = "UCP";
		public const string ipropDESC = "DESC";
		public const string ipropBCON = "BCON";
		public const string ipropBQM = "BQM";
		public const string ipropBDSUB = "BDSUB";
		public const string ipropQMGR = "QMGR";
		public const string ipropPORT = "PORT";
		public const string ipropCCS = "CCS";
		public const string ipropRCXI = "RCXI";
		public const string ipropSCXI = "SCXI";
		public const string ipropSDXI = "SDXI";
		public const string ipropBVER = "BVER";
		public const string ipropPRI = "PRI";
		public const string ipropTOP = "TOP";
		public const string ipropTC = "TC";
		public const string ipropMRET = "MRET";
		public const string ipropCCDSUB = "CCDSUB";
		public const string ipropPAI = "PAI";
		public const string ipropSPAG = "SPAG";
		public const string ipropPINT = "PINT";
		public const string ipropFIQ = "FIQ";
		public const string ipropLA = "LA";
		public const string ipropTBPUBQ = "BPUB";
		public const string ipropTBQM = "BPQM";
		public const string ipropTQP = "TQP";
		public const string ipropSBRWS = "SSUBS";
		public const string ipropMCAST = "MCAST";
		public const string ipropDAUTH = "DAUTH";
		public const string ipropPHOST = "PHOST";
		public const string ipropPPORT = "PPORT";
		public const string ipropMBSZ = "MBSZ";
		public const string ipropHC = "HC";
		public const string ipropMC = "MC";
		public const string ipropCNTAG = "CNTAG";
		public const string ipropCNOPT = "CNOPT";
		public const string ipropSRC = "SRC";
		public const string ipropTCM = "TCM";
		public const string ipropCCDT = "CCDT";
		public const string ipropMNST = "MNST";
		public const string ipropPAALD = "PAALD";
		public const string ipropRAALD = "RAALD";
		public const string ipropRACP = "RACP";
		public const string ipropPVER = "PVER";
		public const string ipropSCALD = "SCALD";
		public const string ipropSCC = "SCC";
		public const string ipropTTP = "TTP";
		public const string ipropWCFMT = "WCFMT";
		public const string ipropCROPT = "CROPT";
		public const string ipropCRT = "CRT";

		/// <summary>
		/// -1 means no error. Any other value is the last code recorded by a constructor and is
		/// kept until resetError.
		/// </summary>
		private int errorFlag;
		/// <summary>
		/// Detail texts that go with errorFlag. They are null when no error is recorded or when the
		/// source of the error supplied none.
		/// </summary>
		private string errorString1;
		private string errorString2;
		/// <summary>
		/// The helper every getter delegates to. It is null when the type code was rejected, or
		/// when the second constructor found a class-name mismatch.
		/// </summary>
		private BAO obj;
		
		[LineNumberTable(new byte[]{158, 235, 66, 232, 159, 42, 103, 103, 135, 231, 160, 211, 103, 223, 13, 231, 72, 130, 191, 20, 107, 165, 107, 165, 107, 165, 107, 165, 107, 165, 107, 162, 107, 162, 107, 162, 98, 107, 162, 98, 107, 162, 104, 103, 177, 225, 71, 140, 140, 255, 35, 103, 229, 28, 98, 103, 179, 109, 109, 237, 93, 229, 38, 98, 103, 179, 103, 237, 84, 226, 46, 98, 103, 211, 99, 103, 112, 103, 130, 103, 178, 168, 103, 145})]
		[Signature("(ILjava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Z)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AdminObject(int objType, Map props, bool @checked)
		{
			// Fields are set to their no-error state before anything can fail, so an early return
			// still leaves a consistent holder.
			errorFlag = - 1;
			errorString1 = null;
			errorString2 = null;
			obj = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "<init>(int,Hashtable,boolean)", new object[]{java.lang.Integer.valueOf(objType), props, java.lang.Boolean.valueOf(@checked)});
			// Normalising first means unsupportedProperty, semanticCheck and setFromProperties all
			// see upper-case keys. The caller's map is changed in place, so the caller observes
			// the renamed keys afterwards.
			normalisePropertyNames(props);
			// Marks the two wrapper type codes. Only these turn a NoClassDefFoundError into a
			// recorded error instead of letting it propagate.
			bool wrapperType = false;
			// Example: objType 1 builds a QueueBAO and continues to the checks. objType -2
			// (OBJTYPE_CONTEXT) matches no case and lands in default.
			switch (objType)
			{
				
				case OBJTYPE_CF: 
					obj = new CFBAO();
					break;
				
				case OBJTYPE_QCF: 
					obj = new QCFBAO();
					break;
				
				case OBJTYPE_Q: 
					obj = new QueueBAO();
					break;
				
				case OBJTYPE_TCF: 
					obj = new TCFBAO();
					break;
				
				case OBJTYPE_T: 
					obj = new TopicBAO();
					break;
				
				case OBJTYPE_XACF: 
					obj = new XACFBAO();
					break;
				
				case OBJTYPE_XAQCF: 
					obj = new XAQCFBAO();
					break;
				
				case OBJTYPE_XATCF: 
					obj = new XATCFBAO();
					break;
				
				case OBJTYPE_WSXAQCF: 
					wrapperType = true;
					obj = new WSXAQCFBAO();
					break;
				
				case OBJTYPE_WSXATCF: 
					wrapperType = true;
					obj = new WSXATCFBAO();
					break;
				
				// The early return leaves obj null and skips every property check, so getObject
				// and getProperties later return null and getType returns -1.
				default: 
					errorFlag = ERROR_TYPE_MISMATCH;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "<init>(int,Hashtable,boolean)", 1);
					return ;
				
			}
			// The three calls run in order, and an exception from any of them skips the rest. For
			// example, a semanticCheck failure means setFromProperties never runs. The helper is
			// kept even on failure, so getObject still reaches a partly configured helper.
			try
			{
				obj.unsupportedProperty(props);
				obj.semanticCheck(props);
				obj.setFromProperties(props);
			}
			catch (BAOException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, CLASSNAME, "<init>(int,Hashtable,boolean)", e, 1);
				// The exception's code and both strings are copied as they are. The code may be
				// any category the helper chose, including the lexical or syntax codes.
				errorFlag = e.getErrorFlag();
				errorString1 = e.getString1();
				errorString2 = e.getString2();
			}
			catch (JMSException jmse)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, CLASSNAME, "<init>(int,Hashtable,boolean)", jmse, 2);
				// JMSException carries no category, so it is mapped to ERROR_OTHER with its
				// message. errorString2 keeps its earlier null.
				errorFlag = ERROR_OTHER;
				errorString1 = jmse.getMessage();
			}
			catch (NoClassDefFoundError t)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, CLASSNAME, "<init>(int,Hashtable,boolean)", t, 3);
				// NoClassDefFoundError is raised when a class that was present at compile time
				// cannot be loaded at run time. For the wrapper types it becomes an ordinary
				// recorded error.
				if (wrapperType)
				{
					errorFlag = ERROR_OTHER;
					// The text is looked up by message key, and errorString2 is cleared so no
					// detail from elsewhere is left behind.
					errorString1 = ConfigEnvironment.getMessage("JMSADM4137");
					errorString2 = null;
				}
				else
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, CLASSNAME, "<init>(int,Hashtable,boolean)", t);
					// For non-wrapper types the error is rethrown unchanged and escapes the
					// constructor, so no half-built holder is handed back.
					throw;
				}
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "<init>(int,Hashtable,boolean)", 2);
		}
		
		/// <summary>
		/// Renames every key that is not entirely upper case to its upper-case form, keeping its
		/// value. Example: {"hostName"→"h1", "PORT"→1414} becomes {"HOSTNAME"→"h1", "PORT"→1414}.
		/// "PORT" passes isAllUpperCase and is left untouched.
		/// </summary>
		[LineNumberTable(new byte[]{162, 161, 103, 186, 140, 127, 1, 105, 136, 130, 123, 103, 111, 104, 130, 103, 146})]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void  normalisePropertyNames(Map keyValueMap)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "normalisePropertyNames(Hashtable)", new object[]{keyValueMap});
			// Keys are collected first and rewritten in a second pass. Changing a java.util map
			// while iterating its key set would throw ConcurrentModificationException for the
			// standard map classes.
			ArrayList nonUpperKeys = new ArrayList(keyValueMap.size());
			
			{
				Iterator i = keyValueMap.keySet().iterator();
				while (i.hasNext())
				{
					System.String key = (System.String)i.next();
					if (isAllUpperCase(key) == false)
						nonUpperKeys.add(key);
				}
			}
			
			{
				Iterator i = nonUpperKeys.iterator();
				while (i.hasNext())
				{
					System.String key = (System.String)i.next();
					System.String upperKey = java.lang.String.instancehelper_toUpperCase(key);
					// The value is stored under the upper-case key before the old key is dropped.
					// If the map already held that upper-case key, its value is overwritten by the
					// mixed-case entry. When several spellings of one key exist, iteration order
					// decides which value survives.
					keyValueMap.put(upperKey, keyValueMap.get(key));
					keyValueMap.remove(key);
				}
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "normalisePropertyNames(Hashtable)");
		}
		
		/// <summary>
		/// Returns true only if every character passes Character.isUpperCase. Digits, underscores
		/// and spaces count as not upper case, so "CCSID" gives true and "Port" gives false. An
		/// empty string gives true because the loop never runs. A null s throws when its Length is
		/// read.
		/// </summary>
		[LineNumberTable(new byte[]{162, 192, 103, 186, 103, 102, 110, 103, 183, 226, 58, 230, 73, 103, 183})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool  isAllUpperCase(System.String s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "isAllUpperCase(String)", new object[]{s});
			int len = s.Length;
			for (int i = 0; i < len; i++)
			{
				if (Character.isUpperCase(s[i]) == false)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "isAllUpperCase(String)", java.lang.Boolean.valueOf(false), 1);
					return false;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "isAllUpperCase(String)", java.lang.Boolean.valueOf(true), 2);
			return true;
		}
		
		/// <summary>
		/// Builds the helper from an existing object rather than from a property map. The object's
		/// runtime class name must equal exactly the string listed for the requested type code. A
		/// subclass of the expected class has a different name, so it is recorded as
		/// ERROR_TYPE_MISMATCH.
		/// </summary>
		[LineNumberTable(new byte[]{161, 86, 232, 46, 103, 103, 135, 231, 79, 103, 255, 8, 79, 108, 159, 20, 109, 107, 133, 136, 133, 109, 107, 133, 136, 133, 109, 107, 133, 136, 133, 109, 107, 133, 136, 133, 109, 107, 133, 136, 133, 109, 107, 133, 136, 133, 109, 107, 133, 136, 133, 109, 107, 133, 136, 133, 109, 107, 130, 136, 130, 109, 107, 130, 136, 130, 109, 107, 130, 136, 130, 168, 105, 249, 79, 103, 144, 230, 61, 106, 112, 231, 51, 98, 103, 178, 109, 109, 209, 103, 144, 227, 61, 103, 112, 130, 103, 144})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AdminObject(int objType, System.Object obj, System.String objClass)
		{
			errorFlag = - 1;
			errorString1 = null;
			errorString2 = null;
			this.obj = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "<init>(int,Object,String)", new object[]{java.lang.Integer.valueOf(objType), obj, objClass});
		    try
			{
				System.String cn = java.lang.Object.instancehelper_getClass(obj).getName();
				
				// Every case either creates the matching helper or sets ERROR_TYPE_MISMATCH.
				// errorFlag is still -1 at this point only because no earlier step can change it.
				switch (objType)
				{
					
					case OBJTYPE_CF: 
						if (java.lang.String.instancehelper_equals(cn, "com.ibm.mq.jms.MQConnectionFactory"))
							this.obj = new CFBAO();
						else
							errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
					
					case OBJTYPE_QCF: 
						if (java.lang.String.instancehelper_equals(cn, "com.ibm.mq.jms.MQQueueConnectionFactory"))
							this.obj = new QCFBAO();
						else
							errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
					
					case OBJTYPE_Q: 
						if (java.lang.String.instancehelper_equals(cn, "com.ibm.mq.jms.MQQueue"))
							this.obj = new QueueBAO();
						else
							errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
					
					case OBJTYPE_TCF: 
						if (java.lang.String.instancehelper_equals(cn, "com.ibm.mq.jms.MQTopicConnectionFactory"))
							this.obj = new TCFBAO();
						else
							errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
					
					case OBJTYPE_T: 
						if (java.lang.String.instancehelper_equals(cn, "com.ibm.mq.jms.MQTopic"))
							this.obj = new TopicBAO();
						else
							errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
					
					case OBJTYPE_XACF: 
						if (java.lang.String.instancehelper_equals(cn, "com.ibm.mq.jms.MQXAConnectionFactory"))
							this.obj = new XACFBAO();
						else
							errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
					
					case OBJTYPE_XAQCF: 
						if (java.lang.String.instancehelper_equals(cn, "com.ibm.mq.jms.MQXAQueueConnectionFactory"))
							this.obj = new XAQCFBAO();
						else
							errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
					
					case OBJTYPE_XATCF: 
						if (java.lang.String.instancehelper_equals(cn, "com.ibm.mq.jms.MQXATopicConnectionFactory"))
							this.obj = new XATCFBAO();
						else
							errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
					
					case OBJTYPE_WSXAQCF: 
						if (java.lang.String.instancehelper_equals(cn, "com.ibm.ejs.jms.mq.JMSWrapXAQueueConnectionFactory"))
							this.obj = new WSXAQCFBAO();
						else
							errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
					
					case OBJTYPE_WSXATCF: 
						if (java.lang.String.instancehelper_equals(cn, "com.ibm.ejs.jms.mq.JMSWrapXATopicConnectionFactory"))
							this.obj = new WSXATCFBAO();
						else
							errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
					
					default: 
						errorFlag = ERROR_TYPE_MISMATCH;
						break;
					
				}
				// The source object is passed on only when a helper was created. On a mismatch obj
				// stays null and setFromObject is never called.
				if (errorFlag == - 1)
				{
					// A BAOException thrown here is recorded below, and the helper stays assigned.
					// Unlike the map constructor, JMSException and NoClassDefFoundError are not
					// caught and would leave the constructor.
					this.obj.setFromObject(obj);
				}
			}
			catch (BAOException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, CLASSNAME, "<init>(int,Object,String)", e);
				errorFlag = e.getErrorFlag();
				errorString1 = e.getString1();
				errorString2 = e.getString2();
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, CLASSNAME, "<init>(int,Object,String)");
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "<init>(int,Object,String)");
		}
		
		/// <summary>
		/// Hashtable implements java.util.Map, so this overload hands the same table to the main
		/// map constructor with the flag false. Its own trace entry is written only after the
		/// chained constructor has fully run, and the map has already been normalised by then.
		/// </summary>
		[LineNumberTable(new byte[]{161, 227, 107, 103, 191, 4, 103, 146})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AdminObject(int objType, Hashtable props):this(objType, props, false)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "<init>(int,Hashtable)", new object[]{java.lang.Integer.valueOf(objType), props});
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "<init>(int,Hashtable)");
		}
		
		/// <summary>
		/// Same delegation as the Hashtable overload for any Map. Keys are upper-cased in the
		/// caller's map and errors are recorded rather than thrown, except NoClassDefFoundError for
		/// non-wrapper types.
		/// </summary>
		[LineNumberTable(new byte[]{161, 243, 107, 103, 191, 4, 103, 146})]
		[Signature("(ILjava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AdminObject(int objType, Map props):this(objType, props, false)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "<init>(int,Hashtable)", new object[]{java.lang.Integer.valueOf(objType), props});
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "<init>(int,Hashtable)");
		}
		
		/// <summary>
		/// Returns the helper's property map, or null when there is no helper. A null result
		/// therefore means the type was rejected, which is different from a helper reporting no
		/// properties.
		/// </summary>
		[LineNumberTable(new byte[]{162, 223, 103, 176, 104, 103, 146, 232, 74, 103, 144, 229, 61, 103, 144, 226, 54, 108, 103, 146, 166, 103, 144, 227, 61, 162})]
		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Map getProperties()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "getProperties()");
			try
			{
				if (obj == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "getProperties()", null, 1);
					return null;
				}
				Map newResult = obj.getProperties();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "getProperties()", newResult, 2);
				return newResult;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, CLASSNAME, "getProperties()");
			}
		}
		
		/// <summary>
		/// Returns the helper's own type code, or -1 (the value of OBJTYPE_NONE) when no helper was
		/// created.
		/// </summary>
		[LineNumberTable(new byte[]{163, 0, 103, 176, 104, 103, 183, 232, 75, 103, 144, 229, 61, 103, 144, 226, 53, 108, 103, 183, 166, 103, 144, 227, 61, 162})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getType()
		{
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "getType()");
			try
			{
				if (obj == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "getType()", java.lang.Integer.valueOf(- 1), 1);
					return - 1;
				}
				int newResult = obj.getType();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "getType()", java.lang.Integer.valueOf(newResult), 2);
				return newResult;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, CLASSNAME, "getType()");
			}
		}
		
		/// <summary>
		/// Returns whatever the helper's getObject yields, or null when there is no helper. A
		/// recorded error does not stop this call, so check errorRaised first.
		/// </summary>
		[LineNumberTable(new byte[]{163, 35, 103, 176, 104, 103, 146, 232, 74, 103, 144, 229, 61, 103, 144, 226, 54, 108, 103, 146, 166, 103, 144, 227, 61, 162})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.Object getObject()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "getObject()");
			try
			{
				if (obj == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "getObject()", null, 1);
					return null;
				}
				System.Object newResult = obj.getObject();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "getObject()", newResult, 2);
				return newResult;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, CLASSNAME, "getObject()");
			}
		}
		
		/// <summary>
		/// Returns the helper itself, typed as a plain object, rather than the object it produces.
		/// It may be null for a rejected type.
		/// </summary>
		[LineNumberTable(new byte[]{163, 68, 103, 208, 103, 150, 203, 103, 144, 227, 61, 162})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.Object getBAOObject()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "getBAOObject()");
			try
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "getBAOObject()", obj);
				return obj;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, CLASSNAME, "getBAOObject()");
			}
		}
		
		/// <summary>
		/// True whenever errorFlag differs from -1. This includes the internal mismatch code 10 as
		/// well as the public categories.
		/// </summary>
		[LineNumberTable(new byte[]{163, 97, 103, 144, 109, 103, 182})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool  errorRaised()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "errorRaised()");
			bool raised = (errorFlag != - 1);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "errorRaised()", java.lang.Boolean.valueOf(raised));
			return raised;
		}
		
		/// <summary>
		/// Clears only the error state and leaves obj as it is. A holder whose type was rejected
		/// then reports no error, yet getObject still returns null.
		/// </summary>
		[LineNumberTable(new byte[]{163, 116, 103, 176, 103, 103, 135, 103, 146})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  resetError()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "resetError()");
			errorFlag = - 1;
			errorString1 = null;
			errorString2 = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "resetError()");
		}
		
		/// <summary>
		/// Raw code: -1 when no error, 0 to 5 for the public categories, or 10 for a type or
		/// class-name mismatch.
		/// </summary>
		[LineNumberTable(new byte[]{163, 140, 103, 191, 1})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getErrorType()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, CLASSNAME, "getErrorType()", "getter", java.lang.Integer.valueOf(errorFlag));
			return errorFlag;
		}
		
		/// <summary>
		/// The first detail text, such as the exception message for a JMSException, or null.
		/// </summary>
		[LineNumberTable(new byte[]{163, 157, 103, 187})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getErrorString1()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, CLASSNAME, "getErrorString1()", "getter", errorString1);
			return errorString1;
		}
		
		/// <summary>
		/// The second detail text. It is null for JMSException and wrapper class-loading errors,
		/// and otherwise whatever the BAOException supplied.
		/// </summary>
		[LineNumberTable(new byte[]{163, 174, 103, 187})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getErrorString2()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, CLASSNAME, "getErrorString2()", "getter", errorString2);
			return errorString2;
		}
		
		/// <summary>
		/// Runs once when the class is first initialised and writes the identifier string to trace
		/// only if tracing is already on at that moment.
		/// </summary>
		[LineNumberTable(new byte[]{14, 103, 155})]
		static AdminObject()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(CLASSNAME, "static", "SCCS id", sccsid);
		}
	}
}
