/*
 * Maps a numeric CCSID to a single codepage registration. For each recognised number it calls
 * addRuntimeCodepage once, passing that number, a primary charset name, an array of alternative
 * names and a boolean flag. The method holds no state of its own, so whatever it registers is kept
 * by addRuntimeCodepage. Numbers with no case are passed unchanged to initializeByCcsidAlias,
 * which makes this method the one entry point to both routines. Because it is private and static,
 * it is driven from elsewhere in the JmqiCodepage partial class, one CCSID per call.
 */
using System;
using ikvm.@internal;
using ikvm.lang;

namespace com.ibm.mq.jmqi.system
{
	public partial class JmqiCodepage : java.lang.Object
	{
		/// <summary>
		/// Returns nothing; its only effect is the one addRuntimeCodepage or initializeByCcsidAlias
		/// call it makes for ccsid. Any int is accepted, including zero and negative values. Those
		/// have no case and so take the default branch, as does any positive number not listed.
		/// </summary>
		private static void initializeByCcsid(int ccsid)
		{
			// C# rejects duplicate case labels at compile time, so each CCSID appears in at most
			// one case. Every case ends in break, so one invocation makes exactly one call. The
			// order of the cases has no effect on which entry is chosen, so a new case can be
			// added anywhere, provided its number is not already used.
			switch (ccsid)
			{
				case 819:
					// Trace for ccsid 819: the switch jumps here and registers primary name
					// ISO-8859-1 with twelve aliases and flag true. The break then leaves the
					// method, so initializeByCcsidAlias is not called for this number.
					addRuntimeCodepage(819, "ISO-8859-1", new string[] { "iso8859_1", "iso8859-1", "ibm819", "l1", "csisolatin1", "Cp819", "iso-ir-100", "iso-8859-1:1987", "ibm-819", "latin1", "8859-1", "8859_1" }, true);
					break;
				case 923:
					addRuntimeCodepage(923, "ISO-8859-15", new string[] { "csisolatin9", "iso8859-15", "ibm923", "latin9", "ibm-923", "l9", "iso8859_15", "iso8859_15_fdis", "Cp923", "latin0" }, true);
					break;
				case 1051:
					addRuntimeCodepage(1051, "hp-roman8", new string[] { "roman8", "ibm-1051", "r8", "Cp1051" }, true);
					break;
				case 1252:
					// Windows codepages such as 1252 carry only two aliases each, the ibm- form
					// and the Cp form, so other spellings of these names are not registered by
					// this call.
					addRuntimeCodepage(1252, "windows-1252", new string[] { "ibm-1252", "Cp1252" }, true);
					break;
				case 437:
					addRuntimeCodepage(437, "IBM-437", new string[] { "ibm437", "Cp437", "cspc8codepage437", "IBM-437", "ibm437", "Cp437", "CP437", "cspc8codepage437" }, true);
					break;
				case 850:
					addRuntimeCodepage(850, "IBM-850", new string[] { "Cp850", "ibm850", "cspc850multilingual", "IBM-850", "Cp850", "ibm850", "cspc850multilingual" }, true);
					break;
				case 858:
					addRuntimeCodepage(858, "IBM-858", new string[] { "Cp858", "ibm858" }, true);
					break;
				case 37:
					// The final flag varies from entry to entry and is only forwarded, never read,
					// by this method. It is false here for 37, as for 500, 1047, 1200 and 1202,
					// and true for 819, 1252, 367 and 1208.
					addRuntimeCodepage(37, "IBM-037", new string[] { "ibm-37", "IBM037", "cp037", "Cp037", "037" }, false);
					break;
				case 1140:
					addRuntimeCodepage(1140, "IBM-1140", new string[] { "ibm1140", "Cp1140" }, false);
					break;
				case 285:
					addRuntimeCodepage(285, "IBM-285", new string[] { "Cp285", "ibm285", "IBM285", "285", "ebcdic-cp-gb", "ibm-285", "csIBM285", "cp285", "ibm285", "cpibm285", "ebcdic-gb" }, false);
					break;
				case 1146:
					addRuntimeCodepage(1146, "IBM-1146", new string[] { "Cp1146", "ibm1146" }, false);
					break;
				case 500:
					addRuntimeCodepage(500, "IBM-500", new string[] { "Cp500", "ibm500", "IBM-500", "Cp500", "ibm500" }, false);
					break;
				case 924:
					addRuntimeCodepage(924, "IBM-924", new string[] { "Cp924", "ibm924" }, false);
					break;
				case 1148:
					addRuntimeCodepage(1148, "IBM-1148", new string[] { "ibm1148", "Cp1148" }, false);
					break;
				case 297:
					addRuntimeCodepage(297, "IBM-297", new string[] { "ibm297", "Cp297" }, false);
					break;
				case 1147:
					addRuntimeCodepage(1147, "IBM-1147", new string[] { "Cp1147", "ibm1147" }, false);
					break;
				case 273:
					addRuntimeCodepage(273, "IBM-273", new string[] { "Cp273", "ibm273" }, false);
					break;
				case 1141:
					addRuntimeCodepage(1141, "IBM-1141", new string[] { "Cp1141", "ibm1141", "IBM01141" }, false);
					break;
				case 284:
					addRuntimeCodepage(284, "IBM-284", new string[] { "ibm284", "Cp284", "IBM284", "cpibm284", "csIBM284", "ibm-284", "ibm284", "284", "cp284" }, false);
					break;
				case 1145:
					addRuntimeCodepage(1145, "IBM-1145", new string[] { "Cp1145", "ibm1145", "IBM01145", "ccsid01145", "cp01145", "cp1145", "1145" }, false);
					break;
				case 280:
					addRuntimeCodepage(280, "IBM-280", new string[] { "ibm280", "Cp280" }, false);
					break;
				case 1144:
					addRuntimeCodepage(1144, "IBM-1144", new string[] { "ibm1144", "Cp1144" }, false);
					break;
				case 277:
					addRuntimeCodepage(277, "IBM-277", new string[] { "Cp277", "ibm277" }, false);
					break;
				case 1142:
					addRuntimeCodepage(1142, "IBM-1142", new string[] { "Cp1142", "ibm1142" }, false);
					break;
				case 278:
					addRuntimeCodepage(278, "IBM-278", new string[] { "Cp278", "ibm278" }, false);
					break;
				case 1143:
					addRuntimeCodepage(1143, "IBM-1143", new string[] { "Cp1143", "ibm1143" }, false);
					break;
				case 871:
					addRuntimeCodepage(871, "IBM-871", new string[] { "ibm871", "Cp871" }, false);
					break;
				case 1149:
					addRuntimeCodepage(1149, "IBM-1149", new string[] { "Cp1149", "ibm1149" }, false);
					break;
				case 5050:
					// The primary name need not contain the CCSID itself. Here 5050 registers
					// under IBM-33722, and the string 5050 appears only among the aliases.
					addRuntimeCodepage(5050, "IBM-33722", new string[] { "5050", "Cp5050", "EUCJIS", "eucJP-open", "x-ibm33722", "IBM-5050" }, true);
					break;
				case 932:
					// SJIS_CHARSET_NAME is a constant defined elsewhere in the partial class. Its
					// value becomes the last alias of codepage 932, next to the windows-31j and
					// MS932 spellings.
					addRuntimeCodepage(932, "IBM-932", new string[] { "ibm932", "Cp932", "windows-31j", "MS932", "windows-932", "csWindows31J", SJIS_CHARSET_NAME }, true);
					break;
				case 942:
					addRuntimeCodepage(942, "IBM-942", new string[] { "Cp942", "ibm942", "x-ibm942" }, true);
					break;
				case 943:
					// The C-suffixed names IBM-943C and Cp943C are registered under the same ccsid
					// 943 as the plain names, together with PCK.
					addRuntimeCodepage(943, "IBM-943", new string[] { "Cp943", "ibm943", "x-IBM943", "x-ibm943", "ibm943", "ibm-943", "cp943", "943", "IBM-943C", "Cp943C", "PCK" }, true);
					break;
				case 1041:
					addRuntimeCodepage(1041, "IBM-1041", new string[] { "Cp1041", "ibm1041" }, true);
					break;
				case 930:
					// The aliases for 930 carry a different number, 5026 (Cp5026, IBM-5026), yet
					// all are registered under ccsid 930. The same holds for 939 with 5035 in the
					// next case. Because neither 5026 nor 5035 has a case of its own, a call with
					// either number goes to the default branch.
					addRuntimeCodepage(930, "IBM-930", new string[] { "Cp5026", "5026", "x-IBM930", "IBM-5026", "x-ibm930" }, false);
					break;
				case 939:
					addRuntimeCodepage(939, "IBM-939", new string[] { "Cp5035", "5035", "x-ibm939", "IBM5035" }, false);
					break;
				case 1390:
					addRuntimeCodepage(1390, "IBM-1390", new string[] { "Cp1390", "ibm1390" }, false);
					break;
				case 1399:
					addRuntimeCodepage(1399, "IBM-1399", new string[] { "ibm1399", "Cp1399" }, false);
					break;
				case 970:
					// Korean EUC uses EUC-KR, a standard name, as its primary name rather than an
					// IBM- form; ibm-970 and Cp970 are kept as aliases.
					addRuntimeCodepage(970, "EUC-KR", new string[] { "ibm-euckr", "euc_kr", "ksc_5601", "ks_c_5601-1987", "ksc5601_1987", "euckr", "ksc5601-1987", "ibm-970", "Cp970", "5601", "x-ibm970" }, true);
					break;
				case 949:
					// The alias x-ibm933 is attached to ccsid 949 here. The separate case for 933
					// registers only Cp933 and ibm933.
					addRuntimeCodepage(949, "IBM-949", new string[] { "ibm949", "Cp949", "x-ibm933" }, true);
					break;
				case 951:
					addRuntimeCodepage(951, "IBM-951", new string[] { "Cp951", "ibm951" }, true);
					break;
				case 1088:
					addRuntimeCodepage(1088, "IBM-1088", new string[] { "Cp1088", "ibm1088" }, true);
					break;
				case 933:
					addRuntimeCodepage(933, "IBM-933", new string[] { "Cp933", "ibm933" }, false);
					break;
				case 1363:
					addRuntimeCodepage(1363, "IBM-1363", new string[] { "ibm1363", "Cp1363" }, true);
					break;
				case 1362:
					addRuntimeCodepage(1362, "IBM-1362", new string[] { "Cp1362", "ibm1362" }, true);
					break;
				case 1364:
					addRuntimeCodepage(1364, "IBM-1364", new string[] { "Cp1364", "ibm1364" }, false);
					break;
				case 1383:
					addRuntimeCodepage(1383, "IBM-1383", new string[] { "Cp1383", "ibm1383", "x-ibm1383" }, true);
					break;
				case 1114:
					addRuntimeCodepage(1114, "IBM-1114", new string[] { "Cp1114", "ibm1114" }, true);
					break;
				case 1115:
					addRuntimeCodepage(1115, "IBM-1115", new string[] { "Cp1115", "ibm1115" }, true);
					break;
				case 1381:
					addRuntimeCodepage(1381, "IBM-1381", new string[] { "Cp1381", "ibm1381", "x-ibm1381" }, true);
					break;
				case 1386:
					// Besides its Cp and ibm spellings, 1386 takes the general name GBK as an
					// alias.
					addRuntimeCodepage(1386, "IBM-1386", new string[] { "ibm1386", "Cp1386", "Cp1386", "ibm1386", "GBK" }, true);
					break;
				case 1380:
					addRuntimeCodepage(1380, "IBM-1380", new string[] { "Cp1380", "ibm1380" }, true);
					break;
				case 1385:
					addRuntimeCodepage(1385, "IBM-1385", new string[] { "Cp1385", "ibm1385" }, true);
					break;
				case 935:
					addRuntimeCodepage(935, "IBM-935", new string[] { "Cp935", "ibm935", "x-ibm935" }, false);
					break;
				case 1388:
					addRuntimeCodepage(1388, "IBM-1388", new string[] { "Cp1388", "ibm1388" }, false);
					break;
				case 5488:
					// 5488 registers under GB18030 with alias ibm-1392. There is no case 1392, so
					// ccsid 1392 itself is handed to initializeByCcsidAlias.
					addRuntimeCodepage(5488, "GB18030", new string[] { "windows-54936", "gb18030-2000", "ibm-1392" }, false);
					break;
				case 964:
					addRuntimeCodepage(964, "IBM-964", new string[] { "ibm-euctw", "Cp964", "x-ibm964" }, true);
					break;
				case 947:
					addRuntimeCodepage(947, "IBM-947", new string[] { "Cp947", "ibm947" }, true);
					break;
				case 950:
					addRuntimeCodepage(950, "IBM-950", new string[] { "ibm950", "Cp950", "MS950", "x-ibm950" }, true);
					break;
				case 937:
					addRuntimeCodepage(937, "IBM-937", new string[] { "Cp937", "ibm937", "x-ibm937" }, false);
					break;
				case 912:
					addRuntimeCodepage(912, "ISO-8859-2", new string[] { "Cp912", "ibm912", "iso8859-2", "iso-8859-2:1987", "l2", "iso8859_2", "csisolatin2", "latin2", "ibm-912", "8859-2", "iso-ir-101", "8859_2" }, true);
					break;
				case 1250:
					addRuntimeCodepage(1250, "windows-1250", new string[] { "Cp1250", "ibm-1250" }, true);
					break;
				case 852:
					addRuntimeCodepage(852, "IBM-852", new string[] { "cspcp852", "ibm852", "Cp852" }, true);
					break;
				case 870:
					addRuntimeCodepage(870, "IBM-870", new string[] { "Cp870", "ibm870", "IBM870", "ibm870", "ibm-870", "IBM-870", "cp870", "Cp870", "870" }, false);
					break;
				case 915:
					addRuntimeCodepage(915, "ISO-8859-5", new string[] { "csisolatincyrillic", "iso-ir-144", "cyrillic", "iso8859_5", "iso-8859-5:1988", "ibm-915", "8859-5", "Cp915", "ibm915", "iso8859-5" }, true);
					break;
				case 1251:
					addRuntimeCodepage(1251, "windows-1251", new string[] { "ibm-1251", "Cp1251" }, true);
					break;
				case 855:
					addRuntimeCodepage(855, "IBM-855", new string[] { "Cp855", "ibm855" }, true);
					break;
				case 866:
					addRuntimeCodepage(866, "IBM-866", new string[] { "Cp866", "ibm866" }, true);
					break;
				case 1025:
					addRuntimeCodepage(1025, "IBM-1025", new string[] { "Cp1025", "ibm1025", "x-ibm1025" }, false);
					break;
				case 878:
					// 878 is registered under the name KOI8-R; its aliases include koi8 and koi8_r
					// but no Cp878 form.
					addRuntimeCodepage(878, "KOI8-R", new string[] { "koi8", "ibm-878", "cskoi8r", "koi8_r" }, true);
					break;
				case 813:
					addRuntimeCodepage(813, "ISO-8859-7", new string[] { "ecma-118", "ibm813", "csisolatingreek", "elot-928", "iso-ir-126", "Cp813", "8859-7", "iso-8859-7:1987", "iso8859_7", "greek", "greek8", "ibm-813", "iso8859-7" }, true);
					break;
				case 1253:
					addRuntimeCodepage(1253, "windows-1253", new string[] { "Cp1253", "ibm-1253" }, true);
					break;
				case 869:
					addRuntimeCodepage(869, "IBM-869", new string[] { "ibm869", "Cp869" }, true);
					break;
				case 875:
					addRuntimeCodepage(875, "IBM-875", new string[] { "Cp875", "ibm875", "x-ibm875" }, false);
					break;
				case 1089:
					addRuntimeCodepage(1089, "ISO-8859-6", new string[] { "csisolatinarabic", "Cp1089", "iso-8859-6:1987", "ecma-114", "iso-ir-127", "asmo-708", "iso8859_6", "8859-6", "ibm1089", "arabic", "iso8859-6", "ibm-1089" }, true);
					break;
				case 1256:
					addRuntimeCodepage(1256, "windows-1256", new string[] { "ibm-1256", "Cp1256" }, true);
					break;
				case 864:
					addRuntimeCodepage(864, "IBM-864", new string[] { "Cp864", "ibm864" }, true);
					break;
				case 420:
					addRuntimeCodepage(420, "IBM-420", new string[] { "Cp420", "ibm420" }, false);
					break;
				case 720:
					addRuntimeCodepage(720, "IBM-720", new string[] { "Cp720", "ibm720" }, true);
					break;
				case 920:
					addRuntimeCodepage(920, "ISO-8859-9", new string[] { "ibm-920", "ibm920", "latin5", "8859-9", "Cp920", "l5", "iso8859-9", "iso8859_9", "csisolatin5", "iso-ir-148" }, true);
					break;
				case 1254:
					addRuntimeCodepage(1254, "windows-1254", new string[] { "Cp1254", "ibm-1254" }, true);
					break;
				case 857:
					addRuntimeCodepage(857, "IBM-857", new string[] { "ibm857", "Cp857", "csibm857" }, true);
					break;
				case 1026:
					addRuntimeCodepage(1026, "IBM-1026", new string[] { "ibm1026", "Cp1026" }, false);
					break;
				case 1098:
					addRuntimeCodepage(1098, "IBM-1098", new string[] { "Cp1098", "ibm1098", "x-ibm1098" }, true);
					break;
				case 1097:
					addRuntimeCodepage(1097, "IBM-1097", new string[] { "Cp1097", "ibm1097", "x-ibm1097" }, false);
					break;
				case 916:
					addRuntimeCodepage(916, "ISO-8859-8", new string[] { "iso-ir-138", "iso-8859-8:1988", "csisolatinhebrew", "hebrew", "iso8859-8", "8859-8", "ibm-916", "iso8859_8", "Cp916", "ibm916" }, true);
					break;
				case 1255:
					addRuntimeCodepage(1255, "windows-1255", new string[] { "ibm-1255", "Cp1255" }, true);
					break;
				case 862:
					addRuntimeCodepage(862, "IBM-862", new string[] { "Cp862", "ibm862" }, true);
					break;
				case 867:
					addRuntimeCodepage(867, "IBM-867", new string[] { "Cp867", "ibm867" }, true);
					break;
				case 424:
					addRuntimeCodepage(424, "IBM-424", new string[] { "ibm424", "Cp424" }, false);
					break;
				case 921:
					addRuntimeCodepage(921, "IBM-921", new string[] { "Cp921", "ibm921", "x-ibm921" }, true);
					break;
				case 922:
					addRuntimeCodepage(922, "IBM-922", new string[] { "Cp922", "ibm922", "x-ibm922" }, true);
					break;
				case 1124:
					addRuntimeCodepage(1124, "IBM-1124", new string[] { "Cp1124", "ibm1124", "x-ibm1124" }, true);
					break;
				case 1257:
					addRuntimeCodepage(1257, "windows-1257", new string[] { "Cp1257", "ibm-1257" }, true);
					break;
				case 1112:
					addRuntimeCodepage(1112, "IBM-1112", new string[] { "ibm1112", "Cp1112", "x-ibm1112" }, false);
					break;
				case 1122:
					addRuntimeCodepage(1122, "IBM-1122", new string[] { "Cp1122", "ibm1122", "x-ibm1122" }, false);
					break;
				case 1123:
					addRuntimeCodepage(1123, "IBM-1123", new string[] { "Cp1123", "ibm1123", "x-ibm1123" }, false);
					break;
				case 775:
					addRuntimeCodepage(775, "IBM-775", new string[] { "ibm775", "Cp775" }, true);
					break;
				case 1006:
					addRuntimeCodepage(1006, "IBM-1006", new string[] { "Cp1006", "ibm1006", "x-ibm1006" }, true);
					break;
				case 868:
					addRuntimeCodepage(868, "IBM-868", new string[] { "Cp868", "ibm868" }, true);
					break;
				case 918:
					addRuntimeCodepage(918, "IBM-918", new string[] { "ibm918", "Cp918" }, false);
					break;
				case 874:
					addRuntimeCodepage(874, "IBM-874", new string[] { "ibm874", "Cp874", "x-ibm874" }, true);
					break;
				case 838:
					addRuntimeCodepage(838, "IBM-838", new string[] { "Cp838", "ibm838", "IBM838", "IBM-Thai", "ibm-838", "ibm838", "838", "cp838" }, false);
					break;
				case 1129:
					// Case 1129 registers primary name windows-1258 and aliases Cp1258 and
					// ibm-1258 under 1129. There is no case 1258, so ccsid 1258 reaches
					// initializeByCcsidAlias instead.
					addRuntimeCodepage(1129, "windows-1258", new string[] { "Cp1258", "ibm-1129", "ibm-1258" }, true);
					break;
				case 806:
					// 806 has the shortest alias list in the table: ISCII91 as the primary name
					// and iscii as the only alias.
					addRuntimeCodepage(806, "ISCII91", new string[] { "iscii" }, true);
					break;
				case 1200:
					// 1200 registers under UTF-16BE, but it also takes the unqualified names
					// UTF-16, UTF16, Unicode and UCS-2. This ties those generic spellings to ccsid
					// 1200, while 1202 further down receives only aliases that name little-endian.
					addRuntimeCodepage(1200, "UTF-16BE", new string[] { "UTF16", "Unicode", "UTF_16", "UCS-2", "UTF-16" }, false);
					break;
				case 1208:
					// Trace for 1208: registers UTF-8 with aliases UTF_8 and UTF8. Its flag is
					// true, unlike the false passed for both UTF-16 entries.
					addRuntimeCodepage(1208, "UTF-8", new string[] { "UTF_8", "UTF8" }, true);
					break;
				case 367:
					// 367 gathers fifteen ASCII spellings, including the plain words default and
					// direct. This method treats them only as strings for addRuntimeCodepage.
					addRuntimeCodepage(367, "US-ASCII", new string[] { "Cp367", "iso-ir-6", "ANSI_X3.4-1968", "ANSI_X3.4-1986", "default", "ASCII", "us", "iso-646.irv:1983", "csASCII", "646", "ascii7", "ISO646-US", "ibm-367", "ISO-646.irv:1991", "direct" }, true);
					break;
				case 1275:
					addRuntimeCodepage(1275, "MacRoman", new string[] { "ibm-1275" }, true);
					break;
				case 1047:
					addRuntimeCodepage(1047, "IBM-1047", new string[] { "Cp1047", "ibm1047", "IBM1047", "ibm1047", "ibm-1047", "IBM-1047", "cp1047", "Cp1047", "1047" }, false);
					break;
				case 913:
					addRuntimeCodepage(913, "ISO-8859-3", new string[] { "iso8859-3", "Cp913", "l3", "iso8859_3", "iso-ir-109", "iso-8859-3:1988", "latin3", "ibm-913", "8859-3", "csisolatin3" }, true);
					break;
				case 863:
					addRuntimeCodepage(863, "IBM-863", new string[] { "Cp863", "ibm863" }, true);
					break;
				case 861:
					addRuntimeCodepage(861, "IBM-861", new string[] { "ibm861", "Cp861" }, true);
					break;
				case 865:
					addRuntimeCodepage(865, "IBM-865", new string[] { "ibm865", "Cp865" }, true);
					break;
				case 860:
					addRuntimeCodepage(860, "IBM-860", new string[] { "Cp860", "ibm860" }, true);
					break;
				case 301:
					addRuntimeCodepage(301, "IBM-301", new string[] { "Cp301", "ibm301" }, true);
					break;
				case 897:
					addRuntimeCodepage(897, "IBM-897", new string[] { "Cp897", "ibm897" }, true);
					break;
				case 1351:
					addRuntimeCodepage(1351, "IBM-1351", new string[] { "Cp1351", "ibm1351" }, true);
					break;
				case 290:
					addRuntimeCodepage(290, "IBM-290", new string[] { "ibm290", "Cp290" }, false);
					break;
				case 300:
					addRuntimeCodepage(300, "IBM-300", new string[] { "Cp300", "ibm300" }, false);
					break;
				case 1027:
					addRuntimeCodepage(1027, "IBM-1027", new string[] { "Cp1027", "ibm1027" }, false);
					break;
				case 833:
					addRuntimeCodepage(833, "IBM-833", new string[] { "ibm833", "Cp833" }, false);
					break;
				case 834:
					addRuntimeCodepage(834, "IBM-834", new string[] { "Cp834", "ibm834" }, false);
					break;
				case 936:
					// 936 uses windows-936 as its primary name, and the bare string 936 is one of
					// its aliases.
					addRuntimeCodepage(936, "windows-936", new string[] { "MS936", "x-mswin-936", "936" }, true);
					break;
				case 836:
					addRuntimeCodepage(836, "IBM-836", new string[] { "ibm836", "Cp836" }, false);
					break;
				case 837:
					addRuntimeCodepage(837, "IBM-837", new string[] { "ibm837", "Cp837" }, false);
					break;
				case 5023:
					// 5023 registers under the name IBM-927. There is no case 927, so a request
					// for ccsid 927 goes to the default branch, even though the primary name
					// mentions it.
					addRuntimeCodepage(5023, "IBM-927", new string[] { "ibm927", "Cp927" }, true);
					break;
				case 948:
					addRuntimeCodepage(948, "IBM-948", new string[] { "ibm948", "Cp948", "x-ibm948" }, true);
					break;
				case 1043:
					addRuntimeCodepage(1043, "IBM-1043", new string[] { "Cp1043", "ibm1043" }, true);
					break;
				case 835:
					addRuntimeCodepage(835, "IBM-835", new string[] { "ibm835", "Cp835" }, false);
					break;
				case 1370:
					addRuntimeCodepage(1370, "IBM-1370", new string[] { "Cp1370", "ibm1370" }, true);
					break;
				case 1371:
					addRuntimeCodepage(1371, "IBM-1371", new string[] { "Cp1371", "ibm1371" }, false);
					break;
				case 1282:
					// Each Mac codepage in 1280 to 1285 takes a Mac name as primary and one
					// ibm-NNNN alias matching its own CCSID.
					addRuntimeCodepage(1282, "MacCentralEurope", new string[] { "ibm-1282" }, true);
					break;
				case 1284:
					addRuntimeCodepage(1284, "MacCroatian", new string[] { "ibm-1284" }, true);
					break;
				case 1285:
					addRuntimeCodepage(1285, "MacRomania", new string[] { "ibm-1285" }, true);
					break;
				case 1283:
					addRuntimeCodepage(1283, "MacCyrillic", new string[] { "ibm-1283" }, true);
					break;
				case 1280:
					addRuntimeCodepage(1280, "MacGreek", new string[] { "ibm-1280" }, true);
					break;
				case 737:
					addRuntimeCodepage(737, "IBM-737", new string[] { "Cp737", "ibm737", "x-ibm737" }, true);
					break;
				case 1046:
					addRuntimeCodepage(1046, "IBM-1046", new string[] { "Cp1046", "ibm1046", "x-ibm1046" }, true);
					break;
				case 1281:
					addRuntimeCodepage(1281, "MacTurkish", new string[] { "ibm-1281" }, true);
					break;
				case 856:
					addRuntimeCodepage(856, "IBM-856", new string[] { "Cp856", "ibm856", "x-ibm856" }, true);
					break;
				case 1166:
					// 1166 is one of the few entries whose primary name is a Cp-style string
					// rather than an IBM- or standard name.
					addRuntimeCodepage(1166, "Cp1166", new string[] { "x-IBM1166", "IBM1166", "Cp1166", "ibm-1166", "1166" }, false);
					break;
				case 1202:
					// 1202 passes flag false, the same as 1200, so the two UTF-16 byte orders are
					// registered alike apart from their names.
					addRuntimeCodepage(1202, "UTF-16LE", new string[] { "X-UTF-16LE", "UTF16LE", "UTF_16LE", "UnicodeLittleUnmarked" }, false);
					break;
				default:
					// Any number without a case reaches this branch unchanged, for example 1258,
					// 5026, 1392 or 927. On this path the method registers nothing itself, and the
					// outcome, including how an unknown or invalid value is handled, is left
					// entirely to initializeByCcsidAlias.
					initializeByCcsidAlias(ccsid);
					break;
			}
		}
	}
}
