/*
 * Translates a character-set alias string into a numeric identifier and passes that number to
 * initializeByCcsid, which does the actual initialization. The lookup is one chain of exact,
 * case-sensitive string comparisons tried from top to bottom. The first literal equal to the alias
 * decides which number is passed, and at most one call is made. Many spellings of one character
 * set share a number, and some aliases contain digits that differ from the number they select,
 * because every number is written into its branch rather than taken from the alias text. An alias
 * that matches nothing produces no call and no error, so what happens next for such input depends
 * on the caller.
 */
using System;

using java.lang;
using java.io;
using java.util;

using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.system
{
    public partial class JmqiCodepage : java.lang.Object
{

		/// <summary>
		/// The method is private and static, so it can only affect class-level state, and only
		/// through initializeByCcsid. It returns nothing, so a caller cannot tell from the result
		/// whether any branch matched. Each test sits in an else-if chain, so no invocation makes
		/// more than one initializeByCcsid call, and the earliest matching branch wins. Each test
		/// calls string.Equals(string), which in .NET compares ordinally and is case-sensitive.
		/// That is why "Cp437" and "CP437" need separate branches, and why "CP850" matches nothing.
		/// Leading or trailing spaces also prevent every match.
		/// </summary>
		private static void initializeByCharsetAlias(string alias)
		{
			// The literal is the receiver of Equals, so a null alias gives false here instead of
			// throwing. The same holds for every literal comparison below. The one branch that
			// uses a field as the receiver is the SJIS_CHARSET_NAME test further down.
			if ("iso8859_1".Equals(alias))
			{
				// This first group sends aliases such as "iso8859_1", "latin1", "l1" and "8859-1"
				// to 819. Underscore and hyphen forms are listed one by one because the alias is
				// not normalized before comparing. As an example, "iso8859-1" matches the second
				// test and passes 819. "ISO-8859-1" matches no test in this method and ends with
				// no call.
				initializeByCcsid(819);
			}
			else if ("iso8859-1".Equals(alias))
			{
				initializeByCcsid(819);
			}
			else if ("ibm819".Equals(alias))
			{
				initializeByCcsid(819);
			}
			else if ("l1".Equals(alias))
			{
				initializeByCcsid(819);
			}
			else if ("csisolatin1".Equals(alias))
			{
				initializeByCcsid(819);
			}
			else if ("Cp819".Equals(alias))
			{
				initializeByCcsid(819);
			}
			else if ("iso-ir-100".Equals(alias))
			{
				initializeByCcsid(819);
			}
			else if ("iso-8859-1:1987".Equals(alias))
			{
				// "iso-8859-1:1987" only matches with the year suffix included. The code does no
				// prefix or substring matching, so "iso-8859-1" without the suffix is not caught
				// by this test.
				initializeByCcsid(819);
			}
			else if ("ibm-819".Equals(alias))
			{
				initializeByCcsid(819);
			}
			else if ("latin1".Equals(alias))
			{
				initializeByCcsid(819);
			}
			else if ("8859-1".Equals(alias))
			{
				initializeByCcsid(819);
			}
			else if ("8859_1".Equals(alias))
			{
				initializeByCcsid(819);
			}
			else if ("csisolatin9".Equals(alias))
			{
				// The aliases for 923 start here and include "latin9", "l9", "latin0" and
				// "iso8859_15_fdis". As with the earlier group, only the exact spellings written
				// in this chain are recognised. "iso-8859-15", for example, reaches none of these
				// branches.
				initializeByCcsid(923);
			}
			else if ("iso8859-15".Equals(alias))
			{
				initializeByCcsid(923);
			}
			else if ("ibm923".Equals(alias))
			{
				initializeByCcsid(923);
			}
			else if ("latin9".Equals(alias))
			{
				initializeByCcsid(923);
			}
			else if ("ibm-923".Equals(alias))
			{
				initializeByCcsid(923);
			}
			else if ("l9".Equals(alias))
			{
				initializeByCcsid(923);
			}
			else if ("iso8859_15".Equals(alias))
			{
				initializeByCcsid(923);
			}
			else if ("iso8859_15_fdis".Equals(alias))
			{
				initializeByCcsid(923);
			}
			else if ("Cp923".Equals(alias))
			{
				initializeByCcsid(923);
			}
			else if ("latin0".Equals(alias))
			{
				initializeByCcsid(923);
			}
			else if ("roman8".Equals(alias))
			{
				// "roman8", "r8", "ibm-1051" and "Cp1051" all pass 1051. The two-letter forms are
				// compared like any other literal, so "R8" in upper case does not match.
				initializeByCcsid(1051);
			}
			else if ("ibm-1051".Equals(alias))
			{
				initializeByCcsid(1051);
			}
			else if ("r8".Equals(alias))
			{
				initializeByCcsid(1051);
			}
			else if ("Cp1051".Equals(alias))
			{
				initializeByCcsid(1051);
			}
			else if ("ibm-1252".Equals(alias))
			{
				// Only "ibm-1252" and "Cp1252" lead to 1252. A string such as "windows-1252" is
				// not among the tests in this method and therefore makes no call.
				initializeByCcsid(1252);
			}
			else if ("Cp1252".Equals(alias))
			{
				initializeByCcsid(1252);
			}
			else if ("ibm437".Equals(alias))
			{
				// The 437 group mixes the spellings "ibm437", "Cp437", "IBM-437", "CP437" and
				// "cspc8codepage437". Because the first equal literal wins, the later branches for
				// 437 are only reached when an alias fails every test above them.
				initializeByCcsid(437);
			}
			else if ("Cp437".Equals(alias))
			{
				initializeByCcsid(437);
			}
			else if ("cspc8codepage437".Equals(alias))
			{
				initializeByCcsid(437);
			}
			else if ("IBM-437".Equals(alias))
			{
				initializeByCcsid(437);
			}
			else if ("ibm437".Equals(alias))
			{
				initializeByCcsid(437);
			}
			else if ("Cp437".Equals(alias))
			{
				initializeByCcsid(437);
			}
			else if ("CP437".Equals(alias))
			{
				// "CP437" needs its own branch because the comparison is case-sensitive. "Cp437"
				// and "CP437" are different strings to Equals, even though both end up passing the
				// same 437.
				initializeByCcsid(437);
			}
			else if ("cspc8codepage437".Equals(alias))
			{
				initializeByCcsid(437);
			}
			else if ("Cp850".Equals(alias))
			{
				// The 850 group follows the same pattern as 437, with "Cp850", "ibm850", "IBM-850"
				// and "cspc850multilingual" all passing 850. "CP850" in capitals is not among them
				// and falls through.
				initializeByCcsid(850);
			}
			else if ("ibm850".Equals(alias))
			{
				initializeByCcsid(850);
			}
			else if ("cspc850multilingual".Equals(alias))
			{
				initializeByCcsid(850);
			}
			else if ("IBM-850".Equals(alias))
			{
				initializeByCcsid(850);
			}
			else if ("Cp850".Equals(alias))
			{
				initializeByCcsid(850);
			}
			else if ("ibm850".Equals(alias))
			{
				initializeByCcsid(850);
			}
			else if ("cspc850multilingual".Equals(alias))
			{
				initializeByCcsid(850);
			}
			else if ("Cp858".Equals(alias))
			{
				// "Cp858" and "ibm858" are the only spellings that lead to 858.
				initializeByCcsid(858);
			}
			else if ("ibm858".Equals(alias))
			{
				initializeByCcsid(858);
			}
			else if ("ibm-37".Equals(alias))
			{
				// "IBM037" passes 37, not 037. The number is written as an integer literal in the
				// branch, so leading zeros in the alias have no bearing on the value passed.
				initializeByCcsid(37);
			}
			else if ("IBM037".Equals(alias))
			{
				initializeByCcsid(37);
			}
			else if ("ibm1140".Equals(alias))
			{
				initializeByCcsid(1140);
			}
			else if ("Cp1140".Equals(alias))
			{
				initializeByCcsid(1140);
			}
			else if ("Cp285".Equals(alias))
			{
				initializeByCcsid(285);
			}
			else if ("ibm285".Equals(alias))
			{
				initializeByCcsid(285);
			}
			else if ("IBM285".Equals(alias))
			{
				initializeByCcsid(285);
			}
			else if ("285".Equals(alias))
			{
				// Bare numeric strings such as "285" are compared as text, not parsed. "285"
				// matches, but "0285" or "285 " fall through every branch.
				initializeByCcsid(285);
			}
			else if ("ebcdic-cp-gb".Equals(alias))
			{
				// "ebcdic-cp-gb", "ebcdic-gb", "cpibm285" and "csIBM285" are further spellings
				// that all share 285 with "Cp285".
				initializeByCcsid(285);
			}
			else if ("ibm-285".Equals(alias))
			{
				initializeByCcsid(285);
			}
			else if ("csIBM285".Equals(alias))
			{
				initializeByCcsid(285);
			}
			else if ("cp285".Equals(alias))
			{
				initializeByCcsid(285);
			}
			else if ("ibm285".Equals(alias))
			{
				initializeByCcsid(285);
			}
			else if ("cpibm285".Equals(alias))
			{
				initializeByCcsid(285);
			}
			else if ("ebcdic-gb".Equals(alias))
			{
				initializeByCcsid(285);
			}
			else if ("Cp1146".Equals(alias))
			{
				// From here the chain mostly pairs a "CpNNNN" form with an "ibmNNNN" form. In each
				// pair the same digits also appear as the number passed, for example "Cp1146" and
				// "ibm1146" both pass 1146.
				initializeByCcsid(1146);
			}
			else if ("ibm1146".Equals(alias))
			{
				initializeByCcsid(1146);
			}
			else if ("Cp500".Equals(alias))
			{
				initializeByCcsid(500);
			}
			else if ("ibm500".Equals(alias))
			{
				initializeByCcsid(500);
			}
			else if ("IBM-500".Equals(alias))
			{
				initializeByCcsid(500);
			}
			else if ("Cp500".Equals(alias))
			{
				initializeByCcsid(500);
			}
			else if ("ibm500".Equals(alias))
			{
				initializeByCcsid(500);
			}
			else if ("Cp924".Equals(alias))
			{
				initializeByCcsid(924);
			}
			else if ("ibm924".Equals(alias))
			{
				initializeByCcsid(924);
			}
			else if ("ibm1148".Equals(alias))
			{
				initializeByCcsid(1148);
			}
			else if ("Cp1148".Equals(alias))
			{
				initializeByCcsid(1148);
			}
			else if ("ibm297".Equals(alias))
			{
				initializeByCcsid(297);
			}
			else if ("Cp297".Equals(alias))
			{
				initializeByCcsid(297);
			}
			else if ("Cp1147".Equals(alias))
			{
				initializeByCcsid(1147);
			}
			else if ("ibm1147".Equals(alias))
			{
				initializeByCcsid(1147);
			}
			else if ("Cp273".Equals(alias))
			{
				initializeByCcsid(273);
			}
			else if ("ibm273".Equals(alias))
			{
				initializeByCcsid(273);
			}
			else if ("Cp1141".Equals(alias))
			{
				initializeByCcsid(1141);
			}
			else if ("ibm1141".Equals(alias))
			{
				initializeByCcsid(1141);
			}
			else if ("IBM01141".Equals(alias))
			{
				// "IBM01141" carries a leading zero in the alias but passes 1141, like "Cp1141"
				// and "ibm1141".
				initializeByCcsid(1141);
			}
			else if ("ibm284".Equals(alias))
			{
				initializeByCcsid(284);
			}
			else if ("Cp284".Equals(alias))
			{
				initializeByCcsid(284);
			}
			else if ("IBM284".Equals(alias))
			{
				initializeByCcsid(284);
			}
			else if ("cpibm284".Equals(alias))
			{
				initializeByCcsid(284);
			}
			else if ("csIBM284".Equals(alias))
			{
				initializeByCcsid(284);
			}
			else if ("ibm-284".Equals(alias))
			{
				initializeByCcsid(284);
			}
			else if ("ibm284".Equals(alias))
			{
				initializeByCcsid(284);
			}
			else if ("284".Equals(alias))
			{
				// "284" as a bare string passes 284. It is checked after the spelled-out forms,
				// but its position does not matter because no other test equals the same text.
				initializeByCcsid(284);
			}
			else if ("cp284".Equals(alias))
			{
				initializeByCcsid(284);
			}
			else if ("Cp1145".Equals(alias))
			{
				initializeByCcsid(1145);
			}
			else if ("ibm1145".Equals(alias))
			{
				initializeByCcsid(1145);
			}
			else if ("IBM01145".Equals(alias))
			{
				initializeByCcsid(1145);
			}
			else if ("ccsid01145".Equals(alias))
			{
				// "ccsid01145", "cp01145", "cp1145" and "1145" all pass 1145. The lower-case
				// "cp1145" is a separate test from the "Cp1145" a few branches above.
				initializeByCcsid(1145);
			}
			else if ("cp01145".Equals(alias))
			{
				initializeByCcsid(1145);
			}
			else if ("cp1145".Equals(alias))
			{
				initializeByCcsid(1145);
			}
			else if ("1145".Equals(alias))
			{
				initializeByCcsid(1145);
			}
			else if ("ibm280".Equals(alias))
			{
				initializeByCcsid(280);
			}
			else if ("Cp280".Equals(alias))
			{
				initializeByCcsid(280);
			}
			else if ("ibm1144".Equals(alias))
			{
				initializeByCcsid(1144);
			}
			else if ("Cp1144".Equals(alias))
			{
				initializeByCcsid(1144);
			}
			else if ("Cp277".Equals(alias))
			{
				initializeByCcsid(277);
			}
			else if ("ibm277".Equals(alias))
			{
				initializeByCcsid(277);
			}
			else if ("Cp1142".Equals(alias))
			{
				initializeByCcsid(1142);
			}
			else if ("ibm1142".Equals(alias))
			{
				initializeByCcsid(1142);
			}
			else if ("Cp278".Equals(alias))
			{
				initializeByCcsid(278);
			}
			else if ("ibm278".Equals(alias))
			{
				initializeByCcsid(278);
			}
			else if ("Cp1143".Equals(alias))
			{
				initializeByCcsid(1143);
			}
			else if ("ibm1143".Equals(alias))
			{
				initializeByCcsid(1143);
			}
			else if ("ibm871".Equals(alias))
			{
				initializeByCcsid(871);
			}
			else if ("Cp871".Equals(alias))
			{
				initializeByCcsid(871);
			}
			else if ("Cp1149".Equals(alias))
			{
				initializeByCcsid(1149);
			}
			else if ("ibm1149".Equals(alias))
			{
				initializeByCcsid(1149);
			}
			else if ("5050".Equals(alias))
			{
				// The 5050 group shows that aliases do not need to contain the number they select.
				// "x-ibm33722", "EUCJIS" and "eucJP-open" all pass 5050, just as "5050" and
				// "IBM-5050" do.
				initializeByCcsid(5050);
			}
			else if ("Cp5050".Equals(alias))
			{
				initializeByCcsid(5050);
			}
			else if ("x-ibm33722".Equals(alias))
			{
				initializeByCcsid(5050);
			}
			else if ("IBM-5050".Equals(alias))
			{
				initializeByCcsid(5050);
			}
			else if ("EUCJIS".Equals(alias))
			{
				initializeByCcsid(5050);
			}
			else if ("eucJP-open".Equals(alias))
			{
				initializeByCcsid(5050);
			}
			else if ("ibm932".Equals(alias))
			{
				initializeByCcsid(932);
			}
			else if ("Cp932".Equals(alias))
			{
				initializeByCcsid(932);
			}
			else if ("windows-31j".Equals(alias))
			{
				// "windows-31j", "MS932", "windows-932" and "csWindows31J" lead to 932 together
				// with "ibm932" and "Cp932".
				initializeByCcsid(932);
			}
			else if ("MS932".Equals(alias))
			{
				initializeByCcsid(932);
			}
			else if ("windows-932".Equals(alias))
			{
				initializeByCcsid(932);
			}
			else if ("csWindows31J".Equals(alias))
			{
				initializeByCcsid(932);
			}
			else if (SJIS_CHARSET_NAME.Equals(alias))
			{
				// This is the only test whose receiver is a class field, SJIS_CHARSET_NAME, rather
				// than a literal. Whatever string that field holds selects 932. Its behaviour,
				// including for a null alias, depends on the field's value, which is set elsewhere
				// in the class.
				initializeByCcsid(932);
			}
			else if ("Cp942".Equals(alias))
			{
				initializeByCcsid(942);
			}
			else if ("ibm942".Equals(alias))
			{
				initializeByCcsid(942);
			}
			else if ("x-ibm942".Equals(alias))
			{
				initializeByCcsid(942);
			}
			else if ("Cp943".Equals(alias))
			{
				initializeByCcsid(943);
			}
			else if ("ibm943".Equals(alias))
			{
				initializeByCcsid(943);
			}
			else if ("x-IBM943".Equals(alias))
			{
				initializeByCcsid(943);
			}
			else if ("x-ibm943".Equals(alias))
			{
				initializeByCcsid(943);
			}
			else if ("ibm943".Equals(alias))
			{
				initializeByCcsid(943);
			}
			else if ("ibm-943".Equals(alias))
			{
				initializeByCcsid(943);
			}
			else if ("cp943".Equals(alias))
			{
				initializeByCcsid(943);
			}
			else if ("943".Equals(alias))
			{
				initializeByCcsid(943);
			}
			else if ("IBM-943C".Equals(alias))
			{
				initializeByCcsid(943);
			}
			else if ("Cp943C".Equals(alias))
			{
				initializeByCcsid(943);
			}
			else if ("PCK".Equals(alias))
			{
				// "IBM-943C", "Cp943C" and "PCK" are grouped with the plain 943 spellings and also
				// pass 943.
				initializeByCcsid(943);
			}
			else if ("Cp1041".Equals(alias))
			{
				initializeByCcsid(1041);
			}
			else if ("ibm1041".Equals(alias))
			{
				initializeByCcsid(1041);
			}
			else if ("Cp5026".Equals(alias))
			{
				// This group passes 930, not the digits in the alias. For example, "5026" is
				// compared as text, matches here, and passes 930 to initializeByCcsid. "x-IBM930"
				// and "x-ibm930" reach the same number.
				initializeByCcsid(930);
			}
			else if ("5026".Equals(alias))
			{
				initializeByCcsid(930);
			}
			else if ("x-IBM930".Equals(alias))
			{
				initializeByCcsid(930);
			}
			else if ("IBM-5026".Equals(alias))
			{
				initializeByCcsid(930);
			}
			else if ("x-ibm930".Equals(alias))
			{
				initializeByCcsid(930);
			}
			else if ("Cp5035".Equals(alias))
			{
				// In the same way, "Cp5035", "5035" and "IBM-5035" pass 939, alongside "x-ibm939".
				initializeByCcsid(939);
			}
			else if ("5035".Equals(alias))
			{
				initializeByCcsid(939);
			}
			else if ("x-ibm939".Equals(alias))
			{
				initializeByCcsid(939);
			}
			else if ("IBM-5035".Equals(alias))
			{
				initializeByCcsid(939);
			}
			else if ("Cp1390".Equals(alias))
			{
				// "Cp1390"/"ibm1390" and "ibm1399"/"Cp1399" are two separate pairs. Each pair
				// passes the number shown in its own aliases.
				initializeByCcsid(1390);
			}
			else if ("ibm1390".Equals(alias))
			{
				initializeByCcsid(1390);
			}
			else if ("ibm1399".Equals(alias))
			{
				initializeByCcsid(1399);
			}
			else if ("Cp1399".Equals(alias))
			{
				initializeByCcsid(1399);
			}
			else if ("ibm-euckr".Equals(alias))
			{
				// Many spellings lead to 970 here, including "euc_kr", "euckr", "ksc_5601",
				// "ks_c_5601-1987" and the bare "5601". For instance, "5601" passes 970, not 5601.
				initializeByCcsid(970);
			}
			else if ("euc_kr".Equals(alias))
			{
				initializeByCcsid(970);
			}
			else if ("ksc_5601".Equals(alias))
			{
				initializeByCcsid(970);
			}
			else if ("ks_c_5601-1987".Equals(alias))
			{
				initializeByCcsid(970);
			}
			else if ("ksc5601_1987".Equals(alias))
			{
				initializeByCcsid(970);
			}
			else if ("euckr".Equals(alias))
			{
				initializeByCcsid(970);
			}
			else if ("ksc5601-1987".Equals(alias))
			{
				initializeByCcsid(970);
			}
			else if ("ibm-970".Equals(alias))
			{
				initializeByCcsid(970);
			}
			else if ("Cp970".Equals(alias))
			{
				initializeByCcsid(970);
			}
			else if ("5601".Equals(alias))
			{
				initializeByCcsid(970);
			}
			else if ("x-ibm970".Equals(alias))
			{
				initializeByCcsid(970);
			}
			else if ("ibm949".Equals(alias))
			{
				initializeByCcsid(949);
			}
			else if ("Cp949".Equals(alias))
			{
				initializeByCcsid(949);
			}
			else if ("x-ibm949".Equals(alias))
			{
				initializeByCcsid(949);
			}
			else if ("Cp951".Equals(alias))
			{
				// "Cp951"/"ibm951" and "Cp1088"/"ibm1088" follow the plain pair pattern and pass
				// their own digits.
				initializeByCcsid(951);
			}
			else if ("ibm951".Equals(alias))
			{
				initializeByCcsid(951);
			}
			else if ("Cp1088".Equals(alias))
			{
				initializeByCcsid(1088);
			}
			else if ("ibm1088".Equals(alias))
			{
				initializeByCcsid(1088);
			}
			else if ("Cp933".Equals(alias))
			{
				initializeByCcsid(933);
			}
			else if ("ibm933".Equals(alias))
			{
				initializeByCcsid(933);
			}
			else if ("x-ibm933".Equals(alias))
			{
				initializeByCcsid(933);
			}
			else if ("ibm1363".Equals(alias))
			{
				initializeByCcsid(1363);
			}
			else if ("Cp1363".Equals(alias))
			{
				initializeByCcsid(1363);
			}
			else if ("Cp1362".Equals(alias))
			{
				initializeByCcsid(1362);
			}
			else if ("ibm1362".Equals(alias))
			{
				initializeByCcsid(1362);
			}
			else if ("Cp1364".Equals(alias))
			{
				initializeByCcsid(1364);
			}
			else if ("ibm1364".Equals(alias))
			{
				initializeByCcsid(1364);
			}
			else if ("Cp1383".Equals(alias))
			{
				initializeByCcsid(1383);
			}
			else if ("ibm1383".Equals(alias))
			{
				initializeByCcsid(1383);
			}
			else if ("x-ibm1383".Equals(alias))
			{
				initializeByCcsid(1383);
			}
			else if ("Cp1114".Equals(alias))
			{
				initializeByCcsid(1114);
			}
			else if ("ibm1114".Equals(alias))
			{
				initializeByCcsid(1114);
			}
			else if ("Cp1115".Equals(alias))
			{
				initializeByCcsid(1115);
			}
			else if ("ibm1115".Equals(alias))
			{
				initializeByCcsid(1115);
			}
			else if ("Cp1381".Equals(alias))
			{
				initializeByCcsid(1381);
			}
			else if ("ibm1381".Equals(alias))
			{
				initializeByCcsid(1381);
			}
			else if ("x-ibm1381".Equals(alias))
			{
				initializeByCcsid(1381);
			}
			else if ("ibm1386".Equals(alias))
			{
				initializeByCcsid(1386);
			}
			else if ("Cp1386".Equals(alias))
			{
				initializeByCcsid(1386);
			}
			else if ("Cp1386".Equals(alias))
			{
				initializeByCcsid(1386);
			}
			else if ("ibm1386".Equals(alias))
			{
				initializeByCcsid(1386);
			}
			else if ("GBK".Equals(alias))
			{
				// "GBK" is grouped with the 1386 spellings and passes 1386.
				initializeByCcsid(1386);
			}
			else if ("Cp1380".Equals(alias))
			{
				initializeByCcsid(1380);
			}
			else if ("ibm1380".Equals(alias))
			{
				initializeByCcsid(1380);
			}
			else if ("Cp1385".Equals(alias))
			{
				initializeByCcsid(1385);
			}
			else if ("ibm1385".Equals(alias))
			{
				initializeByCcsid(1385);
			}
			else if ("Cp935".Equals(alias))
			{
				initializeByCcsid(935);
			}
			else if ("ibm935".Equals(alias))
			{
				initializeByCcsid(935);
			}
			else if ("x-ibm935".Equals(alias))
			{
				initializeByCcsid(935);
			}
			else if ("Cp1388".Equals(alias))
			{
				initializeByCcsid(1388);
			}
			else if ("ibm1388".Equals(alias))
			{
				initializeByCcsid(1388);
			}
			else if ("windows-54936".Equals(alias))
			{
				// Another case where the alias digits are not the value: "ibm-1392",
				// "windows-54936" and "gb18030-2000" all pass 5488.
				initializeByCcsid(5488);
			}
			else if ("gb18030-2000".Equals(alias))
			{
				initializeByCcsid(5488);
			}
			else if ("ibm-1392".Equals(alias))
			{
				initializeByCcsid(5488);
			}
			else if ("ibm-euctw".Equals(alias))
			{
				// "ibm-euctw" carries no digits at all and passes 964, as do "Cp964" and
				// "x-ibm964".
				initializeByCcsid(964);
			}
			else if ("Cp964".Equals(alias))
			{
				initializeByCcsid(964);
			}
			else if ("x-ibm964".Equals(alias))
			{
				initializeByCcsid(964);
			}
			else if ("Cp947".Equals(alias))
			{
				initializeByCcsid(947);
			}
			else if ("ibm947".Equals(alias))
			{
				initializeByCcsid(947);
			}
			else if ("ibm950".Equals(alias))
			{
				initializeByCcsid(950);
			}
			else if ("Cp950".Equals(alias))
			{
				initializeByCcsid(950);
			}
			else if ("MS950".Equals(alias))
			{
				// "MS950" is grouped with "ibm950", "Cp950" and "x-ibm950", and all four pass 950.
				initializeByCcsid(950);
			}
			else if ("x-ibm950".Equals(alias))
			{
				initializeByCcsid(950);
			}
			else if ("Cp937".Equals(alias))
			{
				initializeByCcsid(937);
			}
			else if ("ibm937".Equals(alias))
			{
				initializeByCcsid(937);
			}
			else if ("x-ibm937".Equals(alias))
			{
				initializeByCcsid(937);
			}
			else if ("Cp912".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("ibm912".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("iso8859-2".Equals(alias))
			{
				// The 912 group uses the same naming family as the 819 group ("latin2", "l2",
				// "iso-ir-101", "8859_2", "csisolatin2"), each passing 912.
				initializeByCcsid(912);
			}
			else if ("iso-8859-2:1987".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("l2".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("iso8859_2".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("csisolatin2".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("latin2".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("ibm-912".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("8859-2".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("iso-ir-101".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("8859_2".Equals(alias))
			{
				initializeByCcsid(912);
			}
			else if ("Cp1250".Equals(alias))
			{
				initializeByCcsid(1250);
			}
			else if ("ibm-1250".Equals(alias))
			{
				initializeByCcsid(1250);
			}
			else if ("cspcp852".Equals(alias))
			{
				initializeByCcsid(852);
			}
			else if ("ibm852".Equals(alias))
			{
				initializeByCcsid(852);
			}
			else if ("Cp852".Equals(alias))
			{
				initializeByCcsid(852);
			}
			else if ("Cp870".Equals(alias))
			{
				initializeByCcsid(870);
			}
			else if ("ibm870".Equals(alias))
			{
				initializeByCcsid(870);
			}
			else if ("IBM870".Equals(alias))
			{
				initializeByCcsid(870);
			}
			else if ("ibm870".Equals(alias))
			{
				initializeByCcsid(870);
			}
			else if ("ibm-870".Equals(alias))
			{
				initializeByCcsid(870);
			}
			else if ("IBM-870".Equals(alias))
			{
				initializeByCcsid(870);
			}
			else if ("cp870".Equals(alias))
			{
				initializeByCcsid(870);
			}
			else if ("Cp870".Equals(alias))
			{
				initializeByCcsid(870);
			}
			else if ("870".Equals(alias))
			{
				// "870" as a bare string closes a group in which both "IBM870" and "ibm870", and
				// both "Cp870" and "cp870", are separate case-sensitive tests for 870.
				initializeByCcsid(870);
			}
			else if ("csisolatincyrillic".Equals(alias))
			{
				// The 915 group matches word forms such as "cyrillic" and "csisolatincyrillic" as
				// well as the numeric "8859-5" and "iso8859_5".
				initializeByCcsid(915);
			}
			else if ("iso-ir-144".Equals(alias))
			{
				initializeByCcsid(915);
			}
			else if ("cyrillic".Equals(alias))
			{
				initializeByCcsid(915);
			}
			else if ("iso8859_5".Equals(alias))
			{
				initializeByCcsid(915);
			}
			else if ("iso-8859-5:1988".Equals(alias))
			{
				initializeByCcsid(915);
			}
			else if ("ibm-915".Equals(alias))
			{
				initializeByCcsid(915);
			}
			else if ("8859-5".Equals(alias))
			{
				initializeByCcsid(915);
			}
			else if ("Cp915".Equals(alias))
			{
				initializeByCcsid(915);
			}
			else if ("ibm915".Equals(alias))
			{
				initializeByCcsid(915);
			}
			else if ("iso8859-5".Equals(alias))
			{
				initializeByCcsid(915);
			}
			else if ("ibm-1251".Equals(alias))
			{
				initializeByCcsid(1251);
			}
			else if ("Cp1251".Equals(alias))
			{
				initializeByCcsid(1251);
			}
			else if ("Cp855".Equals(alias))
			{
				initializeByCcsid(855);
			}
			else if ("ibm855".Equals(alias))
			{
				initializeByCcsid(855);
			}
			else if ("Cp866".Equals(alias))
			{
				initializeByCcsid(866);
			}
			else if ("ibm866".Equals(alias))
			{
				initializeByCcsid(866);
			}
			else if ("Cp1025".Equals(alias))
			{
				initializeByCcsid(1025);
			}
			else if ("ibm1025".Equals(alias))
			{
				initializeByCcsid(1025);
			}
			else if ("x-ibm1025".Equals(alias))
			{
				initializeByCcsid(1025);
			}
			else if ("koi8".Equals(alias))
			{
				// "koi8", "koi8_r", "cskoi8r" and "ibm-878" pass 878. "koi8" is checked as a whole
				// string only, so "koi8-r" with a hyphen does not match.
				initializeByCcsid(878);
			}
			else if ("ibm-878".Equals(alias))
			{
				initializeByCcsid(878);
			}
			else if ("cskoi8r".Equals(alias))
			{
				initializeByCcsid(878);
			}
			else if ("koi8_r".Equals(alias))
			{
				initializeByCcsid(878);
			}
			else if ("ecma-118".Equals(alias))
			{
				// The 813 group includes names without digits ("greek", "greek8", "elot-928",
				// "ecma-118") that all pass 813. "elot-928" is an example where the digits in the
				// alias are not the number passed.
				initializeByCcsid(813);
			}
			else if ("ibm813".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("csisolatingreek".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("elot-928".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("iso-ir-126".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("Cp813".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("8859-7".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("iso-8859-7:1987".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("iso8859_7".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("greek".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("greek8".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("ibm-813".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("iso8859-7".Equals(alias))
			{
				initializeByCcsid(813);
			}
			else if ("Cp1253".Equals(alias))
			{
				initializeByCcsid(1253);
			}
			else if ("ibm-1253".Equals(alias))
			{
				initializeByCcsid(1253);
			}
			else if ("ibm869".Equals(alias))
			{
				initializeByCcsid(869);
			}
			else if ("Cp869".Equals(alias))
			{
				initializeByCcsid(869);
			}
			else if ("Cp875".Equals(alias))
			{
				initializeByCcsid(875);
			}
			else if ("ibm875".Equals(alias))
			{
				initializeByCcsid(875);
			}
			else if ("x-ibm875".Equals(alias))
			{
				initializeByCcsid(875);
			}
			else if ("csisolatinarabic".Equals(alias))
			{
				// The 1089 group includes "arabic", "asmo-708" and "ecma-114", each passing 1089.
				// As elsewhere, the trailing numbers in these names have no bearing on the value
				// passed.
				initializeByCcsid(1089);
			}
			else if ("Cp1089".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("iso-8859-6:1987".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("ecma-114".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("iso-ir-127".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("asmo-708".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("iso8859_6".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("8859-6".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("ibm1089".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("arabic".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("iso8859-6".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("ibm-1089".Equals(alias))
			{
				initializeByCcsid(1089);
			}
			else if ("ibm-1256".Equals(alias))
			{
				initializeByCcsid(1256);
			}
			else if ("Cp1256".Equals(alias))
			{
				initializeByCcsid(1256);
			}
			else if ("Cp864".Equals(alias))
			{
				initializeByCcsid(864);
			}
			else if ("ibm864".Equals(alias))
			{
				initializeByCcsid(864);
			}
			else if ("Cp420".Equals(alias))
			{
				initializeByCcsid(420);
			}
			else if ("ibm420".Equals(alias))
			{
				initializeByCcsid(420);
			}
			else if ("Cp720".Equals(alias))
			{
				initializeByCcsid(720);
			}
			else if ("ibm720".Equals(alias))
			{
				initializeByCcsid(720);
			}
			else if ("ibm-920".Equals(alias))
			{
				initializeByCcsid(920);
			}
			else if ("ibm920".Equals(alias))
			{
				initializeByCcsid(920);
			}
			else if ("latin5".Equals(alias))
			{
				// "latin5", "l5" and "iso-ir-148" are grouped with the 920 spellings and pass 920.
				initializeByCcsid(920);
			}
			else if ("8859-9".Equals(alias))
			{
				initializeByCcsid(920);
			}
			else if ("Cp920".Equals(alias))
			{
				initializeByCcsid(920);
			}
			else if ("l5".Equals(alias))
			{
				initializeByCcsid(920);
			}
			else if ("iso8859-9".Equals(alias))
			{
				initializeByCcsid(920);
			}
			else if ("iso8859_9".Equals(alias))
			{
				initializeByCcsid(920);
			}
			else if ("csisolatin5".Equals(alias))
			{
				initializeByCcsid(920);
			}
			else if ("iso-ir-148".Equals(alias))
			{
				initializeByCcsid(920);
			}
			else if ("Cp1254".Equals(alias))
			{
				initializeByCcsid(1254);
			}
			else if ("ibm-1254".Equals(alias))
			{
				initializeByCcsid(1254);
			}
			else if ("ibm857".Equals(alias))
			{
				initializeByCcsid(857);
			}
			else if ("Cp857".Equals(alias))
			{
				initializeByCcsid(857);
			}
			else if ("csibm857".Equals(alias))
			{
				initializeByCcsid(857);
			}
			else if ("ibm1026".Equals(alias))
			{
				initializeByCcsid(1026);
			}
			else if ("Cp1026".Equals(alias))
			{
				initializeByCcsid(1026);
			}
			else if ("Cp1098".Equals(alias))
			{
				initializeByCcsid(1098);
			}
			else if ("ibm1098".Equals(alias))
			{
				initializeByCcsid(1098);
			}
			else if ("x-ibm1098".Equals(alias))
			{
				initializeByCcsid(1098);
			}
			else if ("Cp1097".Equals(alias))
			{
				initializeByCcsid(1097);
			}
			else if ("ibm1097".Equals(alias))
			{
				initializeByCcsid(1097);
			}
			else if ("x-ibm1097".Equals(alias))
			{
				initializeByCcsid(1097);
			}
			else if ("iso-ir-138".Equals(alias))
			{
				// The 916 group includes "hebrew" and "csisolatinhebrew". As with the other named
				// groups, an alias like "Hebrew" with a capital letter does not match.
				initializeByCcsid(916);
			}
			else if ("iso-8859-8:1988".Equals(alias))
			{
				initializeByCcsid(916);
			}
			else if ("csisolatinhebrew".Equals(alias))
			{
				initializeByCcsid(916);
			}
			else if ("hebrew".Equals(alias))
			{
				initializeByCcsid(916);
			}
			else if ("iso8859-8".Equals(alias))
			{
				initializeByCcsid(916);
			}
			else if ("8859-8".Equals(alias))
			{
				initializeByCcsid(916);
			}
			else if ("ibm-916".Equals(alias))
			{
				initializeByCcsid(916);
			}
			else if ("iso8859_8".Equals(alias))
			{
				initializeByCcsid(916);
			}
			else if ("Cp916".Equals(alias))
			{
				initializeByCcsid(916);
			}
			else if ("ibm916".Equals(alias))
			{
				initializeByCcsid(916);
			}
			else if ("ibm-1255".Equals(alias))
			{
				initializeByCcsid(1255);
			}
			else if ("Cp1255".Equals(alias))
			{
				initializeByCcsid(1255);
			}
			else if ("Cp862".Equals(alias))
			{
				initializeByCcsid(862);
			}
			else if ("ibm862".Equals(alias))
			{
				initializeByCcsid(862);
			}
			else if ("Cp867".Equals(alias))
			{
				initializeByCcsid(867);
			}
			else if ("ibm867".Equals(alias))
			{
				initializeByCcsid(867);
			}
			else if ("ibm424".Equals(alias))
			{
				initializeByCcsid(424);
			}
			else if ("Cp424".Equals(alias))
			{
				initializeByCcsid(424);
			}
			else if ("Cp921".Equals(alias))
			{
				initializeByCcsid(921);
			}
			else if ("ibm921".Equals(alias))
			{
				initializeByCcsid(921);
			}
			else if ("x-ibm921".Equals(alias))
			{
				initializeByCcsid(921);
			}
			else if ("Cp922".Equals(alias))
			{
				initializeByCcsid(922);
			}
			else if ("ibm922".Equals(alias))
			{
				initializeByCcsid(922);
			}
			else if ("x-ibm922".Equals(alias))
			{
				initializeByCcsid(922);
			}
			else if ("Cp1124".Equals(alias))
			{
				initializeByCcsid(1124);
			}
			else if ("ibm1124".Equals(alias))
			{
				initializeByCcsid(1124);
			}
			else if ("x-ibm1124".Equals(alias))
			{
				initializeByCcsid(1124);
			}
			else if ("Cp1257".Equals(alias))
			{
				initializeByCcsid(1257);
			}
			else if ("ibm-1257".Equals(alias))
			{
				initializeByCcsid(1257);
			}
			else if ("ibm1112".Equals(alias))
			{
				initializeByCcsid(1112);
			}
			else if ("Cp1112".Equals(alias))
			{
				initializeByCcsid(1112);
			}
			else if ("x-ibm1112".Equals(alias))
			{
				initializeByCcsid(1112);
			}
			else if ("Cp1122".Equals(alias))
			{
				initializeByCcsid(1122);
			}
			else if ("ibm1122".Equals(alias))
			{
				initializeByCcsid(1122);
			}
			else if ("x-ibm1122".Equals(alias))
			{
				initializeByCcsid(1122);
			}
			else if ("Cp1123".Equals(alias))
			{
				initializeByCcsid(1123);
			}
			else if ("ibm1123".Equals(alias))
			{
				initializeByCcsid(1123);
			}
			else if ("x-ibm1123".Equals(alias))
			{
				initializeByCcsid(1123);
			}
			else if ("ibm775".Equals(alias))
			{
				initializeByCcsid(775);
			}
			else if ("Cp775".Equals(alias))
			{
				initializeByCcsid(775);
			}
			else if ("Cp1006".Equals(alias))
			{
				initializeByCcsid(1006);
			}
			else if ("ibm1006".Equals(alias))
			{
				initializeByCcsid(1006);
			}
			else if ("x-ibm1006".Equals(alias))
			{
				initializeByCcsid(1006);
			}
			else if ("Cp868".Equals(alias))
			{
				initializeByCcsid(868);
			}
			else if ("ibm868".Equals(alias))
			{
				initializeByCcsid(868);
			}
			else if ("ibm918".Equals(alias))
			{
				initializeByCcsid(918);
			}
			else if ("Cp918".Equals(alias))
			{
				initializeByCcsid(918);
			}
			else if ("ibm874".Equals(alias))
			{
				initializeByCcsid(874);
			}
			else if ("Cp874".Equals(alias))
			{
				initializeByCcsid(874);
			}
			else if ("x-ibm874".Equals(alias))
			{
				initializeByCcsid(874);
			}
			else if ("Cp838".Equals(alias))
			{
				initializeByCcsid(838);
			}
			else if ("ibm838".Equals(alias))
			{
				initializeByCcsid(838);
			}
			else if ("IBM838".Equals(alias))
			{
				initializeByCcsid(838);
			}
			else if ("IBM-Thai".Equals(alias))
			{
				// "IBM-Thai" passes 838, together with "838", "cp838" and the "ibm838"/"IBM838"
				// pair.
				initializeByCcsid(838);
			}
			else if ("ibm-838".Equals(alias))
			{
				initializeByCcsid(838);
			}
			else if ("ibm838".Equals(alias))
			{
				initializeByCcsid(838);
			}
			else if ("838".Equals(alias))
			{
				initializeByCcsid(838);
			}
			else if ("cp838".Equals(alias))
			{
				initializeByCcsid(838);
			}
			else if ("Cp1258".Equals(alias))
			{
				// "Cp1258" and "ibm-1258" pass 1129, the same value as "ibm-1129", rather than
				// 1258.
				initializeByCcsid(1129);
			}
			else if ("ibm-1129".Equals(alias))
			{
				initializeByCcsid(1129);
			}
			else if ("ibm-1258".Equals(alias))
			{
				initializeByCcsid(1129);
			}
			else if ("iscii".Equals(alias))
			{
				// "iscii" is the only alias that leads to 806.
				initializeByCcsid(806);
			}
			else if ("UTF16".Equals(alias))
			{
				// "UTF16", "Unicode", "UTF_16" and "UCS-2" pass 1200. "UTF-16" with a hyphen is
				// not among these tests and leads to no call.
				initializeByCcsid(1200);
			}
			else if ("Unicode".Equals(alias))
			{
				initializeByCcsid(1200);
			}
			else if ("UTF_16".Equals(alias))
			{
				initializeByCcsid(1200);
			}
			else if ("UCS-2".Equals(alias))
			{
				initializeByCcsid(1200);
			}
			else if ("UTF_8".Equals(alias))
			{
				// Only "UTF_8" and "UTF8" pass 1208. As an example, "UTF-8" is compared against
				// every literal in the chain, matches none of them, and the method returns without
				// calling initializeByCcsid.
				initializeByCcsid(1208);
			}
			else if ("UTF8".Equals(alias))
			{
				initializeByCcsid(1208);
			}
			else if ("Cp367".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("iso-ir-6".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("ANSI_X3.4-1968".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("ANSI_X3.4-1986".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("default".Equals(alias))
			{
				// "default" and "direct" share 367 with the ASCII spellings ("ASCII", "us", "646",
				// "ascii7", "ISO646-US" and the ANSI_X3.4 forms). So the literal string "default"
				// selects 367 here.
				initializeByCcsid(367);
			}
			else if ("ASCII".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("us".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("iso-646.irv:1983".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("csASCII".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("646".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("ascii7".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("ISO646-US".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("ibm-367".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("ISO-646.irv:1991".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("direct".Equals(alias))
			{
				initializeByCcsid(367);
			}
			else if ("ibm-1275".Equals(alias))
			{
				initializeByCcsid(1275);
			}
			else if ("Cp1047".Equals(alias))
			{
				// The 1047 group, like 870 and 285, lists upper- and lower-case variants and a
				// bare "1047" separately. Each of them passes 1047.
				initializeByCcsid(1047);
			}
			else if ("ibm1047".Equals(alias))
			{
				initializeByCcsid(1047);
			}
			else if ("IBM1047".Equals(alias))
			{
				initializeByCcsid(1047);
			}
			else if ("ibm1047".Equals(alias))
			{
				initializeByCcsid(1047);
			}
			else if ("ibm-1047".Equals(alias))
			{
				initializeByCcsid(1047);
			}
			else if ("IBM-1047".Equals(alias))
			{
				initializeByCcsid(1047);
			}
			else if ("cp1047".Equals(alias))
			{
				initializeByCcsid(1047);
			}
			else if ("Cp1047".Equals(alias))
			{
				initializeByCcsid(1047);
			}
			else if ("1047".Equals(alias))
			{
				initializeByCcsid(1047);
			}
			else if ("iso8859-3".Equals(alias))
			{
				// The 913 group follows the naming pattern of the other ISO-style groups, with
				// "latin3", "l3", "iso-ir-109" and "csisolatin3" all passing 913.
				initializeByCcsid(913);
			}
			else if ("Cp913".Equals(alias))
			{
				initializeByCcsid(913);
			}
			else if ("l3".Equals(alias))
			{
				initializeByCcsid(913);
			}
			else if ("iso8859_3".Equals(alias))
			{
				initializeByCcsid(913);
			}
			else if ("iso-ir-109".Equals(alias))
			{
				initializeByCcsid(913);
			}
			else if ("iso-8859-3:1988".Equals(alias))
			{
				initializeByCcsid(913);
			}
			else if ("latin3".Equals(alias))
			{
				initializeByCcsid(913);
			}
			else if ("ibm-913".Equals(alias))
			{
				initializeByCcsid(913);
			}
			else if ("8859-3".Equals(alias))
			{
				initializeByCcsid(913);
			}
			else if ("csisolatin3".Equals(alias))
			{
				initializeByCcsid(913);
			}
			else if ("Cp863".Equals(alias))
			{
				initializeByCcsid(863);
			}
			else if ("ibm863".Equals(alias))
			{
				initializeByCcsid(863);
			}
			else if ("ibm861".Equals(alias))
			{
				initializeByCcsid(861);
			}
			else if ("Cp861".Equals(alias))
			{
				initializeByCcsid(861);
			}
			else if ("ibm865".Equals(alias))
			{
				initializeByCcsid(865);
			}
			else if ("Cp865".Equals(alias))
			{
				initializeByCcsid(865);
			}
			else if ("Cp860".Equals(alias))
			{
				initializeByCcsid(860);
			}
			else if ("ibm860".Equals(alias))
			{
				initializeByCcsid(860);
			}
			else if ("Cp301".Equals(alias))
			{
				initializeByCcsid(301);
			}
			else if ("ibm301".Equals(alias))
			{
				initializeByCcsid(301);
			}
			else if ("Cp897".Equals(alias))
			{
				initializeByCcsid(897);
			}
			else if ("ibm897".Equals(alias))
			{
				initializeByCcsid(897);
			}
			else if ("Cp1351".Equals(alias))
			{
				initializeByCcsid(1351);
			}
			else if ("ibm1351".Equals(alias))
			{
				initializeByCcsid(1351);
			}
			else if ("ibm290".Equals(alias))
			{
				initializeByCcsid(290);
			}
			else if ("Cp290".Equals(alias))
			{
				initializeByCcsid(290);
			}
			else if ("Cp300".Equals(alias))
			{
				initializeByCcsid(300);
			}
			else if ("ibm300".Equals(alias))
			{
				initializeByCcsid(300);
			}
			else if ("Cp1027".Equals(alias))
			{
				initializeByCcsid(1027);
			}
			else if ("ibm1027".Equals(alias))
			{
				initializeByCcsid(1027);
			}
			else if ("ibm833".Equals(alias))
			{
				initializeByCcsid(833);
			}
			else if ("Cp833".Equals(alias))
			{
				initializeByCcsid(833);
			}
			else if ("Cp834".Equals(alias))
			{
				initializeByCcsid(834);
			}
			else if ("ibm834".Equals(alias))
			{
				initializeByCcsid(834);
			}
			else if ("MS936".Equals(alias))
			{
				// "MS936", "x-mswin-936" and the bare "936" pass 936. No "Cp936" or "ibm936"
				// spelling is among the tests.
				initializeByCcsid(936);
			}
			else if ("x-mswin-936".Equals(alias))
			{
				initializeByCcsid(936);
			}
			else if ("936".Equals(alias))
			{
				initializeByCcsid(936);
			}
			else if ("ibm836".Equals(alias))
			{
				initializeByCcsid(836);
			}
			else if ("Cp836".Equals(alias))
			{
				initializeByCcsid(836);
			}
			else if ("ibm837".Equals(alias))
			{
				initializeByCcsid(837);
			}
			else if ("Cp837".Equals(alias))
			{
				initializeByCcsid(837);
			}
			else if ("ibm927".Equals(alias))
			{
				// "ibm927" and "Cp927" pass 5023, not 927.
				initializeByCcsid(5023);
			}
			else if ("Cp927".Equals(alias))
			{
				initializeByCcsid(5023);
			}
			else if ("ibm948".Equals(alias))
			{
				initializeByCcsid(948);
			}
			else if ("Cp948".Equals(alias))
			{
				initializeByCcsid(948);
			}
			else if ("x-ibm948".Equals(alias))
			{
				initializeByCcsid(948);
			}
			else if ("Cp1043".Equals(alias))
			{
				initializeByCcsid(1043);
			}
			else if ("ibm1043".Equals(alias))
			{
				initializeByCcsid(1043);
			}
			else if ("ibm835".Equals(alias))
			{
				initializeByCcsid(835);
			}
			else if ("Cp835".Equals(alias))
			{
				initializeByCcsid(835);
			}
			else if ("Cp1370".Equals(alias))
			{
				initializeByCcsid(1370);
			}
			else if ("ibm1370".Equals(alias))
			{
				initializeByCcsid(1370);
			}
			else if ("Cp1371".Equals(alias))
			{
				initializeByCcsid(1371);
			}
			else if ("ibm1371".Equals(alias))
			{
				initializeByCcsid(1371);
			}
			else if ("ibm-1282".Equals(alias))
			{
				// Each of the "ibm-1280" to "ibm-1285" aliases appears once with only the
				// hyphenated form. "ibm1282" or "Cp1282" would not match.
				initializeByCcsid(1282);
			}
			else if ("ibm-1284".Equals(alias))
			{
				initializeByCcsid(1284);
			}
			else if ("ibm-1285".Equals(alias))
			{
				initializeByCcsid(1285);
			}
			else if ("ibm-1283".Equals(alias))
			{
				initializeByCcsid(1283);
			}
			else if ("ibm-1280".Equals(alias))
			{
				initializeByCcsid(1280);
			}
			else if ("Cp737".Equals(alias))
			{
				initializeByCcsid(737);
			}
			else if ("ibm737".Equals(alias))
			{
				initializeByCcsid(737);
			}
			else if ("x-ibm737".Equals(alias))
			{
				initializeByCcsid(737);
			}
			else if ("Cp1046".Equals(alias))
			{
				initializeByCcsid(1046);
			}
			else if ("ibm1046".Equals(alias))
			{
				initializeByCcsid(1046);
			}
			else if ("x-ibm1046".Equals(alias))
			{
				initializeByCcsid(1046);
			}
			else if ("ibm-1281".Equals(alias))
			{
				initializeByCcsid(1281);
			}
			else if ("Cp856".Equals(alias))
			{
				initializeByCcsid(856);
			}
			else if ("ibm856".Equals(alias))
			{
				initializeByCcsid(856);
			}
			else if ("x-ibm856".Equals(alias))
			{
				initializeByCcsid(856);
			}
			else if ("x-IBM1166".Equals(alias))
			{
				// The 1166 group covers "x-IBM1166", "IBM1166", "Cp1166", "ibm-1166" and the bare
				// "1166".
				initializeByCcsid(1166);
			}
			else if ("IBM1166".Equals(alias))
			{
				initializeByCcsid(1166);
			}
			else if ("Cp1166".Equals(alias))
			{
				initializeByCcsid(1166);
			}
			else if ("ibm-1166".Equals(alias))
			{
				initializeByCcsid(1166);
			}
			else if ("1166".Equals(alias))
			{
				initializeByCcsid(1166);
			}
			else if ("X-UTF-16LE".Equals(alias))
			{
				// This last group, with "X-UTF-16LE", "UTF16LE", "UTF_16LE" and
				// "UnicodeLittleUnmarked", passes 1202. After this test the chain ends. An alias
				// that failed it and every earlier test leaves the method with no call made and no
				// error raised.
				initializeByCcsid(1202);
			}
			else if ("UTF16LE".Equals(alias))
			{
				initializeByCcsid(1202);
			}
			else if ("UTF_16LE".Equals(alias))
			{
				initializeByCcsid(1202);
			}
			else if ("UnicodeLittleUnmarked".Equals(alias))
			{
				initializeByCcsid(1202);
			}
		}
	}
}
