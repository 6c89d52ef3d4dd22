namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	using com.ibm.disthub2.impl.multicast;	// Needed for disthub multicast topics

	using com.ibm.disthub2.impl.util;		// Needed for disthub fasthashtable
											// and fastvector

	using java.util;                        // Needed for enumeration

	///
	/// <summary> * This class handles multicast connections - it takes the incoming
	/// * messages from the multicast thread and turns them into multicast
	/// * packets.  It also handles multicast subscription messages by
	/// * registering connections to those messages.
	/// * </summary>
	public class MulticastConnectionReceiver
	{
		virtual public void deregisterTopic(SubscriptionInfoImpl subInfo, MulticastTopic topic)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "deregisterTopic(SubscriptionInfoImpl,MulticastTopic)", new object[]{subInfo, topic});
			// Removes only the first equal entry; if registerTopics added the same topic more than
			// once, the other copies stay in the list.
			if (multicastTopics.contains(topic))
			{
				multicastTopics.removeElementAt(multicastTopics.indexOf(topic));
			}
			// Matching topics are grouped under their topic name, so the group is found by name
			// and the topic is then removed from that group. A name whose group becomes empty
			// stays in the table.
			if (matches.containsKey(topic.topic))
			{
				FastVector topicMatches = (FastVector)matches.get(topic.topic);
				// The group is locked while the index is found and the entry removed, so a
				// concurrent register of the same name cannot shift the index in between.
				lock (topicMatches)
				{
					if ((topicMatches.indexOf(topic)) > (- 1))
					{
						topicMatches.removeElementAt(topicMatches.indexOf(topic));
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "deregisterTopic(SubscriptionInfoImpl,MulticastTopic)");
		}
		///
		/// <summary> * Create a new multicast connection receiver.
		/// * </summary>
		public MulticastConnectionReceiver()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "<init>()");
			multicastTopics = new FastVector();
			matches = new FastHashtable();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "<init>()");
		}
		///
		/// <summary> * Register a subscription info object in this connection so we
		/// * can check this connection to see if there are matches.
		/// * 
		/// * @param subInfo the subscription information to register for.
		/// * </summary>
		virtual public void registerTopics(SubscriptionInfoImpl subInfo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "registerTopics(SubscriptionInfoImpl)", new object[]{subInfo});
			for (Enumeration it = subInfo.multicastTopics.elements(); it.hasMoreElements(); )
			{
				MulticastTopic topic = (MulticastTopic) it.nextElement();
				// Every topic is added here without a duplicate check. Only the per-name group
				// below keeps each topic once.
				multicastTopics.addElement(topic);
				FastVector topicMatches;
				// The group for a name is made on first use and kept afterwards, so later topics
				// with the same name share one vector.
				if (matches.containsKey(topic.topic))
				{
					topicMatches = (FastVector)matches.get(topic.topic);
				}
				else
				{
					topicMatches = new FastVector();
					matches.put(topic.topic, topicMatches);
				}
				// This duplicate check runs outside the lock, so two callers registering the same
				// topic at once could both add it.
				if (topicMatches.indexOf(topic) < 0)
				{
					lock (topicMatches)
					{
						topicMatches.addElement(topic);
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "registerTopics(SubscriptionInfoImpl)");
		}
		///
		/// <summary> * Remove all subscription information registered.
		/// * 
		/// * @param subInfo the subscription info object that was used for this
		/// * connection.
		/// * </summary>
		virtual public void deregisterAllTopics(SubscriptionInfoImpl subInfo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "deregisterAllTopics(SubscriptionInfoImpl)", new object[]{subInfo});
			// Each topic in the subscription is removed in turn. Topics not registered here are
			// skipped by the contains and containsKey checks.
			for (Enumeration it = subInfo.multicastTopics.elements(); it.hasMoreElements(); )
			{
				MulticastTopic topic = (MulticastTopic) it.nextElement();
				deregisterTopic(subInfo, topic);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "deregisterAllTopics(SubscriptionInfoImpl)");
		}
		///
		/// <summary> * Update the stored topic to take into account new sequence numbers.
		/// *
		/// * @param topic the topic to update.
		/// * </summary>
		virtual public void  updateTopic(MulticastTopic topic)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "updateTopic(MulticastTopic)", new object[]{topic});
			// The topic passed in is only used to find the stored entry by equality. Its timestamp
			// and key are then copied onto the stored object, so every group holding that object
			// sees the new values.
			if (multicastTopics.contains(topic))
			{
				MulticastTopic stored = (MulticastTopic) multicastTopics.elementAt(multicastTopics.indexOf(topic));
				// The stored object is changed in place rather than replaced, which keeps it at
				// the same position in the list and the matching group.
				stored.timeStamp = topic.timeStamp;
				stored.key = topic.key;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "updateTopic(MulticastTopic)");
		}
		///
		/// <summary> * Send a control message here. This does nothing currently because
		/// * we do not need to send control messages at the moment.
		/// * 
		/// * @param message the control message to send here.
		/// * </summary>
		virtual public void sendControlMessage(byte[] message)
		{
			// The message is passed to trace and otherwise ignored, so callers may pass any array,
			// including null.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "sendControlMessage(byte [ ])", new object[]{message});
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "sendControlMessage(byte [ ])");
		}
		
		static MulticastConnectionReceiver()
		{
			// Runs once when the type is loaded, so the SCCS id is traced only if tracing was
			// already on at that time.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.MulticastConnectionReceiver", "static", "SCCS id", sccsid);
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/MulticastConnectionReceiver.java";
		/// <summary>
		/// Holds every registered topic in registration order, and may hold the same topic more
		/// than once.
		/// </summary>
		private FastVector multicastTopics;
		
		/// <summary>
		/// Maps a topic name to a vector of the registered topics with that name. Changes to each
		/// vector are made under a lock on that vector.
		/// </summary>
		private FastHashtable matches;
	}
}
