/*
 * Connects one connection's subscriptions to multicast delivery. It keeps three tables keyed by
 * topic name (known topics, subscribers per topic, and partition topics per label) and drives a
 * ClientBridge to join or leave each enabled topic. The constructor copies multicast settings from
 * the connection's feature set before it obtains the bridge, so setClientConfigParameters has to
 * run while bridge is still null. registerTopic and deregisterTopic keep the tables in step with
 * each subscription, and updateTopics applies topic changes through them. Incoming packets reach
 * onMessage, which checks integrity and decrypts them through incoming and then hands them to the
 * connection together with the topic's subscribers.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	/// <summary>
	/// Serves as the bridge's message receiver and control-channel listener for one ConnectionImpl.
	/// All state belongs to the instance except the debug object and the static SessionConfig
	/// fields that setClientConfigParameters writes.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.multicast.client.MulticastMessageReceiver",
		"com.ibm.disthub2.spi.ClientLogConstants",
		"com.ibm.disthub2.spi.ClientExceptionConstants"
	})]
	public class ConnectionMulticastSupport : global::java.lang.Object, global::com.ibm.disthub2.impl.multicast.client.MulticastMessageReceiver, global::com.ibm.disthub2.impl.multicast.ControlChannelListener, global::com.ibm.disthub2.spi.ClientLogConstants, global::com.ibm.disthub2.spi.LogConstants, global::com.ibm.disthub2.spi.BuildConstants, global::com.ibm.disthub2.spi.ClientExceptionConstants, global::com.ibm.disthub2.spi.ExceptionConstants
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// Debug writer shared by every instance and created once in the static constructor. Its
		// debugIt checks decide whether setClientConfigParameters and incoming write extra debug
		// output.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::com.ibm.disthub2.impl.client.DebugObject @debug;
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/ConnectionMulticastSupport.java";
		
		// Multicast engine obtained in the constructor after configuration. It is null until then,
		// and setClientConfigParameters uses that null to decide whether to apply settings.
		private com.ibm.disthub2.impl.multicast.client.ClientBridge bridge;
		
		// Local interface address resolved from the feature set and passed to every bridge
		// register and deregister call. The connection type decides whether the IPv6 or the IPv4
		// key supplies it.
		private global::java.net.InetAddress brokerMulticastInterface;
		
		private com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl connection;
		
		// Maps a topic name to its MulticastTopic for every known topic. onMessage and
		// updateTopics look topics up here, and deregisterTopic drops an entry once the topic has
		// no subscriber left.
		private com.ibm.disthub2.impl.util.FastHashtable multicastTopics;
		
		// Maps a partition label to a table of topic name to MulticastTopic. registerTopic fills
		// it for partitioned topics and deregisterTopic trims it.
		private com.ibm.disthub2.impl.util.FastHashtable partitionTopics;
		
		// Peer identity that getAddress builds lazily from the connection's address and port,
		// unless setAddress has already supplied one.
		private com.ibm.disthub2.impl.multicast.PeerId peerId;
		
		// Maps a topic name to a FastVector of SubscriptionInfoImpl. registerTopic adds a
		// subscription only when it is not already present, and deregisterTopic uses the vector's
		// size to decide whether to forget the topic. Vectors stay in this table even after they
		// become empty.
		private com.ibm.disthub2.impl.util.FastHashtable topicToSusbcriptions;
		
		
		// Runs once per type. It traces the source id when tracing is on and creates the debug
		// object before any instance can use it.
		static ConnectionMulticastSupport() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "static", "SCCS id", sccsid);
			}
			@debug = new global::com.ibm.disthub2.impl.client.DebugObject("ConnectionMulticastSupport");
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		public ConnectionMulticastSupport(com.ibm.msg.client.wmq.v6.direct.@internal.ConnectionImpl connection) {
			this.peerId = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "<init>(ConnectionImpl)", new object[]{connection});
			}
			this.connection = connection;
			// All three tables are created empty here and never replaced, so every later method
			// uses them without null checks.
			this.multicastTopics = new global::com.ibm.disthub2.impl.util.FastHashtable();
			this.topicToSusbcriptions = new global::com.ibm.disthub2.impl.util.FastHashtable();
			this.partitionTopics = new global::com.ibm.disthub2.impl.util.FastHashtable();
			// Order matters here: bridge is still null, so setClientConfigParameters applies the
			// feature-set values before ClientBridge.getInstance runs on the next line. If the
			// interface name cannot be resolved, the IOException leaves the constructor before any
			// bridge is obtained.
			this.setClientConfigParameters(connection.getFeatureSet());
			this.bridge = global::com.ibm.disthub2.impl.multicast.client.ClientBridge.getInstance(connection.getSessionConfig().getMulticastProperties());
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "<init>(ConnectionImpl)");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void registerTopics(com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl subInfo) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "registerTopics(SubscriptionInfoImpl)", new object[]{subInfo});
			}
			// A null topic set means there is nothing to register. Each topic goes through
			// registerTopic, which files the subscription in the tables and joins the bridge only
			// for enabled topics.
			if (subInfo.multicastTopics != null) {
				global::java.util.Enumeration eM = subInfo.multicastTopics.elements();
				while (eM.hasMoreElements()) {
					global::com.ibm.disthub2.impl.multicast.MulticastTopic multicastTopic = (global::com.ibm.disthub2.impl.multicast.MulticastTopic) eM.nextElement();
					this.registerTopic(subInfo, multicastTopic);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "registerTopics(SubscriptionInfoImpl)");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void deregisterAllTopics(com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl subInfo) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "deregisterAllTopics(SubscriptionInfoImpl)", new object[]{subInfo});
			}
			// A null topic set means there is nothing to do. Each topic goes through
			// deregisterTopic, which leaves the bridge for enabled topics and forgets the topic
			// when no subscriber remains.
			if (subInfo.multicastTopics != null) {
				global::java.util.Enumeration eM = subInfo.multicastTopics.elements();
				while (eM.hasMoreElements()) {
					global::com.ibm.disthub2.impl.multicast.MulticastTopic multicastTopic = (global::com.ibm.disthub2.impl.multicast.MulticastTopic) eM.nextElement();
					this.deregisterTopic(subInfo, multicastTopic);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "deregisterAllTopics(SubscriptionInfoImpl)");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void onControlMessage(byte[] message) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "onControlMessage(byte [ ])", new object[]{message});
			}
			// Control bytes from the multicast side are forwarded unchanged to the connection for
			// sending.
			this.connection.sendMulticastControlMsg(message);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "onControlMessage(byte [ ])");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void sendControlMessage(byte[] message) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "sendControlMessage(byte [ ])", new object[]{message});
			}
			// Works in the opposite direction to onControlMessage: bytes from the connection go to
			// the bridge, with this instance passed as the listener.
			this.bridge.onControlMessage(message, this);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "sendControlMessage(byte [ ])");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		public virtual void updateTopics(global::com.ibm.disthub2.impl.multicast.MulticastTopic[] topics) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "updateTopics(MulticastTopic [ ])", new object[]{topics});
			}
			// Each update falls into one of four cases. A known topic may now be disabled or still
			// be enabled; an unknown topic may be enabled, or it may be disabled, in which case it
			// is ignored.
			for (int i = 0; i < topics.Length; i++) {
				global::com.ibm.disthub2.impl.multicast.MulticastTopic update = topics[i];
				if (this.multicastTopics.containsKey(update.topic)) {
					global::com.ibm.disthub2.impl.multicast.MulticastTopic existing = (global::com.ibm.disthub2.impl.multicast.MulticastTopic) this.multicastTopics.get(update.topic);
					// Disabling a known topic clears its security and deregisters every
					// subscriber. This runs under the topic's lock, which onMessage also takes on
					// the same object, so no message is processed for the topic meanwhile.
					if (!update.enabled) {
						lock (existing) {
							existing.setSecurity(null, false);
							if (this.topicToSusbcriptions.containsKey(update.topic)) {
								global::com.ibm.disthub2.impl.util.FastVector clients = (global::com.ibm.disthub2.impl.util.FastVector) this.topicToSusbcriptions.get(update.topic);
								global::java.util.Enumeration eC = ((global::com.ibm.disthub2.impl.util.FastVector) clients.clone()).elements();
								while (eC.hasMoreElements()) {
									com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl client = (com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl) eC.nextElement();
									// deregisterTopic removes the client from the vector, so a
									// copy is enumerated.
									this.deregisterTopic(client, existing);
								}
							}
						}
						// partitionTopics is keyed by partition label. For a topic that is not
						// itself a partition, this finds the partitions labelled with its name and
						// disables each of them the same way.
						if (existing.partitionLabel == null && this.partitionTopics.containsKey(update.topic)) {
							global::com.ibm.disthub2.impl.util.FastHashtable partition = (global::com.ibm.disthub2.impl.util.FastHashtable) this.partitionTopics.get(existing.topic);
							global::java.util.Enumeration eP = partition.elements();
							while (eP.hasMoreElements()) {
								global::com.ibm.disthub2.impl.multicast.MulticastTopic partitionTopic = (global::com.ibm.disthub2.impl.multicast.MulticastTopic) eP.nextElement();
								lock (partitionTopic) {
									partitionTopic.setSecurity(null, false);
									if (this.topicToSusbcriptions.containsKey(partitionTopic.topic)) {
										global::com.ibm.disthub2.impl.util.FastVector partitionClients = (global::com.ibm.disthub2.impl.util.FastVector) this.topicToSusbcriptions.get(partitionTopic.topic);
										// The vector is cloned for the same reason as above,
										// because deregisterTopic removes entries from
										// partitionClients.
										global::java.util.Enumeration ePC = ((global::com.ibm.disthub2.impl.util.FastVector) partitionClients.clone()).elements();
										while (ePC.hasMoreElements()) {
											com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl partitionClient = (com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl) ePC.nextElement();
											this.deregisterTopic(partitionClient, partitionTopic);
										}
									}
								}
							}
						}
					} else {
						// A topic that stays enabled is updated in place rather than replaced, so
						// the object already held in the tables and in the subscriptions keeps
						// being used.
						lock (existing) {
							// Key material is taken over when either side carries a qop. A topic
							// that moves to or from protection therefore receives the new qop, and
							// the update's key with its timestamp.
							if (update.hasQop() || existing.hasQop()) {
								existing.qop = update.qop;
								existing.newKey(update.getKey(), update.timeStamp);
							}
							existing.reliable = update.reliable;
							// Checks whether the group address changed: from null to non-null, or
							// from a non-null address to a different value, including null. If
							// both addresses are null or they are equal, no subscriber is
							// re-registered.
							if ((existing.groupAddress == null && update.groupAddress != null) || (existing.groupAddress != null && !existing.groupAddress.Equals(update.groupAddress))) {
								if (this.topicToSusbcriptions.containsKey(existing.topic)) {
									global::com.ibm.disthub2.impl.util.FastVector clients = (global::com.ibm.disthub2.impl.util.FastVector) this.topicToSusbcriptions.get(existing.topic);
									global::java.util.Enumeration eC = clients.elements();
									while (eC.hasMoreElements()) {
										com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl client = (com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl) eC.nextElement();
										// An enabled topic is first deregistered, which leaves the
										// bridge, while a disabled one is only marked enabled. In
										// both cases addMulticastTopic and registerTopic then put
										// the subscription back and join the bridge with the new
										// address.
										if (existing.enabled) {
											this.deregisterTopic(client, existing);
										} else {
											existing.enabled = true;
										}
										existing.groupAddress = update.groupAddress;
										client.addMulticastTopic(existing);
										this.registerTopic(client, existing);
									}
								}
							}
						}
					}
				} else if (update.enabled) {
					// A new protected topic is flagged rekey, so incoming builds its security
					// context from the key on the first message.
					if (update.hasQop()) {
						update.rekey = true;
					}
					// A topic without a partition label is offered to every subscription on the
					// connection whose parsed topic matches it, using '/' as the separator. Each
					// match gets the topic added and registered.
					if (update.partitionLabel == null) {
						global::java.util.Enumeration eS = this.connection.allSubs.elements();
						while (eS.hasMoreElements()) {
							com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl sub = (com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl) eS.nextElement();
							object[][] parsedTopic = sub.parsedTopic;
							if (global::com.ibm.disthub2.impl.util.TopicHandler.topicMatch(parsedTopic, update.topic, '/')) {
								sub.addMulticastTopic(update);
								this.registerTopic(sub, update);
							}
						}
					} else if (update.partitionLabel != null && this.topicToSusbcriptions.containsKey(update.partitionLabel)) {
						global::com.ibm.disthub2.impl.util.FastVector labelClients = (global::com.ibm.disthub2.impl.util.FastVector) this.topicToSusbcriptions.get(update.partitionLabel);
						global::java.util.Enumeration eL = labelClients.elements();
						while (eL.hasMoreElements()) {
							com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl labelClient = (com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl) eL.nextElement();
							labelClient.addMulticastTopic(update);
							this.registerTopic(labelClient, update);
						}
					}
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "updateTopics(MulticastTopic [ ])");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void close() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "close()");
			}
			// Only the bridge is shut down. The topic tables keep their contents.
			this.bridge.shutdown();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "close()");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		public virtual void setClientConfigParameters(global::com.ibm.disthub2.impl.util.FeatureSet multicastFeature) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "setClientConfigParameters(FeatureSet)", new object[]{multicastFeature});
			}
			if (@debug.debugIt(32)) {
				@debug.debug(-165922073994779L, "setClientConfigParameters");
			}
			// Settings are applied only while no bridge exists, which holds when the constructor
			// calls this method. The SessionConfig fields written here are static, so they affect
			// every connection in the process, while MULTICAST_PROTOCOL_TYPE goes to this
			// connection's own session config.
			if (this.bridge == null) {
				string value = multicastFeature.get("MULTICAST", "MULTICAST_DATA_PORT");
				// Each key is optional, and a missing value keeps the current setting. A present
				// value goes through Integer.parseInt, so a non-numeric string throws
				// NumberFormatException out of this method and out of the constructor.
				if (value != null) {
					global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_DATA_PORT = global::java.lang.Integer.parseInt(value);
				}
				value = multicastFeature.get("MULTICAST", "MULTICAST_BACKOFF_TIME_MILLIS");
				if (value != null) {
					global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_BACKOFF_TIME_MILLIS = global::java.lang.Integer.parseInt(value);
				}
				value = multicastFeature.get("MULTICAST", "MULTICAST_NACK_CHECK_PERIOD_MILLIS");
				if (value != null) {
					global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_NACK_CHECK_PERIOD_MILLIS = global::java.lang.Integer.parseInt(value);
				}
				value = multicastFeature.get("MULTICAST", "MULTICAST_PACKET_BUFFERS");
				if (value != null) {
					global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_PACKET_BUFFERS = global::java.lang.Integer.parseInt(value);
				}
				value = multicastFeature.get("MULTICAST", "MULTICAST_SOCKET_BUFFER_SIZE_KBYTE");
				if (value != null) {
					global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_SOCKET_BUFFER_SIZE_KBYTE = global::java.lang.Integer.parseInt(value);
				}
				value = multicastFeature.get("MULTICAST", "MULTICAST_MAX_MEMORY_ALLOWED_K_BYTES");
				if (value != null) {
					global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_MAX_MEMORY_ALLOWED_K_BYTES = global::java.lang.Integer.parseInt(value);
				}
				value = multicastFeature.get("MULTICAST", "MULTICAST_PROTOCOL_TYPE");
				if (value != null) {
					this.connection.getSessionConfig().MULTICAST_PROTOCOL_TYPE = value;
				}
				// The connection type selects the interface key: the IPv6 key for IPv6
				// connections, the other key otherwise. An unresolvable name is rethrown as an
				// IOException carrying the UnknownHostException text.
				if (this.connection.ipv6Connection()) {
					try {
						this.brokerMulticastInterface = global::java.net.InetAddress.getByName(multicastFeature.get("MULTICAST", "MULTICAST_MULTICAST_IPV6INTERFACE"));
					} catch (global::java.net.UnknownHostException uhe) {
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "setClientConfigParameters(FeatureSet)", uhe, 1);
						}
						global::java.io.IOException ioe = new global::java.io.IOException(uhe.toString());
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "setClientConfigParameters(FeatureSet)", ioe, 1);
						}
						throw ioe;
					}
				} else {
					try {
						this.brokerMulticastInterface = global::java.net.InetAddress.getByName(multicastFeature.get("MULTICAST", "MULTICAST_MULTICAST_INTERFACE"));
					} catch (global::java.net.UnknownHostException uhe) {
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "setClientConfigParameters(FeatureSet)", uhe, 2);
						}
						global::java.io.IOException ioe = new global::java.io.IOException(uhe.toString());
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "setClientConfigParameters(FeatureSet)", ioe, 2);
						}
						throw ioe;
					}
				}
			}
			// Logs the effective values. When the settings block was skipped, these include static
			// values set earlier by another connection.
			if (@debug.debugIt(16)) {
				@debug.debug(-153415734321212L, "setClientConfigParameters", new global::java.lang.StringBuilder()
                    .append("MULTICAST_DATA_PORT=").append(global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_DATA_PORT)
                    .append("MULTICAST_BACKOFF_TIME_MILLIS=").append(global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_BACKOFF_TIME_MILLIS)
                    .append("MULTICAST_NACK_CHECK_PERIOD_MILLIS=").append(global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_NACK_CHECK_PERIOD_MILLIS)
                    .append("MULTICAST_PACKET_BUFFERS=").append(global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_PACKET_BUFFERS)
                    .append("MULTICAST_SOCKET_BUFFER_SIZE_KBYTE=").append(global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_SOCKET_BUFFER_SIZE_KBYTE)
                    .append("brokerMulticastInterface=").append(multicastFeature.get("MULTICAST", "MULTICAST_MULTICAST_INTERFACE"))
                    .append("brokerMulticastInterface=").append(multicastFeature.get("MULTICAST", "MULTICAST_MULTICAST_INTERFACE"))
                    .append("MULTICAST_PROTOCOL_TYPE=").append(this.connection.getSessionConfig().MULTICAST_PROTOCOL_TYPE)
                    .append("MULTICAST_MAX_MEMORY_ALLOWED_K_BYTES=").append(global::com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_MAX_MEMORY_ALLOWED_K_BYTES)
                    .toString());
			}
			if (@debug.debugIt(64)) {
				@debug.debug(-142394261359015L, "setClientConfigParameters");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "setClientConfigParameters(FeatureSet)");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void deregisterTopic(
			com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl subInfo, 
			com.ibm.disthub2.impl.multicast.MulticastTopic topic) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "deregisterTopic(SubscriptionInfoImpl,MulticastTopic)", new object[]{subInfo, topic});
			}
			// registerTopic joins the bridge only for enabled topics, so only enabled topics are
			// left here.
			if (topic.enabled) {
				this.bridge.deregisterTopic(this, this.brokerMulticastInterface, topic);
			}
			// size stays 0 when the topic has no subscriber vector, so such a topic is dropped as
			// if its last subscriber had gone. For example, with two subscribers, removing one
			// leaves 1 and the topic stays; removing the second leaves 0 and the topic is dropped
			// from multicastTopics and its partition table.
			int size = 0;
			if (this.topicToSusbcriptions.containsKey(topic.topic)) {
				global::com.ibm.disthub2.impl.util.FastVector clients = (global::com.ibm.disthub2.impl.util.FastVector) this.topicToSusbcriptions.get(topic.topic);
				// Lookup, removal and size read all run under the vector's lock, the same lock
				// registerTopic takes when it adds. The size therefore reflects this removal.
				lock (clients) {
					if (clients.indexOf(subInfo) > -1) {
						clients.removeElementAt(clients.indexOf(subInfo));
					}
					size = clients.size();
				}
			}
			if (size == 0) {
				if (topic.partitionLabel != null && this.partitionTopics.containsKey(topic.partitionLabel)) {
					global::com.ibm.disthub2.impl.util.FastHashtable topics = (global::com.ibm.disthub2.impl.util.FastHashtable) this.partitionTopics.get(topic.partitionLabel);
					topics.remove(topic.topic);
				}
				if (this.multicastTopics.containsKey(topic.topic)) {
					this.multicastTopics.remove(topic.topic);
				}
			}
			// The subscription forgets the topic whatever number of subscribers remains.
			subInfo.deleteMulticastTopic(topic);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "deregisterTopic(SubscriptionInfoImpl,MulticastTopic)");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		public virtual global::com.ibm.disthub2.impl.formats.MessageEncrypter incoming(byte[] msg, global::com.ibm.disthub2.impl.multicast.MulticastTopic multicastTopic) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "incoming(byte [ ],MulticastTopic)", new object[]{msg, multicastTopic});
			}
			if (@debug.debugIt(32)) {
				@debug.debug(-165922073994779L, "incoming", msg, multicastTopic);
			}
			global::com.ibm.disthub2.impl.security.MessageProtection protection = null;
			// The rekey flag set by registerTopic or updateTopics takes effect here, on a message
			// arriving while no context exists: the security context is built from the topic's
			// current key.
			if (multicastTopic.securityContext == null && multicastTopic.rekey) {
				multicastTopic.setSecurity(multicastTopic.getKey(), false);
			}
			if (multicastTopic.securityContext != null) {
				try {
					// An integrity failure gets one retry. If a new key version is pending or a
					// new counter is flagged, the topic switches over and the check runs again,
					// and a second failure propagates. A pending version that setNewKey rejects
					// rethrows the original exception, as does a failure with nothing pending.
					global::com.ibm.disthub2.impl.security.Qop.checkIntegrity(msg, multicastTopic.securityContext, false, true);
				} catch (global::com.ibm.disthub2.impl.security.IntegrityCompromisedException ice) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "incoming(byte [ ],MulticastTopic)", ice);
					}
					if (multicastTopic.newKeyVersion != 0L || multicastTopic.newCounter) {
						if (multicastTopic.newKeyVersion != 0L && !multicastTopic.setNewKey()) {
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "incoming(byte [ ],MulticastTopic)", ice, 1);
							}
							throw ice;
						}
						multicastTopic.newCounter = false;
						global::com.ibm.disthub2.impl.security.Qop.checkIntegrity(msg, multicastTopic.securityContext, false, true);
					} else {
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "incoming(byte [ ],MulticastTopic)", ice, 2);
						}
						throw ice;
					}
				}
				// This runs only after a check has passed. Only a frame whose qop byte is 14 is
				// decrypted, in place in msg, and then the context's MessageProtection is
				// returned. Any other frame, or a topic without a security context, returns null.
				multicastTopic.securityContext.newMessage();
				if (global::com.ibm.disthub2.impl.formats.Framing.qop(msg) == 14) {
					global::com.ibm.disthub2.impl.security.SecurityContext context = multicastTopic.securityContext;
					global::com.ibm.disthub2.impl.security.MessageProtection mp = context.getMP();
					global::com.ibm.disthub2.impl.security.Qop.sessionDecrypt(msg, mp, context.getServerKey(), multicastTopic.securityContext.getDecryptIV());
					protection = mp;
				}
			}
			if (@debug.debugIt(16)) {
				@debug.debug(-153415734321212L, "incoming", global::com.ibm.disthub2.impl.util.Hex.toString(msg));
			}
			if (@debug.debugIt(64)) {
				@debug.debug(-142394261359015L, "incoming", protection);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "incoming(byte [ ],MulticastTopic)", protection);
			}
			return protection;
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void registerTopic(
			com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfoImpl subInfo, 
			com.ibm.disthub2.impl.multicast.MulticastTopic topic) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "registerTopic(SubscriptionInfoImpl,MulticastTopic)", new object[]{subInfo, topic});
			}
			// The subscriber vector is fetched or created first, so after this call the topic
			// always has an entry in topicToSusbcriptions.
			global::com.ibm.disthub2.impl.util.FastVector clients;
			if (this.topicToSusbcriptions.containsKey(topic.topic)) {
				clients = (global::com.ibm.disthub2.impl.util.FastVector) this.topicToSusbcriptions.get(topic.topic);
			} else {
				clients = new global::com.ibm.disthub2.impl.util.FastVector();
				this.topicToSusbcriptions.put(topic.topic, clients);
			}
			// A partitioned topic is also filed under its label. If it already carries a key, it
			// is flagged rekey, so incoming sets its security from that key while no context
			// exists.
			if (topic.partitionLabel != null) {
				if (topic.getKey() != null) {
					topic.rekey = true;
				}
				global::com.ibm.disthub2.impl.util.FastHashtable topics;
				if (this.partitionTopics.containsKey(topic.partitionLabel)) {
					topics = (global::com.ibm.disthub2.impl.util.FastHashtable) this.partitionTopics.get(topic.partitionLabel);
				} else {
					topics = new global::com.ibm.disthub2.impl.util.FastHashtable();
					this.partitionTopics.put(topic.partitionLabel, topics);
				}
				topics.put(topic.topic, topic);
			}
			// The subscription is added only if it is not already listed, so registering it again
			// leaves a single entry.
			if (clients.indexOf(subInfo) < 0) {
				lock (clients) {
					clients.addElement(subInfo);
				}
			}
			// An existing entry is replaced only when the stored topic is disabled and the
			// incoming one is enabled. In every other case the stored object stays: an enabled
			// stored topic is kept even if a different enabled object arrives.
			if (!this.multicastTopics.containsKey(topic.topic)) {
				this.multicastTopics.put(topic.topic, topic);
			} else if (topic.enabled) {
				global::com.ibm.disthub2.impl.multicast.MulticastTopic known = (global::com.ibm.disthub2.impl.multicast.MulticastTopic) this.multicastTopics.get(topic.topic);
				if (!known.enabled) {
					this.multicastTopics.put(topic.topic, topic);
				}
			}
			// Only enabled topics join the bridge, which receives the local interface and whether
			// the connection is IPv6.
			if (topic.enabled) {
				this.bridge.registerTopic(topic, this.brokerMulticastInterface, this, this.connection.ipv6Connection());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "registerTopic(SubscriptionInfoImpl,MulticastTopic)");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.disthub2.impl.multicast.PeerId getAddress() {
			// The identity is built on the first request from the connection's address and port
			// and reused afterwards. setAddress can replace it.
			if (this.peerId == null) {
				this.peerId = new global::com.ibm.disthub2.impl.multicast.PeerId(this.connection.getAddress(), this.connection.getPort());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "getAddress()", "getter", peerId);
			}
			return this.peerId;
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isOpen() {
			// Reports open exactly when the connection reports itself active.
			bool open = this.connection.isActive();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "isOpen()", "getter", global::java.lang.Boolean.valueOf(open));
			}
			return open;
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void onException(global::com.ibm.disthub2.impl.multicast.client.MulticastException dhmex) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "onException(MulticastException)", new object[]{dhmex});
			}
			// Only packet loss and heartbeat timeout are passed to the connection, converted to
			// JMS exceptions whose texts come from ConfigEnvironment. The lost-packet count is
			// inserted into the first of them. Any other MulticastException subtype goes no
			// further.
			if (dhmex is global::com.ibm.disthub2.impl.multicast.client.MulticastPacketLossException) {
				int lost = ((global::com.ibm.disthub2.impl.multicast.client.MulticastPacketLossException) dhmex).getNumberOfPackets();
				this.connection.onException(new global::com.ibm.mq.jms.MulticastPacketLossException(ConfigEnvironment.getErrorMessage("MQJMS1103", global::java.lang.Integer.valueOf(lost))));
			} else if (dhmex is global::com.ibm.disthub2.impl.multicast.client.MulticastHeartbeatTimeoutException) {
				this.connection.onException(new global::com.ibm.mq.jms.MulticastHeartbeatTimeoutException(ConfigEnvironment.getErrorMessage("MQJMS1104")));
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "onException(MulticastException)");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void onMessage(string topic, byte[] newData) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "onMessage(String,byte [ ])", new object[]{topic, newData});
			}
			// On IPv6 connections a leading six-character "IPv6//" is stripped before the lookup,
			// so "IPv6//a/b" becomes "a/b". The length must exceed six, so a topic of exactly
			// "IPv6//" is left unchanged.
			if (this.connection.ipv6Connection() && topic.Length > 6 && topic.Substring(0, 6).Equals("IPv6//")) {
				try {
					topic = topic.Substring(6, topic.Length - 6);
				} catch (global::java.lang.Exception e) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "onMessage(String,byte [ ])", e, 1);
					}
					this.connection.setException(e);
				}
			}
			// Messages for topics missing from multicastTopics are dropped without any notice.
			if (this.multicastTopics.containsKey(topic)) {
				global::com.ibm.disthub2.impl.multicast.MulticastTopic multicastTopic = (global::com.ibm.disthub2.impl.multicast.MulticastTopic) this.multicastTopics.get(topic);
				// The topic lock serialises message handling with updateTopics, which locks the
				// same object while it changes keys, qop and group address.
				lock (multicastTopic) {
					try {
						// incoming decrypts into the array it is given, so working on a copy
						// leaves newData exactly as the caller passed it.
						byte[] data = new byte[newData.Length];
						global::java.lang.System.arraycopy(newData, 0, data, 0, newData.Length);
						global::com.ibm.disthub2.impl.formats.MessageEncrypter encrypter = this.incoming(data, multicastTopic);
						global::com.ibm.disthub2.impl.formats.MessageHandle handle = global::com.ibm.disthub2.impl.formats.SchemaRegistry.getMessageHandle(data, encrypter);
						// With qop security enabled, a frame whose qop byte is below the topic's
						// qop is rejected. Both values are compared as signed bytes, so 0x80
						// counts as -128, for example. The IOException is caught below and
						// recorded on the connection.
						if (global::com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig().ENABLE_QOP_SECURITY && (sbyte) multicastTopic.qop > (sbyte) global::com.ibm.disthub2.impl.formats.Framing.qop(data)) {
							global::java.io.IOException ioe = new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1481488182, new object[]{
								global::java.lang.Byte.valueOf(global::com.ibm.disthub2.impl.formats.Framing.qop(data)),
								global::java.lang.Byte.valueOf(multicastTopic.qop),
								global::java.lang.Integer.valueOf(1)}));
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "onMessage(String,byte [ ])", ioe);
							}
							throw ioe;
						}
						// The connection receives the topic's whole subscriber vector. If the
						// topic has no vector, the message is decoded but not delivered.
						if (this.topicToSusbcriptions.containsKey(topic)) {
							global::com.ibm.disthub2.impl.util.FastVector clients = (global::com.ibm.disthub2.impl.util.FastVector) this.topicToSusbcriptions.get(topic);
							this.connection.newMulticastMessage(clients, handle);
						}
					} catch (global::java.io.IOException ioe) {
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "onMessage(String,byte [ ])", ioe, 2);
						}
						// IOExceptions, such as the qop rejection above, are recorded on the
						// connection instead of escaping to the caller.
						this.connection.setException(ioe);
					}
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "onMessage(String,byte [ ])");
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setAddress(global::com.ibm.disthub2.impl.multicast.PeerId peerId) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.ConnectionMulticastSupport", "setAddress(PeerId)", "setter", peerId);
			}
			// Overrides the lazily built identity. Passing null makes the next getAddress call
			// rebuild it from the connection.
			this.peerId = peerId;
		}
	}
}
