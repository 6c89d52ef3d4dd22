/*
 * Bridges multicast topic interest onto one shared receiver. The public registerTopic sends each
 * topic to a partition stream handler, a default stream handler, or both. Each handler is keyed by
 * name@group@host and shared by every message receiver registered under that key. A handler is
 * created and its group joined on first use; when its last listener goes, it is closed and the
 * group is left. Group membership is reference-counted in groupAddressUsage, so the receiver joins
 * only on the first use and leaves only on the last. init must run before any registration, since
 * it creates the receiver and the tables the other methods use.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.multicast;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using com.ibm.rmm.receiver;
namespace com.ibm.disthub2.impl.multicast.client
{
	public class RMMClientBridge : ClientBridge, LogConstants, BuildConstants
	{
		private static DebugObject debug;

		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string className = @"RMMClientBridge";

		/// <summary>
		/// Shared receiver created in init; shutdown sets it back to null once the base usage count
		/// reaches zero.
		/// </summary>
		private com.ibm.rmm.receiver.RMReceiver receiver;
		private java.util.Properties receiverConfig;
		/// <summary>
		/// Maps a group address string to a java.lang.Integer count of the handlers currently using
		/// that group.
		/// </summary>
		private com.ibm.disthub2.impl.util.FastHashtable groupAddressUsage;
		/// <summary>
		/// Default stream handlers keyed by name@group@host. This table is also the lock object
		/// that guards both handler tables.
		/// </summary>
		protected internal com.ibm.disthub2.impl.util.FastHashtable streamHandlers;
		protected internal com.ibm.disthub2.impl.util.FastHashtable partitionStreamHandlers;
		/// <summary>
		/// Holds the composite keys passed through the private registerTopic, recorded whether or
		/// not the topic was enabled.
		/// </summary>
		private com.ibm.disthub2.impl.util.FastVector topicsSeen;
		private bool initialized;

		public virtual bool hasSeenTopic(String str) {
			return topicsSeen.contains(str);
		}

		/// <summary>
		/// Skips duplicates, so each key appears once.
		/// </summary>
		public virtual void seenTopic(String str) {
			if (! topicsSeen.contains(str))
				topicsSeen.addElement(str);
		}

		private bool registerPartition(String str, String groupAddress, bool reliable, java.net.InetAddress ia, MulticastMessageReceiver mmr) {
			int isReliable = reliable?1:0;
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "registerPartition", str, groupAddress, new java.lang.Boolean(isReliable!=0), mmr);
			// Locking streamHandlers rather than partitionStreamHandlers keeps partition
			// registration, default registration and the group counts they update under one lock.
			lock (streamHandlers) {
				// An existing handler for the same key just gains another receiver and the group
				// is not joined again, so a handler takes its group reference once, when it is
				// created.
				if (partitionStreamHandlers.containsKey(str + "@" + groupAddress + "@" + ia.getHostAddress())) {
					PartitionStreamHandler psh = (PartitionStreamHandler)partitionStreamHandlers.get(str + "@" + groupAddress + "@" + ia.getHostAddress());
					psh.addPartitionMulticastMessageReceiver(mmr);
				} else {
					PartitionStreamHandler psh = new PartitionStreamHandler(str, isReliable!=0, ia, receiver, this, groupAddress);
					psh.addPartitionMulticastMessageReceiver(mmr);
					partitionStreamHandlers.put(str + "@" + groupAddress + "@" + ia.getHostAddress(), psh);
					// The handler is started before the group is joined. The result of
					// joinMulticastGroup is ignored, so this method returns true even when the
					// join fails.
					psh.start();
					joinMulticastGroup(groupAddress);
				}
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "registerPartition", new java.lang.Boolean(true));
			return true;
		}

		/// <summary>
		/// A disabled topic never creates a handler. For an existing handler it detaches the
		/// receiver, but only when that handler is a PartitionStreamHandler.
		/// </summary>
		private bool registerTopic(String str, String groupAddress, bool enabled, bool reliable, java.net.InetAddress ia, MulticastMessageReceiver mmr) {
			int isReliable = reliable?1:0;
			int isEnabled = enabled?1:0;
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "registerSource", str, groupAddress, new java.lang.Boolean(isReliable!=0), mmr);
			lock (streamHandlers) {
				if (streamHandlers.containsKey(str + "@" + groupAddress + "@" + ia.getHostAddress())) {
					DefaultStreamHandler dsh = (DefaultStreamHandler)streamHandlers.get(str + "@" + groupAddress + "@" + ia.getHostAddress());
					// if we're currently enabled, we want to add this mmr to the list.
					if (isEnabled != 0) {
						dsh.addMulticastMessageReceiver(mmr);
					} else if (dsh is PartitionStreamHandler) {
						// we're disabled, so remove the receiver in case we were enabled
						// it wont hurt anything if we do this for a default topic.
						((PartitionStreamHandler)dsh).removeMulticastMessageReceiver(mmr);
					}
				} else if (isEnabled != 0) {
					DefaultStreamHandler dsh = new DefaultStreamHandler(str, isReliable!=0, ia, receiver);
					dsh.addMulticastMessageReceiver(mmr);
					streamHandlers.put(str + "@" + groupAddress + "@" + ia.getHostAddress(), dsh);
					joinMulticastGroup(groupAddress);
				}
				// Recorded even for a disabled topic that created nothing, so hasSeenTopic reports
				// every key ever passed here.
				seenTopic(str + "@" + groupAddress + "@" + ia.getHostAddress());
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "registerSource", new java.lang.Boolean(true));
			return true;
		}

		/// <summary>
		/// Reference count example: the first join for a group calls the receiver and stores 1, and
		/// a second join for that group only raises the count to 2. Returns false when the receiver
		/// is null or refuses the join, and then no entry is stored.
		/// </summary>
		public virtual bool joinMulticastGroup(String str) {
			if (groupAddressUsage.containsKey(str)) {
				groupAddressUsage.put(str, new java.lang.Integer(((java.lang.Integer)groupAddressUsage.get(str)).intValue() + 1));
				return true;
			} else if (receiver != null) {
				if (receiver.joinMulticastGroup(str)) {
					groupAddressUsage.put(str, new java.lang.Integer(1));
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Leaving at count 2 stores 1 and keeps the membership; leaving at count 1 removes the
		/// entry and asks the receiver to leave. A group with no entry is ignored.
		/// </summary>
		public virtual void leaveMulticastGroup(String str) {
			if (groupAddressUsage.containsKey(str)) {
				java.lang.Integer cur = (java.lang.Integer)groupAddressUsage.get(str);
				cur = new java.lang.Integer(cur.intValue() - 1);
				if (cur.intValue() == 0) {
					groupAddressUsage.remove(str);
					// Locks on this, as shutdown does, so the receiver cannot be cleared between
					// the null check and the call.
					lock (this) {
						if (receiver!=null)
							receiver.leaveMulticastGroup(str);
					}
				} else {
					groupAddressUsage.put(str, cur);
				}
			}
		}

		protected internal RMMClientBridge() : base() {
			RMMClientBridge recv = this;
			receiver = null;
			receiverConfig = null;
			groupAddressUsage = null;
			streamHandlers = null;
			partitionStreamHandlers = null;
			topicsSeen = null;
			initialized = false;
			initialized = false;
		}

		/// <summary>
		/// Once a call succeeds, later calls do nothing. Each table is created only if it is
		/// missing, so state from earlier calls is kept.
		/// </summary>
		public override void init(java.util.Properties p) {
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "init", p);
			if (! initialized) {
				if (receiver == null) {
					try {
						receiver = RMReceiver.getInstance(MulticastUtil.brokerPropertiesToRMMProperties(p), 1, 1, new RMMLogListener());
					} catch (java.lang.UnsatisfiedLinkError _ex) {
						String reason = ExceptionBuilder.buildReasonString(-117071853, new object[0]);
						throw new java.io.IOException(reason);
					}
					if (receiver == null)
						throw new java.io.IOException("Multicast Receiver Could Not Be Created");
				}
				if (groupAddressUsage == null)
					groupAddressUsage = new com.ibm.disthub2.impl.util.FastHashtable();
				if (streamHandlers == null)
					streamHandlers = new com.ibm.disthub2.impl.util.FastHashtable();
				if (partitionStreamHandlers == null)
					partitionStreamHandlers = new com.ibm.disthub2.impl.util.FastHashtable();
				if (topicsSeen == null)
					topicsSeen = new com.ibm.disthub2.impl.util.FastVector();
				initialized = true;
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "init");
		}

		/// <summary>Register all interest in the given MulticastTopic with the given bridge and MessageReceiver.
		/// </summary>
		/// <returns>     true if the source is valid and correctly registered;
		/// false otherwise</returns>
		/// <param name="mmr"> destination Object to invoke when data is received for this topic</param>
		/// <param name="mt">New interest concerning this item</param>
		/// <param name="ia">IP address where the multicast bridge lives</param>
		/// <param name="enableIPv6">true if IPv6 topics should be added</param>
		public override bool registerTopic(MulticastTopic mt, java.net.InetAddress ia, MulticastMessageReceiver mmr, bool enableIPv6) {
			// The IPv6 prefix keeps the IPv6 and IPv4 registrations of one topic under different
			// keys.
			int isIPv6 = enableIPv6?1:0;
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "registerSource", mt, ia, mmr);
			String sourceName;
			if (isIPv6!=0) {
				sourceName = "IPv6//" + mt.getTopic();
			} else {
				sourceName = mt.getTopic();
			}
			int ret = 0;
			// A topic without a partition label gets a partition handler when enabled, and a
			// default handler as well only when it has no QoS. A labelled topic takes only the
			// default path, where a disabled topic detaches the receiver.
			if (mt.partitionLabel == null) {
				if (mt.enabled)
				ret = registerPartition(sourceName, mt.getGroupAddress(), mt.isReliable(), ia, mmr)?1:0;
			}
			if (mt.partitionLabel != null || ! mt.hasQop()) {
				// When both paths run, this result replaces the result of the partition path.
				ret = registerTopic(sourceName, mt.getGroupAddress(), mt.enabled, mt.isReliable(), ia, mmr)?1:0;
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "registerSource", new java.lang.Boolean(ret != 0));
			return ret!=0;
		}

		public override bool deregisterTopic(MulticastMessageReceiver mmr, java.net.InetAddress ia, MulticastTopic mt) {
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "deregisterSource", mmr, ia, mt);
			int ret = 1;
			String topic = mt.topic;
			// Here the prefix depends on the address type of ia rather than on a flag.
			if (ia is java.net.Inet6Address)
				topic = "IPv6//" + topic;
			// Returns false only when init never ran; a key that has no handler still returns
			// true.
			if (streamHandlers == null) {
				ret = 0;
			} else {
				lock (streamHandlers) {
					if (streamHandlers.containsKey(topic + "@" + mt.groupAddress + "@" + ia.getHostAddress())) {
						DefaultStreamHandler pSh = (DefaultStreamHandler)streamHandlers.get(topic + "@" + mt.groupAddress + "@" + ia.getHostAddress());
						pSh.removeMulticastMessageReceiver(mmr);
						// Removing the last listener closes the handler and drops its group
						// reference.
						if (pSh.getListenerCount() == 0) {
							streamHandlers.remove(topic + "@" + mt.groupAddress + "@" + ia.getHostAddress());
							pSh.close();
							leaveMulticastGroup(mt.groupAddress);
						}
					}
					// Partition handlers exist only for unlabelled topics, so only those topics
					// are looked up.
					if (mt.partitionLabel == null) {
						if (partitionStreamHandlers.containsKey(topic + "@" + mt.groupAddress + "@" + ia.getHostAddress())) {
							PartitionStreamHandler pSh = (PartitionStreamHandler)partitionStreamHandlers.get(topic + "@" + mt.groupAddress + "@" + ia.getHostAddress());
							pSh.removePartitionMulticastMessageReceiver(mmr);
							if (pSh.getListenerCount() == 0) {
								partitionStreamHandlers.remove(topic + "@" + mt.groupAddress + "@" + ia.getHostAddress());
								pSh.close();
								leaveMulticastGroup(mt.groupAddress);
							}
						}
					}
				}
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "deregisterSource", new java.lang.Boolean(ret != 0));
			return ret != 0;
		}

		/// <summary>
		/// Only traces entry and exit; control messages are otherwise ignored.
		/// </summary>
		public override void onControlMessage(byte[] barr, ControlChannelListener ccl) {
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "onControlMessage", barr, ccl);
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "onControlMessage");
		}

		public override void shutdown() {
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "shutdown");
			base.shutdown();
			// The receiver is stopped only once the base class reports no remaining users.
			if (getUsageCount() == 0) {
				lock (this) {
					receiver.stop();
					receiver = null;
				}
			}
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "shutdown");
		}

		static RMMClientBridge() {
			debug = new com.ibm.disthub2.impl.client.DebugObject(className);
		}
	}

}
