/*
 * Resolves a charset name to a shared JmqiCodepage, building and caching entries on first request.
 * getJmqiCodePageInternal first reads the byCharset map. On a miss it calls initializeByCharset
 * and then reads the map again. initializeByCharset turns a known charset name into a numeric
 * CCSID for initializeByCcsid, or passes any other name to initializeByCharsetAlias.
 * addRuntimeCodepage is a separate entry point for a codepage supplied with its own CCSID and
 * alias list: it resolves a java.nio Charset, derives the encoded byte for a space, and registers
 * one instance in byCcsid and byCharset. The byCharset and byCcsid maps are state shared by all
 * these paths, and addRuntimeCodepage writes to them while holding the monitor of lock_Renamed.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Runtime;

namespace com.ibm.mq.jmqi.system
{
	public partial class JmqiCodepage:java.lang.Object
	{
		/// <summary>This method returns a JmqiCodepage object. If a particular codepage
		/// has already been requested this method will return a reference to the
		/// existing object.
		/// </summary>
		/// <param name="charsetName">- string
		/// 
		/// </param>
		/// <returns> representation of a codepage in JMQI
		/// </returns>
        private static JmqiCodepage getJmqiCodePageInternal(JmqiEnvironment env, string charsetName)
        {
            // A hit returns the instance already stored under this exact name, so repeated
            // requests for the same name share one object; the cast expects the map to hold only
            // JmqiCodepage values.
            JmqiCodepage jmqiCodepage = (JmqiCodepage)byCharset.get(charsetName);
            if (jmqiCodepage != null)
            {
                // The Trace.isOn guard means the message, which concatenates the name and the
                // codepage, is only built when tracing is enabled.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.system.JmqiCodepage", "getJmqiCodepageInternal(JmqiEnvironment,String)", "JmqiCodepage.getJmqiCodepage(" + charsetName + "): " + jmqiCodepage + "(cached)", null);
            }
            else
            {
                // The initializer returns nothing, so its effect is observed only by reading
                // byCharset again on the next line.
                JmqiCodepage.initializeByCharset(charsetName);
                jmqiCodepage = (JmqiCodepage)byCharset.get(charsetName);

                // The null check keeps the "newly allocated" trace from being written when
                // initialization registered nothing under this name; in that case null flows out
                // to the caller.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn && jmqiCodepage != null)
                    com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.system.JmqiCodepage", "getJmqiCodepageInternal(JmqiEnvironment,String)", "JmqiCodepage.getJmqiCodepage(" + charsetName + "): " + jmqiCodepage + "(newly allocated)", null);
            }
            // Callers receive a cached instance, one registered during this call, or null when no
            // entry exists for the name after initialization.
            return jmqiCodepage;
		}

        /// <summary>
        /// Maps a charset name to a numeric CCSID through a chain of exact, case-sensitive
        /// comparisons, for example "ISO-8859-1" goes to 819 and "UTF-8" to 1208. Most IBM-nnn
        /// names map to nnn, but not all: "IBM-33722" becomes 5050, "IBM-927" becomes 5023,
        /// "GB18030" becomes 5488 and "windows-1258" becomes 1129. Any name not listed, including
        /// another spelling or case such as "utf-8", falls through to initializeByCharsetAlias at
        /// the end.
        /// </summary>
        private static void initializeByCharset(string charsetName)
		{
            // The literal is the receiver of each Equals call, so a null charsetName fails every
            // comparison instead of throwing and reaches the alias lookup; the first match wins,
            // so a duplicate name placed later in the chain would never be reached.
            if ("ISO-8859-1".Equals(charsetName))
                initializeByCcsid(819);
            else if ("ISO-8859-15".Equals(charsetName))
                initializeByCcsid(923);
            else if ("hp-roman8".Equals(charsetName))
                initializeByCcsid(1051);
            else if ("windows-1252".Equals(charsetName))
                initializeByCcsid(1252);
            else if ("IBM-437".Equals(charsetName))
                initializeByCcsid(437);
            else if ("IBM-850".Equals(charsetName))
                initializeByCcsid(850);
            else if ("IBM-858".Equals(charsetName))
                initializeByCcsid(858);
            else if ("IBM-037".Equals(charsetName))
                initializeByCcsid(37);
            else if ("IBM-1140".Equals(charsetName))
                initializeByCcsid(1140);
            else if ("IBM-285".Equals(charsetName))
                initializeByCcsid(285);
            else if ("IBM-1146".Equals(charsetName))
                initializeByCcsid(1146);
            else if ("IBM-500".Equals(charsetName))
                initializeByCcsid(500);
            else if ("IBM-924".Equals(charsetName))
                initializeByCcsid(924);
            else if ("IBM-1148".Equals(charsetName))
                initializeByCcsid(1148);
            else if ("IBM-297".Equals(charsetName))
                initializeByCcsid(297);
            else if ("IBM-1147".Equals(charsetName))
                initializeByCcsid(1147);
            else if ("IBM-273".Equals(charsetName))
                initializeByCcsid(273);
            else if ("IBM-1141".Equals(charsetName))
                initializeByCcsid(1141);
            else if ("IBM-284".Equals(charsetName))
                initializeByCcsid(284);
            else if ("IBM-1145".Equals(charsetName))
                initializeByCcsid(1145);
            else if ("IBM-280".Equals(charsetName))
                initializeByCcsid(280);
            else if ("IBM-1144".Equals(charsetName))
                initializeByCcsid(1144);
            else if ("IBM-277".Equals(charsetName))
                initializeByCcsid(277);
            else if ("IBM-1142".Equals(charsetName))
                initializeByCcsid(1142);
            else if ("IBM-278".Equals(charsetName))
                initializeByCcsid(278);
            else if ("IBM-1143".Equals(charsetName))
                initializeByCcsid(1143);
            else if ("IBM-871".Equals(charsetName))
                initializeByCcsid(871);
            else if ("IBM-1149".Equals(charsetName))
                initializeByCcsid(1149);
            else if ("IBM-33722".Equals(charsetName))
                initializeByCcsid(5050);
            else if ("IBM-932".Equals(charsetName))
                initializeByCcsid(932);
            else if ("IBM-942".Equals(charsetName))
                initializeByCcsid(942);
            else if ("IBM-943".Equals(charsetName))
                initializeByCcsid(943);
            else if ("IBM-1041".Equals(charsetName))
                initializeByCcsid(1041);
            else if ("IBM-930".Equals(charsetName))
                initializeByCcsid(930);
            else if ("IBM-939".Equals(charsetName))
                initializeByCcsid(939);
            else if ("IBM-1390".Equals(charsetName))
                initializeByCcsid(1390);
            else if ("IBM-1399".Equals(charsetName))
                initializeByCcsid(1399);
            else if ("EUC-KR".Equals(charsetName))
                initializeByCcsid(970);
            else if ("IBM-949".Equals(charsetName))
                initializeByCcsid(949);
            else if ("IBM-951".Equals(charsetName))
                initializeByCcsid(951);
            else if ("IBM-1088".Equals(charsetName))
                initializeByCcsid(1088);
            else if ("IBM-933".Equals(charsetName))
                initializeByCcsid(933);
            else if ("IBM-1363".Equals(charsetName))
                initializeByCcsid(1363);
            else if ("IBM-1362".Equals(charsetName))
                initializeByCcsid(1362);
            else if ("IBM-1364".Equals(charsetName))
                initializeByCcsid(1364);
            else if ("IBM-1383".Equals(charsetName))
                initializeByCcsid(1383);
            else if ("IBM-1114".Equals(charsetName))
                initializeByCcsid(1114);
            else if ("IBM-1115".Equals(charsetName))
                initializeByCcsid(1115);
            else if ("IBM-1381".Equals(charsetName))
                initializeByCcsid(1381);
            else if ("IBM-1386".Equals(charsetName))
                initializeByCcsid(1386);
            else if ("IBM-1380".Equals(charsetName))
                initializeByCcsid(1380);
            else if ("IBM-1385".Equals(charsetName))
                initializeByCcsid(1385);
            else if ("IBM-935".Equals(charsetName))
                initializeByCcsid(935);
            else if ("IBM-1388".Equals(charsetName))
                initializeByCcsid(1388);
            else if ("GB18030".Equals(charsetName))
                initializeByCcsid(5488);
            else if ("IBM-964".Equals(charsetName))
                initializeByCcsid(964);
            else if ("IBM-947".Equals(charsetName))
                initializeByCcsid(947);
            else if ("IBM-950".Equals(charsetName))
                initializeByCcsid(950);
            else if ("IBM-937".Equals(charsetName))
                initializeByCcsid(937);
            else if ("ISO-8859-2".Equals(charsetName))
                initializeByCcsid(912);
            else if ("windows-1250".Equals(charsetName))
                initializeByCcsid(1250);
            else if ("IBM-852".Equals(charsetName))
                initializeByCcsid(852);
            else if ("IBM-870".Equals(charsetName))
                initializeByCcsid(870);
            else if ("ISO-8859-5".Equals(charsetName))
                initializeByCcsid(915);
            else if ("windows-1251".Equals(charsetName))
                initializeByCcsid(1251);
            else if ("IBM-855".Equals(charsetName))
                initializeByCcsid(855);
            else if ("IBM-866".Equals(charsetName))
                initializeByCcsid(866);
            else if ("IBM-1025".Equals(charsetName))
                initializeByCcsid(1025);
            else if ("KOI8-R".Equals(charsetName))
                initializeByCcsid(878);
            else if ("ISO-8859-7".Equals(charsetName))
                initializeByCcsid(813);
            else if ("windows-1253".Equals(charsetName))
                initializeByCcsid(1253);
            else if ("IBM-869".Equals(charsetName))
                initializeByCcsid(869);
            else if ("IBM-875".Equals(charsetName))
                initializeByCcsid(875);
            else if ("ISO-8859-6".Equals(charsetName))
                initializeByCcsid(1089);
            else if ("windows-1256".Equals(charsetName))
                initializeByCcsid(1256);
            else if ("IBM-864".Equals(charsetName))
                initializeByCcsid(864);
            else if ("IBM-420".Equals(charsetName))
                initializeByCcsid(420);
            else if ("IBM-720".Equals(charsetName))
                initializeByCcsid(720);
            else if ("ISO-8859-9".Equals(charsetName))
                initializeByCcsid(920);
            else if ("windows-1254".Equals(charsetName))
                initializeByCcsid(1254);
            else if ("IBM-857".Equals(charsetName))
                initializeByCcsid(857);
            else if ("IBM-1026".Equals(charsetName))
                initializeByCcsid(1026);
            else if ("IBM-1098".Equals(charsetName))
                initializeByCcsid(1098);
            else if ("IBM-1097".Equals(charsetName))
                initializeByCcsid(1097);
            else if ("ISO-8859-8".Equals(charsetName))
                initializeByCcsid(916);
            else if ("windows-1255".Equals(charsetName))
                initializeByCcsid(1255);
            else if ("IBM-862".Equals(charsetName))
                initializeByCcsid(862);
            else if ("IBM-867".Equals(charsetName))
                initializeByCcsid(867);
            else if ("IBM-424".Equals(charsetName))
                initializeByCcsid(424);
            else if ("IBM-921".Equals(charsetName))
                initializeByCcsid(921);
            else if ("IBM-922".Equals(charsetName))
                initializeByCcsid(922);
            else if ("IBM-1124".Equals(charsetName))
                initializeByCcsid(1124);
            else if ("windows-1257".Equals(charsetName))
                initializeByCcsid(1257);
            else if ("IBM-1112".Equals(charsetName))
                initializeByCcsid(1112);
            else if ("IBM-1122".Equals(charsetName))
                initializeByCcsid(1122);
            else if ("IBM-1123".Equals(charsetName))
                initializeByCcsid(1123);
            else if ("IBM-775".Equals(charsetName))
                initializeByCcsid(775);
            else if ("IBM-1006".Equals(charsetName))
                initializeByCcsid(1006);
            else if ("IBM-868".Equals(charsetName))
                initializeByCcsid(868);
            else if ("IBM-918".Equals(charsetName))
                initializeByCcsid(918);
            else if ("IBM-874".Equals(charsetName))
                initializeByCcsid(874);
            else if ("IBM-838".Equals(charsetName))
                initializeByCcsid(838);
            else if ("windows-1258".Equals(charsetName))
                initializeByCcsid(1129);
            else if ("ISCII91".Equals(charsetName))
                initializeByCcsid(806);
            else if ("UTF-16".Equals(charsetName))
                initializeByCcsid(1200);
            else if ("UTF-8".Equals(charsetName))
                initializeByCcsid(1208);
            else if ("US-ASCII".Equals(charsetName))
                initializeByCcsid(367);
            else if ("MacRoman".Equals(charsetName))
                initializeByCcsid(1275);
            else if ("IBM-1047".Equals(charsetName))
                initializeByCcsid(1047);
            else if ("ISO-8859-3".Equals(charsetName))
                initializeByCcsid(913);
            else if ("IBM-863".Equals(charsetName))
                initializeByCcsid(863);
            else if ("IBM-861".Equals(charsetName))
                initializeByCcsid(861);
            else if ("IBM-865".Equals(charsetName))
                initializeByCcsid(865);
            else if ("IBM-860".Equals(charsetName))
                initializeByCcsid(860);
            else if ("IBM-301".Equals(charsetName))
                initializeByCcsid(301);
            else if ("IBM-897".Equals(charsetName))
                initializeByCcsid(897);
            else if ("IBM-1351".Equals(charsetName))
                initializeByCcsid(1351);
            else if ("IBM-290".Equals(charsetName))
                initializeByCcsid(290);
            else if ("IBM-300".Equals(charsetName))
                initializeByCcsid(300);
            else if ("IBM-1027".Equals(charsetName))
                initializeByCcsid(1027);
            else if ("IBM-833".Equals(charsetName))
                initializeByCcsid(833);
            else if ("IBM-834".Equals(charsetName))
                initializeByCcsid(834);
            else if ("windows-936".Equals(charsetName))
                initializeByCcsid(936);
            else if ("IBM-836".Equals(charsetName))
                initializeByCcsid(836);
            else if ("IBM-837".Equals(charsetName))
                initializeByCcsid(837);
            else if ("IBM-927".Equals(charsetName))
                initializeByCcsid(5023);
            else if ("IBM-948".Equals(charsetName))
                initializeByCcsid(948);
            else if ("IBM-1043".Equals(charsetName))
                initializeByCcsid(1043);
            else if ("IBM-835".Equals(charsetName))
                initializeByCcsid(835);
            else if ("IBM-1370".Equals(charsetName))
                initializeByCcsid(1370);
            else if ("IBM-1371".Equals(charsetName))
                initializeByCcsid(1371);
            else if ("MacCentralEurope".Equals(charsetName))
                initializeByCcsid(1282);
            else if ("MacCroatian".Equals(charsetName))
                initializeByCcsid(1284);
            else if ("MacRomania".Equals(charsetName))
                initializeByCcsid(1285);
            else if ("MacCyrillic".Equals(charsetName))
                initializeByCcsid(1283);
            else if ("MacGreek".Equals(charsetName))
                initializeByCcsid(1280);
            else if ("IBM-737".Equals(charsetName))
                initializeByCcsid(737);
            else if ("IBM-1046".Equals(charsetName))
                initializeByCcsid(1046);
            else if ("MacTurkish".Equals(charsetName))
                initializeByCcsid(1281);
            else if ("IBM-856".Equals(charsetName))
                initializeByCcsid(856);
            else if ("Cp1166".Equals(charsetName))
                initializeByCcsid(1166);
            else if ("UTF-16LE".Equals(charsetName))
                initializeByCcsid(1202);
            else
                JmqiCodepage.initializeByCharsetAlias(charsetName);
       }
		
        /// <summary>
        /// Stores the identity and encoding facts of one codepage; the aliases array is kept by
        /// reference rather than copied, so charsetAliases shares it with whoever passed it in.
        /// </summary>
        private JmqiCodepage(int ccsid, java.nio.charset.Charset charset, string charsetId, string[] charsetAliases, byte spaceByte, bool isAscii)
        {
            // spaceByte and isAscii pass through an int and a 1/0 flag before being stored, and
            // the round trip leaves both unchanged: a spaceByte of 0x40 widens to 64 and narrows
            // back to 0x40, and true becomes 1 and then true again.
            int i = spaceByte;
            int j = (isAscii) ? 1 : 0;
			this.ccsid = ccsid;
            this.charset = charset;
            this.charsetId = charsetId;
            this.charsetAliases = charsetAliases;
			this.spaceByte = (byte) i;
			this.isAscii = j != 0;
        }
		
		/// <summary>Add runtime codepage determined at runtime that doesn't correspond to one
		/// of the known java.nio.charset.Charset encodings. This will never be
		/// called to override an existing encoding so synchronization is simplified
		/// </summary>
        private static void addRuntimeCodepage(int ccsid, string charsetName, string[] aliases, bool isAscii)
        {
            // The flag is held as 1 or 0 here and turned back into a bool when the codepage is
            // constructed.
            int i = (isAscii) ? 1 : 0;
            // A name already present in byCharset is left alone, so the mapping for charsetName
            // itself is never overwritten by this method.
            if (byCharset.containsKey(charsetName))
                return;
            // All further reads and writes of byCharset and byCcsid in this method happen inside
            // this monitor, which the finally block releases on every exit path.
            System.Object obj = lock_Renamed;
            System.Threading.Monitor.Enter(obj);
            try
            {
                java.nio.charset.Charset charset = null;
                try
                {
                    // The requested name is tried first; a Java exception here, such as an
                    // unsupported name, is swallowed and leaves charset null, so the aliases are
                    // tried next.
                    charset = java.nio.charset.Charset.forName(charsetName);
                }
                catch (System.Exception localException)
                {
                    // MapException converts the CLR exception to its Java form: a non-null result
                    // is a java.lang.Exception and is ignored, while a null result means some
                    // other throwable, which is rethrown unchanged.
                    java.lang.Exception _event = ByteCodeHelper.MapException <java.lang.Exception>(localException, ByteCodeHelper.MapFlags.Unused);
                    if (_event == null)
                        throw;
                }
                int j = 0;
                // Aliases are tried in array order and the loop stops at the first one that
                // resolves, e.g. with {"a","b"} where only "b" resolves, j goes 0 then 1 and
                // charset ends as b's charset. aliases must be non-null, since its Length is read
                // either here or in the registration loop.
                while ((charset == null) && (j < aliases.Length))
                {
                    try
                    {
                        charset = java.nio.charset.Charset.forName(aliases[j]);
                    }
                    catch (System.Exception localException1)
                    {
                        // Same filtering as above: a Java exception only moves the loop on to the
                        // next alias.
                        java.lang.Exception _event = ByteCodeHelper.MapException <java.lang.Exception>(localException1, ByteCodeHelper.MapFlags.Unused);
                        if (_event == null)
                            throw;
                    }
                    j++;
                }
                // If neither the name nor any alias resolves, nothing is registered and the method
                // returns without error.
                if (charset != null)
                    try
                {
                    // The space byte comes from encoding a single space with the resolved
                    // charset's own name, not the requested one, and keeping the first byte; for
                    // an ASCII-based charset such as UTF-8 that is 0x20, giving 32. The sbyte cast
                    // makes bytes above 0x7F negative in k, and the later cast to byte restores
                    // the same bit pattern.
                    int k = ((sbyte)(java.lang.String.instancehelper_getBytes(" ", charset.name()))[0]);
                    // charsetId is the charset's canonical name, which can differ from charsetName
                    // when resolution succeeded only through an alias.
                    JmqiCodepage jmqiCodepage = new JmqiCodepage(ccsid, charset, charset.name(), aliases, (byte) k, i != 0);
                    // put replaces any existing entry for this ccsid. The alias puts below can
                    // also replace entries, because only charsetName was checked for an existing
                    // mapping.
                    byCcsid.put(new java.lang.Integer(ccsid), jmqiCodepage);
                    byCharset.put(charsetName, jmqiCodepage);
                    for (int m = 0; m < aliases.Length; m++)
                        byCharset.put(aliases[m], jmqiCodepage);
                    // The canonical name is added only when nothing is mapped to it yet, so a
                    // codepage already registered under that name keeps its entry.
                    if (byCharset.get(charset.name()) == null)
                        byCharset.put(charset.name(), jmqiCodepage);
                }
                catch (System.Exception localException2)
                {
                    // A Java exception while encoding the space or registering is swallowed: any
                    // puts already made stay in the maps and the method still returns normally.
                    java.lang.Exception _event = ByteCodeHelper.MapException <java.lang.Exception>(localException2, ByteCodeHelper.MapFlags.Unused);
                    if (_event == null)
                        throw;
                }
            }
            finally
            {
                // Exit pairs with the Enter above on every path, including when a non-Java
                // exception is rethrown from inside the try.
                System.Threading.Monitor.Exit(obj);
            }
        }
	}
}
