using System;

using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.client
{
    /// <summary>
    /// The ClientLogRecorder class writes client log and debug events, one line each,<br>
    /// to standard error, standard output or a file.<br>
    /// </summary>
    public sealed class ClientLogRecorder : StandardServiceImpl, LogRecorder, ClientLogConstants
    {
        /// <summary> 
        /// Constructor - create logger with a specified log file<br>
        /// </summary>
        /// <param name="str1">	Name of file into which to dump log<br>
        /// 			"STDERR" => System.err<br>
        /// 			"STDOUT" => System.out<br> </param>
        /// <param name="str2">	Locale to use for formatting Message editions<br> </param>
        public ClientLogRecorder(String str1, String str2)
        {
            paramSettings.put("LOG_FILE", str1);
            paramSettings.put("LOG_LOCALE", str2);
        }

        /// <summary> 
        /// Action taken when a log event is received.<br>
        /// </summary>
        /// <param name="l1">	Cached id</param>
        /// <param name="t">	Thread performing log action</param>
        /// <param name="l2">	Timestamp</param>
        /// <param name="str">	Failure point</param>
        /// <param name="objarr">	Log event details</param>
        public void log(long l1, java.lang.Thread t, long l2, String str, Object[] objarr)
        {
            if (null != fileDump)
            {
                java.lang.StringBuffer stringBuilder = new java.lang.StringBuffer();

                datedate.setTime(l2);

                stringBuilder.append('[');
                stringBuilder = dateformatter.format(datedate, stringBuilder, datefp);
                stringBuilder.append(',');
                stringBuilder.append('<');
                stringBuilder.append(t);
                stringBuilder.append(">,");
                stringBuilder.append(str);
                stringBuilder.append(',');
                msgxlat.format(l1, objarr, stringBuilder, ",\n");
                stringBuilder.append(']');
                fileDump.println(stringBuilder);
            }
        }
        private MsgTranslator msgxlat = null;
        private java.text.FieldPosition datefp = new java.text.FieldPosition(0);
        private java.io.PrintStream fileDump = null;
        private java.text.SimpleDateFormat dateformatter = new java.text.SimpleDateFormat("yyyy/MM/dd HH:mm:ss.SSS");
        private const String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

        /// <summary> 
        /// Constructor - create logger with log file sent to System.err<br>
        /// </summary>
        public ClientLogRecorder()
            : this("STDERR", "")
        {
        }

        /// <summary> 
        /// Called by the framework to signify that log dump data has been through the basic<br>
        /// verification and property extraction stage.  Derived classes are called in the order<br>
        /// in which they have been specified in the corresponding configuration file<br>
        /// </summary>
        /// <param name="p">	Properties set on the command line passed to<br>
        /// 			configure.  Default configuration class retrieves and caches values<br> </param>
        /// <param name="flag">	Whether or not to accept unknown variables<br> </param>
        protected internal override void verify(java.util.Properties p, bool flag)
        {
            base.verify(p, flag);
            if (p.getProperty("LOG_FILE").Length == 0) throw new IllegalParameterException();
        }
        private java.util.Date datedate = new java.util.Date();
        /// <summary> 
        /// Called by the framework to signify that log dump instantiation is desired<br>
        /// </summary>
        /// <exception cref="ServiceStartupException"> Thrown if one or more of the input parameters is not valid<br></exception>
        public override void start()
        {
            base.start();
            try
            {
                String s = getParameter("LOG_FILE");
                if (s.Length != 0)
                {
                    if (s.Equals("STDERR"))
                    {
                        fileDump = java.lang.System.err;
                    }
                    else if (s.Equals("STDOUT"))
                    {
                        fileDump = java.lang.System.@out;
                    }
                    else
                    {
                        try
                        {
                            fileDump = new java.io.PrintStream(new java.io.FileOutputStream(s), true);
                        }
                        catch (Exception)
                        {
                            fileDump = null;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw new ServiceStartupException();
            }
            try
            {
                msgxlat = new MsgTranslator("com.ibm.disthub2.impl.client.ClientMsgs", getParameter("LOG_LOCALE"));
            }
            catch (Exception)
            {
                throw new ServiceStartupException();
            }

        }

        /// <summary> 
        /// Called by the framework to signify that log dump shutdown is desired<br>
        /// </summary>
        /// <exception cref="ServiceNotStartedException"> Thrown if start has not been called previously </exception>
        public override void stop()
        {
            base.stop();
            if (null != fileDump)
            {
                if (fileDump != java.lang.System.err && fileDump != java.lang.System.@out)
                {
                    fileDump.close();
                }
                fileDump = null;
            }
        }
        /// <summary> 
        /// Called by LogController<br>
        /// Action taken when a debug event is received - just calls log<br>
        /// </summary>
        /// <param name="l1">	Cached id</param>
        /// <param name="t">	Thread performing log action</param>
        /// <param name="l2">	Timestamp</param>
        /// <param name="obj">	ID of instance from which logging is being called</param>
        /// <param name="str">	Failure point</param>
        /// <param name="objarr">	Log event details</param>
        public void debug(long l1, java.lang.Thread t, long l2, Object obj, String str, Object[] objarr)
        {
            log(l1, t, l2, str, objarr);
        }
        public void dumpEvents(java.io.OutputStream os)
        { }
        public bool logIt(long l) { return true; }
    }
}
