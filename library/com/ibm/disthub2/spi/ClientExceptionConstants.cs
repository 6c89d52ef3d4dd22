/*
 * Defines named int error codes grouped by name prefix, such as ERR_CNF_, ERR_JMS_, ERR_AUTH_,
 * ERR_MTCH_ and ERR_PRS_. The interface holds only constants and no methods. Code refers to a code
 * as ClientExceptionConstants.ERR_... and tells codes apart only by comparing their values.
 */
namespace com.ibm.disthub2.spi
{
	/// <summary>
	/// Extends ExceptionConstants, so any type implementing this interface also implements that
	/// one. C# const values are copied into each assembly that uses them when it is compiled, so a
	/// changed number here does not reach already-built callers until they are recompiled.
	/// </summary>
	public interface ClientExceptionConstants : ExceptionConstants
	{
		const int ERR_TCF_HOSTSYN = -1771392085;
		
		/// <summary>
		/// ERR_AUTH_ codes sit in two places: this pair, and a longer run that starts at
		/// ERR_AUTH_HDREQ further down.
		/// </summary>
		const int ERR_AUTH_BADAPS = 1100607165;
		
		const int ERR_AUTH_UNKAPS = 1191761697;
		
		/// <summary>
		/// Values are neither ordered nor packed by group. The ERR_CNF_ codes alone span
		/// -2063704840 to 1499754454, and the neighbours ERR_CNF_MSGSIZE (-1144697380) and
		/// ERR_CNF_MSGSIZE2 (-2063704840) are far apart. So a group cannot be recognised by a
		/// numeric range or by sign; only exact equality identifies a code.
		/// </summary>
		const int ERR_CNF_MAXCRT = 1499754454;
		
		const int ERR_CNF_PINGMULT = -502956317;
		
		const int ERR_CNF_PINGMIN = 1453194870;
		
		const int ERR_CNF_EXPMSG = -747188103;
		
		const int ERR_CNF_MSGSIZE = -1144697380;
		
		const int ERR_CNF_MSGSIZE2 = -2063704840;
		
		const int ERR_MC_PGM_LIB_NOT_FOUND = -117071853;
		
		/// <summary>
		/// The ERR_IMBHTTP_ and ERR_IMBPROXY_ groups follow the same scheme, mixing positive and
		/// negative values within each group.
		/// </summary>
		const int ERR_IMBHTTP_CLOSED = 524532932;
		
		const int ERR_IMBHTTP_NOREAD = 1454013385;
		
		const int ERR_IMBHTTP_NOCONN = -1163675320;
		
		const int ERR_IMBHTTP_PROERR = 344280523;
		
		const int ERR_IMBHTTP_NOTSUP = -548805699;
		
		const int ERR_IMBHTTP_CONNLOST = -1423380058;
		
		const int ERR_IMBPROXY_NOTSPEC = -1962363334;
		
		const int ERR_IMBPROXY_CONNFAIL = -1913754418;
		
		const int ERR_IMBPROXY_NOT = -711418871;
		
		const int ERR_IMBPROXY_REJECT = -775133093;
		
		const int ERR_IMBPROXY_HEDERR = 1985054116;
		
		const int ERR_IMBPROXY_BUFFUL = 1930847377;
		
		const int ERR_IMBPROXY_UNXEOF = -78242906;
		
		const int ERR_IMBPROXY_NOTSUP = -699815527;
		
		/// <summary>
		/// ERR_JMS_ constants are not contiguous in the declaration. Besides this block,
		/// ERR_JMS_ASYNC_ONLY and ERR_JMS_TSBADMTC appear further down, so searching by prefix
		/// rather than by position finds the whole group.
		/// </summary>
		const int ERR_JMS_WRTONLY = -228824350;
		
		const int ERR_JMS_RDONLY = 2144856379;
		
		const int ERR_JMS_EOF = 1019955564;
		
		const int ERR_JMS_FMTPAR = -1603263993;
		
		const int ERR_JMS_NOTHDPOOL = -181372107;
		
		const int ERR_JMS_FMTCVT = 1967595332;
		
		const int ERR_JMS_FMTINT = -881562132;
		
		const int ERR_JMS_NOFIELD = 1076016791;
		
		const int ERR_JMS_THDEXC = 66471145;
		
		const int ERR_JMS_NIDCHG = -516061784;
		
		const int ERR_JMS_NEXCLIS = -1442602204;
		
		const int ERR_JMS_NDOWRT = -343781462;
		
		const int ERR_JMS_NNXTEL = 1790781823;
		
		const int ERR_JMS_MCONCLSD = -1509413953;
		
		const int ERR_JMS_LSTACT = 1839392006;
		
		const int ERR_JMS_TCSTSTP = -1165683931;
		
		const int ERR_JMS_MQCLSD = -1683405580;
		
		const int ERR_JMS_MQOVFL = 1003358355;
		
		const int ERR_JMS_GAP = -1954489557;
		
		const int ERR_JMS_RUNKEXC = 1984288331;
		
		const int ERR_JMS_INVDMD = -1305206872;
		
		const int ERR_JMS_NOTIMP = -540408008;
		
		const int ERR_JMS_INVPRI = -522107999;
		
		const int ERR_JMS_BADID = -297750435;
		
		const int ERR_JMS_BDDSTIMPL = -597439962;
		
		const int ERR_JMS_BADTTL = 555344236;
		
		const int ERR_JMS_MQCLSDEXC = 218068710;
		
		const int ERR_JMS_MQINT = 1613710283;
		
		const int ERR_JMS_MQNOEL = -1106140791;
		
		const int ERR_JMS_OMBDCLS = -1361012295;
		
		const int ERR_JMS_BDPARST = -175978758;
		
		const int ERR_JMS_NOMORE = 556454374;
		
		const int ERR_JMS_BADNUM = -1422303942;
		
		const int ERR_JMS_NOTACT = -686162847;
		
		const int ERR_JMS_NORUNPLS = -148245959;
		
		const int ERR_JMS_BDACKMD = 195186748;
		
		const int ERR_JMS_TMPDEL = -553858930;
		
		const int ERR_JMS_TMPCNT = -390157723;
		
		const int ERR_JMS_NOJNDI = 640980132;
		
		const int ERR_JMS_ISNULL = 1935274609;
		
		const int ERR_JMS_TCFLERR = 1923708604;
		
		const int ERR_JMS_CLOSED = -1924738140;
		
		const int ERR_JMS_BDTOPIMPL = 231319338;
		
		const int ERR_JMS_PBNOWLD = 166257773;
		
		const int ERR_JMS_PBIOERR = 800870265;
		
		const int ERR_JMS_TMPVIO = 793507705;
		
		const int ERR_JMS_TSIOERR = -179745901;
		
		/// <summary>
		/// ERR_CPT_ codes also appear in two places: here, and again as ERR_CPT_UNKLIB and
		/// ERR_CPT_UNKEXC after ERR_SEC_BDMIN.
		/// </summary>
		const int ERR_CPT_EXNOPAR = 38733283;
		
		const int ERR_CPT_EXNOTSUP = -490995398;
		
		const int ERR_CPT_UNKPAR = -1963139869;
		
		const int ERR_CPT_PRSERR = 1189518630;

		const int ERR_JMS_ASYNC_ONLY = 659411021;

		/// <summary>
		/// Codes are told apart only by value, so two names sharing one number would look the same
		/// to any handler comparing them. A new entry needs a value not used here or in
		/// ExceptionConstants.
		/// </summary>
		const int ERR_AUTH_HDREQ = -705078463;

		const int ERR_AUTH_BDMGC = 1023917489;

		const int ERR_AUTH_TMIO = -379240087;

		const int ERR_AUTH_PREXC = -1366053470;

		const int ERR_AUTH_BDPROTO = 813349304;

		const int ERR_AUTH_WKQOP = -1339956603;

		const int ERR_AUTH_UNKMSG = -640421958;

		const int ERR_AUTH_UNXMSG = 1970506625;

		const int ERR_AUTH_FLDSRV = 1231952836;

		const int ERR_AUTH_NOCLNT = -670650977;

		const int ERR_AUTH_FLDCLNT = 27038600;

		const int ERR_AUTH_BDPWD = 64428857;

		const int ERR_AUTH_BDSSL = -1174898598;

		const int ERR_AUTH_SSLEXC = 1536360197;

		const int ERR_AUTH_HDERR = 1604135494;

		const int ERR_AUTH_HDLNG = -900202921;

		const int ERR_SEC_BDMIN = -2088559848;

		const int ERR_CPT_UNKLIB = -464996387;

		const int ERR_CPT_UNKEXC = -911376984;

		const int ERR_SC_BDKM = 501365583;

		const int ERR_SSL_KACC = 353898528;

		const int ERR_SEC_BDQOP = -1470561016;

		const int ERR_SEC_UNCQOP = -1544362115;

		const int ERR_SEC_INTQOP = -1599226991;

		const int ERR_MIN_AUTHEXC = -873358984;

		const int ERR_MIN_QOPDIS = -1015179332;

		const int ERR_SEC_BADPERM = 1498921621;

		const int ERR_SEC_PERMCFT = -1010832167;

		const int ERR_JMS_TSBADMTC = -210787062;

		/// <summary>
		/// The twenty ERR_MTCH_ codes run contiguously from here to ERR_MTCH_UNXTYP, with no other
		/// prefix mixed in.
		/// </summary>
		const int ERR_MTCH_UNKEXC = -1200843245;

		const int ERR_MTCH_NULRM = -1617888306;

		const int ERR_MTCH_NULCH = -980208654;

		const int ERR_MTCH_BDTYP = -1374292958;

		const int ERR_MTCH_UNKNM = -1090247690;

		const int ERR_MTCH_BDMSG = 475213519;

		const int ERR_MTCH_ECPREP = 447680256;

		const int ERR_MTCH_ECNMIN = 906763490;

		const int ERR_MTCH_TOMNY = 404727568;

		const int ERR_MTCH_DUPDET = 973908005;

		const int ERR_MTCH_NOTPK = -1954331796;

		const int ERR_MTCH_NOSUB = 61872650;

		const int ERR_MTCH_NLTOP = 142186165;

		const int ERR_MTCH_BDWLD = 1462961341;

		const int ERR_MTCH_BDSEP = -2052046540;

		const int ERR_MTCH_CNTLD = 1090878551;

		const int ERR_MTCH_PSTPER = 1817627243;

		const int ERR_MTCH_BDESC = 848340020;

		const int ERR_MTCH_BDESCL = 1005717551;

		const int ERR_MTCH_UNXTYP = -943238968;

		/// <summary>
		/// The ERR_PRS_ codes form one unbroken run of twenty-five, ending at ERR_PRS_SMPUMP.
		/// </summary>
		const int ERR_PRS_BDTYEN = -226136305;

		const int ERR_PRS_NOEVAL = 1529218107;

		const int ERR_PRS_BADOP = 841633497;

		const int ERR_PRS_BETBDTP = -604932580;

		const int ERR_PRS_BETBDRT = -1231826699;

		const int ERR_PRS_BANDEXP = 340338039;

		const int ERR_PRS_MSEBDTP = -1660159254;

		const int ERR_PRS_MSENORES = 86116703;

		const int ERR_PRS_MBCBDTP = -57277772;

		const int ERR_PRS_MCPBDOP = 1797516018;

		const int ERR_PRS_MCPBDOP2 = -33958484;

		const int ERR_PRS_MCPNTSM = -528987055;

		const int ERR_PRS_IFREQ = -494564956;

		const int ERR_PRS_MTHBDTP = 1509268399;

		const int ERR_PRS_MTHBDOP = -706088706;

		const int ERR_PRS_MPEXNM = -435559982;

		const int ERR_PRS_MPEXST = 927849768;

		const int ERR_PRS_MFIBDIN = 704874862;

		const int ERR_PRS_MFCBDTP = 997989316;

		const int ERR_PRS_MIBNDE = -1384561154;

		const int ERR_PRS_MIUNX = -701394233;

		const int ERR_PRS_MINULL = -2004270297;

		const int ERR_PRS_MSCBDTP = -377127344;

		const int ERR_PRS_MICBDTP = 402178771;

		const int ERR_PRS_SMPUMP = -95400137;

		/// <summary>
		/// The four ERR_BDG_ codes are declared only here.
		/// </summary>
		const int ERR_BDG_IOEXC = -543289165;

		const int ERR_BDG_NTENC = 1060443249;

		const int ERR_BDG_WRGCLS = 486164081;

		const int ERR_BDG_ISJGRAM = -1744240365;

		/// <summary>
		/// ERR_MIN_ codes also appear earlier, as ERR_MIN_AUTHEXC and ERR_MIN_QOPDIS.
		/// ERR_SCHEMA_INTERNAL sits inside this final run with a prefix of its own, and the run
		/// ends the interface at ERR_MIN_MAXEXCEEDED.
		/// </summary>
		const int ERR_MIN_CONNMON_TIMEOUT = -1224227548;

		const int ERR_MIN_KILLMON = -1676719413;

		const int ERR_SCHEMA_INTERNAL = -1384630443;
		
		const int ERR_MIN_TARGET_AFTER_CATCHUP = -2055181549;

		const int ERR_MIN_TARGET_G_AFTER_CATCHUP = 1329450079;

		const int ERR_MIN_TARGET_S_AFTER_CATCHUP = -1572478949;

		const int ERR_MIN_NO_TMIN = -534058329;

		const int ERR_MIN_NOTIMP = -1699776069;

		const int ERR_MIN_CP_MALFORMED = 338437231;

		const int ERR_MIN_MAXEXCEEDED = -300049318;
	}
}
