/*
 * Turns a LogRecord into text. getHead and getTail produce text tied to a LogHandler rather than
 * to any single record.
 */
using System;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.Log;

namespace com.ibm.msg.client.commonservices.Log
{
    public interface LogFormatter {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Used by SCCS "what" command.
        const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/Log/LogFormatter.java";
	/// <summary>
	/// Takes one record and returns its string. There is no handler argument here, so nothing in
	/// the signature ties a formatted record to a particular handler.
	/// </summary>
	String format(LogRecord record);
	String getHead(LogHandler handler);
	String getTail(LogHandler handler);

    }
}
