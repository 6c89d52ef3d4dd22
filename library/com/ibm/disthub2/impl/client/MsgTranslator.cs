/*
 * Turns numeric message ids into text by finding a key in a class-named bundle and then a
 * localized string, and fills in message arguments. The constructor loads both bundles, falling
 * back to the base bundle when the localized lookup fails. format writes into a caller-supplied
 * StringBuffer, first replacing any exception arguments with their translated messages through
 * translateExceptionReason. translateExceptionReason rewrites an embedded brace-delimited reason
 * and recurses into its arguments. Every call shares one MessageFormat instance, which has its
 * pattern re-applied just before each use.
 */
using System;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.client
{
public class MsgTranslator : java.lang.Object
{
    public MsgTranslator(string str1, string str2)
    {
        msgfmt = new java.text.MessageFormat("");
        msgfp = new java.text.FieldPosition(0);
        // The class named by str1 is created reflectively and always supplies the id-to-key
        // mapping, even when a localized bundle is found below.
        msgBundle = (DisthubBundle)java.lang.Class.forName(str1, getCallerId()).newInstance(getCallerId());
        try
        {
            java.util.Locale locale;
            if (str2 != null && str2.Length > 0)
            {
                // The locale string is cut into exactly three parts, so "en_US" gives language
                // "en", country "US" and an empty variant.
                string[] sarr = split(str2, '_', 3);
                locale = new java.util.Locale(sarr[0], sarr[1], sarr[2]);
            }
            else
            {
                locale = java.util.Locale.getDefault();
            }
            msgBundleNLS = java.util.ResourceBundle.getBundle(str1, locale, getCallerId());

            // Returning here skips the fallback, which runs only when the locale or bundle lookup
            // throws.
            return;
        }
        catch (java.lang.Exception)
        {
        }
        // With no localized bundle, strings are read from the same object that maps ids to keys.
        msgBundleNLS = msgBundle;
    }

    public MsgTranslator(string str) : this("com.ibm.disthub2.impl.client.GryphonMsgs", str)
    {
    }

    /// <summary>
    /// Appends to sb: an optional "key"+str prefix, then the formatted message, or the raw
    /// arguments joined by commas when no translation or pattern is used. Exception entries in
    /// objarr are replaced in place.
    /// </summary>
    public virtual void format(long num1, object[] objarr, java.lang.StringBuffer sb, string str)
    {
        string key = null;
        string str3 = null;
        int flag = 0;
        try
        {
            key = msgBundle.getKey(num1);
            str3 = msgBundleNLS.getString(key);
        }
        catch (java.lang.Exception)
        {
        }
        // An id with no key is shown by its number, such as "1234".
        if (key == null)
        {
            key = java.lang.String.valueOf(num1);
        }
        if (str3 == null)
        {
            str3 = key;
        }
        if (str != null)
        {
            sb.append(key);
            sb.append(str);
        }
        // A translation equal to its key counts as untranslated, so only the raw arguments are
        // appended.
        if (!string.Equals(key, str3))
        {
            if ((objarr != null) && (objarr.Length > 0))
            {
                for (int j = 0; j < objarr.Length; j++)
                {
                    if (objarr[j] is System.Exception)
                    {
                        try
                        {
                            string str4 = java.lang.Throwable.instancehelper_getMessage((System.Exception)objarr[j]);
                            // The exception slot now holds a string, which is what the pattern and
                            // the raw-argument output below receive.
                            objarr[j] = translateExceptionReason(str4);
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
                if (str3.IndexOf('{') != -1)
                {
                    try
                    {
                        msgfmt.applyPattern(str3);
                        msgfmt.format(objarr, sb, msgfp);
                        flag = 1;
                    }
                    catch (java.lang.Exception exception2)
                    {
                        // A pattern error is written into the output, and flag stays 0, so the raw
                        // arguments still follow.
                        sb.append(exception2.toString());
                        sb.append('\n');
                    }
                }
                else
                {
                    sb.append(str3);
                    // The text and colon end here. flag stays 0, so the comma-joined arguments are
                    // appended after the colon.
                    sb.append(':');
                }
            }
            else
            {
                sb.append(str3);
                flag = 1;
            }
        }
        if ((flag == 0) && (objarr != null))
        {
            for (int i = 0; i < objarr.Length; i++)
            {
                if (i > 0)
                {
                    sb.append(',');
                }
                if (objarr[i] != null)
                {
                    sb.append(java.lang.Object.instancehelper_toString(objarr[i]));
                }
                else
                {
                    sb.append("null");
                }
            }
        }
    }

    /// <summary>
    /// Always returns exactly paramInt entries. Missing parts are empty, and text after the last
    /// kept part is dropped. For example, split("a_b_c_d", '_', 3) gives ["a","b","c"].
    /// </summary>
    public static string[] split(string paramString, char delim, int paramInt)
    {
        string[] sarr = new string[paramInt];
        int num = 0;
        for (int i = 0; i < paramInt; i++)
        {
            if (num < paramString.Length)
            {
                int length = paramString.IndexOf(delim, num);
                if (length == -1)
                {
                    length = paramString.Length;
                }
                sarr[i] = paramString.Substring(num, length - num);
                num = length + 1;
            }
            else
            {
                sarr[i] = "";
            }
        }
        return sarr;
    }

    /// <summary>
    /// Finds the span from the first '{' through the last "|}" and replaces it with its translated
    /// message. The text before and after the span is kept, so "Failed {..|} now" keeps "Failed "
    /// and " now".
    /// </summary>
    public virtual string translateExceptionReason(string str)
    {
        string str2 = str;
        int index = str.IndexOf('{');
        if (-1 != index)
        {
            int num2 = -1;
            int num3 = str.LastIndexOf("|}", StringComparison.Ordinal);
            if ((num2 != num3) && (index < num3))
            {
                // The slice includes both closing characters, hence the +2.
                var struct2 = new ExceptionBuilder.ExStruct(str.Substring(index, num3 + 2 - index));
                int type = struct2.getType();
                // A type of -1 leaves the input string unchanged.
                if (type != -1)
                {
                    string key = msgBundle.getKey((long)type);
                    string str4 = msgBundleNLS.getString(key);
                    object[] args = struct2.getArgs();
                    if ((args != null) && (args.Length > 0))
                    {
                        string s;
                        int num6;
                        for (int i = 0; i < args.Length; i++)
                        {
                            // Arguments are cast to string, so a non-string argument would throw
                            // here.
                            s = (string)args[i];
                            if (-1 != (num6 = s.IndexOf('{')))
                            {
                                // Any text before the nested brace is dropped, and only the
                                // translated nested reason is kept.
                                args[i] = this.translateExceptionReason(s.Substring(num6));
                            }
                        }
                        java.lang.StringBuffer builder = new java.lang.StringBuffer(str.Substring(0, index));
                        if (str4.IndexOf('{') != -1)
                        {
                            msgfmt.applyPattern(str4);
                            msgfmt.format(args, builder, msgfp);
                        }
                        else
                        {
                            builder.append(str4);
                            builder.append(':');
                            for (int j = 0; j < args.Length; j++)
                            {
                                if (j > 0)
                                {
                                    builder.append(',');
                                }
                                if (args[j] != null)
                                {
                                    builder.append(java.lang.Object.instancehelper_toString(args[j]));
                                }
                                else
                                {
                                    builder.append("null");
                                }
                            }
                        }
                        builder.append(str.Substring(num3 + 2));
                        str2 = builder.toString();
                    }
                    else
                    {
                        str2 = str.Substring(0, index) + str4 + str.Substring(num3 + 2);
                    }
                }
            }
        }
        return str2;
    }

    /// <summary>
    /// Lazily creates one shared CallerID, which is passed to each reflective and bundle lookup
    /// above.
    /// </summary>
    private static ikvm.@internal.CallerID getCallerId()
    {
        if (callerId == null)
        {
            callerId = new CallerIdImpl();
        }
        return callerId;
    }

    private sealed class CallerIdImpl : ikvm.@internal.CallerID
    {
        internal CallerIdImpl()
        {
        }
    }

    // fields
    private DisthubBundle msgBundle;
    private java.util.ResourceBundle msgBundleNLS;
    private java.text.MessageFormat msgfmt;
    private java.text.FieldPosition msgfp;
    private static ikvm.@internal.CallerID callerId;
}
}
