/*
 * Resolves named client settings for an environment, each of which can be a bool, an integer with
 * an inclusive range, or a string with a default. The constructor works out the two client
 * configuration file paths, then hands itself to a privileged action that fills the two-slot file
 * array. After that, every typed getter calls lookup, which stops at the first source that returns
 * a non-null value. The getter then parses that value and falls back to the setting's default.
 */
using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.@internal
{
	/// <summary>
	/// The client configuration of an environment. A setting is taken from the first of: the Java
	/// system property "com.ibm.mq.cfg.Stanza.Key", the environment's property handler (same
	/// name), the client configuration file (the file named by MQCLNTCF, else mqclient.ini in the
	/// working directory), the same file in the user's home directory, the setting's environment
	/// variable, and the setting's default.
	/// </summary>
	public class Configuration : JmqiObject
	{
		public class BoolCfgProperty : ConfigurationProperty
		{
			internal readonly bool defaultValue;

			public BoolCfgProperty(string stanza, string key, string environmentVariable, bool defaultValue)
				: base(stanza, key, environmentVariable)
			{
				this.defaultValue = defaultValue;
			}
		}

		public class IntCfgProperty : ConfigurationProperty
		{
			internal readonly int defaultValue;
			internal readonly int minValue;
			internal readonly int maxValue;

			public IntCfgProperty(string stanza, string key, string environmentVariable, int defaultValue, int minValue, int maxValue)
				: base(stanza, key, environmentVariable)
			{
				this.defaultValue = defaultValue;
				this.minValue = minValue;
				this.maxValue = maxValue;
			}
		}

		public class StringCfgProperty : ConfigurationProperty
		{
			internal readonly string defaultValue;

			public StringCfgProperty(string stanza, string key, string environmentVariable, string defaultValue)
				: base(stanza, key, environmentVariable)
			{
				this.defaultValue = defaultValue;
			}
		}

		/// <summary>
		/// Of the settings declared here, only the one below names an environment variable. All the
		/// others pass null, so lookup never reaches that step for them.
		/// </summary>
		public static readonly IntCfgProperty TCP_CONNECT_TIMEOUT = new IntCfgProperty("TCP", "Connect_Timeout", null, 0, 0, int.MaxValue);
		public static readonly StringCfgProperty CHANNEL_RECONDELAY = new StringCfgProperty("Channels", "ReconDelay", null, null);
		public static readonly IntCfgProperty ENV_MQRMTREQ_POLLTIME = new IntCfgProperty("Channels", "RemoteRequestPollTime", "MQRMTREQ_POLLTIME", 0, 0, int.MaxValue);
		public static readonly IntCfgProperty MESSAGEBUFFER_MAXIMUMSIZE = new IntCfgProperty("MessageBuffer", "MaximumSize", null, 100, 1, 999999);
		public static readonly IntCfgProperty MESSAGEBUFFER_UPDATEPERCENTAGE = new IntCfgProperty("MessageBuffer", "UpdatePercentage", null, 50, 1, 100);
		public static readonly IntCfgProperty MESSAGEBUFFER_PURGETIME = new IntCfgProperty("MessageBuffer", "PurgeTime", null, 600, 0, int.MaxValue);
		public static readonly BoolCfgProperty MESSAGEPROPERTIES_FORCE_RFH2 = new BoolCfgProperty("MessageProperties", "ForceRFH2", null, false);
		public static readonly BoolCfgProperty CCSID_MAPCCSID932TOSJIS = new BoolCfgProperty("CCSID", "MapCCSID932ToSJIS", null, false);
		public static readonly BoolCfgProperty CCSID_MAPUTF16BYTEORDERBYCCSID = new BoolCfgProperty("CCSID", "MapUTF16ByteOrderByCCSID", null, false);
		public static readonly BoolCfgProperty CCSID_MAPCCSID1200TOUNICODEBIGUNMARKED = new BoolCfgProperty("CCSID", "MapCCSID1200ToUnicodeBigUnmarked", null, false);
		public static readonly StringCfgProperty UNMAPPABLE_DECODE_ACTION = new StringCfgProperty("JMQI", "UnmappableDecodeAction", null, "DEFAULT_ACTION");
		public static readonly StringCfgProperty UNMAPPABLE_DECODE_REPLACEMENT = new StringCfgProperty("JMQI", "UnmappableDecodeReplacement", null, null);
		public static readonly StringCfgProperty JMQI_LIB_PATH = new StringCfgProperty("JMQI", "LibraryPath", null, null);
		public static readonly IntCfgProperty defaultMaxMsgSizeProperty = new IntCfgProperty("JMQI", "DefaultMaxMsgSize", null, 4194304, 0, int.MaxValue);
		public static readonly IntCfgProperty smallMsgsBufferReductionThresholdProperty = new IntCfgProperty("JMQI", "SmallMsgsBufferReductionThreshold", null, 10, 0, int.MaxValue);
		public static readonly StringCfgProperty requestedAdapterProperty = new StringCfgProperty("JMQI", "Adapter", null, null);
		public static readonly StringCfgProperty terminationModeProperty = new StringCfgProperty("JMQI", "TerminationMode", null, null);
		public static readonly StringCfgProperty webSphereServerTypeProperty = new StringCfgProperty("JMQI", "WebSphereServerType", null, null);
		public static readonly IntCfgProperty threadWaitTimeoutProperty = new IntCfgProperty("JMQI", "ThreadWaitTimeout", null, 0, 0, int.MaxValue);

		/// <summary>
		/// Has two slots, searched from index 0 up. A slot left null is skipped, so a missing file
		/// just means fewer sources.
		/// </summary>
		private readonly JmqiIniFile[] iniFiles;
		private readonly string clientIniPath;
		private readonly string userIniPath;

		public Configuration(JmqiEnvironment env)
			: base(env)
		{
			iniFiles = new JmqiIniFile[2];
			string configured = JmqiTools.getEnvironmentProperty("MQCLNTCF");
			clientIniPath = configured != null ? configured : "mqclient.ini";
			string home = JmqiTools.getSystemProperty("user.home");
			// Stays null when the "user.home" system property is unset.
			userIniPath = home == null ? null : System.IO.Path.Combine(home, "mqclient.ini");
			// Runs last, after both paths are assigned, so that anything the action reads through
			// the static accessors below is already set.
			java.security.AccessController.doPrivileged(new IniFilePrivilegedAction(this, env));
		}

		/// <summary>
		/// These static accessors take the owner explicitly and hand private state to other code in
		/// the assembly.
		/// </summary>
		internal static JmqiIniFile[] accessIniFiles(Configuration owner)
		{
			return owner.iniFiles;
		}

		internal static string accessClientIniPath(Configuration owner)
		{
			return owner.clientIniPath;
		}

		internal static string accessUserIniPath(Configuration owner)
		{
			return owner.userIniPath;
		}

		/// <summary>
		/// Returns the raw string, or null when no source has it. Any non-null value ends the
		/// search, even one the typed getters later reject, so a bad value in an earlier source
		/// hides a good one in a later source.
		/// </summary>
		private string lookup(ConfigurationProperty property)
		{
			string name = property.getSystemPropertyName();
			string value = JmqiTools.getSystemProperty(name);
			if (value == null)
			{
				JmqiPropertyHandler handler = env.getPropertyHandler();
				if (handler != null)
				{
					try
					{
						value = handler.getProperty(name);
					}
					catch (Exception e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.internal.Configuration", "lookup(ConfigurationProperty)", e);
						}
					}
				}
			}
			for (int i = 0; value == null && i < iniFiles.Length; i++)
			{
				if (iniFiles[i] != null)
				{
					value = iniFiles[i].getValue(property.stanza, property.key);
				}
			}
			if (value == null && property.environmentVariable != null)
			{
				value = JmqiTools.getEnvironmentProperty(property.environmentVariable);
			}
			return value;
		}

		public virtual string getStringValue(ConfigurationProperty property)
		{
			string value = lookup(property);
			// For a property that is not a StringCfgProperty, an unset setting returns null.
			if (value == null && property is StringCfgProperty)
			{
				value = ((StringCfgProperty) property).defaultValue;
			}
			return value;
		}

		/// <summary>The setting as an integer; a value that is not a number, or is out of the setting's range, gives the default.</summary>
		public virtual int getIntValue(ConfigurationProperty property)
		{
			IntCfgProperty intProperty = property as IntCfgProperty;
			// A property that is not an IntCfgProperty defaults to 0 and has no range check.
			int defaultValue = intProperty == null ? 0 : intProperty.defaultValue;
			string value = lookup(property);
			int result;
			// Surrounding spaces are trimmed first, so " 42 " gives 42. A value that is too large
			// for int, such as "3000000000", fails TryParse and gives the default.
			if (value == null || !int.TryParse(value.Trim(), out result))
			{
				return defaultValue;
			}
			// The bounds are inclusive. For MESSAGEBUFFER_UPDATEPERCENTAGE (range 1 to 100,
			// default 50), "100" is kept but "150" returns 50.
			if (intProperty != null && (result < intProperty.minValue || result > intProperty.maxValue))
			{
				return defaultValue;
			}
			return result;
		}

		/// <summary>The setting as a boolean: "true", "yes" and "1" are true, "false", "no" and "0" false, anything else the default.</summary>
		public virtual bool getBoolValue(ConfigurationProperty property)
		{
			BoolCfgProperty boolProperty = property as BoolCfgProperty;
			// A property that is not a BoolCfgProperty defaults to false.
			bool defaultValue = boolProperty != null && boolProperty.defaultValue;
			string value = lookup(property);
			if (value == null)
			{
				return defaultValue;
			}
			// The match ignores case, so "YES" and " True " both give true.
			switch (value.Trim().ToLowerInvariant())
			{
				case "true":
				case "yes":
				case "1":
					return true;
				case "false":
				case "no":
				case "0":
					return false;
				default:
					return defaultValue;
			}
		}
	}
}
