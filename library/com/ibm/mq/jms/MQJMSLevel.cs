/*
 * Reports build and version details for each component that Version.getComponents returns, either
 * to standard output when run as a program or into the trace. main first calls parseCommandLine,
 * which sets the shared static options (the fields bitmask, withTitles, quiet, extended). It then
 * calls printMQVERInfo, which reads those options. queryValue maps an index from 0 to 3 to a
 * component's name, version, level and build type, and both printMQVERInfo and traceBuildInfo use
 * it. The static constructor sets the default options, so printing works even when
 * parseCommandLine is skipped.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.services;
using java.io;
using java.lang;
using java.lang.reflect;
using java.util;
using Version = com.ibm.msg.client.services.Version;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jms
{
	public class MQJMSLevel : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MQJMSLevel() 
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQJMSLevel", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQJMSLevel", "<init>()");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, " + "5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. " + "2008, 2011 All Rights Reserved. US Government" + " Users Restricted Rights - Use, duplication or disclosure" + " restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Returns one text value for the component, picked by id: 0 is the title, 1 is the version
		/// string, 2 is a level string built from implementation info, 3 is always "Production".
		/// Any other id yields "missing package data".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static string queryValue(int id, Version.Component component) 
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.MQJMSLevel", "queryValue(int,Component)", new object[]
				{
					Integer.valueOf(id),
					@component
				});
			}
			switch (id)
			{
			case 0:
			{
				string text = component.getTitle();
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.MQJMSLevel", "queryValue(int,Component)", text, 1);
				}
				return text;
			}
			case 1:
			{
				string versionString = component.getVersionString();
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.MQJMSLevel", "queryValue(int,Component)", versionString, 2);
				}
				return versionString;
			}
			case 2:
			{
				// The quiet option read from the command line is passed through here, so the level
				// text depends on parseCommandLine having run first.
				Map implementationInfo = component.getImplementationInfo(quiet);
				if (implementationInfo != null)
				{
					string buildLevel = (string)implementationInfo.get("CMVC");
					string bindingsLevel = (string)implementationInfo.get("mqjbnd level");
					string basedOn = (string)implementationInfo.get("BasedOn");
					string apars = (string)implementationInfo.get("APARs");
					string title = (string)implementationInfo.get("title");
					StringBuffer stringBuffer = new StringBuffer();
					if (buildLevel != null)
					{
						stringBuffer.append(buildLevel);
					}
					// If the bindings level contains "RC=2495", the raw value is not shown; a
					// trimmed localized message in parentheses is appended instead.
					if (bindingsLevel != null)
					{
						if (!bindingsLevel.Contains("RC=2495"))
						{
							stringBuffer.append(" mqjbnd=").append(bindingsLevel);
						}
						else
						{
							stringBuffer.append(" (" + java.lang.String.instancehelper_trim(NLSServices.getMessage("JMSMQ1123")) + ")");
						}
					}
					// Extra detail is added only with -x, and only when both BasedOn and APARs are
					// present.
					if (extended && basedOn != null && apars != null)
					{
						if (title != null)
						{
							stringBuffer.append(" ").append(title);
						}
						// Spaces become commas, so an APARs value of "A1 A2" with BasedOn "B"
						// appends " [= B + A1,A2]".
						apars = apars.Replace(" ", ",");
						stringBuffer.append(" [= " + basedOn + " + " + apars + "]");
					}
					string result = stringBuffer.toString();
					if (Trace.isOn)
					{
						Trace.exit("com.ibm.mq.jms.MQJMSLevel", "queryValue(int,Component)", result, 3);
					}
					return result;
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.MQJMSLevel", "queryValue(int,Component)", "missing build level", 4);
				}
				// Returned when the component supplies no implementation info at all.
				return "missing build level";
			}
			case 3:
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.MQJMSLevel", "queryValue(int,Component)", "Production", 5);
				}
				return "Production";
			default:
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.MQJMSLevel", "queryValue(int,Component)", "missing package data", 6);
				}
				return "missing package data";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void traceBuildInfo()
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.MQJMSLevel", "traceBuildInfo()");
			}
			// All the component queries run inside the trace guard, so they cost nothing when
			// tracing is off.
			if (Trace.isOn)
			{
				Version.Component[] components = Version.getComponents();
				if (components != null)
				{
					for (int i = 0; i < components.Length; i++)
					{
						string name = MQJMSLevel.queryValue(0, components[i]);
						string version = MQJMSLevel.queryValue(1, components[i]);
						string level = MQJMSLevel.queryValue(2, components[i]);
						string buildType = MQJMSLevel.queryValue(3, components[i]);
						// Each component produces two trace records: "name (version)" and "level
						// (build type)".
						Trace.traceData("*** BuildInfo ***", name + " (" + version + ")", null);
						Trace.traceData("*** BuildInfo ***", level + " (" + buildType + ")", null);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.MQJMSLevel", "traceBuildInfo()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.MQJMSLevel", "main(String [ ])", new object[]
				{
					args
				});
			}
			// The options must be parsed before printing, because printMQVERInfo reads the static
			// fields that parseCommandLine sets.
			MQJMSLevel.parseCommandLine(args);
			MQJMSLevel.printMQVERInfo();
			java.lang.System.exit(0);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.MQJMSLevel", "main(String [ ])");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static void parseCommandLine(string[] args)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.MQJMSLevel", "parseCommandLine(String [ ])", new object[]
				{
					args
				});
			}
			// With no arguments, all four fields are shown. Earlier settings of withTitles, quiet
			// and extended are kept.
			if (args.Length == 0)
			{
				MQJMSLevel.fields = 15;
			}
			else
			{
				int index = 0;
				int fieldsGiven = 0;
				while (index < args.Length)
				{
					string arg = args[index];
					// Arguments that do not begin with "-" are ignored. Unrecognised letters after
					// "-" are also ignored.
					if (arg.StartsWith("-", StringComparison.Ordinal))
					{
						if (arg[1] == 'b')
						{
							MQJMSLevel.withTitles = false;
						}
						else
						{
							if (arg[1] == 'f')
							{
								fieldsGiven = 1;
								string value;
								// "-f5" takes "5" from the same argument, and "-f 5" takes the
								// next argument. That next argument is still visited by the loop,
								// but it is ignored unless it begins with "-".
								if (arg.Length > 2)
								{
									value = arg.Substring(2);
								}
								else if (index + 1 < args.Length)
								{
									value = args[index + 1];
								}
								else
								{
									value = "";
								}
								try
								{
									MQJMSLevel.fields = Integer.parseInt(value);
								}
								catch (NumberFormatException ex)
								{
									if (Trace.isOn)
									{
										Trace.catchBlock("com.ibm.mq.jms.MQJMSLevel", "parseCommandLine(String [ ])", ex);
									}
									MQJMSLevel.fields = 15;
								}
							}
							else if (arg[1] == 'q')
							{
								MQJMSLevel.quiet = true;
							}
							else if (arg[1] == 'x')
							{
								MQJMSLevel.extended = true;
							}
						}
					}
					index++;
				}
				// If arguments were given but none was -f, fields is reset to 15. This is needed
				// because fields may hold a value from an earlier call.
				if (fieldsGiven == 0)
				{
					MQJMSLevel.fields = 15;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.MQJMSLevel", "parseCommandLine(String [ ])");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static void printMQVERInfo()
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.MQJMSLevel", "printMQVERInfo()");
			}
			Version.Component[] components = Version.getComponents();
			// A null or empty component list prints a localized message instead.
			if (components != null && components.Length > 0)
			{
				for (int i = 0; i < components.Length; i++)
				{
					// Bit j of fields selects query id j, and TITLES[j] labels it. For example,
					// fields = 5 (binary 0101) prints Name (mask 1) and Level (mask 4) but skips
					// Version and Build Type.
					int mask = 1;
					for (int j = 0; j < 4; j++)
					{
						if ((MQJMSLevel.fields & mask) != 0)
						{
							if (MQJMSLevel.withTitles)
							{
								java.lang.System.@out.print(MQJMSLevel.TITLES[j]);
							}
							java.lang.System.@out.println(MQJMSLevel.queryValue(j, components[i]));
						}
						mask *= 2;
					}
					// A blank line separates the output of one component from the next.
					java.lang.System.@out.println("");
				}
			}
			else
			{
				java.lang.System.@out.println(NLSServices.getMessage("JMSMQ1115"));
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.MQJMSLevel", "printMQVERInfo()");
			}
		}

		static MQJMSLevel()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQJMSLevel", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQJMSLevel.java");
			}
			// 15 sets the four low bits, so by default every field is printed with its title.
			MQJMSLevel.fields = 15;
			MQJMSLevel.TITLES = new string[]
			{
				"Name:        ",
				"Version:     ",
				"Level:       ",
				"Build Type:  "
			};
			MQJMSLevel.withTitles = true;
			MQJMSLevel.quiet = false;
			MQJMSLevel.extended = false;
			// Registers the message catalogue under the prefix used by the JMSMQ message keys
			// looked up in this class.
			NLSServices.addCatalogue("com.ibm.mq.jms.resources.JMSMQ_MessageResourceBundle", "JMSMQ");
		}

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQJMSLevel.java";

		/// <summary>
		/// All four field bits set.
		/// </summary>
		private const int DEFAULT_FIELDS = 15;

		/// <summary>
		/// A bitmask of which query ids printMQVERInfo prints. Bits above the fourth have no
		/// effect.
		/// </summary>
		internal static int fields;

		private const string NAME_TITLE = "Name:        ";

		private const string VERSION_TITLE = "Version:     ";

		private const string BUILDTYPE_TITLE = "Build Type:  ";

		private const string LEVEL_TITLE = "Level:       ";

		/// <summary>
		/// The order of the titles matches the query ids, so queryValue(j) is printed after
		/// TITLES[j].
		/// </summary>
		internal static string[] TITLES;

		/// <summary>
		/// Cleared by -b, which prints values without their titles.
		/// </summary>
		internal static bool withTitles;

		/// <summary>
		/// Set by -q and passed to getImplementationInfo when the level is built.
		/// </summary>
		internal static bool quiet;

		/// <summary>
		/// Set by -x. It enables the title and the BasedOn/APARs suffix in the level text.
		/// </summary>
		internal static bool extended;
	}
}
