/*
 * Converts typed values to and from the XML-like text of RFH2 folder elements. On the write side,
 * formatElement looks up the value's runtime class in datatypeElements to choose a dt attribute,
 * then writes the value as text, escaping strings and characters through backReference. On the
 * read side, deformatElement strips the quotes from a dt name and maps it through
 * datatypeNameToNumber to a numeric code. deformatTypedElement then parses the text into a boxed
 * Java object, undoing escapes with expandRefs. The lookup tables and the prebuilt mcd triplets
 * are static state that the static constructor fills once, and every method relies on them.
 */
using System;
using ikvm.@internal;
using ikvm.runtime;
using java.lang;
using java.util;

namespace com.ibm.msg.client.wmq.common.@internal.messages{

    /// <summary>
    /// Holds only static members, so callers use the class directly and the internal constructor is
    /// never needed to reach its helpers.
    /// </summary>
    internal abstract class WMQMessageUtils : global::java.lang.Object{


        //*******************************************************************
        // Constant values
        //*******************************************************************

        internal const  global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQMessageUtils.java";

        /// <summary>
        /// Maps a value's runtime class to the dt name that formatElement writes; String maps to
        /// the empty string, which formatElement treats as "write no dt attribute".
        /// </summary>
        internal static global::java.util.HashMap datatypeElements;
        /// <summary>
        /// Maps the same runtime classes to zrfp type constants for triplet encoding; Character
        /// shares the 16-bit integer type with Short.
        /// </summary>
        internal static global::java.util.HashMap datatypeForTriplets;
        /// <summary>
        /// Maps a dt name to the numeric code that deformatTypedElement switches on; both "int" and
        /// "i8" map to 7, so either name parses as a Long.
        /// </summary>
        internal static global::java.util.HashMap datatypeNameToNumber;





        /// <summary>
        /// Convert an element to a selected datatype.
        /// 
        /// @param datatype Numeric code for the RFH2 datatype
        /// 
        /// @param stringRep A String representation of the element
        /// 
        /// @return whatever object is appropriate for software in this implementation (in XMS .NET - whatever .NET object corresponds to the datatype)
        /// 
        /// @throws javax.jms.JMSException 
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            160, 171, 98, 159, 22, 99, 98, 133, 135, 197, 210, 
            229, 61, 97, 113, 231, 69, 109, 103, 101, 109, 103, 
            133, 113, 231, 69, 104, 103, 165, 242, 71, 229, 
            59, 97, 102, 109, 114, 232, 71, 210, 229, 61, 
            97, 113, 231, 70, 210, 229, 61, 97, 113, 231, 70, 
            210, 229, 61, 97, 113, 231, 70, 210, 229, 61, 97, 
            113, 231, 69, 114, 197, 210, 226, 61, 97, 113, 231, 
            70, 103, 114, 115, 187, 103, 181})]
        internal static   global::System.Object deformatTypedElement(int datatype, global::System.String stringRep) {
          // Stays null for a null string element and for the unknown-code path, and null is what
          // the method then returns.
          global::System.Object cdt = null;
          // The case labels are the same numbers as the RFH2_DT_* constants declared below.
          switch (datatype) {
            // String: the text is returned with its escape references expanded.
            case 10:
              // A null string is passed through as null, so expandRefs is only called on a
              // non-null value.
              if (stringRep == null) {
                cdt = null;
              } else {
                cdt = expandRefs(stringRep);
              }
              break;

            // 32-bit integer: for example "42" becomes Integer 42, while "4.2" or "" raises
            // NumberFormatException, which is turned into JMSCMQ0008.
            case 6:
              try {
                cdt = global::java.lang.Integer.valueOf(stringRep);
              } catch (global::java.lang.NumberFormatException) {
                global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0008", null);
                throw ex;
              }
              break;

            // Boolean accepts only the exact texts "1" and "0", the same two values formatElement
            // writes; "true" or "false" are rejected with JMSCMQ0008.
            case 1:
              if (global::java.lang.String.instancehelper_equals(stringRep, "1"))
              {
                cdt = global::java.lang.Boolean.valueOf(true);
              } else if (global::java.lang.String.instancehelper_equals(stringRep, "0")) {
                cdt = global::java.lang.Boolean.valueOf(false);
              } else {
                global::javax.jms.JMSException ex2 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0008", null);
                throw ex2;
              }
              break;

            // Byte array: an empty string gives a zero-length array without calling the hex
            // parser.
            case 2:
              if (global::java.lang.String.instancehelper_length(stringRep) == 0)
              {
                cdt = new byte[0];
              } else {
                try {
                  // Hex text such as "0aff" becomes the two bytes 0x0A and 0xFF; a CSIException
                  // from the parser is reported as JMSCMQ1044 carrying the offending string.
                  cdt = global::com.ibm.msg.client.commonservices.Utils.hexToBytes(stringRep);
                } catch (global::com.ibm.msg.client.commonservices.CSIException) {
                  global::java.util.HashMap hashMap = new global::java.util.HashMap();
                  hashMap.put("XMSC_INSERT_HEX_STRING", stringRep);
                  global::javax.jms.JMSException ex3 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1044", hashMap);
                  throw ex3;
                }
              }
              break;

            // 16-bit integer: Short.valueOf accepts only -32768 to 32767, so "40000" fails and
            // becomes JMSCMQ0008.
            case 5:
              try {
                cdt = global::java.lang.Short.valueOf(stringRep);
              } catch (global::java.lang.NumberFormatException) {
                global::javax.jms.JMSException ex4 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0008", null);
                throw ex4;
              }
              break;

            // Code 7 serves both the "i8" and "int" names, so both always produce a Long.
            case 7:
              try {
                cdt = global::java.lang.Long.valueOf(stringRep);
              } catch (global::java.lang.NumberFormatException) {
                global::javax.jms.JMSException ex5 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0008", null);
                throw ex5;
              }
              break;

            // Float and Double use their String constructors, which parse the text the same way as
            // parseFloat and parseDouble, so "1.5" or "1e3" are accepted.
            case 8:
              try {
                cdt = new global::java.lang.Float(stringRep);
              } catch (global::java.lang.NumberFormatException) {
                global::javax.jms.JMSException ex6 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0008", null);
                throw ex6;
              }
              break;

            case 9:
              try {
                cdt = new global::java.lang.Double(stringRep);
              } catch (global::java.lang.NumberFormatException) {
                global::javax.jms.JMSException ex7 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0008", null);
                throw ex7;
              }
              break;

            // Character: references are expanded first and only the first character of the result
            // is kept, so "&lt;" gives '<' and "ab" gives 'a'.
            case 3:
              cdt = global::java.lang.Character.valueOf(global::java.lang.String.instancehelper_charAt(expandRefs(stringRep), 0));
              break;

            // Signed byte: Byte.valueOf accepts -128 to 127, so "127" works but "128" raises
            // JMSCMQ0008.
            case 4:
              try {
                cdt = global::java.lang.Byte.valueOf(stringRep);
              } catch (global::java.lang.NumberFormatException) {
                global::javax.jms.JMSException ex8 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0008", null);
                throw ex8;
              }
              break;

            // An unrecognised numeric code raises no JMSException here; it is reported through
            // Trace.ffst with the code in the insert map, and if that call returns, cdt is still
            // null.
            default:
            {
              global::java.util.HashMap hashMap2 = new global::java.util.HashMap();
              hashMap2.put("info", "Unexpected RFH2 datatype numeric code.");
              hashMap2.put("datatype", global::java.lang.Integer.valueOf(datatype));
              global::com.ibm.msg.client.commonservices.trace.Trace.ffst("WMQMessageUtils", "deformatTypedElement(int,String)", "XN00Q001", hashMap2, ClassLiteral<javax.jms.JMSException>.Value);
              
              break;
            }
          }
          // The parsed object is traced only when tracing is on, so building the trace record
          // costs nothing otherwise.
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          {
                global::com.ibm.msg.client.commonservices.trace.Trace.data("WMQMessageUtils", "deformatTypedElement(int,String)", "De-formatted object", cdt);
          }
          return cdt;
        }




        /// <summary>
        /// Format the startandend_element
        /// 
        /// @param name Name of the tag
        /// 
        /// @param theObject The data
        /// 
        /// @param buff String buffer to build the result into
        /// 
        /// @throws javax.jms.JMSException  If it is not possible to format the element
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        internal static void formatElement(global::System.String name, global::System.Object theObject, global::java.lang.StringBuffer buff) {
          // Writes one complete element, opening tag through closing tag, onto the end of buff;
          // nothing already in buff is changed.
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageUtils", "formatElement(String,Object,StringBuffer)", new global::System.Object[] { name, theObject, buff });
          }
          buff.append("<");
          buff.append(name);
          // A null value is written as an empty element marked nil, for example name "p" gives "<p
          // xsi:nil='true'></p>", and the method returns before any type lookup.
          if (theObject == null)
          {
            buff.append(" xsi:nil='true'>");
            buff.append("</");
            buff.append(name);
            buff.append(">");
            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                  global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageUtils", "formatElement(String,Object,StringBuffer)", 1);
            }
            return;
          }
          // The lookup uses the exact runtime class, so a subclass or any type not put into
          // datatypeElements by the static constructor finds no entry.
          global::System.String typeName = (global::System.String)datatypeElements.get(global::java.lang.Object.instancehelper_getClass(theObject));
          // Strings map to the empty string and so get no dt attribute; an Integer gets "
          // dt='i4'", giving for example "<x dt='i4'>5</x>".
          if (typeName != "")
          {
            buff.append(new global::java.lang.StringBuilder().append(" dt='").append(typeName).append("'").toString());
          }
          buff.append(">");
          // The value text is chosen so that deformatTypedElement can read it back: hex for byte
          // arrays, 1 or 0 for booleans, and escaped text for strings and characters.
          if (theObject is byte[])
          {
            buff.append(global::com.ibm.msg.client.commonservices.Utils.bytesToHex((byte[])theObject).toString());
          }
          else if (theObject is global::java.lang.Boolean)
          {
            if (((global::java.lang.Boolean)theObject).equals(java.lang.Boolean.TRUE))
            {
              buff.append("1");
            }
            else
            {
              buff.append("0");
            }
          }
          else if (theObject is global::System.String)
          {
            // Strings and characters go through backReference so that markup characters and
            // surrogate pairs cannot break the element structure.
            backReference(buff, (global::System.String)theObject);
          }
          else if (theObject is global::java.lang.Character)
          {
            backReference(buff, ((global::java.lang.Character)theObject).toString());
          }
          else
          {
            // Any other object, such as the numeric boxes, is written using its toString form, for
            // example 2.5 as "2.5".
            buff.append(theObject);
          }
          buff.append("</");
          buff.append(name);
          buff.append(">");
          // Trace exit point 2 marks the normal path; point 1 marks the nil path above.
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          {
                global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageUtils", "formatElement(String,Object,StringBuffer)", 2);
          }
        }




        /// <summary>
        /// Format an element whose datatype name and value are already in string form.
        /// 
        /// @param name Name of the tag
        /// 
        /// @param datatype Datatype name, or an empty string for none
        /// 
        /// @param value The value text
        /// 
        /// @param buff String buffer to build the result into
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        internal static void formatElement(global::System.String name, global::System.String datatype, global::System.String value, global::java.lang.StringBuffer buff) {
          // Unlike the object overload, this writes both strings exactly as given, so the caller
          // must already have escaped value and quoted datatype if needed.
          buff.append("<");
          buff.append(name);
          // An empty datatype name means no dt attribute; otherwise " dt=" is followed directly by
          // the datatype text with no quotes added here.
          if (!global::java.lang.String.instancehelper_equals(datatype, ""))
          {
            buff.append(new global::java.lang.StringBuilder().append(" dt=").append(datatype).toString());
          }
          buff.append(">");
          buff.append(value);
          buff.append("</");
          buff.append(name);
          buff.append(">");
        }




        /// <summary>
        /// Convert an element whose datatype is given by name.
        /// 
        /// @param name The datatype name, enclosed in single or double quotes
        /// 
        /// @param value A String representation of the element
        /// 
        /// @return the object that corresponds to the datatype
        /// 
        /// @throws javax.jms.JMSException  If the datatype name is not quoted or not known
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            161, 44, 136, 106, 113, 231, 69, 208, 108, 99, 109, 
            162, 103, 110, 115, 200})]
        internal static   global::System.Object deformatElement(global::System.String name, global::System.String value) {
          // The first character must be a single quote (39) or a double quote (34), as in the text
          // of a dt attribute; anything else raises JMSCMQ0008.
          int num = global::java.lang.String.instancehelper_charAt(name, 0);
          if (num != 39 && num != 34)
          {
            global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ0008", null);
            throw ex;
          }
          // Takes the text between the opening quote and the next quote of the same kind, so
          // "'i4'" and "\"i4\"" both give "i4".
          global::System.String text = global::java.lang.String.instancehelper_substring(name, 1, global::java.lang.String.instancehelper_indexOf(name, num, 1));
          // The name must match a key exactly, so "I4" or "integer" are not found.
          object obj = datatypeNameToNumber.get(text);
          int datatype;
          if (obj != null)
          {
            datatype = ((global::java.lang.Integer)obj).intValue();
          }
          else
          {
            // An unknown name raises JMSCMQ1056 with the name in the insert map.
            global::java.util.HashMap hashMap = new global::java.util.HashMap();
            hashMap.put("XMSC_INSERT_TYPE", text);
            global::javax.jms.JMSException ex2 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1056", hashMap);
            throw ex2;
          }
          // For example name "'r8'" and value "2.5" go through code 9 and return Double 2.5.
          return global::com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageUtils.deformatTypedElement(datatype, value);
        }





        /// <summary>
        /// Escape a substring and append it to a StringBuffer.
        /// @param buff      StringBuffer containing all or part of RFH2 folder
        /// @param substring Substring of RFH2 folder to be escaped and appended.
        /// @throws javax.jms.JMSException  If the substring holds an unpaired surrogate
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            160, 100, 103, 189, 110, 104, 101, 108, 101, 101, 
            108, 101, 101, 108, 101, 101, 108, 101, 101, 108, 
            101, 150, 107, 102, 127, 12, 113, 103, 177, 135, 
            109, 117, 102, 127, 24, 113, 103, 177, 135, 123, 
            108, 110, 108, 130, 232, 18, 233, 113, 103, 177})]
        internal static   void backReference(global::java.lang.StringBuffer buff, global::System.String substring) {
          // Appends an escaped copy of substring to buff one character at a time; on an exception,
          // whatever was appended before the bad character stays in buff.
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          {
                global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageUtils", "backReference(StringBuffer,String)", new global::System.Object[] { buff, substring });
          }
          for (int i = 0; i < global::java.lang.String.instancehelper_length(substring); i++)
          {
            int num = global::java.lang.String.instancehelper_charAt(substring, i);
            // The five markup characters become their named entities, which expandRefs turns back
            // into the same characters.
            if ('<' == num)
            {
              buff.append("&lt;");
            }
            else if ('>' == num)
            {
              buff.append("&gt;");
            }
            else if ('&' == num)
            {
              buff.append("&amp;");
            }
            else if ('"' == num)
            {
              buff.append("&quot;");
            }
            else if ('\'' == num)
            {
              buff.append("&apos;");
            }
            else if (55296 <= num && num < 56320)
            {
              {
                // A high surrogate (0xD800 to 0xDBFF) must be followed by another character; at
                // the end of the string it raises JMSCMQ1053 with the high surrogate in hex
                // followed by " ?".
                if (i + 1 >= global::java.lang.String.instancehelper_length(substring))
                {
                  global::java.util.HashMap hashMap = new global::java.util.HashMap();
                  hashMap.put("XMSC_INSERT_CHARACTER", new global::java.lang.StringBuilder().append(global::java.lang.Integer.toHexString(num))
                      .append(" ?").toString());
                  global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1053", hashMap);
                  if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                  {
                      global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageUtils", "backReference(StringBuffer,String)", ex, 1);
                  }
                  throw ex;
                }
                // The pre-increment consumes the low surrogate, so the loop's own increment then
                // moves past the whole pair.
                int num2 = global::java.lang.String.instancehelper_charAt(substring, ++i);
                // The second character must be a low surrogate (0xDC00 to 0xDFFF); otherwise
                // JMSCMQ1053 reports both characters in hex.
                if (56320 > num2 || num2 >= 57344)
                {
                  global::java.util.HashMap hashMap2 = new global::java.util.HashMap();
                  hashMap2.put("XMSC_INSERT_CHARACTER", new global::java.lang.StringBuilder().append(global::java.lang.Integer.toHexString(num)).append(" ").append(global::java.lang.Integer.toHexString(num2)).toString());
                  global::javax.jms.JMSException ex;
                  ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1053", hashMap2);
                  if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                  {
                      global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageUtils", "backReference(StringBuffer,String)", ex, 2);
                  }
                  throw ex;
                }
                // Combines a high and low surrogate into one code point: (high - 0xD800) << 10,
                // plus (low - 0xDC00), plus 0x10000. For example, U+1F600 arrives as 0xD83D 0xDE00
                // and is written as "&#x1f600;".
                num = ((num - 55296 << 10) + num2 - 56320 + 65536);
                buff.append("&#x");
                buff.append(global::java.lang.Integer.toHexString(num));
                buff.append(";");
              }
            }
            else
            {
              // All other characters are copied unchanged, including a low surrogate that is not
              // preceded by a high one, since the surrogate branch tests only the high range.
              buff.append((char)num);
            }
          }
          if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
          {
              global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageUtils", "backReference(StringBuffer,String)");
          }
        }





        /// <summary>
        /// Do back-referencing in a string
        /// 
        /// @param str String to be de-escaped
        /// 
        /// @return string with back references replaced
        /// 
        /// @throws javax.jms.JMSException 
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] {
            "javax.jms.JMSException"})]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            161, 86, 104, 102, 194, 107, 162, 177, 110, 104, 104, 
            142, 110, 105, 100, 101, 110, 105, 100, 101, 120, 108, 
            100, 101, 120, 108, 100, 101, 120, 105, 100, 130, 103, 
            127, 9, 115, 200, 232, 31, 233, 100, 104})]
        private static   global::System.String expandRefs(global::System.String str) {

          // An empty input returns at once, before any reference scanning.
          if (global::java.lang.String.instancehelper_length(str) == 0) {
            return "";
          }
          
          // Text without an ampersand has no references and is returned as the same string, with
          // no buffer built.
          if (global::java.lang.String.instancehelper_indexOf(str, '&') == - 1) {
            return str;
          }
          
          // The result can only be the same length or shorter, because every reference collapses
          // to one or two characters.
          global::java.lang.StringBuffer ret = new global::java.lang.StringBuffer(global::java.lang.String.instancehelper_length(str));
          
          for (int i = 0; i < global::java.lang.String.instancehelper_length(str); i ++) {
            int c = global::java.lang.String.instancehelper_charAt(str, i);
            
            // Each reference is recognised by the characters that follow the ampersand, and i is
            // advanced past the reference; the loop's increment then steps over its final
            // character.
            if ('&' == c) {
              // For example "a&lt;b": at i 1, s is "lt;", '<' is appended, i becomes 4 and then 5,
              // and 'b' is copied, giving "a<b".
              string s = global::java.lang.String.instancehelper_substring(str, i + 1, i + 4);
              
              if (global::java.lang.String.instancehelper_equals(s, "lt;")) {
                ret.append('<');
                i += 3;
              } else if (global::java.lang.String.instancehelper_equals(s, "gt;")) {
                ret.append('>');
                i += 3;
              } else if (global::java.lang.String.instancehelper_equals(global::java.lang.String.instancehelper_substring(str, i + 1, i + 5), "amp;")) {
                ret.append("&");
                i += 4;
              } else if (global::java.lang.String.instancehelper_equals(global::java.lang.String.instancehelper_substring(str, i + 1, i + 6), "apos;")) {
                ret.append("\'");
                i += 5;
              } else if (global::java.lang.String.instancehelper_equals(global::java.lang.String.instancehelper_substring(str, i + 1, i + 6), "quot;")) {
                ret.append('"');
                i += 5;
              } else if (global::java.lang.String.instancehelper_equals(global::java.lang.String.instancehelper_substring(str, i + 1, i + 3), "#x")) {
                // A hexadecimal character reference, as backReference writes for a surrogate pair.
                int end = global::java.lang.String.instancehelper_indexOf(str, ';', i);
                // The hex digits run from after "&#x" up to the next ';'; for example "1f600"
                // parses to 128512, and toChars turns that into the two surrogate chars that
                // backReference combined.
                ret.append(global::java.lang.Character.toChars(global::java.lang.Integer.parseInt(global::java.lang.String.instancehelper_substring(str, i + 3, end), 16)));
                // Setting i to the ';' position lets the loop increment resume just after the
                // reference.
                i = end;
              } else {
                // Any other reference raises JMSCMQ1054, and the insert shows the ampersand plus
                // the three characters that follow it.
                global::java.util.HashMap hashMap = new global::java.util.HashMap();
                hashMap.put("XMSC_INSERT_STRING", new global::java.lang.StringBuilder().append('&')
                      .append(s).toString());
                global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1054", hashMap);
                throw ex;
              }
            } else {
              ret.append((char)c);
            }
          }
          
          // A new string is returned; str itself is left unchanged.
          return ret.toString();
        }




    //
    // Constructor(s)
    //

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(38)]
        internal WMQMessageUtils() {
        }

        /// <summary>
        /// Runs once before any static member is used, so the tables and triplets are ready before
        /// the format and parse helpers first run.
        /// </summary>
        static WMQMessageUtils(){
            if(com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageUtils", "static", "SCCS id", sccsid);
            // All three tables and all seven triplets are created before any of them is filled,
            // because the puts and adds below need the objects to exist.
            datatypeElements = new global::java.util.HashMap(10);
            datatypeForTriplets = new global::java.util.HashMap(10);
            datatypeNameToNumber = new global::java.util.HashMap(10);
            // Each class triplet is built under the name "mcd" and gets one "Msd" entry below; the
            // null-message one is built with 2 and gets two entries.
            TRIPLET_MCD_CLASS_BYTES = new global::com.ibm.mq.jmqi.system.zrfp.Triplet("mcd", 1);
            TRIPLET_MCD_CLASS_MAP = new global::com.ibm.mq.jmqi.system.zrfp.Triplet("mcd", 1);
            TRIPLET_MCD_CLASS_NONE = new global::com.ibm.mq.jmqi.system.zrfp.Triplet("mcd", 1);
            TRIPLET_MCD_CLASS_OBJECT = new global::com.ibm.mq.jmqi.system.zrfp.Triplet("mcd", 1);
            TRIPLET_MCD_CLASS_STREAM = new global::com.ibm.mq.jmqi.system.zrfp.Triplet("mcd", 1);
            TRIPLET_MCD_CLASS_TEXT = new global::com.ibm.mq.jmqi.system.zrfp.Triplet("mcd", 1);
            TRIPLET_MCD_CLASS_TEXT_NULL_MSG = new global::com.ibm.mq.jmqi.system.zrfp.Triplet("mcd", 2);
              // The dt names here match the *_ID constants, and the classes are the ones
              // formatElement's branches expect.
              datatypeElements.put(ClassLiteral<java.lang.Boolean>.Value, "boolean");
              datatypeElements.put(ClassLiteral<java.lang.Byte>.Value, "i1");
              datatypeElements.put(ClassLiteral<byte[]>.Value, "bin.hex");
              datatypeElements.put(ClassLiteral<Character>.Value, "char");
              datatypeElements.put(ClassLiteral<Short>.Value, "i2");
              datatypeElements.put(ClassLiteral<Integer>.Value, "i4");
              datatypeElements.put(ClassLiteral<Long>.Value, "i8");
              datatypeElements.put(ClassLiteral<Float>.Value, "r4");
              datatypeElements.put(ClassLiteral<java.lang.Double>.Value, "r8");
              datatypeElements.put(ClassLiteral<java.lang.String>.Value, "");
              // This is the reverse of datatypeElements, plus "int" and "string", which have no
              // class entry that writes them; the string class writes no dt at all.
              datatypeNameToNumber.put("boolean", global::java.lang.Integer.valueOf(1));
              datatypeNameToNumber.put("i1", global::java.lang.Integer.valueOf(4));
              datatypeNameToNumber.put("bin.hex", global::java.lang.Integer.valueOf(2));
              datatypeNameToNumber.put("char", global::java.lang.Integer.valueOf(3));
              datatypeNameToNumber.put("i2", global::java.lang.Integer.valueOf(5));
              datatypeNameToNumber.put("i4", global::java.lang.Integer.valueOf(6));
              datatypeNameToNumber.put("int", global::java.lang.Integer.valueOf(7));
              datatypeNameToNumber.put("i8", global::java.lang.Integer.valueOf(7));
              datatypeNameToNumber.put("r4", global::java.lang.Integer.valueOf(8));
              datatypeNameToNumber.put("r8", global::java.lang.Integer.valueOf(9));
              datatypeNameToNumber.put("string", global::java.lang.Integer.valueOf(10));
              // Boolean, Byte, Short, Integer, Long, Float, Double, byte[], String and Character
              // each get a zrfp type constant.
              datatypeForTriplets.put(ClassLiteral<java.lang.Boolean>.Value, mq.jmqi.system.zrfp.Constants.TYPE_BOOLEAN);
              datatypeForTriplets.put(ClassLiteral<java.lang.Byte>.Value, mq.jmqi.system.zrfp.Constants.TYPE_INT8);
              datatypeForTriplets.put(ClassLiteral<byte[]>.Value, mq.jmqi.system.zrfp.Constants.TYPE_BYTE_STRING);
              datatypeForTriplets.put(ClassLiteral<Character>.Value, mq.jmqi.system.zrfp.Constants.TYPE_INT16);
              datatypeForTriplets.put(ClassLiteral<Short>.Value, mq.jmqi.system.zrfp.Constants.TYPE_INT16);
              datatypeForTriplets.put(ClassLiteral<Integer>.Value, mq.jmqi.system.zrfp.Constants.TYPE_INT32);
              datatypeForTriplets.put(ClassLiteral<Long>.Value, mq.jmqi.system.zrfp.Constants.TYPE_INT64);
              datatypeForTriplets.put(ClassLiteral<Float>.Value, mq.jmqi.system.zrfp.Constants.TYPE_FLOAT32);
              datatypeForTriplets.put(ClassLiteral<java.lang.Double>.Value, mq.jmqi.system.zrfp.Constants.TYPE_FLOAT64);
              datatypeForTriplets.put(ClassLiteral<java.lang.String>.Value, mq.jmqi.system.zrfp.Constants.TYPE_STRING);
              // Each triplet carries the same Msd value as the matching MCD_CLASS_* string
              // constant declared below.
              TRIPLET_MCD_CLASS_BYTES.add("Msd", "jms_bytes");
              TRIPLET_MCD_CLASS_MAP.add("Msd", "jms_map");
              TRIPLET_MCD_CLASS_NONE.add("Msd", "jms_none");
              TRIPLET_MCD_CLASS_OBJECT.add("Msd", "jms_object");
              TRIPLET_MCD_CLASS_STREAM.add("Msd", "jms_stream");
              TRIPLET_MCD_CLASS_TEXT.add("Msd", "jms_text");
              TRIPLET_MCD_CLASS_TEXT_NULL_MSG.add("Msd", "jms_text");
              // The extra msgbody entry has a null value and the null type, which corresponds to
              // the nil msgbody element in MCD_CLASS_TEXT_NULL_MSG.
              TRIPLET_MCD_CLASS_TEXT_NULL_MSG.add("msgbody", null, global::com.ibm.mq.jmqi.system.zrfp.Constants.TYPE_NULL);
        }


        /// <summary>
        /// These names are the same dt texts used as keys and values in the static tables;
        /// STRING_ID is empty because strings carry no dt attribute.
        /// </summary>
        internal   const global::System.String BOOLEAN_ID = "boolean";
        internal   const global::System.String BYTEARRAY_ID = "bin.hex";
        internal   const global::System.String CHAR_ID = "char";
        internal   const global::System.String BYTE_ID = "i1";
        internal   const global::System.String SHORT_ID = "i2";
        internal   const global::System.String INT_ID = "i4";
        internal   const global::System.String INT_GENERIC_ID = "int";
        internal   const global::System.String LONG_ID = "i8";
        internal   const global::System.String FLOAT_ID = "r4";
        internal   const global::System.String DOUBLE_ID = "r8";
        internal   const global::System.String STRING_ID = "";
        /// <summary>
        /// These codes match the case labels in deformatTypedElement and the values stored in
        /// datatypeNameToNumber.
        /// </summary>
        internal   const int RFH2_DT_BOOLEAN = 1;
        internal   const int RFH2_DT_BYTEARRAY = 2;
        internal   const int RFH2_DT_CHAR = 3;
        internal   const int RFH2_DT_I1 = 4;
        internal   const int RFH2_DT_I2 = 5;
        internal   const int RFH2_DT_I4 = 6;
        internal   const int RFH2_DT_I8 = 7;
        /// <summary>
        /// Shares the value 7 with RFH2_DT_I8, so "int" and "i8" both parse as a Long.
        /// </summary>
        internal   const int RFH2_DT_INT = 7;
        internal   const int RFH2_DT_R4 = 8;
        internal   const int RFH2_DT_R8 = 9;
        internal   const int RFH2_DT_STRING = 10;


        /// <summary>
        /// Each string is the text form of the mcd folder whose Msd value matches the triplet of
        /// the same name.
        /// </summary>
        internal   const global::System.String MCD_CLASS_BYTES = "<mcd><Msd>jms_bytes</Msd></mcd>";
        internal   const global::System.String MCD_CLASS_MAP = "<mcd><Msd>jms_map</Msd></mcd>";
        internal   const global::System.String MCD_CLASS_NONE = "<mcd><Msd>jms_none</Msd></mcd>";
        internal   const global::System.String MCD_CLASS_OBJECT = "<mcd><Msd>jms_object</Msd></mcd>";
        internal   const global::System.String MCD_CLASS_STREAM = "<mcd><Msd>jms_stream</Msd></mcd>";
        internal   const global::System.String MCD_CLASS_TEXT = "<mcd><Msd>jms_text</Msd></mcd>";
        /// <summary>
        /// The two null-message forms differ only in the quote character around true;
        /// formatElement's own nil output uses single quotes.
        /// </summary>
        internal   const global::System.String MCD_CLASS_TEXT_NULL_MSG = "<mcd><Msd>jms_text</Msd><msgbody xsi:nil=\"true\"></msgbody></mcd>";
        internal   const global::System.String MCD_CLASS_TEXT_NULL_MSG_SINGLE_QUOTES = "<mcd><Msd>jms_text</Msd><msgbody xsi:nil='true'></msgbody></mcd>";
        internal   const global::System.String NULL_MSG_BODY = "<msgbody xsi:nil=\"true\"></msgbody>";


        /// <summary>
        /// Created and filled by the static constructor; each corresponds to the MCD_CLASS_* string
        /// constant of the same suffix.
        /// </summary>
        internal   static global::com.ibm.mq.jmqi.system.zrfp.Triplet TRIPLET_MCD_CLASS_BYTES;
        internal   static global::com.ibm.mq.jmqi.system.zrfp.Triplet TRIPLET_MCD_CLASS_MAP;
        internal   static global::com.ibm.mq.jmqi.system.zrfp.Triplet TRIPLET_MCD_CLASS_NONE;
        internal   static global::com.ibm.mq.jmqi.system.zrfp.Triplet TRIPLET_MCD_CLASS_OBJECT;
        internal   static global::com.ibm.mq.jmqi.system.zrfp.Triplet TRIPLET_MCD_CLASS_STREAM;
        internal   static global::com.ibm.mq.jmqi.system.zrfp.Triplet TRIPLET_MCD_CLASS_TEXT;
        internal   static global::com.ibm.mq.jmqi.system.zrfp.Triplet TRIPLET_MCD_CLASS_TEXT_NULL_MSG;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void zi()
        {
        }
    }
}
