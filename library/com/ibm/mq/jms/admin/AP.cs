namespace com.ibm.mq.jms.admin
{
	using System;
	using System.Runtime.CompilerServices;

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	public abstract class AP : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" + "                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users " + "Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule " + "Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/AP.java";

		/// <summary>
		/// The list of all the known AP's
		/// </summary>
		internal static AP[] allProperties;

		public const string YES = "YES";

		public const string NO = "NO";

		/// <summary>
		/// The mapping from all the names that are known to "short names"
		/// </summary>
		private static java.util.Map short2longMap = null;

		/// <summary>
		/// The mapping from all the names that are known to "long names"
		/// </summary>
		private static java.util.Map long2shortMap = null;

		public abstract string longName();

		public abstract string shortName();

		/// <summary>
		/// Each setting reads its own entry from the map and applies it to the object;
		/// setPropertyFromObject does the reverse.
		/// </summary>
		public abstract void setObjectFromProperty(object obj, java.util.Map m);

		public abstract void setPropertyFromObject(java.util.Map m, object obj);

		/// <summary>
		/// Returns the array itself, not a copy.
		/// </summary>
		public static AP[] ALLPROPS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return allProperties;
			}
		}

		/// <summary>
		/// Get the long name corresponding to a short or long name
		/// </summary>
		/// 
		/// <param name="shortName"> The value to be resolved </param>
		/// <returns> the long name corresponding to the short name </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getLongName(string shortName)
		{
			if (Trace.isOn)
			{
				Trace.entry(typeof(com.ibm.mq.jms.admin.AP).FullName, "getLongName(String)", new object[] {shortName});
			}
			createMapsIfNecessary();
			// A short name resolves through short2longMap; a long name misses there and is
			// returned unchanged if long2shortMap knows it. An unknown name yields null.
			string name = (string) short2longMap.get(shortName);
			// Check to see if the name was already long
			if (name == null && long2shortMap.containsKey(shortName))
			{ //Not in short2long and is in long2short
				name = shortName;
			}
			if (Trace.isOn)
			{
				Trace.exit(typeof(com.ibm.mq.jms.admin.AP).FullName, "getLongName(String)", name);
			}
			return name;
		}

		/// <summary>
		/// Creates a mapping from long names to short names and back
		/// </summary>
		private static void createMapsIfNecessary()
		{
			// The maps are built once, under a lock on the type, from every entry in allProperties; both
			// lookups call this first, so neither map is read before it exists.
			lock (typeof(com.ibm.mq.jms.admin.AP))
			{
				if (long2shortMap == null)
				{
					long2shortMap = new java.util.HashMap();
					short2longMap = new java.util.HashMap();
					foreach (AP p in allProperties)
					{
						// If two settings share a long or short name, the later entry in allProperties
						// replaces the earlier one in that map.
						long2shortMap.put(p.longName(), p.shortName());
						short2longMap.put(p.shortName(), p.longName());
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AP()
		{
		}

		// Runs the class initialiser; the settings' static constructors call it first.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void lo()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object getProperty(string propName, java.util.Map defaults)
		{
			if (Trace.isOn)
			{
				Trace.entry(typeof(com.ibm.mq.jms.admin.AP).FullName, "getProperty(String,Hashtable)", new object[] {propName, defaults});
			}
			// The name is tried exactly as given first, so a value stored under either form is
			// found without conversion.
			object obj = defaults.get(propName);
			if (obj == null)
			{
				// Only on a miss is the name converted to its long form and tried again, so values
				// keyed by long name are found from a short name; values stored only under the
				// short name are not found from a long name.
				string name = getLongName(propName);
				if (name != null)
				{
					obj = defaults.get(name);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(typeof(com.ibm.mq.jms.admin.AP).FullName, "getProperty(String,Hashtable)", obj);
			}
			return obj;
		}

		/// <summary>
		/// Get the short name corresponding to a short or long name
		/// </summary>
		/// 
		/// <param name="longName"> The value to be resolved </param>
		/// <returns> the short name corresponding to the long name </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getShortName(string longName)
		{
			if (Trace.isOn)
			{
				Trace.entry(typeof(com.ibm.mq.jms.admin.AP).FullName, "getShortName(String)", new object[] {longName});
			}
			createMapsIfNecessary();
			// Mirror of getLongName: a long name maps to its short form, a known short name comes
			// back as given, and an unknown name yields null.
			string name = (string) long2shortMap.get(longName);
			// Check to see if the name was already short
			if (name == null && short2longMap.containsKey(longName))
			{ //Not in long2short and is in short2long
				name = longName;
			}
			if (Trace.isOn)
			{
				Trace.exit(typeof(com.ibm.mq.jms.admin.AP).FullName, "getShortName(String)", name);
			}
			return name;
		}

		static AP()
		{
			if (Trace.isOn)
			{
				Trace.data(typeof(com.ibm.mq.jms.admin.AP).FullName, "static", "SCCS id", sccsid);
			}
			// Every setting must be listed here to be known by name; a setting left out of this
			// array cannot be resolved by getLongName, getShortName or getProperty.
			allProperties = new AP[] {new APCCS(), new APDESC(), new APENC(), new APEXP(), new APAPPNAME(), new APPER(), new APPRI(), new APTC(), new APTCM(), new APVER(), new APQU(), new APQMGR(), new APTOP(), new APBDSUB(), new APCCDSUB(), new APCCDT(), new APTRAN(), new APPORT(), new APMBS(), new APPINT(), new APCHAN(), new APTM(), new APCID(), new APHOST(), new APRCX(), new APSCX(), new APSDX(), new APRCXI(), new APSCXI(), new APSDXI(), new APSPAG(), new APUCP(), new APMRET(), new APBCON(), new APBPUB(), new APBSUB(), new APBQM(), new APCCSUB(), new APBVER(), new APMSEL(), new APSRI(), new APPAI(), new APSS(), new APCL(), new APCLINT(), new APCLS(), new APSCRL(), new APSPEER(), new APSCPHS(), new APFIQ(), new APRESCAN(), new APLA(), new APTBPUBQ(), new APTBQM(), new APTQP(), new APSBRWS(), new APMCAST(), new APDAUTH(), new APPHOST(), new APPPORT(), new APMBSZ(), new APSRC(), new APHC(), new APMC(), new APCNTAG(), new APCNOPT(), new APRCISO(), new APPRDUR(), new APNTFY(), new APOPPUB(), new APSFIPS(), new APSCALD(), new APPVER(), new APSCC(), new APTTP(), new APWCFMT(), new APRACP(), new APRAALD(), new APPAALD(), new APMNST(), new APAEX(), new APWMB(), new APWMRE(), new APWMWE(), new APWMMC(), new APRTOST(), new APCRT(), new APCNLIST(), new APCROPT(), new APRCCS(), new APRCNV()};
		}
	}

}
