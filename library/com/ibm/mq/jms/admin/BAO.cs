/*
 * Defines an abstract base whose subclasses convert between a property map and an underlying
 * object. It also holds shared constant tables for object type codes, error codes, and paired long
 * and short property names. The subclasses supply the map and object conversions, the checks, and
 * the type, name and supported-name list. The one concrete method, unsupportedProperty, rejects
 * any key whose form from AP.getShortName is absent from the subclass's supportedProperties list.
 * It reports the first failure as a BAOException.
 */
using System;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Subclasses must implement every abstract member below, since unsupportedProperty calls both
	/// supportedProperties and name on the concrete instance.
	/// </summary>
	public abstract class BAO : java.lang.Object
	{
		public BAO()
		{
		}
		
		/// <summary>
		/// Runs once per type load and only writes the sccsid constant to trace when tracing is on;
		/// it sets no state.
		/// </summary>
		static BAO()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.BAO", "static", "SCCS id", sccsid);
		}
		
		/// <summary>
		/// Accepts the object as System.Object, so any type checking is left to each subclass.
		/// </summary>
		public abstract void  setFromObject(System.Object obj);
		/// <summary>
		/// Takes the same kind of map as setFromProperties, so it can check values before they are
		/// applied.
		/// </summary>
		public abstract void  semanticCheck(java.util.Map m);
		public abstract void  setFromProperties(java.util.Map m);
		public abstract java.util.Map getProperties();
		public abstract int getType();
		public abstract System.Object getObject();
		/// <summary>
		/// Its entries are compared, with contains, against the result of AP.getShortName in
		/// unsupportedProperty. A property is accepted only if that result appears here exactly.
		/// </summary>
		public abstract java.util.List supportedProperties();
		/// <summary>
		/// Its result becomes the first detail string of the BAOException thrown by
		/// unsupportedProperty.
		/// </summary>
		public abstract System.String name();
		
		/// <summary>
		/// Checks every key of the map and returns normally only if each one passes. An empty map
		/// passes at once. The values are never read. Nothing is changed, so a failure leaves the
		/// map as it was.
		/// </summary>
		public virtual void  unsupportedProperty(java.util.Map properties)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASSNAME, "unsupportedProperty(Hashtable)", new System.Object[] { properties });
			
			// Fetched once before the loop, so every key is checked against the same list.
			java.util.List supported = supportedProperties();
			// Iterate over properties
			java.util.Iterator keys = properties.keySet().iterator();
			while (keys.hasNext())
			{
				// Every key is cast to a string, so a map with a non-string key fails here with a
				// cast error rather than a BAOException.
				System.String longname = ((System.String) keys.next());
				System.String shortname = AP.getShortName(longname);
				// A null from AP.getShortName counts as unsupported, just like a short name that
				// the list lacks. For example, if the key "QUEUE" yields "QU" and the list holds
				// "QU", the loop moves on; otherwise it throws.
				if (shortname == null || !supported.contains(shortname))
				{
					// Carries ERROR_SYN_INVALID (1), the subclass's name(), and the key exactly as
					// the caller gave it, not its short form.
					BAOException e = new BAOException(ERROR_SYN_INVALID, name(), longname);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, CLASSNAME, "unsupportedProperty(Hashtable)", e);
					// Stops at the first bad key, so later unsupported keys in the same map go
					// unreported until this one is removed.
					throw e;
				}
			}
			
			// The exit trace is reached only when no key failed; a throw skips it.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASSNAME, "unsupportedProperty(Hashtable)");
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/BAO.java";
		public const System.String CLASSNAME = "com.ibm.mq.jms.admin.BAO";
		/// <summary>
		/// Object type codes. The values run from -2 to 9 but not in declaration order, so code
		/// that compares against them must use the constants, not their order.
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
		/// Error codes for BAOException's flag, with ERROR_NONE at -1 and the others from 0 to 5.
		/// </summary>
		public const int ERROR_NONE = - 1;
		public const int ERROR_LEX = 0;
		public const int ERROR_SYN_INVALID = 1;
		public const int ERROR_SYN_MISSING = 2;
		public const int ERROR_SEM = 3;
		public const int ERROR_PRAG = 4;
		public const int ERROR_OTHER = 5;
		/// <summary>
		/// Internal, unlike the other error codes, and outside the 0 to 5 run.
		/// </summary>
		internal const int ERROR_TYPE_MISMATCH = 10;
		/// <summary>
		/// Long property names; each has a matching iprop short constant further down.
		/// </summary>
		public const System.String propVER = "VERSION";
		public const System.String propTRAN = "TRANSPORT";
		public const System.String propBPUB = "BROKERPUBQ";
		public const System.String propBSUB = "BROKERSUBQ";
		public const System.String propAPPNAME = "APPLICATIONNAME";
		public const System.String propCID = "CLIENTID";
		public const System.String propHOST = "HOSTNAME";
		public const System.String propCHAN = "CHANNEL";
		public const System.String propRCX = "RECEXIT";
		public const System.String propSCX = "SECEXIT";
		public const System.String propSDX = "SENDEXIT";
		public const System.String propTM = "TEMPMODEL";
		public const System.String propEXP = "EXPIRY";
		public const System.String propPER = "PERSISTENCE";
		public const System.String propQU = "QUEUE";
		public const System.String propENC = "ENCODING";
		public const System.String propCCSUB = "BROKERCCSUBQ";
		public const System.String propMSEL = "MSGSELECTION";
		public const System.String propSRI = "STATREFRESHINT";
		public const System.String propMBS = "MSGBATCHSZ";
		public const System.String propUCP = "USECONNPOOLING";
		public const System.String propDESC = "DESCRIPTION";
		public const System.String propCCDT = "CCDTURL";
		public const System.String propBCON = "BROKERCONQ";
		public const System.String propBQM = "BROKERQMGR";
		public const System.String propBDSUB = "BROKERDURSUBQ";
		public const System.String propQMGR = "QMANAGER";
		public const System.String propPORT = "PORT";
		public const System.String propCCS = "CCSID";
		public const System.String propRCXI = "RECEXITINIT";
		public const System.String propSCXI = "SECEXITINIT";
		public const System.String propSDXI = "SENDEXITINIT";
		public const System.String propBVER = "BROKERVER";
		public const System.String propPRI = "PRIORITY";
		public const System.String propTOP = "TOPIC";
		public const System.String propTC = "TARGCLIENT";
		public const System.String propTCM = "TARGCLIENTMATCHING";
		public const System.String propMRET = "MSGRETENTION";
		public const System.String propCCDSUB = "BROKERCCDURSUBQ";
		public const System.String propPAI = "PUBACKINT";
		public const System.String propSPAG = "SYNCPOINTALLGETS";
		public const System.String propPINT = "POLLINGINT";
		public const System.String propSCRL = "SSLCRL";
		public const System.String propSPEER = "SSLPEERNAME";
		public const System.String propSCPHS = "SSLCIPHERSUITE";
		public const System.String propFIQ = "FAILIFQUIESCE";
		public const System.String propRESCAN = "RESCANINT";
		public const System.String propLA = "LOCALADDRESS";
		/// <summary>
		/// Same string as propBPUB, so a lookup by value cannot tell these two constants apart.
		/// </summary>
		public const System.String propTBPUBQ = "BROKERPUBQ";
		public const System.String propTBQM = "BROKERPUBQMGR";
		public const System.String propTQP = "TEMPQPREFIX";
		public const System.String propPHOST = "PROXYHOSTNAME";
		public const System.String propPPORT = "PROXYPORT";
		public const System.String propMCAST = "MULTICAST";
		public const System.String propDAUTH = "DIRECTAUTH";
		public const System.String propMBSZ = "MAXBUFFSIZE";
		public const System.String propSRC = "SSLRESETCOUNT";
		public const System.String propHC = "COMPHDR";
		public const System.String propMC = "COMPMSG";
		public const System.String propCNTAG = "CONNTAG";
		public const System.String propCNOPT = "CONNOPT";
		public const System.String propRCISO = "RECEIVEISOLATION";
		public const System.String propPRDUR = "PROCESSDURATION";
		public const System.String propNTFY = "OUTCOMENOTIFICATION";
		public const System.String propOPPUB = "OPTIMISTICPUBLICATION";
		public const System.String propSFPIS = "SSLFIPSREQUIRED";
		public const System.String propSCALD = "SHARECONVALLOWED";
		public const System.String propPVER = "PROVIDERVERSION";
		public const System.String propSCC = "SENDCHECKCOUNT";
		public const System.String propTTP = "TEMPTOPICPREFIX";
		public const System.String propWCFMT = "WILDCARDFORMAT";
		public const System.String propRACP = "READAHEADCLOSEPOLICY";
		public const System.String propRAALD = "READAHEADALLOWED";
		public const System.String propPAALD = "PUTASYNCALLOWED";
		public const System.String propMNST = "MAPNAMESTYLE";
		public const System.String propAEX = "ASYNCEXCEPTION";
		public const System.String propWMB = "MSGBODY";
		public const System.String propWMRE = "MDREAD";
		public const System.String propWMWE = "MDWRITE";
		public const System.String propWMMC = "MDMSGCTX";
		public const System.String propRTOST = "REPLYTOSTYLE";
		public const System.String propCROPT = "CLIENTRECONNECTOPTIONS";
		public const System.String propCRT = "CLIENTRECONNECTTIMEOUT";
		/// <summary>
		/// Short property names, each paired with the prop constant of the same suffix.
		/// </summary>
		public const System.String ipropVER = "VER";
		public const System.String ipropTRAN = "TRAN";
		public const System.String ipropBPUB = "BPUB";
		public const System.String ipropBSUB = "BSUB";
		public const System.String ipropCID = "CID";
		public const System.String ipropAPPNAME = "APPNAME";
		public const System.String ipropHOST = "HOST";
		public const System.String ipropCHAN = "CHAN";
		public const System.String ipropRCX = "RCX";
		public const System.String ipropSCX = "SCX";
		public const System.String ipropSDX = "SDX";
		public const System.String ipropTM = "TM";
		public const System.String ipropEXP = "EXP";
		public const System.String ipropPER = "PER";
		public const System.String ipropQU = "QU";
		public const System.String ipropENC = "ENC";
		public const System.String ipropCCSUB = "CCSUB";
		public const System.String ipropMSEL = "MSEL";
		public const System.String ipropSRI = "SRI";
		public const System.String ipropMBS = "MBS";
		public const System.String ipropUCP = "UCP";
		public const System.String ipropDESC = "DESC";
		public const System.String ipropCCDT = "CCDT";
		public const System.String ipropBCON = "BCON";
		public const System.String ipropBQM = "BQM";
		public const System.String ipropBDSUB = "BDSUB";
		public const System.String ipropQMGR = "QMGR";
		/// <summary>
		/// Identical to its long form propPORT, so the short and long names of this property are
		/// the same string.
		/// </summary>
		public const System.String ipropPORT = "PORT";
		public const System.String ipropCCS = "CCS";
		public const System.String ipropRCXI = "RCXI";
		public const System.String ipropSCXI = "SCXI";
		public const System.String ipropSDXI = "SDXI";
		public const System.String ipropBVER = "BVER";
		public const System.String ipropPRI = "PRI";
		public const System.String ipropTOP = "TOP";
		public const System.String ipropTC = "TC";
		public const System.String ipropTCM = "TCM";
		public const System.String ipropMRET = "MRET";
		public const System.String ipropCCDSUB = "CCDSUB";
		public const System.String ipropPAI = "PAI";
		public const System.String ipropSPAG = "SPAG";
		public const System.String ipropPINT = "PINT";
		public const System.String ipropSCRL = "SCRL";
		public const System.String ipropSPEER = "SPEER";
		public const System.String ipropSCPHS = "SCPHS";
		public const System.String ipropFIQ = "FIQ";
		/// <summary>
		/// The short form does not follow the suffix of its constant name, so the pairing comes
		/// from the constant names, not from the strings.
		/// </summary>
		public const System.String ipropRESCAN = "RINT";
		public const System.String ipropLA = "LA";
		/// <summary>
		/// Same string as ipropBPUB, so the two short names collide just as their long forms do.
		/// </summary>
		public const System.String ipropTBPUBQ = "BPUB";
		public const System.String ipropTBQM = "BPQM";
		public const System.String ipropTQP = "TQP";
		public const System.String ipropPHOST = "PHOST";
		public const System.String ipropPPORT = "PPORT";
		public const System.String ipropMCAST = "MCAST";
		public const System.String ipropDAUTH = "DAUTH";
		public const System.String ipropMBSZ = "MBSZ";
		public const System.String ipropSRC = "SRC";
		public const System.String ipropHC = "HC";
		public const System.String ipropMC = "MC";
		public const System.String ipropCNTAG = "CNTAG";
		public const System.String ipropCNOPT = "CNOPT";
		public const System.String ipropRCISO = "RCVISOL";
		public const System.String ipropPRDUR = "PROCDUR";
		public const System.String ipropNTFY = "NOTIFY";
		public const System.String ipropOPPUB = "OPTPUB";
		/// <summary>
		/// Its long-form partner is spelled propSFPIS, not propSFIPS, so a search by suffix will
		/// not find the pair.
		/// </summary>
		public const System.String ipropSFIPS = "SFIPS";
		public const System.String ipropSCALD = "SCALD";
		public const System.String ipropPVER = "PVER";
		public const System.String ipropSCC = "SCC";
		public const System.String ipropTTP = "TTP";
		public const System.String ipropWCFMT = "WCFMT";
		public const System.String ipropRACP = "RACP";
		public const System.String ipropRAALD = "RAALD";
		public const System.String ipropPAALD = "PAALD";
		public const System.String ipropMNST = "MNST";
		public const System.String ipropAEX = "AEX";
		public const System.String ipropWMB = "MBODY";
		public const System.String ipropWMRE = "MDR";
		public const System.String ipropWMWE = "MDW";
		public const System.String ipropWMMC = "MDCTX";
		public const System.String ipropRTOST = "RTOST";
		public const System.String ipropCROPT = "CROPT";
		/// <summary>
		/// This is the last short name; each prop constant above has an iprop partner.
		/// </summary>
		public const System.String ipropCRT = "CRT";
	}
}
