/*
 * Adds to the client subscription record a table of multicast topics keyed by their topic. The
 * table is created only on the first add, so delete and change do nothing before then.
 */
using System;

namespace com.ibm.disthub2.impl.jms{
	public class SubscriptionInfo : com.ibm.disthub2.impl.client.SubscriptionInfo {
		/// <summary>
		/// Gives this class its own debug object, which hides the base class field of the same
		/// name.
		/// </summary>
		static SubscriptionInfo(){
			debug = new com.ibm.disthub2.impl.client.DebugObject("SubscriptionInfo");
		}
		public virtual void  addMulticastTopic(com.ibm.disthub2.impl.multicast.MulticastTopic mt) {
			if (multicastTopics == null) {
				multicastTopics = new com.ibm.disthub2.impl.util.FastHashtable();
			}
			// Adding a second topic with the same key replaces the earlier entry.
			multicastTopics.put(mt.topic, mt);
		}
		public virtual void  deleteMulticastTopic(com.ibm.disthub2.impl.multicast.MulticastTopic mt) {
			if (multicastTopics != null) {
				multicastTopics.remove(mt.topic);
			}
		}
		/// <summary>
		/// Unlike add, this never creates the table.
		/// </summary>
		public virtual void  changeMulticastTopic(com.ibm.disthub2.impl.multicast.MulticastTopic mt) {
			if (multicastTopics != null) {
				multicastTopics.put(mt.topic, mt);
			}
		}
		private new static com.ibm.disthub2.impl.client.DebugObject debug;
		/// <summary>
		/// Stays null until addMulticastTopic is first called.
		/// </summary>
		internal com.ibm.disthub2.impl.util.FastHashtable multicastTopics;
    }
}
