/*
 * Names a set of int error codes for this namespace, each a fixed literal chosen independently of
 * its neighbours. Every code is declared twice: once as a constant of the ExceptionConstants
 * interface and once in its nested __Fields class, which carries the HideFromJava attribute. Both
 * lists hold the same names with the same values in the same order. Any code that is added,
 * renamed or changed has to be edited in both places, or the two ways of reaching it will
 * disagree. Prefixes such as ERR_MIN_ or ERR_FMT_ group codes only by name; nothing in a value
 * encodes its prefix.
 */
namespace com.ibm.disthub2.spi
{
	/// <summary>
	/// Holds constants only and declares no methods. Its members are compile-time constants, so
	/// code that uses them has the value built in and must be rebuilt if a value here changes.
	/// </summary>
	public interface ExceptionConstants
	{
		/// <summary>
		/// Values are signed and scattered over the whole int range, so a code's sign says nothing
		/// about severity. Codes cannot be range-checked, sorted into groups or used as array
		/// indexes, so compare them only by exact equality. For example, ERR_ASSERT_FAIL is
		/// -1379378023 while the next code is 269306113.
		/// </summary>
		new const int ERR_ASSERT_FAIL = -1379378023;
		
		/// <summary>
		/// Only two codes carry the ERR_IMB_ prefix, 269306113 and 1266173347, and the pair shares
		/// no numeric pattern.
		/// </summary>
		new const int ERR_IMB_BADSOCKNAME = 269306113;
		
		new const int ERR_IMB_NOCLASS = 1266173347;
		
		/// <summary>
		/// The ERR_MIN_ codes begin here but do not form one block. The run breaks at
		/// ERR_AIO_HDLDRG and resumes at ERR_MIN_NOSUB, with ERR_SEC_ and ERR_SCHEMA_ codes placed
		/// inside it, so a lookup by prefix must scan the whole list rather than a slice of it.
		/// </summary>
		new const int ERR_MIN_NOMORE = 347943087;
		
		new const int ERR_MIN_BADSET = 754669422;
		
		new const int ERR_MIN_BADGET = 1104995892;
		
		new const int ERR_MIN_SECLDERR = 111981380;
		
		new const int ERR_MIN_UNXEXC = 322992620;
		
		new const int ERR_MIN_BADTOP = 32172136;
		
		/// <summary>
		/// ERR_MIN_EOF, ERR_BBUFF_EOF, ERR_UTIL_SSEOF and ERR_UTIL_SSPEOF are four separate values,
		/// so a handler meant to treat them alike must list each one it expects.
		/// </summary>
		new const int ERR_MIN_EOF = -359372290;
		
		new const int ERR_MIN_BRKERR = 1024325086;
		
		new const int ERR_MIN_BADMSG = -1124040193;
		
		new const int ERR_MIN_BADFIELD = 1612396596;
		
		new const int ERR_MIN_INTERR = 1714011970;
		
		/// <summary>
		/// The five ERR_MIN_NOT codes from NOTBYTES to NOTMAP have unrelated values, two positive
		/// and three negative, so no mask or range test can match them as a set.
		/// </summary>
		new const int ERR_MIN_NOTBYTES = -405169512;
		
		new const int ERR_MIN_NOTOBJECT = 1623779279;
		
		new const int ERR_MIN_NOTTEXT = 1368123826;
		
		new const int ERR_MIN_NOTSTREAM = -412851445;
		
		new const int ERR_MIN_NOTMAP = -784342957;
		
		new const int ERR_MIN_BADBRKMSG = -402291761;
		
		new const int ERR_MIN_UNVPRO = 698806460;
		
		new const int ERR_MIN_AUTHREJ = 1472973823;
		
		new const int ERR_MIN_NOSECURITY = 999632461;
		
		new const int ERR_MIN_TSBADSYN = -2048318799;
		
		/// <summary>
		/// The ERR_AIO_ pair ends the first ERR_MIN_ block.
		/// </summary>
		new const int ERR_AIO_HDLDRG = 1958194226;
		
		new const int ERR_AIO_BADST = 252479699;
		
		/// <summary>
		/// ERR_BLOG_NOEL, ERR_FH_NOEL and ERR_UTIL_QNOEL share a name ending but hold distinct
		/// values: -1917744788, 1515608282 and 327978919.
		/// </summary>
		new const int ERR_BLOG_NOEL = -1917744788;
		
		/// <summary>
		/// From here to ERR_UTIL_SOSBDHD, the ERR_UTIL_ codes are interleaved with ERR_BBUFF_,
		/// ERR_PQ_, ERR_CR_ and ERR_FH_ codes, so declaration order is not grouped strictly by
		/// prefix.
		/// </summary>
		new const int ERR_UTIL_NULPARM = -380208367;
		
		new const int ERR_BBUFF_EOF = 1522837412;
		
		new const int ERR_UTIL_BADUTF = 357505012;
		
		new const int ERR_BBUFF_IOBEXC = -50892621;
		
		new const int ERR_PQ_NOMINPRI = 2135325275;
		
		new const int ERR_CR_BADDEL = 566071560;
		
		new const int ERR_FH_BADVAL = -1526210324;
		
		new const int ERR_FH_NOEL = 1515608282;
		
		new const int ERR_UTIL_MQERR = 1236468544;
		
		new const int ERR_UTIL_QNOEL = 327978919;
		
		new const int ERR_UTIL_SDQINT = 797749852;
		
		new const int ERR_UTIL_SCNODMN = 1825819923;
		
		new const int ERR_UTIL_SCSESCLS = -1209741869;
		
		new const int ERR_UTIL_SCDMNERR = -728026936;
		
		new const int ERR_UTIL_SCBADFLG = -1635045854;
		
		new const int ERR_UTIL_SCBADUSG = 478870536;
		
		new const int ERR_UTIL_SSBADMGC = 817859573;
		
		new const int ERR_UTIL_SSLONG = 178920668;
		
		new const int ERR_UTIL_SSPEOF = 769495761;
		
		new const int ERR_UTIL_SSEOF = 957449877;
		
		new const int ERR_UTIL_STPCANC = -2077573032;
		
		new const int ERR_UTIL_STPTHDCON = 711738836;
		
		new const int ERR_UTIL_STPDRG = -2112060087;
		
		new const int ERR_UTIL_BADHNDL = 1303365177;
		
		new const int ERR_UTIL_NBTBDST = -1142652682;
		
		new const int ERR_UTIL_NBTIOPND = -1379930432;
		
		new const int ERR_UTIL_BDJAVA = 1586441955;
		
		new const int ERR_UTIL_NBIOIP = -1184478336;
		
		new const int ERR_UTIL_NBUNKEXC = -547054636;
		
		new const int ERR_UTIL_NBBADVER = 1949127320;
		
		new const int ERR_UTIL_SISBDRD = -2125642648;
		
		new const int ERR_UTIL_SISUNSP = 1454042597;
		
		new const int ERR_UTIL_SOSLMT = 716626224;
		
		new const int ERR_UTIL_SOSBDHD = -2056831208;
		
		/// <summary>
		/// The ERR_FMT_ codes run without a break from here to ERR_FMT_NOENCVSC, 27 codes in all.
		/// </summary>
		new const int ERR_FMT_BSAIOB = 1634116819;
		
		new const int ERR_FMT_TCUNIMP = 1071474025;
		
		new const int ERR_FMT_NONTBL = 479301515;
		
		new const int ERR_FMT_BDADPT = 811345345;
		
		new const int ERR_FMT_PREDEL = -654569661;
		
		new const int ERR_FMT_BADCOL = 906945829;
		
		new const int ERR_FMT_SVBDTYP = -1383104902;
		
		new const int ERR_FMT_TCUNINIT = -1987922836;
		
		new const int ERR_FMT_SCHVIO = -1037450017;
		
		new const int ERR_FMT_BDACC = 277537878;
		
		new const int ERR_FMT_ADPFL = -468191348;
		
		new const int ERR_FMT_FLNOCPT = -905440897;
		
		new const int ERR_FMT_BDMLTI = -2118452367;
		
		new const int ERR_FMT_BDSTR = -63717088;
		
		new const int ERR_FMT_BDGET = 324583255;
		
		new const int ERR_FMT_DYNUNK = 1092648792;
		
		new const int ERR_FMT_SVILLTYP = -82355140;
		
		new const int ERR_FMT_HICNT = 1700454902;
		
		new const int ERR_FMT_ENCCNT = -135628274;
		
		new const int ERR_FMT_ARFRM = -551098147;
		
		new const int ERR_FMT_ARERR = 1334042977;
		
		new const int ERR_FMT_INVMLTI = 1968513059;
		
		new const int ERR_FMT_BDSID = -587499210;
		
		new const int ERR_FMT_CNTMLTI = 730047831;
		
		new const int ERR_FMT_NOCHC = 1749620634;
		
		new const int ERR_FMT_TMINTER = -313448408;
		
		new const int ERR_FMT_NOENCVSC = 1262908574;
		
		/// <summary>
		/// This prefix is spelled ERR_UTL_, not ERR_UTIL_, so a search or filter on ERR_UTIL_
		/// misses it.
		/// </summary>
		new const int ERR_UTL_FVOOB = -851325932;
		
		new const int ERR_FCT_BDTCLASS = -1907701950;
		
		/// <summary>
		/// The ERR_MIN_ codes resume here after ERR_FCT_BDTCLASS, and ERR_SEC_GEN follows at once,
		/// so this second block is also broken by other prefixes.
		/// </summary>
		new const int ERR_MIN_NOSUB = -1155560158;
		
		new const int ERR_SEC_GEN = -821104835;
		
		new const int ERR_MIN_BADMODE = 2004894880;
		
		new const int ERR_MIN_MODECONFLICT = 731058151;
		
		new const int ERR_MIN_DURNORESP = -1329786502;
		
		new const int ERR_MIN_INVRECON = -468882815;
		
		new const int ERR_MIN_CPBAD = 317394304;
		
		new const int ERR_MIN_CONDROP = -46578067;
		
		new const int ERR_MIN_RELFAIL = 1616081624;
		
		new const int ERR_MIN_NOMATCH = 713132917;
		
		new const int ERR_MIN_CPIDERR = -292024369;
		
		new const int ERR_MIN_DUPID = -2131585332;
		
		new const int ERR_MIN_INVSTATE = 569731919;
		
		new const int ERR_MIN_PFSPROB = -827599405;
		
		new const int ERR_MIN_NODSUB = -1725415636;
		
		new const int ERR_MIN_PERSISTFAIL = 877951616;
		
		new const int ERR_MIN_DSJMSERR = 1849271069;
		
		new const int ERR_MIN_NODURCON = -661252090;
		
		new const int ERR_MIN_NOPERSIST = -535566704;
		
		new const int ERR_MIN_PERSISTUNEXP = -175032159;
		
		new const int ERR_MIN_NOTSCHEM = 990251738;
		
		new const int ERR_MIN_NOTJMS = -361403236;
		
		new const int ERR_SCHEMA_NOTPROPERTY = 772649117;
		
		new const int ERR_MIN_TOPICBADPROP = -1775623905;
		
		new const int ERR_MIN_PROPNOTSET = -964995764;
		
		new const int ERR_MIN_MISSCHEMA = -830305446;
		
		new const int ERR_SCHEMA_CLASS = -1266426934;
		
		new const int ERR_MIN_BADSECCREDS = -23657438;
		
		new const int ERR_MIN_SSLINST = 841495238;
		
		new const int ERR_MIN_NOCNFFILE = 1662343319;
		
		/// <summary>
		/// This is the last code of the interface list. A new code belongs here and, with the same
		/// name and value, at the end of __Fields as well, so the two lists stay aligned entry for
		/// entry.
		/// </summary>
		new const int ERR_MIN_BADQOP = 1481488182;
		

		
		/// <summary>
		/// Repeats every constant above with the same name, value and order, as public constants of
		/// a nested static class. The IKVM HideFromJava attribute hides this class from the Java
		/// view of the interface, while C# code can read a code as ExceptionConstants.__Fields
		/// followed by its name.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			/// <summary>
			/// First of the mirrored values. It must stay equal to ERR_ASSERT_FAIL in the
			/// interface, since nothing here derives one from the other.
			/// </summary>
			public const int ERR_ASSERT_FAIL = -1379378023;

			public const int ERR_IMB_BADSOCKNAME = 269306113;

			public const int ERR_IMB_NOCLASS = 1266173347;

			public const int ERR_MIN_NOMORE = 347943087;

			public const int ERR_MIN_BADSET = 754669422;

			public const int ERR_MIN_BADGET = 1104995892;

			public const int ERR_MIN_SECLDERR = 111981380;

			public const int ERR_MIN_UNXEXC = 322992620;

			public const int ERR_MIN_BADTOP = 32172136;

			public const int ERR_MIN_EOF = -359372290;

			public const int ERR_MIN_BRKERR = 1024325086;

			public const int ERR_MIN_BADMSG = -1124040193;

			public const int ERR_MIN_BADFIELD = 1612396596;

			public const int ERR_MIN_INTERR = 1714011970;

			public const int ERR_MIN_NOTBYTES = -405169512;

			public const int ERR_MIN_NOTOBJECT = 1623779279;

			public const int ERR_MIN_NOTTEXT = 1368123826;

			public const int ERR_MIN_NOTSTREAM = -412851445;

			public const int ERR_MIN_NOTMAP = -784342957;

			public const int ERR_MIN_BADBRKMSG = -402291761;

			public const int ERR_MIN_UNVPRO = 698806460;

			public const int ERR_MIN_AUTHREJ = 1472973823;

			public const int ERR_MIN_NOSECURITY = 999632461;

			public const int ERR_MIN_TSBADSYN = -2048318799;

			public const int ERR_AIO_HDLDRG = 1958194226;

			public const int ERR_AIO_BADST = 252479699;

			public const int ERR_BLOG_NOEL = -1917744788;

			public const int ERR_UTIL_NULPARM = -380208367;

			public const int ERR_BBUFF_EOF = 1522837412;

			public const int ERR_UTIL_BADUTF = 357505012;

			public const int ERR_BBUFF_IOBEXC = -50892621;

			public const int ERR_PQ_NOMINPRI = 2135325275;

			public const int ERR_CR_BADDEL = 566071560;

			public const int ERR_FH_BADVAL = -1526210324;

			public const int ERR_FH_NOEL = 1515608282;

			public const int ERR_UTIL_MQERR = 1236468544;

			public const int ERR_UTIL_QNOEL = 327978919;

			public const int ERR_UTIL_SDQINT = 797749852;

			public const int ERR_UTIL_SCNODMN = 1825819923;

			public const int ERR_UTIL_SCSESCLS = -1209741869;

			public const int ERR_UTIL_SCDMNERR = -728026936;

			public const int ERR_UTIL_SCBADFLG = -1635045854;

			public const int ERR_UTIL_SCBADUSG = 478870536;

			public const int ERR_UTIL_SSBADMGC = 817859573;

			public const int ERR_UTIL_SSLONG = 178920668;

			public const int ERR_UTIL_SSPEOF = 769495761;

			public const int ERR_UTIL_SSEOF = 957449877;

			public const int ERR_UTIL_STPCANC = -2077573032;

			public const int ERR_UTIL_STPTHDCON = 711738836;

			public const int ERR_UTIL_STPDRG = -2112060087;

			public const int ERR_UTIL_BADHNDL = 1303365177;

			public const int ERR_UTIL_NBTBDST = -1142652682;

			public const int ERR_UTIL_NBTIOPND = -1379930432;

			public const int ERR_UTIL_BDJAVA = 1586441955;

			public const int ERR_UTIL_NBIOIP = -1184478336;

			public const int ERR_UTIL_NBUNKEXC = -547054636;

			public const int ERR_UTIL_NBBADVER = 1949127320;

			public const int ERR_UTIL_SISBDRD = -2125642648;

			public const int ERR_UTIL_SISUNSP = 1454042597;

			public const int ERR_UTIL_SOSLMT = 716626224;

			public const int ERR_UTIL_SOSBDHD = -2056831208;

			public const int ERR_FMT_BSAIOB = 1634116819;

			public const int ERR_FMT_TCUNIMP = 1071474025;

			public const int ERR_FMT_NONTBL = 479301515;

			public const int ERR_FMT_BDADPT = 811345345;

			public const int ERR_FMT_PREDEL = -654569661;

			public const int ERR_FMT_BADCOL = 906945829;

			public const int ERR_FMT_SVBDTYP = -1383104902;

			public const int ERR_FMT_TCUNINIT = -1987922836;

			public const int ERR_FMT_SCHVIO = -1037450017;

			public const int ERR_FMT_BDACC = 277537878;

			public const int ERR_FMT_ADPFL = -468191348;

			public const int ERR_FMT_FLNOCPT = -905440897;

			public const int ERR_FMT_BDMLTI = -2118452367;

			public const int ERR_FMT_BDSTR = -63717088;

			public const int ERR_FMT_BDGET = 324583255;

			public const int ERR_FMT_DYNUNK = 1092648792;

			public const int ERR_FMT_SVILLTYP = -82355140;

			public const int ERR_FMT_HICNT = 1700454902;

			public const int ERR_FMT_ENCCNT = -135628274;

			public const int ERR_FMT_ARFRM = -551098147;

			public const int ERR_FMT_ARERR = 1334042977;

			public const int ERR_FMT_INVMLTI = 1968513059;

			public const int ERR_FMT_BDSID = -587499210;

			public const int ERR_FMT_CNTMLTI = 730047831;

			public const int ERR_FMT_NOCHC = 1749620634;

			public const int ERR_FMT_TMINTER = -313448408;

			public const int ERR_FMT_NOENCVSC = 1262908574;

			public const int ERR_UTL_FVOOB = -851325932;

			public const int ERR_FCT_BDTCLASS = -1907701950;

			public const int ERR_MIN_NOSUB = -1155560158;

			public const int ERR_SEC_GEN = -821104835;

			public const int ERR_MIN_BADMODE = 2004894880;

			public const int ERR_MIN_MODECONFLICT = 731058151;

			public const int ERR_MIN_DURNORESP = -1329786502;

			public const int ERR_MIN_INVRECON = -468882815;

			public const int ERR_MIN_CPBAD = 317394304;

			public const int ERR_MIN_CONDROP = -46578067;

			public const int ERR_MIN_RELFAIL = 1616081624;

			public const int ERR_MIN_NOMATCH = 713132917;

			public const int ERR_MIN_CPIDERR = -292024369;

			public const int ERR_MIN_DUPID = -2131585332;

			public const int ERR_MIN_INVSTATE = 569731919;

			public const int ERR_MIN_PFSPROB = -827599405;

			public const int ERR_MIN_NODSUB = -1725415636;

			public const int ERR_MIN_PERSISTFAIL = 877951616;

			public const int ERR_MIN_DSJMSERR = 1849271069;

			public const int ERR_MIN_NODURCON = -661252090;

			public const int ERR_MIN_NOPERSIST = -535566704;

			public const int ERR_MIN_PERSISTUNEXP = -175032159;

			public const int ERR_MIN_NOTSCHEM = 990251738;

			public const int ERR_MIN_NOTJMS = -361403236;

			public const int ERR_SCHEMA_NOTPROPERTY = 772649117;

			public const int ERR_MIN_TOPICBADPROP = -1775623905;

			public const int ERR_MIN_PROPNOTSET = -964995764;

			public const int ERR_MIN_MISSCHEMA = -830305446;

			public const int ERR_SCHEMA_CLASS = -1266426934;

			public const int ERR_MIN_BADSECCREDS = -23657438;

			public const int ERR_MIN_SSLINST = 841495238;

			public const int ERR_MIN_NOCNFFILE = 1662343319;

			/// <summary>
			/// Last mirrored value, equal to ERR_MIN_BADQOP above.
			/// </summary>
			public const int ERR_MIN_BADQOP = 1481488182;
		}
	}
}
