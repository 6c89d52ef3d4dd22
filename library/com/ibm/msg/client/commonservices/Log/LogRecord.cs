/*
 * Declares a mutable log entry. Its message, time in milliseconds, parameters, sequence number,
 * source class name, source method name and thrown exception each have a getter and a matching
 * setter.
 */
using System;
using com.ibm.msg.client.commonservices.Log;
using com.ibm.mq.jmqi.system;

namespace com.ibm.msg.client.commonservices.Log
{
    public interface LogRecord {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Used by SCCS "what" command.
        const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/Log/LogRecord.java";
        String getMessage();
	long getMillis();
	/// <summary>
	/// Parameters travel as one Object array, replaced as a whole through setParameters rather than
	/// added one at a time.
	/// </summary>
	Object[] getParameters();
	/// <summary>
	/// The sequence number and the millisecond time are both long values, set independently of each
	/// other.
	/// </summary>
	long getSequenceNumber();
	String getSourceClassName();
	String getSourceMethodName();
	Exception getThrown();
	void setMessage(String message);
	void setMillis(long millis);
	void setParameters(Object[] args);
	void setSequenceNumber(long sequenceNumber);
	void setSourceClassName(String className);
	void setSourceMethodName(String methodName);
        void setThrown(Exception thrown);

    }
}
