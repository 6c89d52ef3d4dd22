#pragma warning disable 109
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed class RFH2BrokerMessageImpl : com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerMessage
	{
		private const string sccsid = "@" + "(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/RFH2BrokerMessageImpl.java"
		;
		private const string clsName = "RFH2BrokerMessageImpl";
		private RFH2 rfh2;
		// auxilliary Name/value pairs not coded in RFH2 hash. This could happen if these Name/Value pairs were set using the JMS URI format
		private java.util.Vector auxilliaryNVPairs = new java.util.Vector();

		static RFH2BrokerMessageImpl()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "static", "SCCS id", sccsid);
			}
		}

		public RFH2BrokerMessageImpl() : base()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "<init>()");
			}
		}

		public override void clear()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "clear()");
			}
			// Reset the header
			rfh2 = null;
			// Clear the auxilliary Name/Value pairs
			auxilliaryNVPairs = new java.util.Vector();
			base.clear();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "clear()");
			}
		}

		private void parsePubSubFolder(string pscFolder)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "parsePubSubFolder(String)", new object[] { pscFolder });
			}
			// by now we are reasonably sure that the folder is an actual psc folder
			// we now parse the actual contents between tags
			// our first token will be the psc token
			java.util.StringTokenizer tok = new java.util.StringTokenizer(pscFolder, "<>");
			// getting the psc folder
			string folderType = tok.nextToken();
			// Only psc and pscr folders are accepted. Any other first token fails with MQJMS1050
			// before any setting is stored.
			if (!folderType.Equals("pscr") && !folderType.Equals("psc"))
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Invalid psc or pscr folder", null);
				}
				javax.jms.JMSException closedMQE = ConfigEnvironment.newException("MQJMS1050");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "parsePubSubFolder(String)", closedMQE, 1);
				}
				throw closedMQE;
			}
			// each of the names are enclosed in '/' symbols, so extract it
			string endName = tok.nextToken();
			// and parse until you reach it
			while (!endName.Equals("/" + folderType))
			{
				string name = tok.nextToken();
				// If the token after a name is its own closing tag, the element was empty, for
				// example "<Dsc></Dsc>", and no value token exists.
				if (!name.Equals("/" + endName))
				{
					// got our name. Now get the value and decode
					string value = removeEscapes(name);
					// The Completion code and reason are int's and need to be changed to corresponding ascii codes
					if (endName.StartsWith("Completion"))
					{
						// convert value into a String
						if (value.Equals("ok"))
						{
							value = java.lang.Integer.toString(0);
							// One of the completion codes will automatically set the reason code to succeed
							// (e.g.PS_SUCCESS/PS_WARNING/PS_ERROR)
							// 
							// For the "ok" completion code, clear the reason code.
							// This is necessary as the reason was being set to non-zero for success, incorrectly so.
							string reasonCode = java.lang.Integer.toString(0);
							rfh2_update(MQPS_REASON, reasonCode);
							rfh2_update(MQPS_REASON_TEXT, reasonCode + " ");
						}
						else if (value.Equals("warning"))
						{
							value = java.lang.Integer.toString(1);
						}
						else if (value.Equals("error"))
						{
							value = java.lang.Integer.toString(2);
						}
						else
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Invalid Completion Code in pscr folder", null);
							}
							javax.jms.JMSException closedMQE = ConfigEnvironment.newException("MQJMS1050");
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "parsePubSubFolder(String)", closedMQE, 2);
							}
							throw closedMQE;
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "CompletionCode is " + value, null);
						}
						rfh2_update(MQPS_COMP_CODE, value);
						tok.nextToken();
						// skip over the end of the completion tag. Next should
						// be
						// </Completion Code>
					}
					else
					{
						if (endName.StartsWith("Response"))
						{
							// someone sent us a reason code
							if (value.StartsWith("Reason"))
							{
								value = tok.nextToken();
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Reason is " + value, null);
								}
								if (value != null)
								{
									rfh2_update(MQPS_REASON, value);
									rfh2_update(MQPS_REASON_TEXT, value + " ");
								}
								// skip the '/' of the reason tag
								string dChar = tok.nextToken();
								while (!dChar.Equals("/Response"))
								{
									dChar = tok.nextToken();
								}
							}
						}
						else
						{
							if (endName.StartsWith("Reason"))
							{
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Reason is " + value, null);
								}
								if (value != null)
								{
									rfh2_update(MQPS_REASON, value);
									rfh2_update(MQPS_REASON_TEXT, value + " ");
								}
								tok.nextToken();
							}
							else
							{
								if (endName.StartsWith("RegOpt"))
								{
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
									{
										com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "RegOpt are " + value, null);
									}
									if (value != null)
									{
										rfh2_update(MQPS_REGISTRATION_OPTIONS, value);
									}
									// skip over the '/' token
									tok.nextToken();
								}
								else
								{
									if (endName.StartsWith("PubOpt"))
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
										{
											com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "PubOpt are " + value, null);
										}
										if (value != null)
										{
											rfh2_update(MQPS_PUBLICATION_OPTIONS, value);
										}
										// skip over the '/' token
										tok.nextToken();
									}
									else
									{
										if (endName.StartsWith("DelOpt"))
										{
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											{
												com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DelOpt are " + value, null);
											}
											if (value != null)
											{
												rfh2_update(MQPS_DELETE_OPTIONS, value);
											}
											// skip over the '/' token
											tok.nextToken();
										}
										else
										{
											if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
											{
												com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Name is " + endName + ", Value is " + value, null);
											}
											if (value != null)
											{
												// Any other element is stored under "MQPS" plus the
												// tag name, for example "Topic" becomes "MQPSTopic".
												// writeToMessage cuts those 4 characters off again
												// when it writes the header.
												rfh2_update("MQPS" + endName, value);
											}
											// skip over the '/' token
											tok.nextToken();
										}
									}
								}
							}
						}
					}
				}
				else
				{
					// The Name contained no data
					// Example: <Dsc></Dsc> produces String value = 0 length
					rfh2_update("MQPS" + endName, "");
				}
				// This is the next element's name, or the folder's closing tag, which ends the
				// loop.
				endName = tok.nextToken();
				// skip to the start of the next field
				// this should be our terminating tag name
			}
			// at end of folder
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "parsePubSubFolder(String)");
			}
		}

		/// <summary>
		/// Writes the value into the folder with the five XML special characters replaced by
		/// entities. '&amp;' is written as "&amp;amp;" so that removeEscapes can turn it back. A
		/// null value fails at the first Equals call.
		/// </summary>
		private void appendToken(java.lang.StringBuffer folder, string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "appendToken(StringBuffer,String)", new object[] { folder, value });
			}
			// An empty value appends nothing, so an empty element such as "<Dsc></Dsc>" is written
			// with no content.
			if (value.Equals(""))
			{
				folder.append(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "appendToken(StringBuffer,String)", 1);
				}
				return;
			}
			char[] valChars = value.ToCharArray();
			int size = valChars.Length;
			for (int x = 0; x < size; x++)
			{
				int c = valChars[x];
				if (c == '&')
				{
					folder.append("&amp;");
				}
				else
				{
					if (c == '\'')
					{
						folder.append("&apos;");
					}
					else
					{
						if (c == '\"')
						{
							folder.append("&quot;");
						}
						else
						{
							if (c == '>')
							{
								folder.append("&gt;");
							}
							else
							{
								if (c == '<')
								{
									folder.append("&lt;");
								}
								else
								{
									folder.append((char)c);
								}
							}
						}
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "appendToken(StringBuffer,String)", 2);
			}
		}

		private string removeEscapes(string input)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "removeEscapes(String)", new object[] { input });
			}
			// if the input is null, just return it 
			if (input == null)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "removeEscapes(String)", null, 1);
				}
				return null;
			}
			// if the input is an empty string, just return a empty string.
			if (input.Equals("") || input.IndexOf("&") < 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "removeEscapes(String)", input, 2);
				}
				return input;
			}
			java.lang.StringBuffer output = new java.lang.StringBuffer(input.Length);
			for (int i = 0; i < input.Length; i++)
			{
				char c = input.ToCharArray()[i];
				if (c == '&')
				{
					// Need to check if we are getting enough characters to translate before
					// Checking for a substr error
					string code = input.Substring(i + 1, 3);
					if (code.StartsWith("lt;"))
					{
						output.append("<");
						i = i + 3;
					}
					else
					{
						if (code.StartsWith("gt;"))
						{
							output.append(">");
							i = i + 3;
						}
						else
						{
							if (code.StartsWith("amp"))
							{
								output.append("&");
								i = i + 4;
							}
							else
							{
								if (code.StartsWith("apo"))
								{
									output.append("'");
									i = i + 5;
								}
								else
								{
									if (code.StartsWith("quo"))
									{
										output.append("\"");
										i = i + 5;
									}
									else
									{
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
										{
											com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Error: invalid escape sequence found &" + code, null);
										}
										javax.jms.JMSException closedMQE = ConfigEnvironment.newException("MQJMS1054", "&" + code);
										if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
										{
											com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "removeEscapes(String)", closedMQE);
										}
										throw closedMQE;
									}
								}
							}
						}
					}
				}
				else
				{
					output.append(c);
				}
			}
			string outStr = output.toString();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "removeEscapes(String)", outStr, 3);
			}
			return outStr;
		}

		// Any Name/Value pair that cannot be stored in the RFH2 hash is stashed away,
		// e.g. a putative duplicate set using the JMS URI format
		public void rfh2_update(string Name, string Value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "rfh2_update(String,String)", new object[] { Name, Value });
			}
			try
			{
				update(Name, Value);
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "rfh2_update(String,String)", e);
				}
				// If we see duplicate Name/Value pair, we save them and set them later
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Repeated Name/Value found, saving in auxilliary array Name " + Name + "Value " + Value, null);
				}
				auxilliaryNVPairs.addElement(Name);
				auxilliaryNVPairs.addElement(Value);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "rfh2_update(String,String)");
			}
		}

		/*
		This method reads in folder data from the RFH2 header and sets
		the name and value in the hash table (of this RFH2 object). The
		resulting table will contain the standard RFH2 name value pairs and
		all of the Pub/Sub data.
		
		The format of a Pub/Sub only broker message will look like:
		
		-----------------------------------------------------------------
		MQHeaderInputStream
		-----------------------------------------------------------------
		null:
		<psc>
		<command>
		publish
		</command>
		<Topic>
		Sports/Cricket/Scores
		</Topic>
		</psc>
		
		-----------------------------------------------------------------
		UsrHeaderInputStream
		-----------------------------------------------------------------
		
		The format of a publish/subscribe broker message will look the same
		as above, but with a <pscr> folder also. E.G.
		
		-----------------------------------------------------------------
		MQHeaderInputStream
		-----------------------------------------------------------------
		null:
		<psc>
		<command>
		publish
		</command>
		<Topic>
		Sports/Cricket/Scores
		</Topic>
		</psc>
		<pscr>
		<Response>
		<Reason>
		00000000
		</Reason>
		</Response>
		<CompCode>
		0
		</CompCode>
		</pscr>
		
		-----------------------------------------------------------------
		UsrHeaderInputStream
		-----------------------------------------------------------------
		*/
		public override void initializeFromMessage(com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 mqmsg)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "initializeFromMessage(MQMsg2)", new object[] { mqmsg });
			}
			try
			{
				// first clear this object
				clear();
				// get the RFH2 header object
				rfh2 = new RFH2(mqmsg);
				string pscrFolder = null;
				setEncoding(rfh2.getEncoding());
				setCodedCharSetId(rfh2.getCodedCharSetId());
				setFormat(rfh2.getFormat());
				string nameValueString = rfh2.getNameValueString();
				// we will now search the name value string for multiple folders
				// there may be a pscr folder and a psc folder included.
				// Deal with the pscr folder first
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "nameValueString is " + nameValueString, null);
				}
				int start = nameValueString.IndexOf("<pscr>");
				int end = nameValueString.IndexOf("</pscr>");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "searched for pscr folder. Got index " + start + " and " + end, null);
				}
				// When either tag is missing, the folder is skipped and no error is raised.
				if (start > - 1 && end > 0)
				{
					// we found a pscr folder
					pscrFolder = nameValueString.Substring(start, end + 7 - start);
					// the folder was found
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "PscrFolder is " + pscrFolder, null);
					}
				}
				// if our folder exists, parse it
				start = nameValueString.IndexOf("<psc>");
				end = nameValueString.IndexOf("</psc>");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "searched for psc folder. Got index " + start + " and " + end, null);
				}
				if (start > - 1 && end > 0)
				{
					// we found a psc folder
					string pubsubFolder = nameValueString.Substring(start, end + 6 - start);
					// the folder was found
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Parsing psc folder: \"" + pubsubFolder + "\"", null);
					}
					if (pubsubFolder != null)
					{
						parsePubSubFolder(pubsubFolder);
					}
				}
				// NB: There may be a psc folder and a pscr folder.
				// Therefore, parse them in the proper priority order. 
				if (pscrFolder != null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "PscrFolder is " + pscrFolder, null);
					}
					parsePubSubFolder(pscrFolder);
				}
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "initializeFromMessage(MQMsg2)", e);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "initializeFromMessage(MQMsg2)", e);
				}
				throw;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "initializeFromMessage(MQMsg2)");
			}
		}

		public override void writeToMessage(com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 mqmsg)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "writeToMessage(MQMsg2)", new object[] { mqmsg });
			}
			try
			{
				// it is possible that all fields were cleared out
				// so create a new rfh2 headerby default, it will be of correct
				// format
				if (rfh2 == null)
				{
					rfh2 = new RFH2();
				}
				// finish off the rest 
				rfh2.setEncoding(getEncoding());
				rfh2.setCodedCharSetId(getCodedCharSetId());
				rfh2.setFormat(getFormat());
				// set the name value string now
				// should return the string starting with <psc> and ending
				// with </psc>
				// get the name value data from this object & generate a
				// correct psc folder data string from it
				java.lang.StringBuffer pubsubdata = new java.lang.StringBuffer();
				pubsubdata.append("<psc>");
				// this is to ensure that the command is
				// the first field in psc
				string command = get(MQPS_COMMAND);
				if (command != null)
				{
					pubsubdata.append("<Command>");
					appendToken(pubsubdata, command);
					pubsubdata.append("</Command>");
				}
				// parsing all the other fields. The fields are directly
				// obtained
				// from the hashtable and just added as is.
				// No special order is necessary here
				java.util.Enumeration fields = getFields();
				while (fields.hasMoreElements())
				{
					string name = (string)fields.nextElement();
					if (!name.Equals(MQPS_COMMAND) && !name.Equals(MQPS_STREAM_NAME))
					{
						command = get(name);
						// The registration and publication options are written as "RegOpt" and
						// "PubOpt". Every other name loses its first 4 characters, so each stored
						// name must be at least 4 characters long or Substring throws.
						if (name.Equals(MQPS_REGISTRATION_OPTIONS))
						{
							name = "RegOpt";
						}
						else
						{
							if (name.Equals(MQPS_PUBLICATION_OPTIONS))
							{
								name = "PubOpt";
							}
							else
							{
								// clip the first 4 characters of the
								// Field name since they really start with MQPS
								name = name.Substring(4);
							}
						}
						// The queue name is trimmed before writing, because C clients store it as
						// a fixed-length string padded with blanks.
						if (name.Equals("QName"))
						{
							// C++ Does a string trim. Java does not and C MQ clients
							// will trim this field due to fixed length string
							// print out this field
							command = command.Trim();
						}
						pubsubdata.append("<");
						appendToken(pubsubdata, name);
						pubsubdata.append(">");
						appendToken(pubsubdata, command);
						// The closing tag is written without escaping, while the opening tag goes
						// through appendToken. A name that holds a special character therefore
						// produces mismatched tags.
						pubsubdata.append("</" + name + ">");
					}
				}
				// Add the auxilliary Name/Value pairs here
				fields = auxilliaryNVPairs.elements();
				while (fields.hasMoreElements())
				{
					// Pairs are read two at a time: a name, then its value. This relies on
					// rfh2_update always adding both.
					string name = (string)fields.nextElement();
					command = (string)fields.nextElement();
					pubsubdata.append("<");
					appendToken(pubsubdata, name);
					pubsubdata.append(">");
					appendToken(pubsubdata, command);
					// leave a white space between folder values
					pubsubdata.append(" </" + name + ">");
				}
				// close the pubsub tag
				pubsubdata.append("</psc>");
				string outStr = pubsubdata.toString();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "RFH2 nameValueString is " + outStr, null);
				}
				rfh2.setNameValueString(outStr);
				// The length is the character count of the string. The bytes written can differ
				// from this for a character set that is not single-byte.
				rfh2.setNameValueLength(outStr.Length);
				// write data to message
				rfh2.write(mqmsg);
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "writeToMessage(MQMsg2)", e);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "writeToMessage(MQMsg2)", e);
				}
				throw;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "writeToMessage(MQMsg2)");
			}
		}

		public override string getHeaderFormat()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH2BrokerMessageImpl", "getHeaderFormat()", "getter", "MQHRF2  ");
			}
			// The format name is padded with blanks to 8 characters, "MQHRF2" followed by two
			// spaces, as the fixed-width format field requires.
			return "MQHRF2  ";
		}
	}
}
#pragma warning restore 109
