/*
 * Declares the server-side error codes as int constants on an interface that also inherits
 * ClientExceptionConstants and ExceptionConstants, so code that names ServerExceptionConstants
 * reaches all three sets through one type. Nothing here runs or holds state. Each member is a
 * compile-time constant that the C# compiler copies into every caller, so a changed value reaches
 * only code that is rebuilt against it.
 */
namespace com.ibm.disthub2.spi
{
/// <summary>
/// Because both base interfaces are merged in, a member added here with a name already declared in
/// either of them would hide the inherited one and draw a compiler warning unless marked new, so
/// new codes need names unused in all three interfaces.
/// </summary>
public interface ServerExceptionConstants : ClientExceptionConstants, ExceptionConstants
{
    /// <summary>
    /// The codes are signed 32-bit values with no order or fixed step between neighbours, so a new
    /// code cannot be worked out from the one above it. The parentheses around negative literals do
    /// not change their value.
    /// </summary>
    public const int ERR_CONN_NOACCEPT = (-1039695125);
    /// <summary>
    /// Names sharing a prefix, such as ERR_CNF_, are grouped only by name: ERR_CNF_NOCLIENTPD is
    /// 2040791109 while ERR_CNF_NOSERVERPD is -622200503, so a range test cannot pick out one
    /// prefix group.
    /// </summary>
    public const int ERR_CNF_NOCLIENTPD = 2040791109;
    public const int ERR_CNF_NOSERVERPD = (-622200503);
    public const int ERR_IS_BADLINE = 447445085;
    public const int ERR_IO_FILEREAD = 1138750757;
    public const int ERR_MSG_BADQUERY = (-2003414172);
    public const int ERR_MSG_BADQOP = (-1053453435);
    public const int ERR_CNF_BADMAXAUTH = 294540820;
    public const int ERR_CNF_BADMAXREAD = 376563462;
    public const int ERR_CNF_BADMAXWRITE = 39705723;
    public const int ERR_CNF_BADHTTPDISP = 1826050354;
    public const int ERR_CNF_BADAUTHATT = 873676860;
    public const int ERR_CNF_BADCQSIZE = 775895871;
    public const int ERR_CNF_BADBQSIZE = 1241004231;
    public const int ERR_CNF_BADHOP = 1614152006;
    /// <summary>
    /// ERR_CNF_BADHTTPPORT is negative while most of its ERR_CNF_ neighbours are positive, another
    /// case where sign says nothing about the group.
    /// </summary>
    public const int ERR_CNF_BADHTTPPORT = (-1227964527);
    public const int ERR_HTTP_SERVERCLOSED = (-1899460387);
    public const int ERR_HTTP_SERVERERROR = 1018999099;
    public const int ERR_HTTP_TPERROR = 1574838756;
    public const int ERR_CNF_BADPOLLINT = 501678888;
    public const int ERR_CNF_BADCOMP = 2126194049;
    public const int ERR_CNF_BADDEADINT = 41404138;
    public const int ERR_CNF_BADREAPINT = 164254175;
    public const int ERR_CNF_BADMIBCLS = (-1361788545);
    public const int ERR_CNF_BADMIBFACT = 296098083;
    public const int ERR_CNF_BADSNMPSAMP = (-441030363);
    public const int ERR_ACL_READD = (-1135087985);
    public const int ERR_ACL_NOEXIST = 631017323;
    public const int ERR_ACL_NODELEXIST = 48975867;
    public const int ERR_QOP_NOADD = (-1103336885);
    /// <summary>
    /// ERR_QOP_NOEXIST1 (1115688270) and ERR_QOP_NOEXIST2 (1926040621) are separate codes, so a
    /// handler matching one by equality does not catch the other.
    /// </summary>
    public const int ERR_QOP_NOEXIST1 = 1115688270;
    public const int ERR_QOP_NOEXIST2 = 1926040621;
    public const int ERR_CEP_NOTIMP = (-1801435785);
    public const int ERR_CEP_NODEF = (-1802511403);
    public const int ERR_CEP_NORUN = (-1359893908);
    public const int ERR_CEP_IOEXC = 954900074;
    public const int ERR_CEP_CPTERR = 338269569;
    public const int ERR_STAT_BDSTAT = 1864450923;
    public const int ERR_STAT_BDCNF = (-159335915);
    public const int ERR_STAT_BDINT = 717813382;
    public const int ERR_ACL_BDSYN = (-736033793);
    /// <summary>
    /// ERR_AREG_TTQUNKEXC and ERR_AREG_AUTHUNKEXC are both negative and unrelated in value despite
    /// the shared prefix.
    /// </summary>
    public const int ERR_AREG_TTQUNKEXC = (-1309728218);
    public const int ERR_AREG_AUTHUNKEXC = (-2077904354);
    public const int ERR_BSC_BDMSG = 865141739;
    public const int ERR_BSC_BDQOP = (-840851170);
    public const int ERR_BSC_ERRRCVD = 2074745942;
    public const int ERR_BCTL_MULEP = 740185646;
    public const int ERR_BCTL_UNKEP = (-949376791);
    public const int ERR_BCTL_ILLPAR = (-2115072293);
    public const int ERR_BCTL_BADCEP = 1334563458;
    public const int ERR_CCB_CLEXCD = 988774419;
    public const int ERR_CRI_CLEXCD = 501817630;
    public const int ERR_QOPT_BADQOP = (-1341792851);
    public const int ERR_QOP_BDSYN = (-1339726635);
    public const int ERR_CSC_AUTHERR = (-1655416148);
    public const int ERR_CSC_AUTHBDPROTO = (-846657967);
    public const int ERR_CSC_AUTHBDCPT = 1058056866;
    public const int ERR_CSC_ERLYEXT = 1635117881;
    public const int ERR_MGQ_BADPRIO = 701808265;
    public const int ERR_MGQ_OVLD = (-341976227);
    public const int ERR_MCFG_BTSY = 1301508059;
    public const int ERR_MLT_BDVMX = 1829761530;
    public const int ERR_MT_BDMDT = (-239448473);
    public const int ERR_MT_UNKIO = (-1494515964);
    public const int ERR_MT_UNKHST = 1161339833;
    public const int ERR_MT_UNKPEER = 1634104307;
    public const int ERR_MT_CLNG = (-236778771);
    public const int ERR_MT_NLMDT = (-1276196901);
    public const int ERR_MT_HDREQ = 201624831;
    public const int ERR_MT_BDAUTH = (-926187498);
    public const int ERR_MT_BDPROTO = 1989391489;
    public const int ERR_MT_BDCPT = (-980619007);
    public const int ERR_BCTL_BDHNDLR = (-1765630262);
    public const int ERR_AQ_MTCHEXC = (-305623857);
    public const int ERR_AUTH_BROKERID = 85813162;
    public const int ERR_AUTH_CLIENTID = 627049631;
    public const int ERR_AUTH_SISBAD = 1003149724;
    public const int ERR_CNF_GDILLCOUNT = 146723003;
    public const int ERR_CNF_GDCONFLICT = 451573278;
    public const int ERR_FLOCK_NI = (-1940910975);
    public const int ERR_LOCKED_ALT = (-1991312270);
    public const int ERR_FLOCKED = 762707155;
    public const int ERR_LREC_INVTYP = 341652242;
    public const int ERR_LREC_INVLEN = 1579520999;
    public const int ERR_LREC_INVTRLR = (-1431494343);
    public const int ERR_LREC_INVHDR = (-912934447);
    /// <summary>
    /// ERR_LREC_CP_CORR (-2008558276) and ERR_LREC_CP_CORR2 (2057607389) differ even in sign, so
    /// code must list both to cover the pair.
    /// </summary>
    public const int ERR_LREC_CP_CORR = (-2008558276);
    public const int ERR_LREC_CP_CORR2 = 2057607389;
    public const int ERR_LSIX = (-287221104);
    public const int ERR_LSIX2 = (-488662949);
    public const int ERR_LS_DESTROYED = 906747444;
    public const int ERR_LS_NF = 979645953;
    public const int ERR_LS_AFND = (-1918901016);
    /// <summary>
    /// The ERR_LVM_ codes run to ERR_LVM_SEEK_SNIP with mixed signs and no pattern, so each one has
    /// to be matched on its own.
    /// </summary>
    public const int ERR_LVM_CRPT_RL1 = (-516649769);
    public const int ERR_LVM_CRPT_RL2 = (-893792236);
    public const int ERR_LVM_CRPT_SABREC = 1854877675;
    public const int ERR_LVM_CRPT_FMID = 2056255267;
    public const int ERR_LVM_CRPT_NSAB = (-1693996446);
    public const int ERR_LVM_CRPT_SABREC2 = 60394881;
    public const int ERR_LVM_RCVR_EXCPT = 642522528;
    public const int ERR_LVM_RCVR_CP1 = (-626178479);
    public const int ERR_LVM_RCVR_DIR1 = (-474379351);
    public const int ERR_LVM_CB_FUBAR = (-1226295471);
    public const int ERR_LVM_MKDIR = (-2126124025);
    public const int ERR_LVM_RMF = 492788497;
    public const int ERR_LVM_SEEK_SNIP = (-791054425);
    public const int ERR_SCHEMA_NOADD = 421964075;
    /// <summary>
    /// ERR_SCHEMA_NOEXIST1 and ERR_SCHEMA_NOEXIST2 form a pair of distinct codes like the QOP pair
    /// above: 1559355947 against -150196664.
    /// </summary>
    public const int ERR_SCHEMA_NOEXIST1 = 1559355947;
    public const int ERR_SCHEMA_NOEXIST2 = (-150196664);
    public const int ERR_PSTORE_BADSVC = (-945945777);
    public const int ERR_PSTORE_ACCESS = 1233237508;
    public const int ERR_PSTORE_CREATE_TABLE = 609633811;
    public const int ERR_PSTORE_BADDATA = (-1451585043);
    public const int ERR_PFS_INIT = 1157895169;
    public const int ERR_PFS_BADARG = 2010425957;
    public const int ERR_GD_NEW_CONFIG = 857399347;
    public const int ERR_ILL_EXISTINGPUBENDLIST = (-1999313319);
    public const int ERR_PFS_LOGGING = 1370065495;
    public const int ERR_CNF_BADPSHI = (-1551114537);
    public const int ERR_CNF_BADPSLO = (-1029900408);
    public const int ERR_CNF_BADCSPT = 1985280889;
    public const int ERR_ILL_HOSTEDPUBENDLIST = 983776604;
    public const int ERR_CNF_BADDHC = 921070544;
    /// <summary>
    /// Every value here fits the int range and can serve as a switch case label; a literal beyond
    /// 2147483647 would not compile as an int constant.
    /// </summary>
    public const int ERR_CNF_BADMAXPSCPOOL = 1963647753;
} /* ServerExceptionConstants */
}
