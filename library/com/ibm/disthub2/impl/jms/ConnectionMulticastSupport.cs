/*
 * Connects one JMS connection to a shared multicast ClientBridge and routes topic data between
 * them. Three tables are shared by the methods: topic name to MulticastTopic, topic name to a
 * vector of SubscriptionInfo, and partition label to a table of partition topics. registerTopic,
 * deregisterTopic and updateTopics keep these tables and the bridge's registrations in step as
 * subscriptions and broker topic lists change. onMessage looks up the topic, copies the data, runs
 * incoming for the integrity check and optional session decryption, checks qop and hands the
 * message with its subscriber list to the connection. Control bytes pass both ways between bridge
 * and connection.
 */
using System;
namespace com.ibm.disthub2.impl.jms
{
	using ClientBridge = com.ibm.disthub2.impl.multicast.client.ClientBridge;
	using MulticastException = com.ibm.disthub2.impl.multicast.client.MulticastException;
	using MulticastTopic = com.ibm.disthub2.impl.multicast.MulticastTopic;
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using BaseConfig = com.ibm.disthub2.impl.client.BaseConfig;
	using Framing = com.ibm.disthub2.impl.formats.Framing;
	using MessageEncrypter = com.ibm.disthub2.impl.formats.MessageEncrypter;
	using MessageHandle = com.ibm.disthub2.impl.formats.MessageHandle;
	using SchemaRegistry = com.ibm.disthub2.impl.formats.SchemaRegistry;
	using IntegrityCompromisedException = com.ibm.disthub2.impl.security.IntegrityCompromisedException;
	using MessageProtection = com.ibm.disthub2.impl.security.MessageProtection;
	using Qop = com.ibm.disthub2.impl.security.Qop;
	using FastHashtable = com.ibm.disthub2.impl.util.FastHashtable;
	using FastVector = com.ibm.disthub2.impl.util.FastVector;
	using FeatureSet = com.ibm.disthub2.impl.util.FeatureSet;
	using Hex = com.ibm.disthub2.impl.util.Hex;
	using TopicHandler = com.ibm.disthub2.impl.util.TopicHandler;
	using ClientExceptionConstants = com.ibm.disthub2.spi.ClientExceptionConstants;
	using ClientLogConstants = com.ibm.disthub2.spi.ClientLogConstants;
	using ExceptionBuilder = com.ibm.disthub2.spi.ExceptionBuilder;

	/// <summary> This class provides the multicast capabilities for the JMS client library.
	/// It contains the processing of incoming multicast messages.
	/// </summary>
	public class ConnectionMulticastSupport : com.ibm.disthub2.impl.multicast.client.MulticastMessageReceiver, ClientLogConstants, ClientExceptionConstants
	{
		/// <summary>
		/// Trace level bits given to debug.debugIt to gate entry, variable and exit tracing.
		/// </summary>
		private const int DEBUG_VARS = 16;
		private const int DEBUG_METHODS = 32;
		private const int DEBUG_LIFETIME = 64;
		
		/// <summary>
		/// Record identifiers passed as the first argument to debug.debug for entry, variable and
		/// exit records.
		/// </summary>
		private const long LOG_ENTRY = -165922073994779L;
		private const long LOG_VARS = -153415734321212L;
		private const long LOG_EXIT = -142394261359015L;
		
		/// <summary>
		/// Reason code for ExceptionBuilder.buildReasonString when a frame's qop is lower than its
		/// topic's qop.
		/// </summary>
		private const int EXC_QOP_SECURITY_NEEDED = 1481488182;
		
		/// <summary>
		/// Value of Framing.qop for a frame whose payload incoming must session-decrypt.
		/// </summary>
		private const sbyte QOP_SESSION_ENCRYPT = 14;
		
		private static readonly DebugObject debug = new DebugObject("ConnectionMulticastSupport");
		
		/// <summary>
		/// Null until the constructor obtains it; setClientConfigParameters applies settings only
		/// while it is still null.
		/// </summary>
		private ClientBridge bridge;

		/// <summary>
		/// Created lazily by getAddress unless setAddress supplies it first.
		/// </summary>
		private com.ibm.disthub2.impl.multicast.PeerId peerId = null;
		
		private ConnectionImpl connection;
		
		/// <summary>
		/// Topic name to its MulticastTopic; onMessage ignores data for any topic not in this
		/// table.
		/// </summary>
		private FastHashtable multicastTopics;
		
		/// <summary>
		/// Topic name to a FastVector of SubscriptionInfo; updateTopics also looks up partition
		/// labels here. Vectors are created by registerTopic and emptied, never removed, by
		/// deregisterTopic.
		/// </summary>
		private FastHashtable topicToSusbcriptions;
		
		/// <summary>
		/// Partition label to a FastHashtable mapping topic name to MulticastTopic, filled by
		/// registerTopic for partition topics.
		/// </summary>
		private FastHashtable partitionTopics;
		
		/// <summary>
		/// Local interface resolved in setClientConfigParameters and passed to every bridge
		/// register and deregister call.
		/// </summary>
		private java.net.InetAddress brokerMulticastInterface;
		
		
		/// <summary>
		/// Initialize an instance and create its associated ClientBridge.
		/// </summary>
        public ConnectionMulticastSupport(ConnectionImpl ci)
		{
			peerId = null;
			connection = ci;
			multicastTopics = new FastHashtable();
			topicToSusbcriptions = new FastHashtable();
			partitionTopics = new FastHashtable();
			// Must run before bridge is assigned, otherwise the settings branch is skipped and
			// brokerMulticastInterface stays null; it throws IOException if the interface name
			// cannot be resolved.
			setClientConfigParameters(ci.getFeatureSet());
            bridge = ClientBridge.getInstance(ci.getSessionConfig().getMulticastProperties());
		}
		
		/// <summary> Shuts down the associated <code>ClientBridge</code>.
		/// </summary>
        public virtual void  close()
		{
			// Only the bridge is shut down; the topic and subscription tables are left as they
			// are.
			bridge.shutdown();
		}
		
		/// <summary>
		/// Forwards the control channel message to the <code>ClientBridge</code>.
		/// </summary>
        public virtual void  sendControlMessage(byte[] barr)
		{
			// Passes this receiver with the bytes; control traffic the bridge sends back arrives
			// through onControlMessage.
			bridge.onControlMessage(barr, this);
		}
		
		/// <summary>
		/// Handles a message arriving on the control channel.
		/// </summary>
        public virtual void  onControlMessage(byte[] barr)
		{
			// Opposite direction of sendControlMessage: bridge control bytes go out through the
			// connection.
			connection.sendMulticastControlMsg(barr);
		}
		
		/// <summary> Called from the connection after the connection
		/// is updated from the broker.
		/// 
		/// </summary>
        public virtual void  updateTopics(com.ibm.disthub2.impl.multicast.MulticastTopic[] mtarr)
		{
			// Each broker topic takes one of three paths: known and now disabled, known and still
			// enabled, or unknown and enabled; unknown disabled topics are ignored.
			int i = 0;
			while (i < mtarr.Length)
			{
				if (multicastTopics.containsKey(mtarr[i].topic))
				{
					if (!(mtarr[i].enabled))
					{
						com.ibm.disthub2.impl.multicast.MulticastTopic mt = (com.ibm.disthub2.impl.multicast.MulticastTopic) multicastTopics.get(mtarr[i].topic);
						lock(mt)
						{
						    // Disabled topic: its security is cleared and every subscription is
						    // deregistered from it.
						    mt.setSecurity(null, false);
							if (topicToSusbcriptions.containsKey(mtarr[i].topic))
							{
								com.ibm.disthub2.impl.util.FastVector tmp_v = (FastVector) topicToSusbcriptions.get(mtarr[i].topic);
								// deregisterTopic removes entries from the very vector being
								// walked, so a copy is iterated to avoid skipping subscriptions.
								FastVector subs_copy = new FastVector();
								java.util.Enumeration copy_enum = tmp_v.elements();
								while (copy_enum.hasMoreElements())
									subs_copy.addElement(copy_enum.nextElement());
								java.util.Enumeration subs_enum = subs_copy.elements();
								while (subs_enum.hasMoreElements())
								{
									SubscriptionInfo tmp_si = (SubscriptionInfo) subs_enum.nextElement();
									deregisterTopic(tmp_si, mt);
								}
							}
						}
						// For a topic that is not itself a partition, partition topics stored
						// under its name are torn down too, since registerTopic keys
						// partitionTopics by partition label.
						if (mt.partitionLabel == null && partitionTopics.containsKey(mtarr[i].topic))
						{
							com.ibm.disthub2.impl.util.FastHashtable partitionsToDeregister = (FastHashtable) partitionTopics.get(mt.topic);
							java.util.Enumeration partitionTopicsToDeregister = partitionsToDeregister.elements();
							while (partitionTopicsToDeregister.hasMoreElements())
							{
								com.ibm.disthub2.impl.multicast.MulticastTopic pmt = (com.ibm.disthub2.impl.multicast.MulticastTopic) partitionTopicsToDeregister.nextElement();
								lock(pmt)
								{
                                    pmt.setSecurity(null, false);
									if (topicToSusbcriptions.containsKey(pmt.topic))
									{
										FastVector tmp_v = (FastVector) topicToSusbcriptions.get(pmt.topic);
										// Cloned for the same reason as the copy above.
										java.util.Enumeration subs_enum = ((FastVector) tmp_v.clone()).elements();
										while (subs_enum.hasMoreElements())
										{
											SubscriptionInfo tmp_si = (SubscriptionInfo) subs_enum.nextElement();
											deregisterTopic(tmp_si, pmt);
										}
									}
								}
							}
						}
					}
					else
					{
						com.ibm.disthub2.impl.multicast.MulticastTopic tmp_mt = (com.ibm.disthub2.impl.multicast.MulticastTopic) multicastTopics.get(mtarr[i].topic);
						lock(tmp_mt)
						{
							// Qop and key are refreshed when either the stored or the new topic
							// carries qop, so dropping qop also overwrites the stored value.
							if (mtarr[i].hasQop() || tmp_mt.hasQop())
							{
								tmp_mt.qop = mtarr[i].qop;
								tmp_mt.newKey(mtarr[i].getKey(), mtarr[i].timeStamp);
							}
							// Reliability is copied on every update, even when the address is
							// unchanged.
							tmp_mt.reliable = mtarr[i].reliable;
							// Addresses are compared by reference, so an equal string held in a
							// different object still counts as a change and causes
							// re-registration. Each subscriber is moved to the new group address
							// by deregistering, updating the address, re-adding and registering
							// again.
							if (!object.ReferenceEquals(tmp_mt.groupAddress, mtarr[i].groupAddress) && topicToSusbcriptions.containsKey(tmp_mt.topic))
							{
								com.ibm.disthub2.impl.util.FastVector tmp_v = (FastVector) topicToSusbcriptions.get(tmp_mt.topic);
								java.util.Enumeration subs_enum = tmp_v.elements();
								while (subs_enum.hasMoreElements())
								{
									SubscriptionInfo tmp_si = (SubscriptionInfo) subs_enum.nextElement();
									if (tmp_mt.enabled)
										deregisterTopic(tmp_si, tmp_mt);
									else
										tmp_mt.enabled = true;
									tmp_mt.groupAddress = mtarr[i].groupAddress;
									tmp_si.addMulticastTopic(tmp_mt);
									registerTopic(tmp_si, tmp_mt);
								}
							}
						}
					}
				}
				else if (mtarr[i].enabled)
				{
					if (mtarr[i].hasQop())
					{
						// Flags the key for lazy install: incoming sets security from it when the
						// first message arrives.
						mtarr[i].rekey = true;
					}
					
					if (mtarr[i].partitionLabel == null)
					{
						// We need to check if this new topic matches an existing
						// Subscription
						//
						
						java.util.Enumeration sis = connection.allSubs.elements();
						while (sis.hasMoreElements())
						{
							SubscriptionInfo si = (SubscriptionInfo) sis.nextElement();
							System.Object[][] testTopic = si.parsedTopic;
							
							// Each existing subscription's parsed pattern is matched against the
							// new topic name with '/' as separator; each match gains and registers
							// the topic.
							if (TopicHandler.topicMatch(testTopic, mtarr[i].topic, '/'))
							{
								// It does, so the Subscription will be interested in this new Topic
								//
								
								si.addMulticastTopic(mtarr[i]);
								registerTopic(si, mtarr[i]);
							}
						}
					}
					else
					{
						//Here we need to create a new topic for each subscription
						//using this partition
						if (mtarr[i].partitionLabel != null && topicToSusbcriptions.containsKey(mtarr[i].partitionLabel))
						{
							com.ibm.disthub2.impl.util.FastVector subs = (FastVector) topicToSusbcriptions.get(mtarr[i].partitionLabel);
							java.util.Enumeration subs_enum = subs.elements();
							while (subs_enum.hasMoreElements())
							{
								SubscriptionInfo tmp_si = (SubscriptionInfo) subs_enum.nextElement();
								tmp_si.addMulticastTopic(mtarr[i]);
								registerTopic(tmp_si, mtarr[i]);
							}
						}
					}
				}
				i++;
			}
		}

		/// <summary>  Registers all topics associated with a <code>Subscription</code> with the <code>ConnectionImpl</code>.
		/// 
		/// </summary>
		/// <param name="si">The <code>ConnectionImpl's</code> <code>SubscriptionInfo</code> instance for the <code>Subscription</code>.
		/// </param>
        public virtual void  registerTopics(SubscriptionInfo si)
		{
			// A null topic list means the subscription has nothing to register.
			if (si.multicastTopics != null)
			{
				java.util.Enumeration multicastTopics = si.multicastTopics.elements();
				while (multicastTopics.hasMoreElements())
				{
					com.ibm.disthub2.impl.multicast.MulticastTopic value = (com.ibm.disthub2.impl.multicast.MulticastTopic) multicastTopics.nextElement();
					// Disabled topics are recorded in the tables but not sent to the bridge.
					registerTopic(si, value);
				}
			}
		}

		/// <summary>  Deregisters all topics associated with a <code>Subscription</code> with the <code>ConnectionImpl</code>.
		/// 
		/// </summary>
		/// <param name="si">The <code>ConnectionImpl's</code> <code>SubscriptionInfo</code> instance for the <code>Subscription</code>.
		/// </param>
        public virtual void  deregisterAllTopics(SubscriptionInfo si)
		{
			// A null topic list means there is nothing to deregister.
			if (si.multicastTopics != null)
			{
				java.util.Enumeration multicastTopics = si.multicastTopics.elements();
				while (multicastTopics.hasMoreElements())
				{
					com.ibm.disthub2.impl.multicast.MulticastTopic value = (com.ibm.disthub2.impl.multicast.MulticastTopic) multicastTopics.nextElement();
					deregisterTopic(si, value);
				}
			}
		}

		/// <summary>  Updates the client configuration parameters.
		/// 
		/// </summary>
        public virtual void  setClientConfigParameters(com.ibm.disthub2.impl.util.FeatureSet fs)
		{
			if (debug.debugIt(DEBUG_METHODS))
				debug.debug(LOG_ENTRY, "setClientConfigParameters");
			
			// Settings apply only while bridge is null, so only the constructor's call changes
			// anything; later calls only trace. Most values go into static SessionConfig fields
			// shared by the whole process, but the protocol type is set on this connection's own
			// session config. parseInt throws on a non-numeric value.
			if (bridge == null)
			{
				System.String tmp;
				
				if ((tmp = fs.get("MULTICAST", "MULTICAST_DATA_PORT")) != null)
					com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_DATA_PORT = java.lang.Integer.parseInt(tmp);
				
				if ((tmp = fs.get("MULTICAST", "MULTICAST_BACKOFF_TIME_MILLIS")) != null)
					com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_BACKOFF_TIME_MILLIS = java.lang.Integer.parseInt(tmp);
				
				if ((tmp = fs.get("MULTICAST", "MULTICAST_NACK_CHECK_PERIOD_MILLIS")) != null)
					com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_NACK_CHECK_PERIOD_MILLIS = java.lang.Integer.parseInt(tmp);

				if ((tmp = fs.get("MULTICAST", "MULTICAST_PACKET_BUFFERS")) != null)
					com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_PACKET_BUFFERS = java.lang.Integer.parseInt(tmp);

				if ((tmp = fs.get("MULTICAST", "MULTICAST_SOCKET_BUFFER_SIZE_KBYTE")) != null)
					com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_SOCKET_BUFFER_SIZE_KBYTE = java.lang.Integer.parseInt(tmp);
				
				if ((tmp = fs.get("MULTICAST", "MULTICAST_MAX_MEMORY_ALLOWED_K_BYTES")) != null)
					com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_MAX_MEMORY_ALLOWED_K_BYTES = java.lang.Integer.parseInt(tmp);
				
				if ((tmp = fs.get("MULTICAST", "MULTICAST_PROTOCOL_TYPE")) != null)
					connection.getSessionConfig().MULTICAST_PROTOCOL_TYPE = tmp;
				
				// The interface property is chosen by the connection's address family; a
				// resolution failure is rethrown as IOException carrying the original exception
				// text.
				if (connection.ipv6Connection())
				{
					try
					{
						brokerMulticastInterface = java.net.InetAddress.getByName(fs.get("MULTICAST", "MULTICAST_MULTICAST_IPV6INTERFACE"));
					}
					catch (java.net.UnknownHostException uhe)
					{
						System.String message = uhe.toString();
						throw new java.io.IOException(message);
					}
				}
				else
				{
					try
					{
						brokerMulticastInterface = java.net.InetAddress.getByName(fs.get("MULTICAST", "MULTICAST_MULTICAST_INTERFACE"));
					}
					catch (java.net.UnknownHostException uhe)
					{
						System.String message = uhe.toString();
						throw new java.io.IOException(message);
					}
				}
			}
			// The trace shows the IPv4 interface property even for an IPv6 connection.
			if (debug.debugIt(DEBUG_VARS))
				debug.debug(LOG_VARS, "setClientConfigParameters", "MULTICAST_DATA_PORT=" + com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_DATA_PORT + "MULTICAST_BACKOFF_TIME_MILLIS=" + com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_BACKOFF_TIME_MILLIS + "MULTICAST_NACK_CHECK_PERIOD_MILLIS=" + com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_NACK_CHECK_PERIOD_MILLIS + "MULTICAST_PACKET_BUFFERS=" + com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_PACKET_BUFFERS + "MULTICAST_SOCKET_BUFFER_SIZE_KBYTE=" + com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_SOCKET_BUFFER_SIZE_KBYTE + "brokerMulticastInterface=" + fs.get("MULTICAST", "MULTICAST_MULTICAST_INTERFACE") + "MULTICAST_PROTOCOL_TYPE=" + connection.getSessionConfig().MULTICAST_PROTOCOL_TYPE + "MULTICAST_MAX_MEMORY_ALLOWED_K_BYTES=" + com.ibm.disthub2.impl.client.SessionConfig.MULTICAST_MAX_MEMORY_ALLOWED_K_BYTES);
			if (debug.debugIt(DEBUG_LIFETIME))
				debug.debug(LOG_EXIT, "setClientConfigParameters");
		}

		/// <summary>  Registers the <code>MulticastTopic</code> with the
		/// <code>ClientBridge</code>.
		/// 
		/// </summary>
		/// <param name="si">The <code>SubscriptionInfo</code> that contains the MulticastTopic.
		/// </param>
		/// <param name="mt">The <code>MulticastTopic</code> to register with the <code>ClientBridge</code>.
		/// </param>
        public virtual void  registerTopic(SubscriptionInfo si, com.ibm.disthub2.impl.multicast.MulticastTopic mt)
		{
			com.ibm.disthub2.impl.util.FastVector subs = null;
			// Makes sure a subscriber vector exists for the topic before the subscription is
			// added.
			if (topicToSusbcriptions.containsKey(mt.topic))
			{
				subs = (FastVector) topicToSusbcriptions.get(mt.topic);
			}
			else
			{
				subs = new FastVector();
				topicToSusbcriptions.put(mt.topic, subs);
			}
			// A partition topic with a key is marked for rekey and stored under its partition
			// label, so updateTopics can find it when the parent topic is disabled.
			if (mt.partitionLabel != null)
			{
				if (mt.getKey() != null)
				{
					mt.rekey = true;
				}
				FastHashtable subTable = null;
				if (partitionTopics.containsKey(mt.partitionLabel))
				{
					subTable = (FastHashtable) partitionTopics.get(mt.partitionLabel);
				}
				else
				{
					subTable = new FastHashtable();
					partitionTopics.put(mt.partitionLabel, subTable);
				}
				subTable.put(mt.topic, mt);
			}
			// Adds the subscription only once, so registering twice leaves one entry; the lock
			// guards against a concurrent removal in deregisterTopic.
			if (subs.indexOf(si) < 0)
			{
				lock(subs)
				{
					subs.addElement(si);
				}
			}

			// The first object stored for a name is kept; it is replaced only when the new one is
			// enabled and the stored one is disabled. For example, a disabled stored topic
			// followed by an enabled one is replaced; two enabled ones keep the first.
			if (!multicastTopics.containsKey(mt.topic))
			{
				multicastTopics.put(mt.topic, mt);
			}
			else
			{
				if (mt.enabled)
				{
					MulticastTopic mmt = (MulticastTopic) multicastTopics.get(mt.topic);
					if (!mmt.enabled)
					{
						multicastTopics.put(mt.topic, mt);
					}
				}
			}
			// Only enabled topics reach the bridge; disabled ones stay tracked so updateTopics can
			// enable them later.
			if (mt.enabled)
			{
				bridge.registerTopic(mt, brokerMulticastInterface, this, connection.ipv6Connection());
			}
		}
		
		/// <summary>  Deregisters the <code>MulticastTopic</code> from the
		/// <code>ClientBridge</code>.
		/// 
		/// </summary>
		/// <param name="si">The <code>SubscriptionInfo</code> that contains the MulticastTopic.
		/// </param>
		/// <param name="mt">The <code>MulticastTopic</code> to deregister from the <code>ClientBridge</code>.
		/// </param>
        public virtual void  deregisterTopic(SubscriptionInfo si, com.ibm.disthub2.impl.multicast.MulticastTopic mt)
		{
			// Every call on an enabled topic deregisters from the bridge, even when other
			// subscriptions still use it.
			if (mt.enabled)
			{
				bridge.deregisterTopic(this, brokerMulticastInterface, mt);
			}
			
			
			// Stays 0 when the topic has no subscriber vector, so the table cleanup below runs
			// then as well.
			int subsNum = 0;
			if (topicToSusbcriptions.containsKey(mt.topic))
			{
				FastVector subs = (FastVector) topicToSusbcriptions.get(mt.topic);
				lock(subs)
				{
					if (subs.indexOf(si) > - 1)
					{
						subs.removeElementAt(subs.indexOf(si));
					}
					subsNum = subs.size();
				}
			}
            // Once no subscription is left, the topic is removed from the partition table and from
            // multicastTopics, which stops onMessage from delivering it. Its empty vector stays in
            // topicToSusbcriptions.
            if (subsNum == 0)
            {
				if (null != mt.partitionLabel && partitionTopics.containsKey(mt.partitionLabel))
				{
					com.ibm.disthub2.impl.util.FastHashtable temp_h = (FastHashtable) partitionTopics.get(mt.partitionLabel);
					temp_h.remove(mt.topic);
				}
				if (multicastTopics.containsKey(mt.topic))
				{
					multicastTopics.remove(mt.topic);
				}
			}
			// Always removes the topic from the subscription's own list, whatever the count.
			si.deleteMulticastTopic(mt);
		}

		/// <summary> Called when a message arrives on the multicast channel.
		/// 
		/// </summary>
		/// <param name="barr">The raw data of the message.
		/// </param>
		/// <param name="mt">The <code>MulticastTopic</code> the message arrived on.
		/// </param>
        public virtual com.ibm.disthub2.impl.formats.MessageEncrypter incoming(byte[] barr, com.ibm.disthub2.impl.multicast.MulticastTopic mt)
		{
			if (debug.debugIt(DEBUG_METHODS))
				debug.debug(LOG_ENTRY, "incoming", barr, mt);
			MessageEncrypter me = null;
			
			// Perform integrity checks.
			
			if (mt.securityContext == null && mt.rekey)
			{
				mt.setSecurity(mt.getKey(), false);
			}
			// With no security context, no check or decryption happens and null is returned, so
			// the frame is parsed as sent.
			if (mt.securityContext != null)
			{
				try
				{
					Qop.checkIntegrity(barr, mt.securityContext, false, true);
				}
				catch (IntegrityCompromisedException ice)
				{
					// On an integrity failure there is exactly one retry, and only when newKeyVersion is
					// nonzero or newCounter is set. With newKeyVersion nonzero, a failed switch to the new
					// key rethrows the original error. A second failure propagates out of this
					// catch.
					if (mt.newKeyVersion != 0 || mt.newCounter)
					{
						if ((mt.newKeyVersion != 0) && !mt.setNewKey())
						{
							throw ice;
						}
						mt.newCounter = false;
						
						Qop.checkIntegrity(barr, mt.securityContext, false, true);
					}
					else
					{
						throw ice;
					}
				}
				// Reached only after an integrity check has passed, on the first try or on the
				// retry.
				mt.securityContext.newMessage();
				
				
				// Only frames marked for session encryption are decrypted; the cipher is returned
				// so the caller parses the decrypted bytes with it.
				if ((sbyte)Framing.qop(barr) == QOP_SESSION_ENCRYPT)
				{
					MessageProtection cipher = mt.securityContext.getMP();
					
					// Decrypts the payload in place.
					
					Qop.sessionDecrypt(barr, cipher, mt.securityContext.getServerKey(), mt.securityContext.getDecryptIV());
					me = cipher;
				}
			}
			if (debug.debugIt(DEBUG_VARS))
				debug.debug(LOG_VARS, "incoming", Hex.toString(barr));
			if (debug.debugIt(DEBUG_LIFETIME))
				debug.debug(LOG_EXIT, "incoming", me);
			// Null unless the frame was session-decrypted.
			return me;
		}

		/// <summary>
		/// Handles a message arriving on the data channel.
		/// </summary>
        public virtual void  onMessage(System.String str, byte[] barr)
		{
			// On IPv6 connections a leading "IPv6//" is removed so the name matches the table
			// keys: "IPv6//a/b" becomes "a/b". A name of exactly six characters is left unchanged.
			if (connection.ipv6Connection())
			{
				if (str.Length > 6)
				{
					if (str.Substring(0, 6).Equals("IPv6//"))
					{
						try
						{
							str = str.Substring(6, str.Length - 6);
						}
						catch (java.lang.Exception ioe)
						{
							connection.setException(ioe);
						}
					}
				}
			}
			
			// Data for topics not in multicastTopics is dropped without notice.
			if (multicastTopics.containsKey(str))
			{
				// use multicast topic to decrypt the message
				// after that use message to do multi-instance routing
				// and session filtering
				//
				MulticastTopic tmp_mt = (MulticastTopic) multicastTopics.get(str);
				// Locking the topic keeps the key and qop stable against updateTopics while this
				// message is checked and decrypted.
				lock(tmp_mt)
				{
					try
					{
						// incoming decrypts in place, so the work is done on a copy and the
						// caller's array is left unchanged.
						byte[] bufCopy = new byte[barr.Length];
                        Array.Copy(barr, 0, bufCopy, 0, barr.Length);
						MessageEncrypter cipher = incoming(bufCopy, tmp_mt);
						MessageHandle mh = SchemaRegistry.getMessageHandle(bufCopy, cipher);
						// With qop security on, a frame whose qop is below its topic's is
						// rejected, both compared as signed bytes. For example, a topic at 14 and
						// a frame at 0 throw IOException before delivery.
						if (BaseConfig.getBaseConfig().ENABLE_QOP_SECURITY && (sbyte)tmp_mt.qop > (sbyte)Framing.qop(bufCopy))
						{
                            java.lang.Byte arg1 = new java.lang.Byte(Framing.qop(bufCopy));
							java.lang.Byte arg2 = new java.lang.Byte(tmp_mt.qop);
							java.lang.Integer arg3 = new java.lang.Integer(1);
							// Reason arguments are the frame's qop, the topic's qop and the
							// constant 1.
							System.String message = ExceptionBuilder.buildReasonString(EXC_QOP_SECURITY_NEEDED, new object[] { arg1, arg2, arg3 });
							throw new java.io.IOException(message);
						}
						// The whole subscriber vector goes to the connection; with no vector the
						// message is dropped.
						if (topicToSusbcriptions.containsKey(str))
						{
							com.ibm.disthub2.impl.util.FastVector subs = (FastVector) topicToSusbcriptions.get(str);
							connection.newMulticastMessage(subs, mh);
						}
					}
					catch (java.io.IOException ioe)
					{
						// IOExceptions from this handler go to the connection instead of reaching
						// the bridge; the message is not delivered.
						connection.setException(ioe);
					}
				}
			}
		}

		/// <summary>  Returns the peer id of this receiver, creating it from
		/// the connection's address and port when not yet set.
		/// 
		/// </summary>
		/// <returns>   The MulticastPeerId.
		/// 
		/// </returns>
		public virtual com.ibm.disthub2.impl.multicast.PeerId getAddress()
		{
			// Built from the connection's address and port on first use and cached afterwards.
			if (peerId == null)
			{
				peerId = new com.ibm.disthub2.impl.multicast.PeerId(connection.getAddress(), connection.getPort());
			}
			return peerId;
		}
		
		public virtual bool isOpen()
		{
			// The receiver counts as open exactly while the connection is active.
			return connection.isActive();
		}
		
		/// <summary> Sets the peer id of this receiver.
		/// 
		/// </summary>
		/// <param name="pi">The new peer id.
		/// 
		/// </param>
		public virtual void  setAddress(com.ibm.disthub2.impl.multicast.PeerId pi)
		{
			// Replaces the cached id, so getAddress no longer builds one from the connection.
			peerId = pi;
		}

        public virtual void  onException(MulticastException me)
		{
			// Bridge errors are passed to the connection unchanged.
			connection.onException(me);
		}
	}
}
