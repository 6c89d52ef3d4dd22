/*
 * Runs an interactive console that reads commands from standard input and creates, alters,
 * displays, copies, moves and deletes administered JMS objects and naming contexts through an
 * AdminService bound to a JNDI provider. main reads flags and calls the constructor, which runs
 * the whole session: load the config file, build and start the service, run commandLoop until END
 * or end of input, then stop JNDI. commandLoop joins continuation lines, Command splits each line
 * into verb, object type, name and name/value pairs, and execCommand hands it to one do-method per
 * verb. All output goes through the shared static writer pw, which must exist before any method
 * prints.
 */
using System;
using java.io;
using java.util;
using javax.jms;
using javax.naming;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.trace;
using StringBuffer = java.lang.StringBuffer;

namespace com.ibm.mq.jms.admin
{
	public class JMSAdmin : java.lang.Object
	{
		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Identifier string that the static constructor writes to trace once, and only when
		/// tracing is on.
		/// </summary>
		private static String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/JMSAdmin.java";

		/// <summary>
		/// Default config file name, used when main gets no -cfg flag; loadConfig tries it first as
		/// given and then under the install path's bin directory.
		/// </summary>
		const String DEF_CONFIG_FILENAME = "JMSAdmin.config";

		/// <summary>
		/// Verb codes that Command assigns from the first token; execCommand tests the same values
		/// as plain literals 0 to 7, so renumbering these means changing those tests as well.
		/// </summary>
		const int VERB_NON = -1;

		const int VERB_END = 0;

		const int VERB_DEF = 1;

		const int VERB_CHG = 2;

		const int VERB_DIS = 3;

		const int VERB_DEL = 4;

		const int VERB_COP = 5;

		const int VERB_MOV = 6;

		const int VERB_ALT = 7;

		/// <summary>
		/// Performs every naming operation; stays null until the interactive constructor builds it
		/// or the protected constructor is given one, and checkServiceActive ends the process if it
		/// is still null or inactive.
		/// </summary>
		AdminService service = null;

		/// <summary>
		/// When true, extra progress messages and the text of caught exceptions are printed along
		/// with the localised error messages.
		/// </summary>
		bool verbose = false;

		/// <summary>
		/// Name of the properties file that the interactive constructor passes to loadConfig; the
		/// protected constructor sets it to a placeholder because it never loads a file.
		/// </summary>
		String cfgFilename = DEF_CONFIG_FILENAME;

		/// <summary>
		/// Initial context factory and provider URL taken from the config; both are required, and
		/// setConfigVariables trims them only after checking that neither is null.
		/// </summary>
		String icf = null;

		String purl = null;

		/// <summary>
		/// Authentication mode passed to AdminService; it keeps "none" unless the config supplies
		/// SECURITY_AUTHENTICATION, whose value is used without trimming.
		/// </summary>
		String auth = "none";

		/// <summary>
		/// User name and password from the config; if either is null and the service reports that
		/// it needs authorization, the constructor prompts for it on standard input.
		/// </summary>
		String userdn = null;

		String userpw = null;

		/// <summary>
		/// Static, so the nested Command class can print parse errors through JMSAdmin.pw; it is
		/// shared by every instance, and the protected constructor replaces it for all of them.
		/// </summary>
		protected internal static PrintWriter pw = null;

		/// <summary>
		/// One reader over standard input, used both for the credential prompts and for the command
		/// loop; commandLoop closes it when the loop ends.
		/// </summary>
		BufferedReader in_ = new BufferedReader(new InputStreamReader(java.lang.System.@in));

		/// <summary>
		/// Properties loaded by loadConfig; the whole set is passed to AdminService in addition to
		/// the values pulled out by setConfigVariables.
		/// </summary>
		Properties config;

		/// <summary>
		/// Names containing this string are treated as patterns by doDisplay; doWildcardDisplay
		/// splits the name only at its first occurrence.
		/// </summary>
		String wildCardCharacter = "*";

		/// <summary>
		/// Clears the shared writer so that the first caller of initializePW builds it.
		/// </summary>
		static JMSAdmin()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.JMSAdmin", "static", "SCCS id", sccsid);
			}

			JMSAdmin.pw = null;
		}

		/// <summary>
		/// Builds the shared writer over standard output at most once. It uses the console.encoding
		/// property only on a Windows Latin code page when a value is set; otherwise it uses the
		/// platform default encoding.
		/// </summary>
		public static void initializePW()
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.JMSAdmin", "initializePW()");
			}

			if (JMSAdmin.pw == null)
			{
				try
				{
					String key = "console.encoding";
					PropertyStore.register(key, "");
					String encoding = PropertyStore.getStringProperty(key);

					if (NLSServices.isWindowsLatinCodepage() && encoding != "" && encoding != null)
					{
						JMSAdmin.pw = new PrintWriter(new OutputStreamWriter(java.lang.System.@out, encoding));
					}
					else
					{
						JMSAdmin.pw = new PrintWriter(new OutputStreamWriter(java.lang.System.@out));
					}
				}
				catch (UnsupportedEncodingException x)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock("com.ibm.mq.jms.admin.JMSAdmin", "initializePW()", x);
					}

					JMSAdmin.pw = new PrintWriter(new OutputStreamWriter(java.lang.System.@out));
				}
			}

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.JMSAdmin", "initializePW()");
			}
		}

		/// <summary>
		/// Copies connection settings out of the loaded properties. If either required key is
		/// missing it prints an error and returns early; by then icf, purl, userdn and userpw have
		/// already been assigned, possibly as null, and auth keeps its previous value.
		/// </summary>
		void setConfigVariables(Properties cfg)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "setConfigVariables(Properties)", cfg);
			}

			icf = cfg.getProperty("INITIAL_CONTEXT_FACTORY");
			purl = cfg.getProperty("PROVIDER_URL");

			String secAuth = cfg.getProperty("SECURITY_AUTHENTICATION");
			userdn = cfg.getProperty("PROVIDER_USERDN");
			userpw = cfg.getProperty("PROVIDER_PASSWORD");

			if (icf == null || purl == null)
			{
				java.lang.Exception ex = new java.lang.Exception(ConfigEnvironment.getMessage("JMSADM4105"));

				pw.println(ex);
				pw.flush();

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "setConfigVariables(Properties)", 1);
				}

				return;
			}

			// Trimming comes after the null check because trimming a null value would throw.
			icf = java.lang.String.instancehelper_trim(icf);
			purl = java.lang.String.instancehelper_trim(purl);

			if (secAuth != null)
			{
				auth = secAuth;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "setConfigVariables(Properties)", 2);
			}
		}

		/// <summary>
		/// Gate run by both constructors: with no service, or a service that reports itself
		/// inactive, it prints an error and ends the process with exit code -1, so code that runs
		/// after it can rely on service being set and active.
		/// </summary>
		void checkServiceActive(AdminService svc)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "checkServiceActive(AdminService)", svc);
			}

			if ((svc == null) || (svc.isActive() == false))
			{
				pw.println(ConfigEnvironment.getMessage("JMSADM4110"));
				pw.flush();
				java.lang.System.exit(-1);
			}
			else
			{
				if (verbose)
				{
					pw.println(ConfigEnvironment.getMessage("JMSADM4003"));
					pw.flush();
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "checkServiceActive(AdminService)");
			}
		}

		/// <summary>
		/// Loads the config file, first from the path as given (relative to the working directory)
		/// and, if that fails, from the bin directory under MQ_JAVA_INSTALL_PATH. For example,
		/// "JMSAdmin.config" becomes &lt;install&gt;/bin/JMSAdmin.config. If both attempts fail it
		/// prints a message and returns without calling setConfigVariables, so icf and purl stay
		/// null.
		/// </summary>
		void loadConfig(String f)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "loadConfig(String)", f);
			}

			config = new Properties();
			try
			{
				config.load(new FileInputStream(f));
			}
			catch (IOException x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "loadConfig(String)", x, 1);
				}

				try
				{
					// Builds the fallback path with the platform file separator so the same lookup
					// works on every operating system.
					String sep = PropertyStore.file_separator;

					String var_ = "MQ_JAVA_INSTALL_PATH";
					PropertyStore.register(var_, "");
					String jmsHome = PropertyStore.getStringProperty(var_);
					String fNew = jmsHome + sep + "bin" + sep + f;

					config.load(new FileInputStream(fNew));
				}
				catch (IOException xNew)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "loadConfig(String)", xNew, 2);
					}

					pw.println(ConfigEnvironment.getMessage("JMSADM4121") + ": " + f);
					if (verbose)
					{
						pw.println("\n" + xNew);
					}
					pw.flush();

					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "loadConfig(String)", 1);
					}

					return;
				}
			}

			// Reached only after one of the two loads succeeded.
			setConfigVariables(config);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "loadConfig(String)", 2);
			}
		}

		/// <summary>
		/// Reads and runs commands until END or end of input, then closes standard input and prints
		/// the exit message. The prompt shows the service's current context path, and each command
		/// may span several physical lines.
		/// </summary>
		void commandLoop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "commandLoop()");
			}

			// carryOn drops to 0 on end of input or when execCommand returns false, which ends the
			// loop once the current command has been handled.
			int carryOn = 1;
			int cmdCnt = 1;

			if (verbose)
			{
				pw.println("\n" + ConfigEnvironment.getMessage("JMSADM4085") + "\n");
			}
			pw.flush();

			while (true)
			{
				if (carryOn == 0)
				{
					break;
				}

				pw.print(service.getPathString() + "> ");
				pw.flush();

				// Collects one logical command. Each piece is appended with a leading space, so
				// "DEF Q(a) +" followed by "QUEUE(b)" becomes " DEF Q(a)  QUEUE(b)" after the + is
				// removed.
				StringBuffer cmdBuffer = new StringBuffer();
				try
				{
					int firstTime = 1;

					while (true)
					{
						if (firstTime == 0)
						{
							break;
						}

						String inputLine = in_.readLine();

						if (inputLine != null)
						{
							// An empty line ends the command, so a blank line typed in the middle
							// of a continuation still runs whatever has been collected so far.
							if (java.lang.String.instancehelper_length(inputLine) == 0)
							{
								firstTime = 0;
							}
							else if (java.lang.String.instancehelper_charAt(inputLine, 0) == '*' || java.lang.String.instancehelper_charAt(inputLine, 0) == '#' || java.lang.String.instancehelper_charAt(inputLine, 0) == '/')
							{
								//  Ignore commented line
								inputLine = "";
								// A comment line also ends a continuation, so the text gathered
								// before it runs as the command.
								firstTime = 0;
							}
							else if (java.lang.String.instancehelper_charAt(inputLine, (java.lang.String.instancehelper_length(inputLine) - 1)) != '+')
							{
								firstTime = 0;
							}
							else
							{
								inputLine = java.lang.String.instancehelper_substring(inputLine, 0, java.lang.String.instancehelper_length(inputLine) - 1);
							}

							if (java.lang.String.instancehelper_length(inputLine) > 0)
							{
								cmdBuffer.append(" " + inputLine);
							}
						}
						else
						{
							//  End of input
							firstTime = 0;
							// On end of input the command gathered so far still runs below before
							// the outer loop stops.
							carryOn = 0;
						}
					}
				}
				catch (IOException x)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "commandLoop()", x, 1);
					}

					// After a read error the partly gathered text is still passed on below.
					pw.println(ConfigEnvironment.getMessage("JMSADM4086") + ": " + x);
					pw.flush();
				}

				String cmd = cmdBuffer.ToString();
				// Only non-empty text reaches execCommand; an empty command just prints a blank
				// line.
				if (java.lang.String.instancehelper_length(cmd) > 0)
				{
					cmdCnt++;
					if (!execCommand(cmd))
					{
						carryOn = 0;
					}
				}
				else
				{
					pw.println("");
				}
			}

			// Standard input is closed here, so the loop cannot be restarted on this instance.
			try
			{
				in_.close();
				pw.flush();
			}
			catch (IOException x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "commandLoop()", x, 2);
				}

				if (verbose)
				{
					pw.println(ConfigEnvironment.getMessage("JMSADM4008") + ": " + x);
					pw.flush();
				}
			}

			exitMessage();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "commandLoop()");
			}
		}

		/// <summary>
		/// Parses one command line and dispatches on its verb. It returns false only for a bare
		/// END, which stops commandLoop; every other command, including a failed one, returns true,
		/// and each call ends by printing a blank line. Object type -2 means a naming context
		/// (CTX), and an argument count of -1 means Command rejected the syntax.
		/// </summary>
		protected internal virtual bool execCommand(String cmdLine)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "execCommand(String)", cmdLine);
			}

			int carryOn = 1;

			Command com = new Command(this, cmdLine);

			// A syntax error reported by Command gets one generic message here instead of being
			// dispatched.
			if (com.getArgCount() == -1)
			{
				pw.println(ConfigEnvironment.getMessage("JMSADM4120"));
				pw.flush();
			}
			else
			{
				int verb = com.getVerb();

				if (verb == 0)
				{
					//   End
					if ((com.getObjType() == -1) && (com.getObjName() == null))
					{
						carryOn = 0;
					}
					else
					{
						pw.println(ConfigEnvironment.getMessage("JMSADM4120"));
					}
					pw.flush();
				}
				else if (verb == 1)
				{
					//   Define
					doDefine(com);
				}
				else if (verb == 7)
				{
					//   Alter
					doAlter(com);
				}
				else if (verb == 2)
				{
					//   Change context
					if (com.getObjType() == -2)
					{
						String ctxName = com.getObjName();

						try
						{
							service.chContext(ctxName);
						}
						catch (Exception x)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "execCommand(String)", x);
							}

							pw.println(ConfigEnvironment.getMessage("JMSADM4097"));
							pw.flush();
						}
					}
					else
					{
						pw.println(ConfigEnvironment.getMessage("JMSADM4120"));
						pw.flush();
					}
				}
				else if (verb == 3)
				{
					//   Display
					if (com.getObjType() == -2)
					{
						// DISPLAY CTX with no name lists the current context; naming a context
						// here is rejected.
						if (com.getObjName() == null && com.getArgCount() == 0)
						{
							doDisplayCtx();
						}
						else
						{
							pw.println(ConfigEnvironment.getMessage("JMSADM4120"));
						}
					}
					else if (com.getArgCount() == -1)
					{
						pw.println(ConfigEnvironment.getMessage("JMSADM4120"));
					}
					else
					{
						doDisplay(com);
					}
				}
				else if (verb == 4)
				{
					//   Delete
					if (com.getObjType() == -2)
					{
						doDeleteCtx(com.getObjName());
					}
					else
					{
						doDelete(com);
					}
				}
				else if (verb == 5)
				{
					//   Copy
					doCopy(com);
				}
				else if (verb == 6)
				{
					//   Move
					doMove(com);
				}
				else
				{
					// An unrecognised verb prints its text. A line with a parenthesis mismatch has
					// already had its message printed by Command and leaves the verb text null, so
					// nothing more is printed here.
					if (com.getVerbString() != null)
					{
						pw.println(ConfigEnvironment.getMessage("JMSADM4087") + ": " + com.getVerbString());
					}
				}
			}

			pw.println("");
			pw.flush();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "execCommand(String)", java.lang.Boolean.valueOf(carryOn != 0));
			}

			return (carryOn != 0);
		}

		/// <summary>
		/// Prints the closing message once the command loop has finished.
		/// </summary>
		void exitMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "exitMessage()");
			}

			pw.println(ConfigEnvironment.getMessage("JMSADM4001") + "\n");
			pw.flush();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "exitMessage()");
			}
		}

		/// <summary>
		/// Creates a context for type CTX. For any other type it builds an AdminObject from the
		/// command's name/value pairs and binds it under the object name. An argument with an empty
		/// value is left out, and a bare word with no parentheses is stored with the literal value
		/// "&lt;null&gt;".
		/// </summary>
		void doDefine(Command com)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDefine(Command)", com);
			}

			if (com.getObjType() == -2)
			{
				//   Create context
				String ctxName = com.getObjName();

				try
				{
					service.mkContext(ctxName);
				}
				catch (Exception x)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDefine(Command)", x, 1);
					}

					pw.println(ConfigEnvironment.getMessage("JMSADM4111"));
					if (verbose)
					{
						pw.println("\n" + x);
					}
					pw.flush();
				}
			}
			else
			{
				//   Define admin object
				HashMap props = new HashMap();

				int numArgs = com.getArgCount();

				int i = 0;
				while (true)
				{
					if (i >= numArgs)
					{
						break;
					}

					//  For proper long names, set the name and value as returned
					//  by the commandline parser.
					if (com.getArgValue(i) != null)
					{
						if (java.lang.String.instancehelper_length(com.getArgValue(i)) > 0)
						{
							props.put(com.getArgName(i), com.getArgValue(i));
						}
					}
					else
					{
						props.put(com.getArgName(i), "<null>");
					}

					i++;
				}

				//  create AdminObject from unbound props
				AdminObject ao = new AdminObject(com.getObjType(), props);

				if (ao.errorRaised())
				{
					//  return error message to user
					pw.println(ConfigEnvironment.getMessage("JMSADM4112"));
					pw.flush();

					// Error types 0, 1, 3, 4 and 5 each add a specific message to the general one;
					// any other type prints the general message only.
					int errType = ao.getErrorType();

					switch (errType)
					{
						case 0:
							pw.println(ConfigEnvironment.getMessage("JMSADM4129", ao.getErrorString1()));
							pw.flush();
							break;
						case 1:
							pw.println(ConfigEnvironment.getMessage("JMSADM4125", ao.getErrorString1(), ao.getErrorString2()));
							pw.flush();
							break;
						case 3:
							pw.println(ConfigEnvironment.getMessage("JMSADM4127") + ": " + ao.getErrorString1());
							pw.flush();
							break;
						case 4:
							pw.println(ConfigEnvironment.getMessage("JMSADM4128", ao.getErrorString1(), ao.getErrorString2()));
							pw.flush();
							break;
						case 5:
							//  No longname available for param, pass on admin's error message
							pw.println(ao.getErrorString1());
							pw.flush();
							break;
					}

					// Clears the error state before the object is dropped.
					ao.resetError();
				}
				else
				{
					try
					{
						// bind adds a new name; failures, such as a name the service will not
						// accept, are reported with one generic message.
						service.bind(com.getObjName(), ao);
					}
					catch (Exception x)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDefine(Command)", x, 2);
						}

						pw.println(ConfigEnvironment.getMessage("JMSADM4113"));
						if (verbose)
						{
							pw.println("\n" + x);
						}
						pw.flush();
					}
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDefine(Command)");
			}
		}

		/// <summary>
		/// Changes an existing object by reading it, editing its property map and binding a newly
		/// built AdminObject under the same name with rebind. Connection factories first lose the
		/// properties that do not apply to their current TRANSPORT. HOSTNAME and PORT are folded
		/// into an existing CONNECTIONNAMELIST instead of being stored on their own.
		/// </summary>
		void doAlter(Command com)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "doAlter(Command)", com);
			}

			int type = com.getObjType();
			String objName = com.getObjName();
			AdminObject ao = null;

			//  Must have object name
			if (objName == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doAlter(Command)", 1);
				}
				return;
			}

			//  Must exist
			try
			{
				// A lookup that throws and a lookup that returns null both end in the "not found"
				// message below.
				ao = service.get(objName);
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doAlter(Command)", x, 1);
				}

				if (verbose)
				{
					pw.println(ConfigEnvironment.getMessage("JMSADM4008") + ": " + x);
					pw.flush();
				}
			}

			if (ao == null)
			{
				pw.println(ConfigEnvironment.getMessage("JMSADM4096"));
				pw.flush();

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doAlter(Command)", 2);
				}

				return;
			}

			//  Must be right type
			if (!objectTypeMatch(type, ao.getType()))
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doAlter(Command)", 3);
				}

				return;
			}

			//  Update already existing admin object with values provided
			Map props = ao.getProperties();

			//  Is connection factory and has been previously set for client transport
			if (isConnectionFactoryObject(ao))
			{
				// Clean-up by current transport: BIND drops both client and direct properties, and
				// CLIENT drops only direct ones.
				if (props.get("TRANSPORT") != null)
				{
					if (java.lang.Object.instancehelper_equals(props.get("TRANSPORT"), "BIND"))
					{
						//  Clear Client props
						removeClientProperties(props);
						removeDirectProperties(props);
					}
					if (java.lang.Object.instancehelper_equals(props.get("TRANSPORT"), "CLIENT"))
					{
						//  Clear Direct properties but not Client properties
						removeDirectProperties(props);
					}
				}
			}

			//  Which TRANSPORT originally
			String origTransport = null;
			// The transport is recorded before the edits so it can be compared with the value
			// after them.
			if (props.get("TRANSPORT") != null)
			{
				origTransport = java.lang.String.instancehelper_toUpperCase(java.lang.Object.instancehelper_toString(props.get("TRANSPORT")));
			}

			// Becomes 1 once this command sets CONNECTIONNAMELIST; after that, HOSTNAME and PORT
			// fall through to the plain put below instead of rewriting the list.
			int hostDone = 0;

			int numArgs = com.getArgCount();

			int i = 0;
			while (true)
			{
				if (i >= numArgs)
				{
					break;
				}

				// A bare argument name with no value removes that property, once its name has been
				// turned into the long form.
				if (com.getArgValue(i) == null)
				{
					//  Remove property
					String pName = toLongName(com.getArgName(i));
					if (pName != null)
					{
						props.remove(pName);
					}
					else
					{
						pw.println(ConfigEnvironment.getMessage("JMSADM4125", java.lang.Object.instancehelper_getClass(ao.getObject()).getName(), com.getArgName(i)));
						pw.flush();
					}
				}
				else
				{
					String pName = com.getArgName(i);
					String pValue = com.getArgValue(i);

					//  Get long name
					String longName = toLongName(pName);
					if (longName == null)
					{
						pw.println(ConfigEnvironment.getMessage("JMSADM4125", java.lang.Object.instancehelper_getClass(ao.getObject()).getName(), pName));
						pw.flush();
					}
					else if (java.lang.String.instancehelper_equalsIgnoreCase(longName, "HOSTNAME") && hostDone == 0)
					{
						//  Modifying HOSTNAME
						String conn = (String) props.get("CONNECTIONNAMELIST");

						if (conn != null)
						{
							int openBrace = java.lang.String.instancehelper_indexOf(conn, '(');

							// Holds the character searched for: first '(' and, when there is none,
							// ','.
							int parenCntr = '(';

							if (openBrace == -1)
							{
								if (java.lang.String.instancehelper_length(conn) > 0)
								{
									parenCntr = ',';

									openBrace = java.lang.String.instancehelper_indexOf(conn, parenCntr);

									if (openBrace != -1)
									{
										//  Get port
										conn = java.lang.String.instancehelper_substring(conn, openBrace);
									}
									else
									{
										conn = "";
									}
								}
								else
								{
									conn = "";
								}
							}
							else
							{
								//  Get port string
								conn = java.lang.String.instancehelper_substring(conn, openBrace);
							}

							if (pValue != null && java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(pValue)) != 0 && !java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(pValue), "()") && !java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(pValue), ","))
							{
								//  HOSTNAME was an entire ConnectionName
								props.put("CONNECTIONNAMELIST", pValue + conn);
							}
						}
						else
						{
							props.put(longName, pValue);
						}
					}
					else if (java.lang.String.instancehelper_equalsIgnoreCase(longName, "PORT") && hostDone == 0)
					{
						//  Get current host string
						String conn = (String) props.get("CONNECTIONNAMELIST");

						if (conn != null)
						{
							int openBrace = java.lang.String.instancehelper_indexOf(conn, '(');
							int closeBrace = java.lang.String.instancehelper_indexOf(conn, ')');

							String h;
							String p;
							if (openBrace == -1)
							{
								int comma = java.lang.String.instancehelper_indexOf(conn, ',');
								if (comma == -1)
								{
									comma = java.lang.String.instancehelper_length(conn);
								}
								h = java.lang.String.instancehelper_substring(conn, 0, comma) + "(";
								p = ")" + java.lang.String.instancehelper_substring(conn, comma);
							}
							else
							{
								h = java.lang.String.instancehelper_substring(conn, 0, openBrace + 1);
								p = java.lang.String.instancehelper_substring(conn, closeBrace);
							}

							String f = h + pValue + p;
							props.put("CONNECTIONNAMELIST", f);
						}
						else
						{
							props.put(longName, pValue);
						}
					}
					else
					{
						//  If changing ConnectionName set flag so that HOSTNAME and PORT
						//  are then later ignored if provided.
						if (java.lang.String.instancehelper_equalsIgnoreCase(longName, "CONNECTIONNAMELIST"))
						{
							hostDone = 1;
						}

						// Any other recognised property is stored under its long name, replacing
						// an earlier value.
						props.put(longName, pValue);
					}
				}

				i++;
			}

			//  Remove VERSION
			props.remove("VERSION");

			//  Get new value of TRANSPORT if there is one
			String newTransport = null;
			if (props.get("TRANSPORT") != null)
			{
				newTransport = java.lang.String.instancehelper_toUpperCase(java.lang.Object.instancehelper_toString(props.get("TRANSPORT")));
			}

			// Clean-up when switching to BIND: from CLIENT or DIRECT both client and direct
			// properties go, and from DIRECTHTTP only client properties go.
			if (isConnectionFactoryObject(ao))
			{
				//  Get rid of unwanted properties for different transport types
				if (java.lang.String.instancehelper_equals(origTransport, "CLIENT") && java.lang.String.instancehelper_equals(newTransport, "BIND"))
				{
					//  Clear Client props
					removeClientProperties(props);
					removeDirectProperties(props);
				}
				if (java.lang.String.instancehelper_equals(origTransport, "DIRECT") && java.lang.String.instancehelper_equals(newTransport, "BIND"))
				{
					//  Clear Client props
					removeClientProperties(props);
					removeDirectProperties(props);
				}
				if (java.lang.String.instancehelper_equals(origTransport, "DIRECTHTTP") && java.lang.String.instancehelper_equals(newTransport, "BIND"))
				{
					//  Clear Client props
					removeClientProperties(props);
				}
			}

			//  create new AdminObject
			AdminObject newAO = new AdminObject(com.getObjType(), props);

			if (newAO.errorRaised())
			{
				//  return error message to user
				pw.println(ConfigEnvironment.getMessage("JMSADM4112"));
				pw.flush();

				int errType = newAO.getErrorType();

				// Unlike doDefine, error type 5 gets no extra message here.
				switch (errType)
				{
					case 0:
						pw.println(ConfigEnvironment.getMessage("JMSADM4129", newAO.getErrorString1()));
						pw.flush();
						break;
					case 1:
						pw.println(ConfigEnvironment.getMessage("JMSADM4125", newAO.getErrorString1(), newAO.getErrorString2()));
						pw.flush();
						break;
					case 3:
						pw.println(ConfigEnvironment.getMessage("JMSADM4127") + ": " + newAO.getErrorString1());
						pw.flush();
						break;
					case 4:
						pw.println(ConfigEnvironment.getMessage("JMSADM4128", newAO.getErrorString1(), newAO.getErrorString2()));
						pw.flush();
						break;
				}

				newAO.resetError();
			}
			else
			{
				//  rebind admin
				try
				{
					// rebind replaces the existing binding in place.
					service.rebind(com.getObjName(), newAO);
				}
				catch (Exception x)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doAlter(Command)", x, 2);
					}

					pw.println(ConfigEnvironment.getMessage("JMSADM4113"));
					if (verbose)
					{
						pw.println("\n" + x);
					}
					pw.flush();
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doAlter(Command)", 4);
			}
		}

		/// <summary>
		/// Lists the current context. getContents returns a flat vector of pairs, with the class
		/// name at even positions and the bound name right after it, which is why the loop skips an
		/// extra element each pass. Each entry is marked by the suffix of its class name as a
		/// context "[D]", an administered object " a ", or anything else, and totals for each group
		/// are printed at the end.
		/// </summary>
		void doDisplayCtx()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplayCtx()");
			}

			//   Display context contents
			int numCxf = 0;
			int numQCF = 0;
			int numCtx = 0;

			pw.print("\n  " + ConfigEnvironment.getMessage("JMSADM4089", service.getPathString()));
			pw.flush();

			try
			{
				Vector contents = service.getContents();

				for (int i = 0; i < contents.size(); i++)
				{
					String className = (String) contents.elementAt(i);
					String type = null;

					if (java.lang.String.instancehelper_endsWith(className, "Context") || java.lang.String.instancehelper_endsWith(className, "ContextImpl") || java.lang.String.instancehelper_endsWith(className, "LDAPCtx"))
					{
						type = "[D]";
						numCtx = numCtx + 1;
					}
					else if (java.lang.String.instancehelper_endsWith(className, "MQQueueConnectionFactory") || java.lang.String.instancehelper_endsWith(className, "MQTopicConnectionFactory") || java.lang.String.instancehelper_endsWith(className, "MQQueue") || java.lang.String.instancehelper_endsWith(className, "MQTopic") || java.lang.String.instancehelper_endsWith(className, "MQXAQueueConnectionFactory") || java.lang.String.instancehelper_endsWith(className, "MQXATopicConnectionFactory") || java.lang.String.instancehelper_endsWith(className, "JMSWrapXAQueueConnectionFactory") || java.lang.String.instancehelper_endsWith(className, "JMSWrapXATopicConnectionFactory") || java.lang.String.instancehelper_endsWith(className, "MQXAConnectionFactory") || java.lang.String.instancehelper_endsWith(className, "MQConnectionFactory"))
					{
						type = " a ";
						numQCF = numQCF + 1;
					}
					else
					{
						type = "   ";
						numCxf = numCxf + 1;
					}

					// The bound name is padded to 25 characters with trailing spaces so the class
					// names line up; longer names are printed as they are.
					String name = (String) contents.elementAt(i + 1);

					name = padToLength(name, 25, ' ');

					if (i == 0)
					{
						pw.print("\n");
					}
					pw.print("\n  " + type + " " + name + " " + className);
					pw.flush();

					i = i + 1;
				}
				pw.println("\n\n  " + (numCtx + numQCF + numCxf) + " " + ConfigEnvironment.getMessage("JMSADM4098"));
				pw.println("    " + numCtx + " " + ConfigEnvironment.getMessage("JMSADM4099"));
				pw.println("    " + (numQCF + numCxf) + " " + ConfigEnvironment.getMessage("JMSADM4100") + ", " + numQCF + " " + ConfigEnvironment.getMessage("JMSADM4101"));
				pw.flush();
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplayCtx()", x);
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplayCtx()");
			}
		}

		/// <summary>
		/// Shows one object's properties, sorted by key, one "KEY(value)" per line. A name
		/// containing the wildcard is first looked up as a literal name; only when that lookup
		/// throws does the command become a wildcard listing. Otherwise the single-object path
		/// runs.
		/// </summary>
		void doDisplay(Command com)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplay(Command)", com);
			}

			int type = com.getObjType();
			String objName = com.getObjName();
			AdminObject ao = null;

			//  Must have object name
			if (objName == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplay(Command)", 1);
				}

				return;
			}

			//  If has wildcard then use different method
			if (java.lang.String.instancehelper_indexOf(objName, wildCardCharacter) != -1)
			{
				//  First get and catch error if no wildcard prefix/suffix
				try
				{
					service.get(objName);
				}
				catch (Exception x)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplay(Command)", x, 1);
					}

					//  Do wildcard search
					doWildcardDisplay(com);

					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplay(Command)", 2);
					}

					return;
				}
			}

			//  Must exist
			try
			{
				// A JMSException shows the service's own message; any other failure shows the
				// generic "not found" message.
				ao = service.get(objName);
			}
			catch (JMSException x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplay(Command)", x, 2);
				}

				pw.println(java.lang.Throwable.instancehelper_getMessage(x));
				pw.flush();
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplay(Command)", x, 3);
				}

				pw.println(ConfigEnvironment.getMessage("JMSADM4096"));
				if (verbose)
				{
					pw.println("\n" + x);
				}
				pw.flush();
			}

			if (ao == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplay(Command)", 3);
				}

				return;
			}

			//  Must be right type
			if (!objectTypeMatch(type, ao.getType()))
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplay(Command)", 4);
				}

				return;
			}

			Map props = ao.getProperties();

			//  Is connection factory and has been previously set for client transport
			if (isConnectionFactoryObject(ao))
			{
				//  Clear out properties not relevant
				if (props.get("TRANSPORT") != null)
				{
					if (java.lang.Object.instancehelper_equals(props.get("TRANSPORT"), "BIND"))
					{
						//  Clear out Client properties and Direct properties. 
						removeClientProperties(props);
						removeDirectProperties(props);
					}
					if (java.lang.Object.instancehelper_equals(props.get("TRANSPORT"), "CLIENT"))
					{
						//  Clear Direct props
						removeDirectProperties(props);
					}
				}
			}

			//   Sorted Map with all admin object properties
			TreeMap oprops = new TreeMap();

			Iterator iter = props.entrySet().iterator();
			while (iter.hasNext())
			{
				Map.Entry thisEntry = (Map.Entry) iter.next();
				oprops.put(thisEntry.getKey(), thisEntry.getValue());
			}

			iter = ((SortedMap) oprops).keySet().iterator();
			while (iter.hasNext())
			{
				String key = (String) iter.next();

				pw.println("");
				pw.flush();

				//  Get the value
				Object val = oprops.get(key);

				if (val != null)
				{
					// Values are cast to String; a null value prints "(*error*)" in place of the
					// value.
					pw.print("    " + key + "(" + (String) val + ")");
				}
				else
				{
					pw.print("    " + key + "(*error*)");
				}
				pw.flush();
			}
			pw.println("");
			pw.flush();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDisplay(Command)", 5);
			}
		}

		/// <summary>
		/// Removes a context and turns the exception type into a specific message: not empty, no
		/// such context, or any other failure.
		/// </summary>
		void doDeleteCtx(String ctxName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDeleteCtx(String)", ctxName);
			}

			try
			{
				service.rmContext(ctxName);
			}

			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDeleteCtx(String)", x);
				}

				if (x is ContextNotEmptyException)
				{
					//   Context not empty
					pw.println(ConfigEnvironment.getMessage("JMSADM4009"));
					if (verbose)
					{
						pw.println("\n" + x);
					}
					pw.flush();
				}
				else if (x is InvalidNameException)
				{
					//   No such context
					pw.println(ConfigEnvironment.getMessage("JMSADM4115"));
					if (verbose)
					{
						pw.println("\n" + x);
					}
					pw.flush();
				}
				else
				{
					//   Others
					pw.println(ConfigEnvironment.getMessage("JMSADM4130"));
					if (verbose)
					{
						pw.println("\n" + x);
					}
					pw.flush();
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDeleteCtx(String)");
			}
		}

		/// <summary>
		/// Unbinds an object after checking that it exists and that its type matches the command. A
		/// JMSException from the lookup is printed in full and any other exception prints the "not
		/// found" message. A lookup that returns null without throwing ends the method with no
		/// message.
		/// </summary>
		void doDelete(Command com)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDelete(Command)", com);
			}

			int type = com.getObjType();
			String objName = com.getObjName();
			AdminObject ao = null;

			//  Must exist
			try
			{
				ao = service.get(objName);
			}
			catch (JMSException x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDelete(Command)", x, 1);
				}

				pw.println("\n" + x);
				pw.flush();
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDelete(Command)", x, 2);
				}

				pw.println(ConfigEnvironment.getMessage("JMSADM4096"));
				if (verbose)
				{
					pw.println("\n" + x);
				}
				pw.flush();
			}

			if (ao != null)
			{
				//  Must be right type
				if (!objectTypeMatch(type, ao.getType()))
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDelete(Command)", 1);
					}
					return;
				}

				try
				{
					service.unbind(objName);
				}
				catch (Exception x)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDelete(Command)", x, 3);
					}

					pw.println(ConfigEnvironment.getMessage("JMSADM4096"));
					if (verbose)
					{
						pw.println("\n" + x);
					}
					pw.flush();
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doDelete(Command)", 2);
			}
		}

		/// <summary>
		/// Binds the existing object under a second name given as the target argument; the original
		/// binding stays. Command has already required the target to have the same type as the
		/// source and a non-empty name.
		/// </summary>
		void doCopy(Command com)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "doCopy(Command)", com);
			}

			int type = com.getObjType();
			String objName = com.getObjName();
			AdminObject ao = null;

			//  Must have object name
			if (objName == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doCopy(Command)", 1);
				}

				return;
			}

			//  Must exist
			try
			{
				// Lookup exceptions are only traced; the null check below then reports "not
				// found".
				ao = service.get(objName);
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doCopy(Command)", x, 1);
				}
			}

			if (ao == null)
			{
				pw.println(ConfigEnvironment.getMessage("JMSADM4096"));
				pw.flush();

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doCopy(Command)", 2);
				}

				return;
			}

			//  Must be right type
			if (!objectTypeMatch(type, ao.getType()))
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doCopy(Command)", 3);
				}

				return;
			}

			try
			{
				// Argument 0 holds the target name, the value in the target's parentheses.
				service.bind(com.getArgValue(0), ao);
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doCopy(Command)", x, 2);
				}

				pw.println(ConfigEnvironment.getMessage("JMSADM4113"));
				if (verbose)
				{
					pw.println("\n" + x);
				}
				pw.flush();
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doCopy(Command)", 4);
			}
		}

		/// <summary>
		/// Moves an object by binding it under the target name and then unbinding the source name.
		/// A failed bind returns before the unbind, so the original name stays; a failed unbind
		/// leaves the object bound under both names and prints its own message.
		/// </summary>
		void doMove(Command com)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "doMove(Command)", com);
			}

			int type = com.getObjType();
			String objName = com.getObjName();
			AdminObject ao = null;

			//  Must have object name
			if (objName == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doMove(Command)", 1);
				}

				return;
			}

			//  Must exist
			try
			{
				ao = service.get(objName);
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doMove(Command)", x, 1);
				}
			}

			if (ao == null)
			{
				pw.println(ConfigEnvironment.getMessage("JMSADM4096"));
				pw.flush();

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doMove(Command)", 2);
				}

				return;
			}

			//  Must be right type
			if (!objectTypeMatch(type, ao.getType()))
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doMove(Command)", 3);
				}

				return;
			}

			//  First bind to new name
			try
			{
				service.bind(com.getArgValue(0), ao);
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doMove(Command)", x, 2);
				}

				pw.println(ConfigEnvironment.getMessage("JMSADM4113"));
				if (verbose)
				{
					pw.println("\n" + x);
				}
				pw.flush();

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doMove(Command)", 4);
				}

				return;
			}

			try
			{
				service.unbind(objName);
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doMove(Command)", x, 3);
				}

				pw.println(ConfigEnvironment.getMessage("JMSADM4122"));
				if (verbose)
				{
					pw.println("\n" + x);
				}
				pw.flush();
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doMove(Command)", 5);
			}
		}

		/// <summary>
		/// Compares the type asked for in the command with the stored object's type, both using
		/// Command's numeric codes, and prints the mismatch message itself so callers can just
		/// return.
		/// </summary>
		bool objectTypeMatch(int ot1, int ot2)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "objectTypeMatch(int,int)", java.lang.Integer.valueOf(ot1), java.lang.Integer.valueOf(ot2));
			}

			int match = (ot1 == ot2) ? 1 : 0;

			if (match == 0)
			{
				pw.println(ConfigEnvironment.getMessage("JMSADM4131"));
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "objectTypeMatch(int,int)", java.lang.Boolean.valueOf(match != 0));
			}

			return (match != 0);
		}

		/// <summary>
		/// Returns true when the name of the object's BAO contains QCF, TCF or CF. Any exception,
		/// such as a failed cast or a null BAO object, gives false, so the transport clean-up is
		/// then skipped.
		/// </summary>
		bool isConnectionFactoryObject(AdminObject ao)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "isConnectionFactoryObject(AdminObject)", ao);
			}

			try
			{
				BAO baoObject = (BAO) ao.getBAOObject();

				if (java.lang.String.instancehelper_indexOf(baoObject.name(), "QCF") != -1 || java.lang.String.instancehelper_indexOf(baoObject.name(), "TCF") != -1 || java.lang.String.instancehelper_indexOf(baoObject.name(), "CF") != -1)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "isConnectionFactoryObject(AdminObject)", java.lang.Boolean.valueOf(true), 1);
					}

					return true;
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "isConnectionFactoryObject(AdminObject)", java.lang.Boolean.valueOf(false), 2);
					}

					return false;
				}
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "isConnectionFactoryObject(AdminObject)", x);
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "isConnectionFactoryObject(AdminObject)", java.lang.Boolean.valueOf(false), 3);
			}

			return false;
		}

		/// <summary>
		/// Deletes the client-connection keys from the map in place; keys that are not present are
		/// ignored.
		/// </summary>
		void removeClientProperties(Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "removeClientProperties(Hashtable)", props);
			}

			props.remove("HOSTNAME");
			props.remove("CHANNEL");
			props.remove("RECEXIT");
			props.remove("RECEXITINIT");
			props.remove("SECEXIT");
			props.remove("SECEXITINIT");
			props.remove("SENDEXIT");
			props.remove("SENDEXITINIT");
			props.remove("SSLCIPHERSUITE");
			props.remove("SSLCRL");
			props.remove("SSLPEERNAME");
			props.remove("SENDEXIT");
			props.remove("SSLPEERNAME");
			props.remove("PORT");
			props.remove("CCSID");
			props.remove("LOCALADDRESS");
			props.remove("SSLRESETCOUNT");
			props.remove("SSLFIPSREQUIRED");
			props.remove("CCDTURL");
			props.remove("CLIENTRECONNECTOPTIONS");
			props.remove("CONNECTIONNAMELIST");
			props.remove("CLIENTRECONNECTTIMEOUT");

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "removeClientProperties(Hashtable)");
			}
		}

		/// <summary>
		/// Deletes the keys that apply only to direct transports from the map in place; keys that
		/// are not present are ignored.
		/// </summary>
		void removeDirectProperties(Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "removeDirectProperties(Hashtable)", props);
			}

			props.remove("MULTICAST");
			props.remove("PROXYHOSTNAME");
			props.remove("PROXYPORT");
			props.remove("DIRECTAUTH");
			props.remove("MAXBUFFSIZE");

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "removeDirectProperties(Hashtable)");
			}
		}

		/// <summary>
		/// Passes the name to AP.getLongName; doAlter treats a null result as an unknown property
		/// name.
		/// </summary>
		String toLongName(String s)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "toLongName(String)", s);
			}

			String ln = AP.getLongName(s);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "toLongName(String)", ln);
			}

			return ln;
		}

		/// <summary>
		/// Prints every object in the current context whose name matches the pattern and whose type
		/// equals the command's type. The pattern is split at its first wildcard, so "my*Q" gives
		/// prefix "my" and suffix "Q", and "*" alone matches every name. A name also matches when
		/// it starts with the service's name prefix followed by the pattern prefix.
		/// </summary>
		void doWildcardDisplay(Command com)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "doWildcardDisplay(Command)", com);
			}

			int type = com.getObjType();
			String objName = com.getObjName();

			String prefix = "";
			String suffix = "";
			int whereWild;

			if (java.lang.String.instancehelper_equals(objName, wildCardCharacter))
			{
				// do nothing since prefix and suffix are empty strings
			}
			else
			{
				whereWild = java.lang.String.instancehelper_indexOf(objName, wildCardCharacter);
				prefix = java.lang.String.instancehelper_substring(objName, 0, whereWild);
				suffix = java.lang.String.instancehelper_substring(objName, (whereWild + 1));
			}

			try
			{
				//   Get object listing
				Vector contents = service.getContents();

				String nsPrefix = service.getNamePrefix();

				// Odd positions of the contents vector hold the bound names; the class names at
				// even positions are not needed here.
				for (int i = 1; i < contents.size(); i += 2)
				{
					String s = (String) contents.elementAt(i);

					if (java.lang.String.instancehelper_endsWith(s, suffix))
					{
						if (java.lang.String.instancehelper_startsWith(s, prefix) || nsPrefix != null && java.lang.String.instancehelper_startsWith(s, nsPrefix + prefix))
						{
							//   name matches
							try
							{
								AdminObject ao = service.get(s);

								if (ao != null && type == ao.getType())
								{
									//   Object is right type, otherwise skip

									BAO bao = (BAO) ao.getBAOObject();

									String boName = bao.name() + "(" + s + ")";

									pw.print(boName);

									// Each match is shown by building a new DISPLAY-style command
									// text, for example the verb followed by "NAME(entry)", and
									// running it through doDisplay.
									doDisplay(new Command(this, com.getVerbString() + " " + boName));

									pw.println("");
								}
							}
							catch (Exception x)
							{
								if (Trace.isOn)
								{
									Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doWildcardDisplay(Command)", x, 1);
								}
							}
						}
					}
				}
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "doWildcardDisplay(Command)", x, 2);
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "doWildcardDisplay(Command)");
			}
		}

		/// <summary>
		/// Pads a string to the absolute value of theLen. A positive length adds padding after the
		/// text and a negative one adds it before: "abc" with 6 and '.' gives "abc...", and with -6
		/// gives "...abc". Strings already at least that long are returned unchanged, never cut.
		/// </summary>
		String padToLength(String s, int theLen, char padChar)
		{
			int local_padChar = padChar;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "padToLength(String,int,char)", s, java.lang.Integer.valueOf(theLen), java.lang.Character.valueOf(((char) local_padChar)));
			}

			//  Use absolute value
			int len = theLen;

			int leftJust = (len < 0) ? 1 : 0;
			if (leftJust != 0)
			{
				len = -1 * len;
			}

			//  Get length of padding
			int numPadding = len - java.lang.String.instancehelper_length(s);

			//  If length of String bigger than that asked, leave it
			if (numPadding < 1)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "padToLength(String,int,char)", s, 1);
				}

				return s;
			}

			//  Go ahead and pad
			StringBuffer buf;
			int cnt;

			if (leftJust == 0)
			{
				//  Left justified - String
				buf = new StringBuffer(s);

				cnt = 0;
				while (true)
				{
					if (cnt >= numPadding)
					{
						break;
					}

					buf.append((char) local_padChar);
					cnt++;
				}
			}
			else
			{
				//  Right justified - String
				buf = new StringBuffer();

				cnt = 0;
				while (true)
				{
					if (cnt >= numPadding)
					{
						break;
					}

					buf.append((char) local_padChar);
					cnt++;
				}

				buf.append(s);
			}

			String padStr = buf.ToString();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "padToLength(String,int,char)", padStr, 2);
			}

			return padStr;
		}

		/// <summary>
		/// Runs a whole interactive session inside the constructor: load config, build the service,
		/// print the banner, get credentials if needed, start JNDI, check the service, run
		/// commandLoop and stop JNDI. The constructor returns only after the user ends the session,
		/// and any startup failure in the JNDI block ends the process with code -1.
		/// </summary>
		JMSAdmin(bool verbosity, String cfgFilename)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "<init>(boolean,String)", java.lang.Boolean.valueOf(verbosity), cfgFilename);
			}

			this.verbose = verbosity;
			this.cfgFilename = cfgFilename;

			if (JMSAdmin.pw == null)
			{
				initializePW();
			}

			loadConfig(this.cfgFilename);

			try
			{
				// On a security failure the exception is printed and service stays null.
				service = new AdminService(icf, purl, auth, config, verbosity);
			}
			catch (JMSSecurityException x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "<init>(boolean,String)", x, 1);
				}

				pw.println(x);
				pw.flush();
			}

			pw.println();
			pw.println(ConfigEnvironment.getMessage("JMSADM1003"));
			pw.println(ConfigEnvironment.getMessage("JMSADM4000"));
			pw.println();
			pw.flush();

			try
			{
				if (verbose)
				{
					pw.println(ConfigEnvironment.getMessage("JMSADM4002"));
					pw.println("   " + ConfigEnvironment.getMessage("JMSADM4094") + ": " + service.getICF());
					pw.println("   " + ConfigEnvironment.getMessage("JMSADM4095") + ": " + service.getPURL());
					pw.flush();
				}

				// Prompts only for the values the config did not supply; both are read as plain
				// lines from the same reader that the command loop uses afterwards.
				if (service.needsAuthorization())
				{
					if (userdn == null)
					{
						pw.print(ConfigEnvironment.getMessage("JMSADM4134") + ": ");
						pw.flush();

						userdn = in_.readLine();
					}
					if (userpw == null)
					{
						pw.print(ConfigEnvironment.getMessage("JMSADM4135") + ": ");
						pw.flush();

						userpw = in_.readLine();
					}
					pw.println("");
					pw.flush();
				}

				// JNDI starts before checkServiceActive runs, since that check asks the service
				// whether it is active.
				service.initJNDI(userdn, userpw);
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "<init>(boolean,String)", x, 2);
				}

				if (verbose)
				{
					pw.println(ConfigEnvironment.getMessage("JMSADM4008") + ": " + x);
					pw.flush();
				}

				java.lang.System.exit(-1);
			}

			checkServiceActive(service);

			commandLoop();

			// A failure while stopping is reported only in verbose mode and does not change the
			// exit path.
			try
			{
				service.stopJNDI();
			}
			catch (Exception x)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.JMSAdmin", "<init>(boolean,String)", x, 3);
				}

				if (verbose)
				{
					pw.println(ConfigEnvironment.getMessage("JMSADM4008") + ": " + x);
					pw.flush();
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "<init>(boolean,String)");
			}
		}

		/// <summary>
		/// Sets up an instance without loading a file or prompting: it takes optional properties, a
		/// service and a writer, and it neither starts JNDI nor enters commandLoop. A writer passed
		/// in replaces the shared static pw. The process exits if no active service is available,
		/// since checkServiceActive runs at the end.
		/// </summary>
		protected internal JMSAdmin(bool verbosity, Properties cfg, AdminService svc, PrintWriter pw) : base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.JMSAdmin", "<init>(boolean,Properties,AdminService,PrintWriter)", java.lang.Boolean.valueOf(verbosity), cfg, svc, pw);
			}

			this.verbose = verbosity;
			this.cfgFilename = "UNDEFINED";

			if (pw == null)
			{
				initializePW();
			}
			else
			{
				JMSAdmin.pw = pw;
			}

			if (cfg != null)
			{
				setConfigVariables(cfg);
			}

			if (svc != null)
			{
				this.service = svc;
			}

			checkServiceActive(this.service);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.JMSAdmin", "<init>(boolean,Properties,AdminService,PrintWriter)");
			}
		}

		/// <summary>
		/// Reads the flags in any letter case: -v for verbose, -cfg followed by a file name
		/// (ignored when it is the last argument) and -t to turn on tracing. Unknown arguments are
		/// reported but do not stop startup, and the constructor then runs the session.
		/// </summary>
		public static void main(String[] args)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.JMSAdmin", "main(String [ ])", new object[] { args });
			}

			int v = 0;
			String cFilename = DEF_CONFIG_FILENAME;

			int i = 0;
			while (true)
			{
				if (i >= args.Length)
				{
					break;
				}

				String arg = java.lang.String.instancehelper_toUpperCase(args[i]);

				if (java.lang.String.instancehelper_equals(arg, "-V"))
				{
					v = 1;
				}
				else if (java.lang.String.instancehelper_equals(arg, "-CFG"))
				{
					if (i + 1 < args.Length)
					{
						i = i + 1;
						cFilename = args[i];
					}
				}
				else if (java.lang.String.instancehelper_equals(arg, "-T"))
				{
					Trace.setOn(true);
				}
				else
				{
					// The writer may not exist yet this early, so it is created before the first
					// message.
					if (JMSAdmin.pw == null)
					{
						initializePW();
					}

					pw.println(ConfigEnvironment.getMessage("JMSADM5003") + ": " + args[i]);
					pw.flush();
				}

				i++;
			}

			new JMSAdmin(v != 0, cFilename);

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.JMSAdmin", "main(String [ ])");
			}
		}

		/// <summary>
		/// Parses one command line into a verb, an object type code, an object name and name/value
		/// pairs. Words are followed either by whitespace, which gives the pair (word, null), or by
		/// a parenthesised value, which gives (WORD in upper case, value). So the token list always
		/// has an even length: "DEF Q(a) QUEUE(b)" gives DEF, null, Q, a, QUEUE, b. An argument
		/// count of -1 marks a form that fits no verb.
		/// </summary>
		internal sealed class Command : java.lang.Object
		{
			/// <summary>
			/// Defaults for an empty or unparsable line: no verb, type -1 and zero arguments, which
			/// execCommand treats as an unknown verb with no text.
			/// </summary>
			int verb = JMSAdmin.VERB_NON;
			String verbString = null;
			int objType = -1;
			String objName = null;
			int targType = -1;
			String targName = null;
			int numArgs = 0;
			String[] argName = null;
			String[] argValue = null;

			public int getVerb()
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jms.admin.Command", "getVerb()", "getter", java.lang.Integer.valueOf(verb));
				}

				return verb;
			}

			public String getVerbString()
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jms.admin.Command", "getVerbString()", "getter", verbString);
				}

				return verbString;
			}

			public int getObjType()
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jms.admin.Command", "getObjType()", "getter", java.lang.Integer.valueOf(objType));
				}

				return objType;
			}

			public String getObjName()
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jms.admin.Command", "getObjName()", "getter", objName);
				}

				return objName;
			}

			public int getTargType()
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jms.admin.Command", "getTargType()", "getter", java.lang.Integer.valueOf(targType));
				}

				return targType;
			}

			public String getTargName()
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jms.admin.Command", "getTargName()", "getter", targName);
				}

				return targName;
			}

			/// <summary>
			/// i must be below getArgCount; the name and value arrays are null when the count is 0.
			/// </summary>
			public String getArgName(int i)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jms.admin.Command", "getArgName(int)", java.lang.Integer.valueOf(i));
				}

				String x = argName[i];

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.Command", "getArgName(int)", x);
				}

				return x;
			}

			public String getArgValue(int i)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jms.admin.Command", "getArgValue(int)", java.lang.Integer.valueOf(i));
				}

				String x = argValue[i];

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.Command", "getArgValue(int)", x);
				}

				return x;
			}

			/// <summary>
			/// -1 marks a syntax error; otherwise this is the number of name/value pairs after the
			/// object name, the first of which is the target for COPY and MOVE.
			/// </summary>
			public int getArgCount()
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jms.admin.Command", "getArgCount()", "getter", java.lang.Integer.valueOf(numArgs));
				}

				return numArgs;
			}

			public Command(JMSAdmin outer, String cmdLine)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jms.admin.Command", "<init>(String)", cmdLine);
				}

				numArgs = 0;
				verb = JMSAdmin.VERB_NON;
				verbString = null;

				java.util.Vector theTokens = new java.util.Vector();

				java.lang.StringBuffer symbolBuffer = null;
				java.lang.StringBuffer parenBuffer = null;

				// Parser state: 0 between tokens, 1 inside a bare word, 2 inside parentheses.
				// lastChar stays -1 unless a parenthesis appears where the grammar does not allow
				// it or a value is never closed.
				int parsePoint = 0;
				int loopGoing = 1;
				int lastChar = -1;
				int parenCntr = 0;

				//  Split into tokens character by character, keeping whitespace
				//  inside paren blocks.
				int count = 0;
				while (true)
				{
					if (count >= java.lang.String.instancehelper_length(cmdLine) || loopGoing == 0)
					{
						break;
					}

					int c = java.lang.String.instancehelper_charAt(cmdLine, count);

					if (c == '(')
					{
						// Nested parentheses inside a value are kept, with parenCntr tracking the
						// depth; "A(B(C))" gives the value "B(C)".
						if (parsePoint == 2)
						{
							parenBuffer.append((char) c);
							parenCntr++;
						}
						else if (parsePoint == 0)
						{
							// A parenthesis with no word in front of it, such as "(x)", counts as
							// a mismatch.
							lastChar = count;
							loopGoing = 0;
						}
						else if (parsePoint == 1)
						{
							// Only a word directly followed by '(' is upper-cased; a bare word
							// ended by whitespace keeps the case it was typed in.
							theTokens.addElement(java.lang.String.instancehelper_toUpperCase(symbolBuffer.ToString()));
							symbolBuffer = null;

							parenBuffer = new StringBuffer();
							parsePoint = 2;
							parenCntr = 0;
						}
					}
					else if (c == ')')
					{
						if (parsePoint == 2)
						{
							// Only the close parenthesis at depth 0 ends the value; deeper ones
							// are kept as text.
							if (parenCntr == 0)
							{
								theTokens.addElement(parenBuffer.ToString());
								parenBuffer = null;
								parsePoint = 0;
							}
							else
							{
								parenBuffer.append((char) c);
								parenCntr = parenCntr - 1;
							}
						}
						else if (parsePoint == 0)
						{
							lastChar = count;
							loopGoing = 0;
						}
						else if (parsePoint == 1)
						{
							lastChar = count;
							loopGoing = 0;
						}
					}
					else if (c == ' ' || c == '\t' || c == '\n')
					{
						if (parsePoint == 0)
						{
							//  Nothing to do
						}
						else if (parsePoint == 2)
						{
							// Whitespace inside parentheses is part of the value, so values may
							// contain spaces.
							parenBuffer.append((char) c);
						}
						else if (parsePoint == 1)
						{
							// A bare word ended by whitespace is stored with a null value, which
							// doDefine turns into "<null>" and doAlter treats as removing that
							// property.
							theTokens.addElement(symbolBuffer.ToString());
							theTokens.addElement(null);
							symbolBuffer = null;
							parsePoint = 0;
						}
					}
					else if (parsePoint == 0)
					{
						symbolBuffer = new StringBuffer();
						symbolBuffer.append((char) c);
						parsePoint = 1;
					}
					else if (parsePoint == 1)
					{
						symbolBuffer.append((char) c);
					}
					else if (parsePoint == 2)
					{
						parenBuffer.append((char) c);
					}

					count++;
				}

				//  Finish off loop
				if (parsePoint == 2)
				{
					// A value still open at the end of the line counts as a mismatch.
					lastChar = java.lang.String.instancehelper_length(cmdLine);
				}
				else if (parsePoint == 0)
				{
					//  Do nothing
				}
				else if (parsePoint == 1)
				{
					theTokens.addElement(symbolBuffer.ToString());
					theTokens.addElement(null);
				}

				//  Put into array of strings
				int size = theTokens.size();
				String[] tokens = new String[size];

				int i = 0;
				while (true)
				{
					if (i >= size)
					{
						break;
					}
					tokens[i] = (String) theTokens.elementAt(i);
					i++;
				}

				//  If there is a parenthesis mismatch just perform exit
				if (lastChar != -1)
				{
					JMSAdmin.pw.println(ConfigEnvironment.getMessage("JMSADM4123"));
					JMSAdmin.pw.flush();

					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jms.admin.Command", "<init>(String)", 1);
					}

					return;
				}

				//  Do nothing if nothing provided
				if (size == 0)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.mq.jms.admin.Command", "<init>(String)", 2);
					}

					return;
				}

				//  Check what verb
				String firstArg = java.lang.String.instancehelper_toUpperCase(tokens[0]);
				// Verb text is kept in upper case; doWildcardDisplay reuses it to build its
				// per-object commands.
				verbString = firstArg;

				if (java.lang.String.instancehelper_equals(firstArg, "END"))
				{
					//   end
					verb = JMSAdmin.VERB_END;
				}
				else if (java.lang.String.instancehelper_equals(firstArg, "DEF") || java.lang.String.instancehelper_equals(firstArg, "DEFINE"))
				{
					//   define
					verb = JMSAdmin.VERB_DEF;
				}
				else if (java.lang.String.instancehelper_equals(firstArg, "CHG") || java.lang.String.instancehelper_equals(firstArg, "CHANGE"))
				{
					//   change
					verb = JMSAdmin.VERB_CHG;
				}
				else if (java.lang.String.instancehelper_equals(firstArg, "DIS") || java.lang.String.instancehelper_equals(firstArg, "DISPLAY"))
				{
					//   display
					verb = JMSAdmin.VERB_DIS;
				}
				else if (java.lang.String.instancehelper_equals(firstArg, "DEL") || java.lang.String.instancehelper_equals(firstArg, "DELETE"))
				{
					//   delete
					verb = JMSAdmin.VERB_DEL;
				}
				else if (java.lang.String.instancehelper_equals(firstArg, "CP") || java.lang.String.instancehelper_equals(firstArg, "COPY"))
				{
					//   copy
					verb = JMSAdmin.VERB_COP;
				}
				else if (java.lang.String.instancehelper_equals(firstArg, "MV") || java.lang.String.instancehelper_equals(firstArg, "MOVE"))
				{
					//   move
					verb = JMSAdmin.VERB_MOV;
				}
				else if (java.lang.String.instancehelper_equals(firstArg, "ALT") || java.lang.String.instancehelper_equals(firstArg, "ALTER"))
				{
					//   alter
					verb = JMSAdmin.VERB_ALT;
				}

				// Required token counts: END exactly 2; DISPLAY, DELETE and CHANGE exactly 4;
				// DEFINE and ALTER at least 4 with a non-null name; COPY and MOVE exactly 6 with
				// both names in parentheses.
				if (verb != JMSAdmin.VERB_NON)
				{
					//  Check whether form of input looks correct
					if (verb == JMSAdmin.VERB_END)
					{
						//   end
						if (size != 2)
						{
							numArgs = -1;
						}
					}
					else if (verb == JMSAdmin.VERB_DIS)
					{
						//   display
						if (size != 4)
						{
							numArgs = -1;
						}
					}
					else if (verb == JMSAdmin.VERB_DEF)
					{
						//   define
						if (size < 4 || tokens[3] == null)
						{
							numArgs = -1;
						}
					}
					else if (verb == JMSAdmin.VERB_DEL)
					{
						//   delete
						if (size != 4 || tokens[3] == null)
						{
							numArgs = -1;
						}
					}
					else if (verb == JMSAdmin.VERB_CHG)
					{
						//   change
						if (size != 4 || tokens[3] == null)
						{
							numArgs = -1;
						}
					}
					else if (verb == JMSAdmin.VERB_COP)
					{
						//   copy
						if (size != 6 || tokens[3] == null || tokens[5] == null)
						{
							numArgs = -1;
						}
					}
					else if (verb == JMSAdmin.VERB_MOV)
					{
						//   move
						if (size != 6 || tokens[3] == null || tokens[5] == null)
						{
							numArgs = -1;
						}
					}
					else if (verb == JMSAdmin.VERB_ALT)
					{
						//   alter
						if (size < 4 || tokens[3] == null)
						{
							numArgs = -1;
						}
					}

					if (numArgs == -1)
					{
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.mq.jms.admin.Command", "<init>(String)", 3);
						}

						return;
					}

					//  Check if object type is a right type (if used)
					if (verb != JMSAdmin.VERB_END)
					{
						// Type keywords map to the numeric codes that objectTypeMatch compares
						// with stored objects' types; CTX maps to -2, and any other keyword is
						// rejected.
						String objType1 = java.lang.String.instancehelper_toUpperCase(tokens[2]);

						if (java.lang.String.instancehelper_equals(objType1, "CF"))
						{
							this.objType = 8;
						}
						else if (java.lang.String.instancehelper_equals(objType1, "QCF"))
						{
							this.objType = 0;
						}
						else if (java.lang.String.instancehelper_equals(objType1, "Q"))
						{
							this.objType = 1;
						}
						else if (java.lang.String.instancehelper_equals(objType1, "TCF"))
						{
							this.objType = 2;
						}
						else if (java.lang.String.instancehelper_equals(objType1, "T"))
						{
							this.objType = 3;
						}
						else if (java.lang.String.instancehelper_equals(objType1, "CTX"))
						{
							this.objType = -2;
						}
						else if (java.lang.String.instancehelper_equals(objType1, "XACF"))
						{
							this.objType = 9;
						}
						else if (java.lang.String.instancehelper_equals(objType1, "XAQCF"))
						{
							this.objType = 4;
						}
						else if (java.lang.String.instancehelper_equals(objType1, "XATCF"))
						{
							this.objType = 5;
						}
						else if (java.lang.String.instancehelper_equals(objType1, "WSQCF"))
						{
							this.objType = 6;
						}
						else if (java.lang.String.instancehelper_equals(objType1, "WSTCF"))
						{
							this.objType = 7;
						}
						else
						{
							numArgs = -1;
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.mq.jms.admin.Command", "<init>(String)", 4);
							}

							return;
						}

						this.objName = tokens[3];

						//  Get the number of args that are in the form arg=string
						numArgs = (size - 4) / 2;

						if (verb == JMSAdmin.VERB_DIS)
						{
							// DISPLAY takes a context only without a name ("DIS CTX") and any
							// other type only with a name.
							if ((objType == -2 && this.objName != null) || (objType != -2 && this.objName == null))
							{
								numArgs = -1;
							}
						}
						else if (verb == JMSAdmin.VERB_COP || verb == JMSAdmin.VERB_MOV)
						{
							//  Check if target type is a right type
							String targType1 = java.lang.String.instancehelper_toUpperCase(tokens[4]);

							if (java.lang.String.instancehelper_equals(targType1, "CF"))
							{
								this.targType = 8;
							}
							else if (java.lang.String.instancehelper_equals(targType1, "QCF"))
							{
								this.targType = 0;
							}
							else if (java.lang.String.instancehelper_equals(targType1, "Q"))
							{
								this.targType = 1;
							}
							else if (java.lang.String.instancehelper_equals(targType1, "TCF"))
							{
								this.targType = 2;
							}
							else if (java.lang.String.instancehelper_equals(targType1, "T"))
							{
								this.targType = 3;
							}
							else if (java.lang.String.instancehelper_equals(targType1, "CTX"))
							{
								this.targType = -2;
							}
							else if (java.lang.String.instancehelper_equals(targType1, "XACF"))
							{
								this.targType = 9;
							}
							else if (java.lang.String.instancehelper_equals(targType1, "XAQCF"))
							{
								this.targType = 4;
							}
							else if (java.lang.String.instancehelper_equals(targType1, "XATCF"))
							{
								this.targType = 5;
							}
							else if (java.lang.String.instancehelper_equals(targType1, "WSQCF"))
							{
								this.targType = 6;
							}
							else if (java.lang.String.instancehelper_equals(targType1, "WSTCF"))
							{
								this.targType = 7;
							}
							else
							{
								numArgs = -1;
							}

							// COPY and MOVE must keep the same non-context type for source and
							// target.
							if (objType == -2 || this.targType == -2 || objType != this.targType)
							{
								numArgs = -1;
							}
						}
						else if (verb == JMSAdmin.VERB_ALT)
						{
							// ALTER does not apply to contexts.
							if (objType == -2)
							{
								numArgs = -1;
							}
						}

						// An empty or missing name, for example "Q()", is rejected for every verb
						// except DISPLAY CTX.
						if (this.objName == null || java.lang.String.instancehelper_length(this.objName) == 0)
						{
							if (verb != JMSAdmin.VERB_END)
							{
								if (verb != JMSAdmin.VERB_DIS || objType != -2)
								{
									numArgs = -1;
								}
							}
						}

						if (numArgs == -1)
						{
							if (Trace.isOn)
							{
								Trace.exit(this, "com.ibm.mq.jms.admin.Command", "<init>(String)", 5);
							}

							return;
						}

						if (numArgs > 0)
						{
							//  Copy the names and values into new arrays
							argName = new String[numArgs];
							argValue = new String[numArgs];

							int j = 0;
							while (true)
							{
								if (j >= numArgs)
								{
									break;
								}

								// Pair j comes from tokens 4+2j and 5+2j, just after the verb pair
								// and the object pair.
								argName[j] = tokens[(4 + j * 2)];
								argValue[j] = tokens[(5 + j * 2)];
								j++;
							}

							//  If verb is COPY or MOVE then a target name must be given
							if (verb == JMSAdmin.VERB_COP || verb == JMSAdmin.VERB_MOV)
							{
								// The target name is the value of the first pair, so it must be
								// present and non-empty.
								if (argValue[0] == null || java.lang.String.instancehelper_length(argValue[0]) == 0)
								{
									numArgs = -1;
								}
							}
						}
					}
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.Command", "<init>(String)", 6);
				}
			}
		}
	}
}
