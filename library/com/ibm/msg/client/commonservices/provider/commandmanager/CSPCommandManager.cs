/*
 * Declares a command manager that takes CommandHandler objects under a name, has start and stop
 * calls, and runs Command objects. A Command can be run with a CommandInitiator, which returns
 * nothing, or on its own, which returns a Command.
 */
using System;
using com.ibm.msg.client.commonservices.commandmanager;
using com.ibm.msg.client.commonservices.provider.commandmanager;
using com.ibm.msg.client.commonservices;

namespace com.ibm.msg.client.commonservices.provider.commandmanager
{
    public interface CSPCommandManager {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        // Used by SCCS "what" command.
        const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/provider/commandmanager/CSPCommandManager.java";

	// External Methods
	void addCommandHandler(CommandHandler handler, String name); // throws CSIException;
	/// <summary>
	/// Takes only the handler, not the name it was added with, so the handler object alone
	/// identifies what to remove.
	/// </summary>
	void removeCommandHandler(CommandHandler handler); //throws CSIException;
	void start(); //throws CSIException;
	void stop(); // throws CSIException;

	void runCommand(CommandInitiator initiator, Command command);  // throws Exception;
	/// <summary>
	/// Has the same shape as CommandHandler.handleCommand: it takes a Command and returns a
	/// Command.
	/// </summary>
	Command runCommand(Command command); // throws Exception;
    }
}
