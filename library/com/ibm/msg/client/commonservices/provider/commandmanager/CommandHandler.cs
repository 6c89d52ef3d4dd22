/*
 * Declares the single callback that turns a Command into a resulting Command.
 * CSPCommandManager.addCommandHandler takes objects of this type together with a name.
 */
using System;
using com.ibm.msg.client.commonservices.commandmanager;
using com.ibm.msg.client.commonservices.provider.commandmanager;

namespace com.ibm.msg.client.commonservices.provider.commandmanager
{
    public interface CommandHandler {
        const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26 (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

	// External method
	Command handleCommand(Command command);   // throws Exception;
    }
}
