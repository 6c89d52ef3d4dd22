/*
 * Holds five strings, clientId, subscriptionName, topic, selector and reconnId, as public fields
 * with a getter and a setter for each. The constructors fill the fields in that order from the
 * left. The one-argument form sets only clientId, and the five-argument form sets all of them.
 */
using System;

namespace com.ibm.disthub2.impl.durable.pstore
{
	public class SubscriptionInfo : global::System.Object
	{
		
		public global::System.String clientId;
		public global::System.String subscriptionName;
		public global::System.String topic;
		public global::System.String selector;
		public global::System.String reconnId;
        
		/// <summary>
		/// Starts every field as an empty string. Each other constructor runs this one first, so a
		/// field it takes no argument for stays empty rather than null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SubscriptionInfo()
		{
			clientId = "";
			subscriptionName = "";
			topic = "";
			selector = "";
			reconnId = "";
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::System.String ToString()
		{
			// Joins the five fields with single spaces in declaration order. For example, clientId
			// "c1" and subscriptionName "s" with the rest empty give "c1 s   ", with three
			// trailing spaces. A null field adds nothing, since C# concatenation treats null as
			// empty, so the spacing is kept.
			return clientId + " " + subscriptionName + " " + topic + " " + selector + " " + reconnId;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SubscriptionInfo(global::System.String str) : this()
		{
			clientId = str;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SubscriptionInfo(global::System.String str1, global::System.String str2) : this()
		{
			clientId = str1;
			subscriptionName = str2;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SubscriptionInfo(global::System.String str1, global::System.String str2, global::System.String str3) : this()
		{
			clientId = str1;
			subscriptionName = str2;
			topic = str3;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SubscriptionInfo(global::System.String str1, global::System.String str2, global::System.String str3, global::System.String str4) : this()
		{
			clientId = str1;
			subscriptionName = str2;
			topic = str3;
			selector = str4;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SubscriptionInfo(global::System.String str1, global::System.String str2, global::System.String str3, global::System.String str4, global::System.String str5) : this()
		{
			clientId = str1;
			subscriptionName = str2;
			topic = str3;
			selector = str4;
			reconnId = str5;
		}
		
		public virtual global::System.String get_clientId()
		{
			return clientId;
		}
		
		public virtual global::System.String get_subscriptionName()
		{
			return subscriptionName;
		}
		
		public virtual global::System.String get_topic()
		{
			return topic;
		}
		
		public virtual global::System.String get_selector()
		{
			return selector;
		}
		
		public virtual global::System.String get_reconnId()
		{
			return reconnId;
		}
		
		/// <summary>
		/// The setters store the argument as given, null included. Such a field then comes back as
		/// null from its getter and shows as nothing in ToString.
		/// </summary>
		public virtual void  set_clientId(global::System.String str)
		{
			clientId = str;
		}
		
		public virtual void  set_subscriptionName(global::System.String str)
		{
			subscriptionName = str;
		}
		
		public virtual void  set_topic(global::System.String str)
		{
			topic = str;
		}
		public virtual void  set_selector(global::System.String str)
		{
			selector = str;
		}
		public virtual void  set_reconnId(global::System.String str)
		{
			reconnId = str;
		}
		/// <summary>
		/// Sets all five fields back to empty strings, the same state the parameterless constructor
		/// leaves.
		/// </summary>
		public virtual void  reset()
		{
			clientId = "";
			subscriptionName = "";
			topic = "";
			selector = "";
			reconnId = "";
		}
	}
}
