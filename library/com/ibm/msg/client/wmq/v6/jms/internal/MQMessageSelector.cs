/*
 * Holds one message selector and tests messages against it. setSelector turns a blank selector
 * into null and otherwise chooses between two forms. If an MQMsg2 is supplied and the selector is
 * exactly JMSMessageID or JMSCorrelationID = 'ID:' followed by 48 hex digits and a closing quote,
 * the digits are decoded into that object's id and the text is kept with no parsed tree. Any other
 * selector has a leading-zero number rewritten as decimal and is parsed into a tree. isSelected
 * evaluates that tree against a message and its MQMsg2, and treats a missing tree as matching
 * every message.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    using System;
    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.msg.client.wmq.v6.@base.@internal;
    using com.ibm.disthub2.impl.matching;
    using com.ibm.disthub2.impl.matching.selector;
    using com.ibm.mq.jms;
    using javax.jms;
    using IKVM.Attributes;


    [Modifiers(Modifiers.Super)]
    public sealed class MQMessageSelector : global::java.lang.Object
    {
        internal const string copyright_notice = "Licensed Materials - Property of Sample Vendor 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Sample Vendor Inc. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Sample Vendor Inc.";

        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQMessageSelector.java";
        private const string JMSCORRELATIONID = "JMSCorrelationID";
        private const string JMSMESSAGEID = "JMSMessageID";
        /// <summary>
        /// Byte length of a decoded id; the quoted hex value in a selector must therefore hold 48
        /// digits.
        /// </summary>
        private const int ID_LENGTH = 24;

        /// <summary>
        /// Parser primed with the most recently parsed selector; set to null when a special id
        /// selector is stored.
        /// </summary>
        private MatchParser matchParser;
        /// <summary>
        /// Null when no selector was parsed or when the special id form was stored; isSelected then
        /// accepts every message and getSelector falls back to specialSelector.
        /// </summary>
        private Selector selectorTree;
        /// <summary>
        /// Text of the last selector accepted as the special id form; only read while selectorTree
        /// is null.
        /// </summary>
        private string specialSelector;

        [LineNumberTable(new byte[] { 
            52, 232, 49, 135, 231, 71, 231, 71, 103, 144, 
            103, 146
        })]
        public MQMessageSelector()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "<init>()");
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "<init>()");
            }
        }


        /// <summary>
        /// Returns the parsed tree's string form, so the text may differ from what was passed in
        /// (octal literals show as decimal); otherwise returns the stored special text, which may
        /// be null.
        /// </summary>
        [LineNumberTable(new byte[] {
            70, 103, 240, 69, 136, 103, 130, 172, 103, 177
        })]
        public string getSelector()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "getSelector()");
            }
            string result;
            if (selectorTree == null)
            {
                result = specialSelector;
            }
            else
            {
                result = this.selectorTree.ToString();
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "getSelector()", result);
            }
            return result;
        }


        /// <summary>
        /// Calls the three-argument form with no MQMsg2 and no options, so the special id form
        /// never applies and every non-blank selector is parsed; the boolean result is dropped.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 139, 103, 182, 137
        })]
        [Throws(new string[] {
            "com.ibm.mq.jms.SyntaxException"
        })]
        public void setSelector(string selector)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String)", "setter", selector);
            }
            this.setSelector(selector, null);
        }

        /// <summary>
        /// Returns true when no tree is held and false for a null message; otherwise the tree is
        /// evaluated and its boolean result is returned.
        /// </summary>
        [LineNumberTable(new byte[] {
            103, 103, 254, 72, 136, 98, 101, 99, 98, 229, 
            69, 168, 102, 167, 206, 168, 108, 98, 99, 98, 130, 
            108, 103, 211, 246, 83, 255, 3, 48, 98, 103, 211, 
            162, 110, 103, 211, 246, 70, 103, 214, 156, 98, 103, 
            211, 103, 211
        })]
        [Throws(new string[] {
            "javax.jms.JMSException"
        })]
        public bool isSelected(JMSMessage message, MQMsg2 md2_in)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "isSelected(com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", new object[]
				{
					message,
					md2_in
				});
            }
            int num;
            try
            {
                // No tree means no selector or the special id form, whose matching is left to the
                // id set on the MQMsg2, so every message passes here.
                if (this.selectorTree == null)
                {
                    num = 1;
                }
                else if (message == null)
                {
                    num = 0;
                }
                else
                {
                    try
                    {
                        // Wrapping the message together with md2_in lets the evaluator resolve
                        // identifiers from either source.
                        SelectorDataAccessor message2 = new SelectorDataAccessor(message, md2_in);
                        MatchingContext mc = new MatchingContext();
                        mc.setMessage(message2);
                        object eval_result = Evaluator.eval(this.selectorTree, mc, false);
                        // Only a BooleanValue gives a real answer; for example a tree such as
                        // priority > 4 on a priority-7 message yields true.
                        if (eval_result is BooleanValue)
                        {
                            num = ((BooleanValue)eval_result).booleanValue() ? 1 : 0;
                        }
                        else if (eval_result == null)
                        {
                            // A null evaluation result counts as not selected rather than as an
                            // error.
                            num = 0;
                        }
                        else
                        {
                            // Any other result type, such as a number from a selector that is not
                            // a condition, is reported as a JMSException.
                            JMSException e2 = new JMSException("Need a message here");
                            if (Trace.isOn)
                            {
                                Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "isSelected(com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", e2, 1);
                            }
                            throw e2;
                        }
                    }
                    catch (BadMessageFormatMatchingException ex3)
                    {
                        // Matching format errors surface to callers only as a JMSException that
                        // carries the original exception's text.
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "isSelected(com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", ex3, 1);
                        }
                        JMSException e4 = new JMSException(global::java.lang.Throwable.instancehelper_toString(ex3));
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "isSelected(com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", e4, 2);
                        }
                        throw e4;
                    }
                }
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "isSelected(com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", global::java.lang.Boolean.valueOf(num != 0));
                }
                return num != 0;
            }
            catch (JMSException je)
            {
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "isSelected(com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", je, 2);
                }
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "isSelected(com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", je, 3);
                }
                throw je;
            }
        }

        /// <summary>
        /// Returns true only when the special id form was recognised. As a side effect it may set
        /// the id on md2_in and match-option flags on gmo, and it replaces the stored selector
        /// state. It throws SyntaxException when parsing fails.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 199, 103, 255, 3, 69, 162, 112, 103, 140,
            227, 69, 99, 103, 183, 226, 69, 120, 167, 98, 98, 
            99, 99, 163, 109, 118, 100, 163, 105, 163, 99, 238, 
            69, 109, 118, 100, 163, 104, 162, 99, 206, 135, 110, 
            141, 112, 163, 109, 223, 3, 99, 108, 131, 108, 108, 
            106, 130, 108, 109, 130, 195, 103, 110, 108, 106, 130, 
            108, 109, 130, 195, 231, 34, 235, 98, 100, 226, 69,
            99, 103, 98, 100, 255, 2, 73, 226, 58, 98, 103, 
            243, 71, 99, 103, 172, 135, 197, 169, 174, 209, 103, 
            255, 21, 83, 229, 48, 98, 103, 179, 103, 140, 103, 
            105, 105, 103, 179, 232, 69, 110, 103, 172, 102, 104, 
            105, 103, 179, 232, 70, 103, 183
        })]
        [Throws(new string[] {
            "com.ibm.mq.jms.SyntaxException"
        })]
        public bool setSelector(string selector, MQMsg2 md2_in, MQGetMessageOptions gmo)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String,MQMsg2,MQGetMessageOptions)", new object[]
				{
					selector,
					md2_in,
					gmo
				});
            }
            // Stays 0 (not special) unless the full id form is decoded below.
            int result = 0;
            // A selector of only whitespace is treated exactly like null.
            if (selector != null && global::java.lang.String.instancehelper_trim(selector).Length == 0)
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "blank selector changed to null", null);
                }
                selector = null;
            }
            // Returns before any field is assigned, so a previously set selector stays in force
            // after a null or blank one.
            if (selector == null)
            {
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String,MQMsg2,MQGetMessageOptions)", global::java.lang.Boolean.valueOf(result != 0), 1);
                }
                return result != 0;
            }
            // The special form is only tried when there is an MQMsg2 to receive the decoded id;
            // without one the whole selector goes to the parser.
            if (md2_in != null && selector != null && selector.Length > 0)
            {
                string unparsedSelectString = global::java.lang.String.instancehelper_trim(selector);
                try
                {
                    byte[] id = null;
                    byte[] correlationId = null;
                    byte[] messageId = null;
                    int idLen = 0;
                    int isSpecial = 0;
                    // The prefix test is case-sensitive and applies to the trimmed text. When gmo
                    // is given, flag value 2 is added to its match options here, before the rest
                    // of the selector has been checked.
                    if (global::java.lang.String.instancehelper_startsWith(unparsedSelectString, "JMSCorrelationID"))
                    {
                        unparsedSelectString = global::java.lang.String.instancehelper_trim(global::java.lang.String.instancehelper_substring(unparsedSelectString, ("JMSCorrelationID").Length));
                        idLen = 24;
                        isSpecial = 1;
                        correlationId = new byte[idLen];
                        id = correlationId;
                        if (gmo != null)
                        {
                            gmo.matchOptions |= 2;
                        }
                    }
                    // Tested on the text left after the correlation prefix, so normally only one
                    // of the two prefixes matches; flag value 1 is added to gmo here.
                    if (global::java.lang.String.instancehelper_startsWith(unparsedSelectString, "JMSMessageID"))
                    {
                        unparsedSelectString = global::java.lang.String.instancehelper_trim(global::java.lang.String.instancehelper_substring(unparsedSelectString, ("JMSMessageID").Length));
                        idLen = 24;
                        isSpecial = 1;
                        messageId = new byte[idLen];
                        id = messageId;
                        if (gmo != null)
                        {
                            gmo.matchOptions |= 1;
                        }
                    }
                    // On an empty remainder, for example a selector of just "JMSMessageID", charAt
                    // throws StringIndexOutOfBoundsException. The catch below absorbs it and the
                    // selector is then parsed normally.
                    if (isSpecial != 0 && global::java.lang.String.instancehelper_charAt(unparsedSelectString, 0) == '=')
                    {
                        unparsedSelectString = global::java.lang.String.instancehelper_trim(global::java.lang.String.instancehelper_substring(unparsedSelectString, 1));
                        // The "'ID:" prefix must match exactly as written; only the hex digits
                        // after it are lowercased.
                        if (global::java.lang.String.instancehelper_startsWith(unparsedSelectString, "'ID:"))
                        {
                            int badSelector = 0;
                            // Lowercasing lets uppercase digits A-F pass the a-f range checks
                            // below.
                            unparsedSelectString = global::java.lang.String.instancehelper_toLowerCase(global::java.lang.String.instancehelper_substring(unparsedSelectString, 4));
                            // The remainder must be 48 hex digits plus the closing quote, length
                            // 49, and nothing may follow the quote. Any other length leaves the
                            // flag at 0, so the selector is not special.
                            if (unparsedSelectString.Length == idLen * 2 + 1 && global::java.lang.String.instancehelper_charAt(unparsedSelectString, idLen * 2) == '\'')
                            {
                                badSelector = 1;
                                // Each pair of characters forms one byte, high digit first; for
                                // example "3f" gives 3*16 = 48, plus 15, which is 63.
                                for (int j = 0; j < ID_LENGTH; j++)
                                {
                                    int val5 = 0;
                                    int val = global::java.lang.String.instancehelper_charAt(unparsedSelectString, j * 2);
                                    if (val >= 48 && val <= 57)
                                    {
                                        val5 += val - 48;
                                    }
                                    else if (val >= 97 && val <= 102)
                                    {
                                        val5 += val - 97 + 10;
                                    }
                                    else
                                    {
                                        // A character outside 0-9 and a-f clears the flag but the
                                        // loop continues, so later bytes are still written into
                                        // id.
                                        badSelector = 0;
                                    }
                                    val5 *= 16;
                                    int num3 = global::java.lang.String.instancehelper_charAt(unparsedSelectString, j * 2 + 1);
                                    if (num3 >= 48 && num3 <= 57)
                                    {
                                        val5 += num3 - 48;
                                    }
                                    else if (num3 >= 97 && num3 <= 102)
                                    {
                                        val5 += num3 - 97 + 10;
                                    }
                                    else
                                    {
                                        // The same check for the low digit of the pair.
                                        badSelector = 0;
                                    }
                                    id[j] = (byte)val5;
                                }
                            }
                            if (badSelector != 0)
                            {
                                result = 1;
                            }
                        }
                    }
                    // md2_in receives the array whenever a prefix matched, even if the value then
                    // failed to decode. The message id takes precedence over the correlation id.
                    if (messageId != null)
                    {
                        md2_in.setMessageId(messageId);
                    }
                    else if (correlationId != null)
                    {
                        md2_in.setCorrelationId(correlationId);
                    }
                }
                catch (global::java.lang.StringIndexOutOfBoundsException ex2)
                {
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String,MQMsg2,MQGetMessageOptions)", ex2, 1);
                    }
                }
            }
            // In the special case no tree is kept, so isSelected accepts every message and
            // getSelector returns this text.
            if (result != 0)
            {
                if (Trace.isOn)
                {
                    Trace.traceData(this, "Selector is a special case.", null);
                }

                this.specialSelector = selector;
                this.selectorTree = null;
                this.matchParser = null;
            }
            else
            {
                // Leading-zero numbers are rewritten first so that the parser sees their decimal
                // value.
                selector = this.parseOctal(selector);
                this.matchParser = MatchParser.prime(null, selector, true);
                try
                {
                    this.selectorTree = this.matchParser.getSelector();
                    if (Trace.isOn)
                    {
                        Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String,MQMsg2,MQGetMessageOptions)", "selectorTree: ", this.selectorTree.ToString());
                    }
                }
                catch (TokenMgrError e6)
                {
                    TokenMgrError ex3 = e6;
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String,MQMsg2,MQGetMessageOptions)", ex3, 2);
                    }
                    if (Trace.isOn)
                    {
                        Trace.traceData(this, "Selector was Invalid", null);
                    }
                    string errorKey = "MQJMS0004";
                    string errMsg = ConfigEnvironment.getErrorMessage(errorKey);
                    SyntaxException e7 = new SyntaxException(errMsg);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String,MQMsg2,MQGetMessageOptions)", e7, 1);
                    }
                    throw e7;
                }
                // A tree of type 2 is rejected with the same error as a tokenizer failure. The
                // earlier assignment has already replaced selectorTree, so the rejected tree stays
                // stored.
                if (this.selectorTree.type == 2)
                {
                    if (Trace.isOn)
                    {
                        Trace.traceData(this, "Selector was Invalid", null);
                    }
                    string errorKey = "MQJMS0004";
                    string errMsg = ConfigEnvironment.getErrorMessage(errorKey);
                    SyntaxException e8 = new SyntaxException(errMsg);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String,MQMsg2,MQGetMessageOptions)", e8, 2);
                    }
                    throw e8;
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String,MQMsg2,MQGetMessageOptions)", global::java.lang.Boolean.valueOf(result != 0), 2);
            }
            return result != 0;
        }


        /// <summary>
        /// Passes no get options, so no match-option flags are set; otherwise behaves the same as
        /// the three-argument form.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 163, 103, 222, 106, 103, 182
        })]
        [Throws(new string[] {
            "com.ibm.mq.jms.SyntaxException"
        })]
        public bool setSelector(string selector, MQMsg2 md2_in)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String,MQMsg2)", new object[]
				{
					selector,
					md2_in
				});
            }
            int result = this.setSelector(selector, md2_in, null) ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "setSelector(String,MQMsg2)", global::java.lang.Boolean.valueOf(result != 0));
            }
            return result != 0;
        }


        /// <summary>
        /// Rewrites a selector of the single shape name = number when the number has a leading zero
        /// that is not 0x. Returns every other non-null selector unchanged and returns null for
        /// null.
        /// </summary>
        [LineNumberTable(new byte[] {
            161, 171, 103, 250, 69, 130, 134, 172, 136, 107,
            139, 223, 5, 174, byte.MaxValue, 27, 73, 226, 57, 98,
            103, 210, 130, 162, 130, 162, 194, 103, 177
        })]
        private string parseOctal(string unparsedSelector)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "parseOctal(String)", new object[]
				{
					unparsedSelector
				});
            }
            string newUnparsedSelector = null;
            if (unparsedSelector != null)
            {
                // Splitting on "=" also splits operators that contain it; for example "a <= 017"
                // gives "a <" and "017".
                string[] tokens = global::java.lang.String.instancehelper_split(unparsedSelector, "=");
                // Only exactly two pieces are handled; a selector such as "a = 1 AND b = 2" splits
                // into three and is left unchanged.
                if (tokens.Length == 2)
                {
                    tokens[0] = global::java.lang.String.instancehelper_trim(tokens[0]);
                    tokens[1] = global::java.lang.String.instancehelper_trim(tokens[1]);
                    // Long.decode reads a leading 0 as octal: "prio = 017" becomes "prio=15" with
                    // surrounding spaces dropped, and "a <= 017" becomes "a <=15". An uppercase
                    // "0X1F" passes this test and decodes as hex to 31.
                    if (global::java.lang.String.instancehelper_startsWith(tokens[1], "0") && !global::java.lang.String.instancehelper_startsWith(tokens[1], "0x"))
                    {
                        try
                        {
                            long val = global::java.lang.Long.decode(tokens[1]).longValue();
                            newUnparsedSelector = new global::java.lang.StringBuilder().append(tokens[0]).append("=").append(global::java.lang.Long.toString(val)).toString();
                        }
                        catch (global::java.lang.NumberFormatException ex2)
                        {
                            if (Trace.isOn)
                            {
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "parseOctal(String)", ex2);
                            }
                            newUnparsedSelector = unparsedSelector;
                        }
                    }
                    else
                    {
                        newUnparsedSelector = unparsedSelector;
                    }
                }
                else
                {
                    newUnparsedSelector = unparsedSelector;
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "parseOctal(String)", newUnparsedSelector);
            }
            return newUnparsedSelector;
        }

        /// <summary>
        /// Writes the source identifier to the trace when tracing is on at class initialisation.
        /// </summary>
        static MQMessageSelector()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageSelector", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQMessageSelector.java");
            }
        }
    }
}
