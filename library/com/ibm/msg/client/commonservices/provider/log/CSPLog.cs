/*
 * Declares a log provider with initialize and close calls around two logging methods, one taking a
 * HashMap of inserts and one without. Both identify the caller by a source object, a method name,
 * a message key and a message.
 */
using System;
using com.ibm.msg.client.commonservices.provider.log;
using com.ibm.msg.client.commonservices.Log;
using java.util;

namespace com.ibm.msg.client.commonservices.provider.log
{
    public interface CSPLog {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Used by SCCS "what" command.
        const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/provider/log/CSPLog.java";

	void initialize();
	/// <summary>
	/// Inserts are passed as a HashMap rather than a positional array. CSPNLSServices offers both
	/// forms.
	/// </summary>
	void log(Object source, String methodName, String key, String message, 
		HashMap inserts);

	void logNLS(Object source, String methodName, String key, String message);
	void close();
    }
}
