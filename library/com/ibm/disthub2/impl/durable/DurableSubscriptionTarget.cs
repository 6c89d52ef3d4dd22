/*
 * Represents one durable subscription as a match target. The constructor passes the topic and a
 * fixed code to the base class. It then records the topic, an optional content filter, the owning
 * principal and two subscription ids. Identity comes only from the string durable id, so targets
 * with different topics or filters still compare equal when that id matches. Each target also
 * carries a PFSData holder, created closed and empty, for per-subscription state that other code
 * fills in later.
 */
using System;
using IKVM.Attributes;
using java.util;
using java.lang;
using System.Runtime.CompilerServices;
namespace com.ibm.disthub2.impl.durable
{
	[ImplementsAttribute(new string[] { "com.ibm.disthub2.spi.ServerLogConstants" })]
	public class DurableSubscriptionTarget : com.ibm.disthub2.impl.matching.MatchTarget, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void ed()
		{
		}
		
		public string topic;
		
		// Null means there is no content filter, and toString then leaves out the topic:filter
		// part.
		public string contentFilter;
		
		public com.ibm.disthub2.spi.Principal principal;
		
		public string durableSubId;
		
		// This numeric id is stored next to durableSubId but plays no part in equality.
		public long shortSubId;
		
		// Assigned first in the constructor, before any other field.
		public DurableSubscriptionTarget.PFSData pfsdata;
		
		private const string copyright = "Licensed Material - Property of Fabrikam \n5648-C63 (c) Copyright Fabrikam Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with Fabrikam Corp.";
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		
		[LineNumberTable(new byte[] {
			14, 235, 52, 236, 77, 
			103, 103, 103, 104, 104
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public DurableSubscriptionTarget(string str1, string str2, com.ibm.disthub2.spi.Principal p, string str3, long l) : base(11, str1)
		{
			// PFSData keeps a reference back to this target, so each target owns exactly one
			// PFSData for its whole life.
			this.pfsdata = new DurableSubscriptionTarget.PFSData(this);
			this.topic = str1;
			this.contentFilter = str2;
			this.principal = p;
			this.durableSubId = str3;
			this.shortSubId = l;
		}

		public virtual com.ibm.disthub2.spi.Principal getPrincipal()
		{
			return this.principal;
		}

        [LineNumberTable(new byte[] {
			35, 104, 103, 110, 130
		})]
		public sealed override bool equals(object obj)
		{
			// Only durableSubId is compared, and string.Equals treats two null ids as equal, so
			// targets built without an id all match each other. Any object that is not a
			// DurableSubscriptionTarget, including null, gives false.
			if (obj is DurableSubscriptionTarget)
			{
				DurableSubscriptionTarget durableSubscriptionTarget = (DurableSubscriptionTarget)obj;
				if (string.Equals(this.durableSubId, durableSubscriptionTarget.durableSubId))
				{
					return true;
				}
			}
			return false;
		}
		
		[LineNumberTable(new byte[] {
			26, 104, 191, 29}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// With no content filter the text shows only topic and owner; with a filter it appears
			// as topic:filter. Both forms call principal.getName().
			if (this.contentFilter == null)
			{
				return new java.lang.StringBuffer().append("DurableSubscriptionTarget to ").append(this.topic).append(" for ").append(this.principal.getName()).toString();
			}
			return new java.lang.StringBuffer().append("DurableSubscripionTarget to ").append(this.topic).append(":").append(this.contentFilter).append(" for ").append(this.principal.getName()).toString();
		}
		
		[LineNumberTable(41)]
		static DurableSubscriptionTarget()
		{
			// Runs the base class's static hook before this class sets up its own static state.
			com.ibm.disthub2.impl.matching.MatchTarget.lo();
			DurableSubscriptionTarget.debug = new com.ibm.disthub2.impl.client.DebugObject("DurableSubscriptionTarget");
		}
		
		[InnerClass(null, Modifiers.Public), SourceFile("DurableSubscriptionTarget.java")]
		public class PFSData : java.lang.Object
		{
			/// <summary>
			/// Starts false, and nothing in this class sets it to true.
			/// </summary>
			public bool opened;
			
			/// <summary>
			/// Opaque per-subscription info that stays null until code outside this class sets it.
			/// </summary>
			public object pfsSubInfo;
			
			[LineNumberTable(new byte[] {
				6, 111, 103
			}), MethodImpl(MethodImplOptions.NoInlining)]
			public PFSData(DurableSubscriptionTarget dst)
			{
				this.owner = dst;
				this.opened = false;
				this.pfsSubInfo = null;
			}
			
			/// <summary>
			/// Back-reference to the owning target, set once in the constructor and never
			/// reassigned.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private DurableSubscriptionTarget owner;
		}
	}
}
