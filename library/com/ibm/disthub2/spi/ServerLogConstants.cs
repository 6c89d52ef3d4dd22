/*
 * Declares server log message identifiers and three LOGM_ values as long constants on an interface
 * that also inherits ClientLogConstants, LogConstants and BuildConstants, so one type name gives
 * access to all four sets. Nothing here runs or holds state. Each member is a compile-time
 * constant copied into the code that uses it, so a changed value takes effect only after
 * dependents are rebuilt.
 */
namespace com.ibm.disthub2.spi
{
/// <summary>
/// With three base interfaces merged in, a new member whose name is already used in any of them
/// would hide the inherited one and cause a compiler warning unless marked new.
/// </summary>
public interface ServerLogConstants : ClientLogConstants, LogConstants, BuildConstants
{
    /// <summary>
    /// Each of the three LOGM_ values has exactly one bit set: 4503599627370496 is 2^52,
    /// 36028797018963968 is 2^55 and 2251799813685248 is 2^51.
    /// </summary>
    public const long LOGM_BROKER = 4503599627370496L;
    public const long LOGM_GD = 36028797018963968L;
    public const long LOGM_MC = 2251799813685248L;
    /// <summary>
    /// Every identifier lies outside the int range; the smallest magnitude, 144449542106158 for
    /// LOG_SNMP_COMMIT, is far beyond 2147483647. They therefore must stay long, and casting any of
    /// them to int drops high bits and gives a different number.
    /// </summary>
    public const long LOG_MSG_NOQOP = 18679472239127678L;
    public const long LOG_MSG_SEND = 679891382422820L;
    public const long LOG_MSG_RCV = 676821384706042L;
    public const long LOG_CONN_FTRUPD = 416176008343532L;
    public const long LOG_MSG_BADCTRL = 657922455867644L;
    public const long LOG_MSG_QTRIMMED = 644222473842217L;
    public const long LOG_SS_AUTHFAIL = 1216766389645062L;
    public const long LOG_SS_AUTHTMOUT = 1220715032970157L;
    public const long LOG_SS_SYNCSENT = 396466101594970L;
    public const long LOG_SS_SYNCFAIL = 370769937016335L;
    public const long LOG_SS_PRSBTS = 376266248609477L;
    public const long LOG_CONN_NONBIO = 4880187244200978L;
    /// <summary>
    /// The LOG_CNFERROR_ and LOG_CNFWARN_ values all fall between 18087799435185070 and
    /// 18119763526812059, but neighbours are not evenly spaced, so no new identifier can be derived
    /// from an existing one.
    /// </summary>
    public const long LOG_CNFERROR_INVTQOP = 18087799435185070L;
    public const long LOG_IS_DUPPROC = 4581747044273572L;
    public const long LOG_MSG_BADSEC = 2060364215354181L;
    public const long LOG_MSG_NOPUB = 2046188979059273L;
    public const long LOG_CONN_CLOSED = 397392213033586L;
    public const long LOG_CONN_AUTH = 1533574296984321L;
    public const long LOG_CONN_BADAUTH = 1509968728110634L;
    public const long LOG_CONN_CULLED = 1498117070033566L;
    public const long LOG_CONN_MAXEXCEEDED = 385021242250414L;
    public const long LOG_CNFWARN_LOWBQ = 18107685376966672L;
    public const long LOG_CNFWARN_LOWCQ = 18119763526812059L;
    public const long LOG_CNFWARN_HIGHCOMP = 18097007054184663L;
    public const long LOG_CNFWARN_NOBTS = 18118323651847099L;
    public const long LOG_CNFWARN_NOSOCKSH = 18107128746027134L;
    public const long LOG_CNF_BVERSION = 22646328011781654L;
    public const long LOG_EP_STATTHDFAIL = 4578043510963262L;
    /// <summary>
    /// The LOG_SNMP_ and LOG_DPI_ identifiers are the only negative ones. Equality matching treats
    /// them like the rest, while ordering or sign tests would separate them from every other
    /// identifier.
    /// </summary>
    public const long LOG_SNMP_STARTFAIL = (-205699312121401L);
    public const long LOG_SNMP_BADPOP = (-176846420111726L);
    public const long LOG_SNMP_BADMIBINST = (-196072690916249L);
    public const long LOG_SNMP_BADFACTINST = (-196204552393911L);
    public const long LOG_SNMP_STARTING = (-157801791340757L);
    public const long LOG_SNMP_ERRREC = (-194111370989620L);
    public const long LOG_SNMP_NOREC = (-176152026894826L);
    public const long LOG_SNMP_COMMIT = (-144449542106158L);
    public const long LOG_SNMP_DENYCHG = (-169140501219737L);
    public const long LOG_SNMP_BADGET = (-197294687025354L);
    public const long LOG_SNMP_TRAPINT = (-186437441473790L);
    public const long LOG_SNMP_TRAPSENT = (-165619640170445L);
    /// <summary>
    /// LOG_SNMP_BADPOP2 is a separate identifier from LOG_SNMP_BADPOP (-176846420111726), so
    /// matching one does not match the other.
    /// </summary>
    public const long LOG_SNMP_BADPOP2 = (-194188825543276L);
    public const long LOG_SNMP_BADTRAP = (-186212052093382L);
    public const long LOG_SNMP_BADSTATUP = (-196362002998550L);
    /// <summary>
    /// The LOG_CONN_ identifiers are spread between 385021242250414 and 4880187244200978 and are
    /// listed out of order, so their position in this list says nothing about their value.
    /// </summary>
    public const long LOG_CONN_DENY = 1533252160156182L;
    public const long LOG_CONN_ACCEPT = 1531300104489930L;
    public const long LOG_CONN_REAPED = 1504615748829543L;
    public const long LOG_NB_CLSERRRD = 382345532260097L;
    public const long LOG_NB_CLSERRWR = 360030376947179L;
    public const long LOG_NB_LOOPBACKERR = 4587825642334689L;
    public const long LOG_NB_DEREGERR = 357069936169961L;
    public const long LOG_NB_CLSERR = 378938975477191L;
    public const long LOG_DPI_BADLIB = (-200321503144091L);
    public const long LOG_DPI_UNXEXC = (-199190144612255L);
    public const long LOG_DPI_UNXRET = (-201829301214574L);
    /// <summary>
    /// LOG_EMB_, LOG_BC_ and LOG_BCTL_ values sit close together in the 13.5 to 13.6 quadrillion
    /// range, but none of them equal another, so each must be matched on its own.
    /// </summary>
    public const long LOG_EMB_LOCKERR = 13599467049345320L;
    public const long LOG_EMB_RESETERR = 13583952876367446L;
    public const long LOG_BC_SVCFAIL = 13594763296655673L;
    public const long LOG_BCTL_HNDLERR = 13603158939604059L;
    public const long LOG_EP_STATSCHDFAIL = 4559437630447154L;
    public const long LOG_SS_BOGUSNAME = 1211170709550215L;
    public const long LOG_SS_INIT_FAIL = 1198984009034471L;
    public const long LOG_SS_CONNECTED = 1501844182544114L;
    public const long LOG_SS_CONN_REAPED = 1478167198479173L;
    public const long LOG_SS_DISCONNECT = 1487849823530694L;
    public const long LOG_EP_STATSBDHNDL = 4568509580094127L;
    /// <summary>
    /// The LOG_GD_ values, along with LOG_LVM_PTL_RCVR and LOG_DMS_PFS_ERROR, are the largest
    /// identifiers here at just above 36 quadrillion. They still fit in a long, whose maximum is
    /// about 9.2 quintillion.
    /// </summary>
    public const long LOG_GD_STREAMFAIL = 36068823679781888L;
    public const long LOG_GD_STREAMNOALLOC = 36077789466058344L;
    public const long LOG_GD_NOSTREAMS = 36080264002502633L;
    public const long LOG_GD_BADCONVERT = 36089036068001441L;
    public const long LOG_TOPO_CYCLE = 18100518014756796L;
    public const long LOG_TOPO_BADCS = 18092615690179916L;
    public const long LOG_LVM_PTL_RCVR = 36111517289685996L;
    public const long LOG_GD_PSTORE_ERROR = 36081044581347445L;
    public const long LOG_DMS_PFS_ERROR = 36081408144793951L;
    public const long LOG_BIND_ERROR = 321058234763810L;
    /// <summary>
    /// The LOG_MC_ identifiers occupy values near 2.3 quadrillion. The L_W_ and L_E_ parts are only
    /// part of the name and do not sort the values: the warning 2334943794690829 falls between
    /// error values.
    /// </summary>
    public const long LOG_MC_INTERFACE_BINDING = 2388818522734017L;
    public const long LOG_MC_PGM_AUTH = 2350542147908317L;
    public const long LOG_MC_PGM_LIB_NOT_FOUND = 2303212804132979L;
    public const long LOG_MC_L_W_GENERAL_WARNING = 2334943794690829L;
    public const long LOG_MC_L_E_GENERAL_ERROR = 2308758158581548L;
    public const long LOG_MC_L_E_CONFIG_ENTRY = 2305194709790034L;
    public const long LOG_MC_L_E_BAD_PARAMETER = 2292369615570551L;
    public const long LOG_MC_L_E_SOCKET_CREATE = 2310225280488257L;
    public const long LOG_MC_L_E_SET_MCAST_INTERF = 2300095124396990L;
    public const long LOG_MC_L_E_INTERRUPT = 2311626914737891L;
    public const long LOG_MC_L_E_TTL = 2297752267649092L;
    public const long LOG_MC_L_E_MCAST_JOIN = 2296733767387169L;
    public const long LOG_MC_L_E_MCAST_LEAVE = 2303877074430890L;
    public const long LOG_MC_L_E_MEMORY_ALLOCATE = 2289061512926162L;
    public const long LOG_MC_L_E_UNSUPPORTED_ENCODING = 2302512977605165L;
    public const long LOG_MC_L_E_UNRESOLVED_ADDRESS = 2299288162915372L;
    public const long LOG_MC_L_E_SOCKET_BUFFER_SIZE = 2308738514714688L;
    public const long LOG_MC_L_E_INSUFF_PACKET_BUFFER = 2316027047501600L;
    public const long LOG_MC_L_E_SERVICE_TERMINATION = 2318782398047272L;
    public const long LOG_MC_L_E_PACKET_SEND = 2306030027493983L;
    public const long LOG_MC_L_E_CLOCK_PROBLEM = 2287845542367571L;
    /// <summary>
    /// LOG_MC_L_E_SOCKET_CONFIG_PROBLEM, at 2321948288617492, is just another distinct value and
    /// does not mark the end of any range, so an identifier added after it can take any unused
    /// long.
    /// </summary>
    public const long LOG_MC_L_E_SOCKET_CONFIG_PROBLEM = 2321948288617492L;
} /* ServerLogConstants */
}
