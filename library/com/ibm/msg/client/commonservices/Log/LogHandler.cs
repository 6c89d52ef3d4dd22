/*
 * Declares a sink for LogRecord objects: publish hands a record over, while flush and close act on
 * the handler as a whole. LogFormatter's getHead and getTail take a handler of this type.
 */
using System;
using com.ibm.msg.client.commonservices.Log;
using java.lang;
using String = System.String;

namespace com.ibm.msg.client.commonservices.Log
{
    public interface LogHandler {
            const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	// Used by SCCS "what" command.
	const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/Log/LogHandler.java";
	void close(); 	// Throws java.lang.SecurityException;
	void flush();
	void publish(LogRecord record);
    }
}
