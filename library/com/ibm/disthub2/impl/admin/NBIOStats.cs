/*
 * Holds five integer counters that are set once in the constructor and then exposed only through
 * getters. When the class initializes, it creates a static debug object that is tied to the class
 * name.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.impl.admin
{
	public sealed class NBIOStats : java.lang.Object
	{

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;

		private int level;

		private int member;

		private int pollCalls;

		private int polledFds;

		private int pollEvents;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void cv()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 9, 104, 103, 103, 103, 104, 104 })]
		public NBIOStats(int i1, int i2, int i3, int i4, int i5)
		{
			this.level = i1;
			this.member = i2;
			this.pollCalls = i3;
			this.polledFds = i4;
			this.pollEvents = i5;
		}

		public int getLevel()
		{
			return level;
		}

		public int getMember()
		{
			return member;
		}

		public int getPollCalls()
		{
			return pollCalls;
		}

		public int getPolledFds()
		{
			return polledFds;
		}

		public int getPollEvents()
		{
			return pollEvents;
		}

		[LineNumberTable(38)]
		static NBIOStats()
		{
			// Runs once, before the class is first used.
			debug = new com.ibm.disthub2.impl.client.DebugObject("NBIOStats");
		}
	}
}
