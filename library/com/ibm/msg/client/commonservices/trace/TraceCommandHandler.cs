using System;
namespace com.ibm.msg.client.commonservices.trace
{
    /// <summary>
    /// Handles commands sent to the client. Commands
    /// should have the following parameters:
    /// <ul>
    /// <li> "cmd" - Set to "trc" for commands related to tracing.</li>
    /// </ul>
    /// <P> The following command parameters are required by this command handler:-
    /// <P><H5>Trace"trc"commands <code>setLevel</code> from CommonProviderObject</H5>
    /// <P><dl>
    ///  <dt> Key
    ///  <dt> Value(Mandatory)
    ///  <dt> cmd 
    ///  <dt> trc 
    ///  <dt> trc_st 
    ///  <dt> "on" or "off"
    /// </dl>
    /// <H5>Return Values for Trace"trc"commands <code>setLevel</code> via CommandInfo</H5>
    /// <dl>
    ///  <dt> Key
    ///  <dt>Example Value(Mandatory)
    ///  <dt>trc_rslt
    ///  <dt> One of "on" or "off"
    /// </dl>
    /// </summary>
    public class TraceCommandHandler : java.lang.Object, com.ibm.msg.client.commonservices.provider.commandmanager.CommandHandler, TraceCommandConstants
    {
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/TraceCommandHandler.java";

        public TraceCommandHandler()
        {
        }

        /// <summary>
        /// Only commands whose "cmd" is exactly "trc" (case-sensitive) are acted on. Any other
        /// command is returned untouched, with no state or result set.
        /// </summary>
        public virtual com.ibm.msg.client.commonservices.commandmanager.Command handleCommand(com.ibm.msg.client.commonservices.commandmanager.Command command)
        {
            string commandType = (string)command.parameters.get("cmd");
            //==================================================
            // TRACE COMMANDS
            //==================================================
            if (java.lang.String.instancehelper_equals(commandType, "trc"))
            {
                string onOff = (string)command.parameters.get("trc_st");

                // The "trc_st" value is compared ignoring case, so "On", "ON" and "on" all switch
                // tracing on.
                if (java.lang.String.instancehelper_equalsIgnoreCase(onOff, "on"))
                {
                    Trace.setOn(true);
                }
                else if (java.lang.String.instancehelper_equalsIgnoreCase(onOff, "off"))
                {
                    Trace.setOn(false);
                }
                else
                {
                    // Unknown sub-command in first parameter, mark command as failed.
                    command.setFailed(null);
                    // Return early so that a failed command carries no "trc_rslt" and does not
                    // reach the setState(3) below.
                    return command;
                }
                // Return the actual Tracing value as a result
                command.results.put("trc_rslt", onOff);
                // State 3 is set only on the success path. Failed and non-trace commands never
                // reach it.
                command.setState(3);
            }
            return command;
        }
    }
}
