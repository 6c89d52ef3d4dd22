/*
 * Reports build details for the package com.ibm.disthub2.impl.util, taken from its manifest
 * attributes. Loading the class runs init, which reads the implementation title, specification
 * title, vendor and version into static fields. It also splits the version into release, build
 * level and build type. The public getters return these fields and the setters overwrite them.
 * main parses flags into print switches, and printData writes the selected details to standard
 * output. The usage flag takes priority over verbose, and verbose takes priority over the
 * individual items.
 */
using IKVM.Attributes;
using java.io;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.impl.util
{
	public class DistHubJavaLevel : java.lang.Object
	{
		/// <summary>
		/// Labels printed before each value in the verbose report; the padding lines the values up
		/// in one column.
		/// </summary>
		public const string PACKAGE_TITLE = "Package:     ";
		public const string SPEC_TITLE = "Implements:  ";
		public const string VENDOR_TITLE = "By:          ";
		public const string VERSION_TITLE = "Version      ";
		public const string CMVCLEVEL_TITLE = "Build Level: ";
		public const string BUILDTYPE_TITLE = "Build Type:  ";
		public const string NAME_TITLE = "Name:        ";
		/// <summary>
		/// Fields whose manifest attribute is absent stay null, except disthubversion, which gets a
		/// fixed message when the version is missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void getPackageDetails(string packageName)
		{
			bool flag = true;
			java.lang.Package package = java.lang.Package.getPackage(packageName);
			DistHubJavaLevel.title = package.getImplementationTitle();
			if (DistHubJavaLevel.title != null)
			{
				DistHubJavaLevel.title = java.lang.String.instancehelper_trim(DistHubJavaLevel.title);
				// After trimming, one double quote is stripped from each end if present. For
				// example, "\"Client\"" becomes "Client".
				int num = (!java.lang.String.instancehelper_startsWith(DistHubJavaLevel.title, "\"")) ? 0 : 1;
				int num2 = (num == 0) ? 0 : 1;
				int num3 = java.lang.String.instancehelper_length(DistHubJavaLevel.title);
				if (java.lang.String.instancehelper_endsWith(DistHubJavaLevel.title, "\"") == flag)
				{
					num3 = checked(num3 - 1);
				}
				DistHubJavaLevel.title = java.lang.String.instancehelper_substring(DistHubJavaLevel.title, num2, num3);
			}
			DistHubJavaLevel.spec = package.getSpecificationTitle();
			if (DistHubJavaLevel.spec != null)
			{
				DistHubJavaLevel.spec = java.lang.String.instancehelper_trim(DistHubJavaLevel.spec);
			}
			DistHubJavaLevel.vendor = package.getImplementationVendor();
			if (DistHubJavaLevel.vendor != null)
			{
				DistHubJavaLevel.vendor = java.lang.String.instancehelper_trim(DistHubJavaLevel.vendor);
			}
			DistHubJavaLevel.version = package.getImplementationVersion();
			if (DistHubJavaLevel.version != null)
			{
				DistHubJavaLevel.version = java.lang.String.instancehelper_trim(DistHubJavaLevel.version);
				// The release is the text before the first '-'. The build type is the text after
				// the first '_' that follows the dash, and the build level is everything before
				// that '_'. For example, with version "\"5.3-L123_GA\"", the dash is at 4 and the
				// underscore at 9, and the quotes set the start to 1 and the end to 12. This gives
				// release "5.3", type "GA" and level "5.3-L123".
				int num4 = java.lang.String.instancehelper_indexOf(DistHubJavaLevel.version, "-");
				int num5 = java.lang.String.instancehelper_indexOf(DistHubJavaLevel.version, "_", checked(num4 + 1));
				int num6 = (!java.lang.String.instancehelper_startsWith(DistHubJavaLevel.version, "\"")) ? 0 : 1;
				int num7 = (num6 == 0) ? 0 : 1;
				int num8 = java.lang.String.instancehelper_length(DistHubJavaLevel.version);
				if (java.lang.String.instancehelper_endsWith(DistHubJavaLevel.version, "\"") == flag)
				{
					num8 = checked(num8 - 1);
				}
				if (num4 > 0)
				{
					DistHubJavaLevel.disthubversion = java.lang.String.instancehelper_substring(DistHubJavaLevel.version, num7, num4);
					if (num5 > 0)
					{
						DistHubJavaLevel.buildtype = java.lang.String.instancehelper_substring(DistHubJavaLevel.version, checked(num5 + 1), num8);
						DistHubJavaLevel.cmvclevel = java.lang.String.instancehelper_substring(DistHubJavaLevel.version, num7, num5);
					}
					else
					{
						DistHubJavaLevel.buildtype = "";
						DistHubJavaLevel.cmvclevel = java.lang.String.instancehelper_substring(DistHubJavaLevel.version, num7, num8);
					}
				}
				else
				{
					// If no '-' appears after the first character, the release is a copy of the
					// whole trimmed version, quotes included. The copy is made by a round trip
					// through the platform default charset, and the build type and level stay
					// null.
					DistHubJavaLevel.disthubversion = java.lang.String.newhelper(java.lang.String.instancehelper_getBytes(DistHubJavaLevel.version));
				}
			}
			else
			{
				DistHubJavaLevel.disthubversion = "Unable to retrieve version info";
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			149,
			187,
			102,
			225,
			69,
			130,
			168,
			132,
			144,
			191,
			27,
			102,
			162,
			102,
			162,
			102,
			162,
			102,
			162,
			102,
			162,
			230,
			74,
			201
		})]
		private static void parseCommandLine(string[] strarr)
		{
			// With no arguments, or a blank first argument, the verbose report is chosen.
			// Otherwise each argument starting with '-' is matched on its second character only,
			// so "-verbose" acts as -v. Other arguments and unknown letters are ignored. Flags
			// accumulate, and if none match, printData prints nothing.
			if (strarr == null || strarr.Length == 0 || strarr[0] == null || java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(strarr[0])) == 0)
			{
				DistHubJavaLevel.printVerbose = true;
				return;
			}
			for (int i = 0; i < strarr.Length; i = checked(i + 1))
			{
				string text = strarr[i];
				if (java.lang.String.instancehelper_startsWith(text, "-"))
				{
					switch (java.lang.String.instancehelper_charAt(text, 1))
					{
					case '?':
						DistHubJavaLevel.printUsage = true;
						break;
					case 'b':
						DistHubJavaLevel.printType = true;
						break;
					case 'l':
						DistHubJavaLevel.printLevel = true;
						break;
					case 'p':
						DistHubJavaLevel.printTitle = true;
						break;
					case 'r':
						DistHubJavaLevel.printRelease = true;
						break;
					case 'v':
						DistHubJavaLevel.printVerbose = true;
						break;
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			84,
			138,
			111,
			106,
			111,
			106,
			111,
			106,
			111,
			111,
			111,
			111,
			111,
			180,
			138,
			127,
			9,
			127,
			9,
			127,
			9,
			127,
			9,
			127,
			9,
			127,
			9,
			255,
			14,
			69,
			135,
			159,
			9,
			135,
			159,
			9,
			135,
			159,
			9,
			135,
			177
		})]
		private static void printData()
		{
			// Prints only one of the usage text, the verbose report or the individual items. The
			// individual items come out in a fixed order (release, type, level, title), whatever
			// order the flags were given in. A null field prints as "null".
			if (DistHubJavaLevel.printUsage)
			{
				java.lang.System.@out.println("com.ibm.disthub2.impl.util.DistHubJavaLevel");
				java.lang.System.@out.println();
				java.lang.System.@out.println("  Reports DistHub component build details");
				java.lang.System.@out.println();
				java.lang.System.@out.println("   Command line parameters supported are:");
				java.lang.System.@out.println();
				java.lang.System.@out.println("\t-v will print entire text of the manifest and extract the RELEASE");
				java.lang.System.@out.println("\t   LEVEL and BTYPE from the version string");
				java.lang.System.@out.println("\t-r for the RELEASE");
				java.lang.System.@out.println("\t-l for the LEVEL");
				java.lang.System.@out.println("\t-b for the BTYPE");
				java.lang.System.@out.println("\t-? for a usage message");
				return;
			}
			if (DistHubJavaLevel.printVerbose)
			{
				java.lang.System.@out.println(new java.lang.StringBuffer().append("Package:     ").append(DistHubJavaLevel.title).toString());
				java.lang.System.@out.println(new java.lang.StringBuffer().append("Implements:  ").append(DistHubJavaLevel.spec).toString());
				java.lang.System.@out.println(new java.lang.StringBuffer().append("By:          ").append(DistHubJavaLevel.vendor).toString());
				java.lang.System.@out.println(new java.lang.StringBuffer().append("Version      ").append(DistHubJavaLevel.version).toString());
				java.lang.System.@out.println(new java.lang.StringBuffer().append("Build Level: ").append(DistHubJavaLevel.disthubversion).toString());
				java.lang.System.@out.println(new java.lang.StringBuffer().append("Build Type:  ").append(DistHubJavaLevel.buildtype).toString());
				java.lang.System.@out.println(new java.lang.StringBuffer().append("Build Level: ").append(DistHubJavaLevel.cmvclevel).toString());
				return;
			}
			if (DistHubJavaLevel.printRelease)
			{
				java.lang.System.@out.println(new java.lang.StringBuffer().append("DistHub Release: ").append(DistHubJavaLevel.disthubversion).toString());
			}
			if (DistHubJavaLevel.printType)
			{
				java.lang.System.@out.println(new java.lang.StringBuffer().append("DistHub Build Type: ").append(DistHubJavaLevel.buildtype).toString());
			}
			if (DistHubJavaLevel.printLevel)
			{
				java.lang.System.@out.println(new java.lang.StringBuffer().append("DistHub Build Level: ").append(DistHubJavaLevel.cmvclevel).toString());
			}
			if (DistHubJavaLevel.printTitle)
			{
				java.lang.System.@out.println(DistHubJavaLevel.title);
			}
		}
		[LineNumberTable(new byte[]
		{
			39,
			108
		})]
		private static void init()
		{
			DistHubJavaLevel.getPackageDetails("com.ibm.disthub2.impl.util");
		}
		[LineNumberTable(51)]
		public DistHubJavaLevel() : base()
		{
		}
		[LineNumberTable(new byte[]
		{
			160,
			210,
			102,
			135
		})]
		public static void main(string[] strarr)
		{
			DistHubJavaLevel.parseCommandLine(strarr);
			DistHubJavaLevel.printData();
		}
		public static string getBuildType()
		{
			return DistHubJavaLevel.buildtype;
		}
		/// <summary>
		/// The setters replace the values read at class load, and later getters and printData see
		/// the new values.
		/// </summary>
		public static void setBuildType(string str)
		{
			DistHubJavaLevel.buildtype = str;
		}
		public static string getBuildLevel()
		{
			return DistHubJavaLevel.cmvclevel;
		}
		public static void setCmvcLevel(string str)
		{
			DistHubJavaLevel.cmvclevel = str;
		}
		public static string getDisthubVersion()
		{
			return DistHubJavaLevel.disthubversion;
		}
		public static void setDisthubVersion(string str)
		{
			DistHubJavaLevel.disthubversion = str;
		}
		public static string getSpec()
		{
			return DistHubJavaLevel.spec;
		}
		public static void setSpec(string str)
		{
			DistHubJavaLevel.spec = str;
		}
		public static string getTitle()
		{
			return DistHubJavaLevel.title;
		}
		public static void setTitle(string str)
		{
			DistHubJavaLevel.title = str;
		}
		public static string getVendor()
		{
			return DistHubJavaLevel.vendor;
		}
		public static void setVendor(string str)
		{
			DistHubJavaLevel.vendor = str;
		}
		public static string getVersion()
		{
			return DistHubJavaLevel.version;
		}
		public static void setVersion(string str)
		{
			DistHubJavaLevel.version = str;
		}
		[LineNumberTable(new byte[]
		{
			28,
			102,
			102,
			102,
			102,
			102,
			230,
			75,
			103
		})]
		static DistHubJavaLevel()
		{
			DistHubJavaLevel.printUsage = false;
			DistHubJavaLevel.printVerbose = false;
			DistHubJavaLevel.printLevel = false;
			DistHubJavaLevel.printType = false;
			DistHubJavaLevel.printTitle = false;
			DistHubJavaLevel.printRelease = false;
			// The package details are read once, when the class is first initialized, before main
			// parses any flags.
			com.ibm.disthub2.impl.util.DistHubJavaLevel.init();
		}

		private const string copyrightNotice = "Licensed Materials - Property of IBM (c) Copyright IBM Corp. 2004. All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private static string title;
		private static string spec;
		private static string vendor;
		private static string version;
		private static string disthubversion;
		private static string cmvclevel;
		private static string buildtype;
		/// <summary>
		/// Print switches set by parseCommandLine and read by printData.
		/// </summary>
		private static bool printUsage;
		private static bool printVerbose;
		private static bool printLevel;
		private static bool printType;
		private static bool printTitle;
		private static bool printRelease;
	}
}
