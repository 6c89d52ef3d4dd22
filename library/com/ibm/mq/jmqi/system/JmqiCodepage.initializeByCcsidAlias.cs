/*
 * Registers extra CCSID numbers as additional keys in the shared static byCcsid map, each pointing
 * at the codepage object already built for a base CCSID. For a listed alias the method first asks
 * initializeByCcsid to set up the base, then reads the base entry back and, when one exists,
 * stores that same object under the alias number. The switch is a fixed table of alias-to-base
 * pairs, and nothing is computed from the numbers themselves, so adding or changing a pair means
 * editing a case. A value with no case leaves the map untouched.
 */
namespace com.ibm.mq.jmqi.system
{
public partial class JmqiCodepage : java.lang.Object
{
    /**
	 * @param ccsidAlias ccsid alias value
	 */
    private static void initializeByCcsidAlias(int ccsidAlias)
    {
        // The switch has no default section. A value that matches no case label, including zero or
        // a negative number, returns with byCcsid unchanged and without an exception. C# rejects
        // duplicate case labels at compile time, so each alias can appear only once, while one
        // base number may serve many aliases. Label order has no effect on which section runs, and
        // the later groups are not in numeric order; the last four labels are 1392, 1258, 927 and
        // 954.
        switch (ccsidAlias) {
            // Every section follows the same three steps: initialize the base, read the base entry
            // back, and store it under the alias key. For 5348 the base is 1252, and no other
            // alias in this switch maps to 1252.
            case 5348:
                // The base is set up before the lookup so that its entry can be present when get
                // runs. With the two steps reversed, a first call for the alias would find nothing
                // and leave the alias unregistered.
                initializeByCcsid(1252);
                // cp is declared inside the first section, but a C# switch block forms a single
                // scope, so every later section reuses this variable. That compiles only because
                // each section assigns cp in its own if condition before reading it. Reading cp in
                // a section before that assignment would fail definite-assignment checking.
                JmqiCodepage cp;
                // get returns an object that is cast to JmqiCodepage. A null result passes the
                // cast and is caught by the test, so when no base entry exists after
                // initialization, the alias simply stays absent. A fresh Integer wrapper is built
                // for each get and put, so matching depends on keys comparing by value rather than
                // by reference.
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1252))) != null) {
                    // The object fetched for 1252 is stored under 5348, so a lookup by either
                    // number then yields that same object. The method does not check whether the
                    // alias already has an entry. Calling it again for 5348 repeats the
                    // initialization and the put.
                    byCcsid.put(new java.lang.Integer(5348), cp);
                }
                // C# does not let control fall from one section into the next, so each section
                // must end in break. A new case added without one will not compile.
                break;
            // Base 37 is the second most shared target here: 8229, 12325, 16421, 20517, 24613,
            // 32805 and 4133 all map to it. Each alias gets whatever object sits under 37 at the
            // time of its own call. They therefore share one object only if the 37 entry is not
            // replaced between calls.
            case 8229:
                initializeByCcsid(37);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(37))) != null) {
                    byCcsid.put(new java.lang.Integer(8229), cp);
                }
                break;
            // 8478 and 4380 are the two aliases in this switch for base 284.
            case 8478:
                initializeByCcsid(284);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(284))) != null) {
                    byCcsid.put(new java.lang.Integer(8478), cp);
                }
                break;
            // 8489 here and 4393 further down both map to 297.
            case 8489:
                initializeByCcsid(297);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(297))) != null) {
                    byCcsid.put(new java.lang.Integer(8489), cp);
                }
                break;
            // Three aliases use base 300: this one, 12588 and 4396.
            case 8492:
                initializeByCcsid(300);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(300))) != null) {
                    byCcsid.put(new java.lang.Integer(8492), cp);
                }
                break;
            // 8493 and 4397 both map to 301.
            case 8493:
                initializeByCcsid(301);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(301))) != null) {
                    byCcsid.put(new java.lang.Integer(8493), cp);
                }
                break;
            // Base 437 is reached from five aliases: 8629, 12725, 16821, 20917 and 4533. Calling
            // the method once for each leaves six keys in byCcsid that lead to 437's codepage,
            // provided the base entry exists.
            case 8629:
                initializeByCcsid(437);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(437))) != null) {
                    byCcsid.put(new java.lang.Integer(8629), cp);
                }
                break;
            // 500 has the most aliases in this switch, sixteen in all: 8692, 12788, 16884, 20980,
            // 25076, 29172, 33268, 37364, 41460, 45556, 49652, 53748, 61696, 61711, 61712 and
            // 4596. Each call for one of them re-runs initializeByCcsid(500) before storing its
            // key.
            case 8692:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(8692), cp);
                }
                break;
            // 9025 and 4929 both map to 833.
            case 9025:
                initializeByCcsid(833);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(833))) != null) {
                    byCcsid.put(new java.lang.Integer(9025), cp);
                }
                break;
            // 9026 is the only alias for 834 here. The nearby label 4931 maps to 835, not 834, so
            // similar-looking numbers must be checked one by one when editing.
            case 9026:
                initializeByCcsid(834);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(834))) != null) {
                    byCcsid.put(new java.lang.Integer(9026), cp);
                }
                break;
            // 9028 and 4932 both map to 836.
            case 9028:
                initializeByCcsid(836);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(836))) != null) {
                    byCcsid.put(new java.lang.Integer(9028), cp);
                }
                break;
            // 9030 and 4934 both map to 838.
            case 9030:
                initializeByCcsid(838);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(838))) != null) {
                    byCcsid.put(new java.lang.Integer(9030), cp);
                }
                break;
            // 9047 and 4951 both map to 855.
            case 9047:
                initializeByCcsid(855);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(855))) != null) {
                    byCcsid.put(new java.lang.Integer(9047), cp);
                }
                break;
            // Three aliases use base 864: 9056, 13152 and 4960.
            case 9056:
                initializeByCcsid(864);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(864))) != null) {
                    byCcsid.put(new java.lang.Integer(9056), cp);
                }
                break;
            // 9060 and 4964 both map to 868.
            case 9060:
                initializeByCcsid(868);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(868))) != null) {
                    byCcsid.put(new java.lang.Integer(9060), cp);
                }
                break;
            // 9066 and 4970 both map to 874.
            case 9066:
                initializeByCcsid(874);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(874))) != null) {
                    byCcsid.put(new java.lang.Integer(9066), cp);
                }
                break;
            // 9089 and 4993 both map to 897.
            case 9089:
                initializeByCcsid(897);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(897))) != null) {
                    byCcsid.put(new java.lang.Integer(9089), cp);
                }
                break;
            // Base 930 is reached from five aliases: 9122, 13218, 17314, 33698 and 5026.
            case 9122:
                initializeByCcsid(930);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(930))) != null) {
                    byCcsid.put(new java.lang.Integer(9122), cp);
                }
                break;
            // 9124 and 5028 both map to 932.
            case 9124:
                initializeByCcsid(932);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(932))) != null) {
                    byCcsid.put(new java.lang.Integer(9124), cp);
                }
                break;
            // Three aliases use base 933: 9125, 13221 and 5029.
            case 9125:
                initializeByCcsid(933);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(933))) != null) {
                    byCcsid.put(new java.lang.Integer(9125), cp);
                }
                break;
            // Three aliases use base 935: 9127, 13223 and 5031.
            case 9127:
                initializeByCcsid(935);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(935))) != null) {
                    byCcsid.put(new java.lang.Integer(9127), cp);
                }
                break;
            // 9131 and 5035 both map to 939.
            case 9131:
                initializeByCcsid(939);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(939))) != null) {
                    byCcsid.put(new java.lang.Integer(9131), cp);
                }
                break;
            // Base 950 serves 9142, 13238 and 5046. The label 5047 maps to 951, a different base.
            case 9142:
                initializeByCcsid(950);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(950))) != null) {
                    byCcsid.put(new java.lang.Integer(9142), cp);
                }
                break;
            // Base 5050 serves four aliases: 9146, 13242, 33722 and 954. The last of these is
            // smaller than its base, so an alias need not be numerically larger than the CCSID it
            // stands for.
            case 9146:
                initializeByCcsid(5050);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(5050))) != null) {
                    byCcsid.put(new java.lang.Integer(9146), cp);
                }
                break;
            // 9572 and 5476 both map to 1380.
            case 9572:
                initializeByCcsid(1380);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1380))) != null) {
                    byCcsid.put(new java.lang.Integer(9572), cp);
                }
                break;
            // Trace for 12325: initializeByCcsid(37) runs, get(37) returns that entry if there is
            // one, and put(12325, entry) follows. If get returns null, nothing is stored and the
            // switch ends at break.
            case 12325:
                initializeByCcsid(37);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(37))) != null) {
                    byCcsid.put(new java.lang.Integer(12325), cp);
                }
                break;
            // Second of the three aliases for 300. Its entry is fetched afresh rather than copied
            // from 8492, so it reflects the 300 entry at the time of this call.
            case 12588:
                initializeByCcsid(300);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(300))) != null) {
                    byCcsid.put(new java.lang.Integer(12588), cp);
                }
                break;
            // Both 12725 and 8629 point at 437. Neither alias is looked up through the other, so
            // the order of calls between them does not matter.
            case 12725:
                initializeByCcsid(437);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(437))) != null) {
                    byCcsid.put(new java.lang.Integer(12725), cp);
                }
                break;
            case 12788:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(12788), cp);
                }
                break;
            // 13152 shares base 864 with 9056 and 4960.
            case 13152:
                initializeByCcsid(864);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(864))) != null) {
                    byCcsid.put(new java.lang.Integer(13152), cp);
                }
                break;
            // One of the five aliases for 930.
            case 13218:
                initializeByCcsid(930);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(930))) != null) {
                    byCcsid.put(new java.lang.Integer(13218), cp);
                }
                break;
            case 13221:
                initializeByCcsid(933);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(933))) != null) {
                    byCcsid.put(new java.lang.Integer(13221), cp);
                }
                break;
            case 13223:
                initializeByCcsid(935);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(935))) != null) {
                    byCcsid.put(new java.lang.Integer(13223), cp);
                }
                break;
            // 13238 shares base 950 with 9142 and 5046.
            case 13238:
                initializeByCcsid(950);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(950))) != null) {
                    byCcsid.put(new java.lang.Integer(13238), cp);
                }
                break;
            // One of the four aliases for 5050.
            case 13242:
                initializeByCcsid(5050);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(5050))) != null) {
                    byCcsid.put(new java.lang.Integer(13242), cp);
                }
                break;
            // 13488 and 17584 are the two aliases for 1200.
            case 13488:
                initializeByCcsid(1200);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1200))) != null) {
                    byCcsid.put(new java.lang.Integer(13488), cp);
                }
                break;
            // Another alias for 37. Each label in this group is tested independently; a call
            // handles exactly one alias.
            case 16421:
                initializeByCcsid(37);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(37))) != null) {
                    byCcsid.put(new java.lang.Integer(16421), cp);
                }
                break;
            case 16821:
                initializeByCcsid(437);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(437))) != null) {
                    byCcsid.put(new java.lang.Integer(16821), cp);
                }
                break;
            case 16884:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(16884), cp);
                }
                break;
            // Fourth alias for 930, after 9122 and 13218.
            case 17314:
                initializeByCcsid(930);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(930))) != null) {
                    byCcsid.put(new java.lang.Integer(17314), cp);
                }
                break;
            case 17584:
                initializeByCcsid(1200);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1200))) != null) {
                    byCcsid.put(new java.lang.Integer(17584), cp);
                }
                break;
            // One of seven aliases for 37.
            case 20517:
                initializeByCcsid(37);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(37))) != null) {
                    byCcsid.put(new java.lang.Integer(20517), cp);
                }
                break;
            case 20917:
                initializeByCcsid(437);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(437))) != null) {
                    byCcsid.put(new java.lang.Integer(20917), cp);
                }
                break;
            case 20980:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(20980), cp);
                }
                break;
            case 24613:
                initializeByCcsid(37);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(37))) != null) {
                    byCcsid.put(new java.lang.Integer(24613), cp);
                }
                break;
            // From here most of the higher labels map to 500. Each call repeats the full
            // initialize-and-fetch sequence for 500 rather than reusing an earlier result.
            case 25076:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(25076), cp);
                }
                break;
            case 29172:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(29172), cp);
                }
                break;
            case 32805:
                initializeByCcsid(37);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(37))) != null) {
                    byCcsid.put(new java.lang.Integer(32805), cp);
                }
                break;
            // 33058 and 4386 both map to 290.
            case 33058:
                initializeByCcsid(290);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(290))) != null) {
                    byCcsid.put(new java.lang.Integer(33058), cp);
                }
                break;
            case 33268:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(33268), cp);
                }
                break;
            // Base 850 serves four aliases: 33618, 61697, 61698 and 4946.
            case 33618:
                initializeByCcsid(850);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(850))) != null) {
                    byCcsid.put(new java.lang.Integer(33618), cp);
                }
                break;
            case 33698:
                initializeByCcsid(930);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(930))) != null) {
                    byCcsid.put(new java.lang.Integer(33698), cp);
                }
                break;
            // Third of the four aliases for 5050.
            case 33722:
                initializeByCcsid(5050);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(5050))) != null) {
                    byCcsid.put(new java.lang.Integer(33722), cp);
                }
                break;
            case 37364:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(37364), cp);
                }
                break;
            case 41460:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(41460), cp);
                }
                break;
            // Trace for 45556: initializeByCcsid(500), then get(500). If that is non-null, byCcsid
            // gains key 45556 holding the same object as key 500.
            case 45556:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(45556), cp);
                }
                break;
            case 49652:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(49652), cp);
                }
                break;
            case 53748:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(53748), cp);
                }
                break;
            // 61696, 61711 and 61712 all map to 500. 61697 and 61698 map to 850, and 61699 and
            // 61710 map to 819, so adjacent labels here do not share a base.
            case 61696:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(61696), cp);
                }
                break;
            // 61697 and 61698 both map to 850.
            case 61697:
                initializeByCcsid(850);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(850))) != null) {
                    byCcsid.put(new java.lang.Integer(61697), cp);
                }
                break;
            case 61698:
                initializeByCcsid(850);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(850))) != null) {
                    byCcsid.put(new java.lang.Integer(61698), cp);
                }
                break;
            // 61699 and 61710 are the two aliases for 819.
            case 61699:
                initializeByCcsid(819);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(819))) != null) {
                    byCcsid.put(new java.lang.Integer(61699), cp);
                }
                break;
            case 61710:
                initializeByCcsid(819);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(819))) != null) {
                    byCcsid.put(new java.lang.Integer(61710), cp);
                }
                break;
            // 61711 and 61712 return to base 500 after the 819 pair.
            case 61711:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(61711), cp);
                }
                break;
            case 61712:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(61712), cp);
                }
                break;
            // 4133 is the seventh alias for 37. From here to 5601, many labels map to a base that
            // no other label in this switch uses, for example 4369 to 273 and 4373 to 277.
            case 4133:
                initializeByCcsid(37);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(37))) != null) {
                    byCcsid.put(new java.lang.Integer(4133), cp);
                }
                break;
            // 273 is reached only from 4369 in this switch.
            case 4369:
                initializeByCcsid(273);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(273))) != null) {
                    byCcsid.put(new java.lang.Integer(4369), cp);
                }
                break;
            // 277, like 278 and 280 in the next two sections, has a single alias here.
            case 4373:
                initializeByCcsid(277);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(277))) != null) {
                    byCcsid.put(new java.lang.Integer(4373), cp);
                }
                break;
            case 4374:
                initializeByCcsid(278);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(278))) != null) {
                    byCcsid.put(new java.lang.Integer(4374), cp);
                }
                break;
            case 4376:
                initializeByCcsid(280);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(280))) != null) {
                    byCcsid.put(new java.lang.Integer(4376), cp);
                }
                break;
            case 4380:
                initializeByCcsid(284);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(284))) != null) {
                    byCcsid.put(new java.lang.Integer(4380), cp);
                }
                break;
            // 4381 is the only alias for 285.
            case 4381:
                initializeByCcsid(285);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(285))) != null) {
                    byCcsid.put(new java.lang.Integer(4381), cp);
                }
                break;
            case 4386:
                initializeByCcsid(290);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(290))) != null) {
                    byCcsid.put(new java.lang.Integer(4386), cp);
                }
                break;
            case 4393:
                initializeByCcsid(297);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(297))) != null) {
                    byCcsid.put(new java.lang.Integer(4393), cp);
                }
                break;
            case 4396:
                initializeByCcsid(300);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(300))) != null) {
                    byCcsid.put(new java.lang.Integer(4396), cp);
                }
                break;
            case 4397:
                initializeByCcsid(301);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(301))) != null) {
                    byCcsid.put(new java.lang.Integer(4397), cp);
                }
                break;
            // 4516 is the only alias for 420, and the next label, 4520, is the only one for 424.
            case 4516:
                initializeByCcsid(420);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(420))) != null) {
                    byCcsid.put(new java.lang.Integer(4516), cp);
                }
                break;
            case 4520:
                initializeByCcsid(424);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(424))) != null) {
                    byCcsid.put(new java.lang.Integer(4520), cp);
                }
                break;
            case 4533:
                initializeByCcsid(437);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(437))) != null) {
                    byCcsid.put(new java.lang.Integer(4533), cp);
                }
                break;
            // 4596 is the sixteenth alias for 500.
            case 4596:
                initializeByCcsid(500);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(500))) != null) {
                    byCcsid.put(new java.lang.Integer(4596), cp);
                }
                break;
            case 4929:
                initializeByCcsid(833);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(833))) != null) {
                    byCcsid.put(new java.lang.Integer(4929), cp);
                }
                break;
            // 4931 is the only alias for 835. This is distinct from 9026, which maps to 834.
            case 4931:
                initializeByCcsid(835);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(835))) != null) {
                    byCcsid.put(new java.lang.Integer(4931), cp);
                }
                break;
            case 4932:
                initializeByCcsid(836);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(836))) != null) {
                    byCcsid.put(new java.lang.Integer(4932), cp);
                }
                break;
            case 4934:
                initializeByCcsid(838);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(838))) != null) {
                    byCcsid.put(new java.lang.Integer(4934), cp);
                }
                break;
            // 4946 is the fourth alias for 850, after 33618, 61697 and 61698.
            case 4946:
                initializeByCcsid(850);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(850))) != null) {
                    byCcsid.put(new java.lang.Integer(4946), cp);
                }
                break;
            // 4948 is the only alias for 852. 4952, 4953 and 4965 to 4967 below are likewise sole
            // aliases for their bases.
            case 4948:
                initializeByCcsid(852);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(852))) != null) {
                    byCcsid.put(new java.lang.Integer(4948), cp);
                }
                break;
            case 4951:
                initializeByCcsid(855);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(855))) != null) {
                    byCcsid.put(new java.lang.Integer(4951), cp);
                }
                break;
            case 4952:
                initializeByCcsid(856);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(856))) != null) {
                    byCcsid.put(new java.lang.Integer(4952), cp);
                }
                break;
            case 4953:
                initializeByCcsid(857);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(857))) != null) {
                    byCcsid.put(new java.lang.Integer(4953), cp);
                }
                break;
            case 4960:
                initializeByCcsid(864);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(864))) != null) {
                    byCcsid.put(new java.lang.Integer(4960), cp);
                }
                break;
            case 4964:
                initializeByCcsid(868);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(868))) != null) {
                    byCcsid.put(new java.lang.Integer(4964), cp);
                }
                break;
            case 4965:
                initializeByCcsid(869);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(869))) != null) {
                    byCcsid.put(new java.lang.Integer(4965), cp);
                }
                break;
            case 4966:
                initializeByCcsid(870);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(870))) != null) {
                    byCcsid.put(new java.lang.Integer(4966), cp);
                }
                break;
            case 4967:
                initializeByCcsid(871);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(871))) != null) {
                    byCcsid.put(new java.lang.Integer(4967), cp);
                }
                break;
            case 4970:
                initializeByCcsid(874);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(874))) != null) {
                    byCcsid.put(new java.lang.Integer(4970), cp);
                }
                break;
            case 4993:
                initializeByCcsid(897);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(897))) != null) {
                    byCcsid.put(new java.lang.Integer(4993), cp);
                }
                break;
            // 5014 is the only alias for 918.
            case 5014:
                initializeByCcsid(918);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(918))) != null) {
                    byCcsid.put(new java.lang.Integer(5014), cp);
                }
                break;
            case 5026:
                initializeByCcsid(930);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(930))) != null) {
                    byCcsid.put(new java.lang.Integer(5026), cp);
                }
                break;
            case 5028:
                initializeByCcsid(932);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(932))) != null) {
                    byCcsid.put(new java.lang.Integer(5028), cp);
                }
                break;
            case 5029:
                initializeByCcsid(933);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(933))) != null) {
                    byCcsid.put(new java.lang.Integer(5029), cp);
                }
                break;
            case 5031:
                initializeByCcsid(935);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(935))) != null) {
                    byCcsid.put(new java.lang.Integer(5031), cp);
                }
                break;
            // 5033 is the only alias for 937, and 5045 later is the only one for 949.
            case 5033:
                initializeByCcsid(937);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(937))) != null) {
                    byCcsid.put(new java.lang.Integer(5033), cp);
                }
                break;
            case 5035:
                initializeByCcsid(939);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(939))) != null) {
                    byCcsid.put(new java.lang.Integer(5035), cp);
                }
                break;
            case 5045:
                initializeByCcsid(949);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(949))) != null) {
                    byCcsid.put(new java.lang.Integer(5045), cp);
                }
                break;
            case 5046:
                initializeByCcsid(950);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(950))) != null) {
                    byCcsid.put(new java.lang.Integer(5046), cp);
                }
                break;
            // 5047 maps to 951, whereas 5046 just above maps to 950. These neighbouring labels
            // lead to different codepage objects.
            case 5047:
                initializeByCcsid(951);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(951))) != null) {
                    byCcsid.put(new java.lang.Integer(5047), cp);
                }
                break;
            // 5060 is the only alias for 964.
            case 5060:
                initializeByCcsid(964);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(964))) != null) {
                    byCcsid.put(new java.lang.Integer(5060), cp);
                }
                break;
            // 5066 and 5601 are the two aliases for 970, placed far apart in the switch.
            case 5066:
                initializeByCcsid(970);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(970))) != null) {
                    byCcsid.put(new java.lang.Integer(5066), cp);
                }
                break;
            // 5137, 5142, 5143 and 5211 each have a base used by no other label here: 1041, 1046,
            // 1047 and 1115.
            case 5137:
                initializeByCcsid(1041);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1041))) != null) {
                    byCcsid.put(new java.lang.Integer(5137), cp);
                }
                break;
            case 5142:
                initializeByCcsid(1046);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1046))) != null) {
                    byCcsid.put(new java.lang.Integer(5142), cp);
                }
                break;
            case 5143:
                initializeByCcsid(1047);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1047))) != null) {
                    byCcsid.put(new java.lang.Integer(5143), cp);
                }
                break;
            case 5211:
                initializeByCcsid(1115);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1115))) != null) {
                    byCcsid.put(new java.lang.Integer(5211), cp);
                }
                break;
            // 5476 is the second alias for 1380. The labels 5477 to 5484 that follow each map to a
            // different base: 1381, 1383, 1385, 1386 and 1388.
            case 5476:
                initializeByCcsid(1380);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1380))) != null) {
                    byCcsid.put(new java.lang.Integer(5476), cp);
                }
                break;
            case 5477:
                initializeByCcsid(1381);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1381))) != null) {
                    byCcsid.put(new java.lang.Integer(5477), cp);
                }
                break;
            case 5479:
                initializeByCcsid(1383);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1383))) != null) {
                    byCcsid.put(new java.lang.Integer(5479), cp);
                }
                break;
            case 5481:
                initializeByCcsid(1385);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1385))) != null) {
                    byCcsid.put(new java.lang.Integer(5481), cp);
                }
                break;
            case 5482:
                initializeByCcsid(1386);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1386))) != null) {
                    byCcsid.put(new java.lang.Integer(5482), cp);
                }
                break;
            case 5484:
                initializeByCcsid(1388);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1388))) != null) {
                    byCcsid.put(new java.lang.Integer(5484), cp);
                }
                break;
            // 5601 repeats base 970 from 5066. Because each section fetches afresh, the two
            // aliases share an object only if the 970 entry was not replaced between their calls.
            case 5601:
                initializeByCcsid(970);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(970))) != null) {
                    byCcsid.put(new java.lang.Integer(5601), cp);
                }
                break;
            // 1392 is smaller than its base, 5488. No base in this switch is itself a case label,
            // so every alias resolves in a single step.
            case 1392:
                initializeByCcsid(5488);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(5488))) != null) {
                    byCcsid.put(new java.lang.Integer(1392), cp);
                }
                break;
            // 1258 maps to 1129, a base that no other label uses.
            case 1258:
                initializeByCcsid(1129);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(1129))) != null) {
                    byCcsid.put(new java.lang.Integer(1258), cp);
                }
                break;
            // 927 maps to 5023. Like 1392 and 954, the alias number is lower than its base.
            case 927:
                initializeByCcsid(5023);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(5023))) != null) {
                    byCcsid.put(new java.lang.Integer(927), cp);
                }
                break;
            // The last section. After its break, the method returns with nothing but the possible
            // new byCcsid entry, so callers must read the map to see whether the alias was
            // registered.
            case 954:
                initializeByCcsid(5050);
                if ((cp = (JmqiCodepage)byCcsid.get(new java.lang.Integer(5050))) != null) {
                    byCcsid.put(new java.lang.Integer(954), cp);
                }
                break;
        }
    }
}
}
