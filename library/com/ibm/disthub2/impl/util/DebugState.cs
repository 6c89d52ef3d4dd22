/*
 * Keeps a process-wide registry of debug handles and debug objects, grouped by the first
 * space-separated token of each entry's toString. Masks are set according to which groups the
 * configured DEBUG_NAME list enables. register adds an entry and returns the level it should start
 * with. update reloads the enabled names from BaseConfig and resets masks across the registry.
 * debugRegistry is the lock that guards both the registry and debug_tab, and update also holds the
 * class lock.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.spi;
using IKVM.Attributes;
using ikvm.@internal;
using java.util;
using System.Runtime.CompilerServices;
using System.Threading;

namespace com.ibm.disthub2.impl.util
{
	public class DebugState : java.lang.Object
	{
		/// <summary>
		/// Adds key to its group, creating the group on first use. Returns BaseConfig's DEBUG_LEVEL
		/// if the group or "*" is enabled, and 0 otherwise. A key registered twice still occupies
		/// one entry. The exited flag lets the lock be released before returning, while the finally
		/// block releases it exactly once if anything in between throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int registerPrivate(object key)
		{
			Hashtable registry;
			Monitor.Enter(registry = DebugState.debugRegistry);
			bool exited = false;
			int result;
			try
			{
				string firstToken = DebugState.getFirstToken(java.lang.Object.instancehelper_toString(key));
				if (!DebugState.debugRegistry.containsKey(firstToken))
				{
					DebugState.debugRegistry.put(firstToken, new Hashtable());
				}
				((Hashtable)DebugState.debugRegistry.get(firstToken)).put(key, key);
				if (DebugState.debug_tab.containsKey(firstToken) || DebugState.debug_tab.containsKey("*"))
				{
					int level = BaseConfig.getBaseConfig().DEBUG_LEVEL;
					Monitor.Exit(registry);
					result = level;
					exited = true;
					return result;
				}
				int num = 0;
				Monitor.Exit(registry);
				result = num;
				exited = true;
			}
			finally
			{
				if (!exited)
				{
					Monitor.Exit(registry);
				}
			}
			return result;
		}
		/// <summary>
		/// Returns the text before the first space, or the whole key if there is no space. For
		/// example, "Client conn 3" gives "Client".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			120,
			141,
			130
		})]
		private static string getFirstToken(string key)
		{
			int num;
			if ((num = java.lang.String.instancehelper_indexOf(key, 32)) < 0)
			{
				return key;
			}
			return java.lang.String.instancehelper_substring(key, 0, num);
		}
		/// <summary>
		/// The group is recomputed from key's current toString, so a key whose first token changed
		/// after registering is not found and stays registered. A group left empty by the removal
		/// is dropped from the registry.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			95,
			108,
			140,
			109,
			113,
			104,
			104,
			140,
			111
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void deregisterPrivate(object key)
		{
			Hashtable registry;
			Monitor.Enter(registry = DebugState.debugRegistry);
			try
			{
				string firstToken = DebugState.getFirstToken(java.lang.Object.instancehelper_toString(key));
				if (DebugState.debugRegistry.containsKey(firstToken))
				{
					Hashtable hashtable = (Hashtable)DebugState.debugRegistry.get(firstToken);
					hashtable.remove(key);
					if (hashtable.size() == 0)
					{
						DebugState.debugRegistry.remove(firstToken);
					}
				}
			}
			finally
			{
				Monitor.Exit(registry);
			}
		}
		/// <summary>
		/// Applies mask to every group if "*" is enabled; otherwise only to the groups named in
		/// debug_tab that have entries. Callers must hold the debugRegistry lock, as update does.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160,
			79,
			113,
			118,
			221,
			115,
			103,
			109,
			216
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void setAllMask(int mask)
		{
			if (DebugState.debug_tab.containsKey("*"))
			{
				Enumeration enumeration = DebugState.debugRegistry.keys();
				while (enumeration.hasMoreElements())
				{
					DebugState.setElementsMask((Hashtable)DebugState.debugRegistry.get(enumeration.nextElement()), mask);
				}
				return;
			}
			Enumeration enumeration2 = DebugState.debug_tab.keys();
			while (enumeration2.hasMoreElements())
			{
				object key = enumeration2.nextElement();
				if (DebugState.debugRegistry.containsKey(key))
				{
					DebugState.setElementsMask((Hashtable)DebugState.debugRegistry.get(key), mask);
				}
			}
		}
		[LineNumberTable(new byte[]
		{
			160,
			98,
			111,
			103,
			104,
			110,
			104,
			142,
			136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void setElementsMask(Hashtable ht, int mask)
		{
			// Entries can only be a DebugHandle or a DebugObject, the two types the register
			// overloads accept; anything else fails the assertion.
			Enumeration enumeration = ht.elements();
			while (enumeration.hasMoreElements())
			{
				object element = enumeration.nextElement();
				if (element is DebugHandle)
				{
					((DebugHandle)element).setMask(mask);
				}
				else
				{
					if (element is DebugObject)
					{
						((DebugObject)element).setMask(mask);
					}
					else
					{
						Assert.condition(false);
					}
				}
			}
		}
		[LineNumberTable(46)]
		public DebugState() : base()
		{
		}
		[LineNumberTable(73)]
		public static int register(DebugHandle dh)
		{
			return DebugState.registerPrivate(dh);
		}
		[LineNumberTable(86)]
		public static int register(DebugObject @do)
		{
			return DebugState.registerPrivate(@do);
		}
		[LineNumberTable(new byte[]
		{
			72,
			104
		})]
		public static void deregister(DebugHandle dh)
		{
			DebugState.deregisterPrivate(dh);
		}
		[LineNumberTable(new byte[]
		{
			84,
			104
		})]
		public static void deregister(DebugObject @do)
		{
			DebugState.deregisterPrivate(@do);
		}
		[Modifiers(Modifiers.Public | Modifiers.Synchronized | Modifiers.Static)]
		[LineNumberTable(new byte[]
		{
			159,
			102,
			140,
			140,
			166,
			107,
			140,
			106,
			105,
			108,
			104,
			104,
			241,
			70,
			111,
			111
		})]
		public static void update()
		{
			java.lang.Class classLiteral = ClassLiteral<DebugState>.Value;
			object obj = classLiteral;
			Monitor.Enter(classLiteral);
			try
			{
				Hashtable registry;
				Monitor.Enter(registry = DebugState.debugRegistry);
				try
				{
					// Clearing masks with the old table first is what turns off groups that the
					// new DEBUG_NAME drops. The second pass then enables the groups named now. For
					// example, changing DEBUG_NAME from "Client" to "Broker" sets Client entries
					// to 0 and Broker entries to DEBUG_LEVEL.
					DebugState.setAllMask(0);
					string debugName = BaseConfig.getBaseConfig().DEBUG_NAME;
					Assert.condition(debugName != null);
					DebugState.debug_tab = new Hashtable();
					if (java.lang.String.instancehelper_length(debugName) > 0)
					{
						// Names are split on ';', and StringTokenizer skips empty tokens. An empty
						// DEBUG_NAME leaves the table empty, so every mask stays at 0.
						StringTokenizer stringTokenizer = new StringTokenizer(debugName, ";");
						while (stringTokenizer.hasMoreTokens())
						{
							string text = stringTokenizer.nextToken();
							DebugState.debug_tab.put(text, text);
						}
					}
					DebugState.setAllMask(BaseConfig.getBaseConfig().DEBUG_LEVEL);
				}
				finally
				{
					Monitor.Exit(registry);
				}
			}
			finally
			{
				Monitor.Exit(obj);
			}
		}
		[LineNumberTable(new byte[]
		{
			4,
			234,
			71
		})]
		static DebugState()
		{
			DebugState.debug_tab = new Hashtable();
			DebugState.debugRegistry = new Hashtable();
		}

		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Enabled group names, stored with each key equal to its value; "*" enables every group.
		/// </summary>
		private static Hashtable debug_tab;
		/// <summary>
		/// Maps a group's first token to a Hashtable whose keys and values are the registered
		/// handles and objects themselves.
		/// </summary>
		private static Hashtable debugRegistry;
	}
}
