/*
 * Receives RMM multicast messages for one topic from one source address and passes them to
 * registered MulticastMessageReceivers. The RMM layer calls acceptStream to choose which incoming
 * streams belong to this handler, onMessage for each payload and onEvent for stream events. Packet
 * loss and heartbeat timeouts become exceptions that are handed to every receiver. Receivers are
 * counted by their toString value, and listenersCopy holds an array snapshot of the list that is
 * rebuilt on each change. The first added receiver starts the stream set, and close shuts it down.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.impl.multicast.client
{
	public class DefaultStreamHandler : global::java.lang.Object, com.ibm.rmm.receiver.MessageListener, com.ibm.rmm.receiver.StreamSelector, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void hf() { }
		
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;
		
		protected internal global::com.ibm.rmm.receiver.RMReceiver receiver;
		
		protected internal bool started;
		
		protected internal string topic;
		
		protected internal global::java.net.InetAddress sourceAddress;
		
		protected internal bool isreliable;
		
		protected internal global::com.ibm.disthub2.impl.util.FastVector listeners;
		
		/// <summary>
		/// Replaced, never changed in place, whenever listeners changes, so a loop that has already
		/// read the reference keeps a consistent array.
		/// </summary>
		protected internal object[] listenersCopy;
		
		/// <summary>
		/// Counts how many times each receiver was added, keyed by its toString text rather than by
		/// the object itself.
		/// </summary>
		protected internal global::java.util.Hashtable tracking;
		
		protected internal global::com.ibm.rmm.receiver.StreamSetR streamSetR;
		
		/// <summary>
		/// Creates the stream set with this handler as both stream selector and message listener.
		/// addMulticastMessageReceiver calls it while started is still false.
		/// </summary>
		public virtual void  start()
		{
			global::com.ibm.rmm.receiver.StreamSetR strsetr = this.receiver.createStreamSetReceiver(this, this.isreliable);
			this.streamSetR = strsetr;
			this.streamSetR.setMessageListener(this);
			this.started = true;
		}
		
		/// <summary>
		/// Only stores the topic, reliability mode, source address and RMM receiver; no stream is
		/// created until a receiver is added.
		/// </summary>
		public DefaultStreamHandler(string str, bool b, global::java.net.InetAddress ia, global::com.ibm.rmm.receiver.RMReceiver rmr)
		{
			int num = b?1:0;
			this.started = false;
			this.topic = null;
			this.sourceAddress = null;
			this.isreliable = false;
			this.listeners = null;
			this.listenersCopy = null;
			this.tracking = null;
			this.streamSetR = null;
			this.topic = str;
			this.isreliable = num != 0;
			this.sourceAddress = ia;
			this.receiver = rmr;
		}
		
		public virtual  void  onEvent(global::com.ibm.rmm.receiver.Event e)
		{
			int num = e.getType();
			// The description text is built only when level 16 tracing is on, and it has no effect
			// on delivery.
			if (global::com.ibm.disthub2.impl.multicast.client.DefaultStreamHandler.debug.debugIt(16))
			{
				string str;
				switch (num)
				{
					
					case 1: 
						str = "" + e.getIntField() + " unrecoverable packets loss.";
						break;
					
					case 2: 
						str = "Long absence of heartbeat control packet.";
						break;
					
					case 3: 
						str = "Reception of newer protocol version packets.";
						break;
					
					case 4: 
						str = "Different reliability modes on client and broker.";
						break;
					
					case 5: 
						str = "Topic transmitter " + "" + e.getSourceAddress() + ":" + "" + e.getSourcePort() + " closed.";
						break;
					
					case 10: 
						str = "A new source started transmitting from source " + "" + e.getSourceAddress() + ":" + "" + e.getSourcePort() + ". The topic tag is " + "" + global::java.lang.String.newhelper((byte[]) e.getObjectField()) + " .";
						break;
					
					case 12: 
						str = "Nack sending suspended.";
						break;
					
					case 11: 
						str = "Data reception suspended.";
						break;
					
					case 14: 
						str = "Data reception resumed.";
						break;
					
					case 13: 
						str = "Full reception resumed.";
						break;
					
					default: 
						str = "Unknown multicast event type.";
						break;
				}
				global::com.ibm.disthub2.impl.multicast.client.DefaultStreamHandler.debug.debug(-153415734321212L, str);
			}
			// Only event type 1 (unrecoverable packet loss, carrying the lost count) and type 2
			// (missing heartbeat) reach the receivers; every other type is only traced.
			if (num == 1 || num == 2)
			{
				MulticastException mex = null;
				if (num == 1)
				{
					mex = new MulticastPacketLossException(global::com.ibm.rmm.receiver.RMReceiver.eventDescription(e.getType()), e.getIntField());
				}
				else if (num == 2)
				{
					mex = new MulticastHeartbeatTimeoutException(global::com.ibm.rmm.receiver.RMReceiver.eventDescription(e.getType()));
				}
				object[] objArray = this.listenersCopy;
				int index = 0;
				while (index < objArray.Length)
				{
					MulticastMessageReceiver mmr = (MulticastMessageReceiver) objArray[index];
					mmr.onException(mex);
					index++;
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  onMessage(byte[] barr)
		{
			object[] objArray = this.listenersCopy;
			int index = 0;
			while (index < objArray.Length)
			{
				MulticastMessageReceiver mmr = (MulticastMessageReceiver) objArray[index];
				mmr.onMessage(this.topic, barr);
				index++;
			}
		}
		
		public virtual void  addMulticastMessageReceiver(MulticastMessageReceiver mmr)
		{
			if (this.listeners == null)
			{
				this.listeners = new com.ibm.disthub2.impl.util.FastVector();
			}
			if (this.tracking == null)
			{
				this.tracking = new java.util.Hashtable();
			}
			// A receiver that is already present is not added again; its count goes up instead.
			// For example, adding R twice leaves one entry in listeners and a count of 2.
			if (this.listeners.contains(mmr))
			{
				global::java.util.Hashtable hashTable = this.tracking;
				string str = global::java.lang.Object.instancehelper_toString(mmr);
				object obj = new global::java.lang.Integer(((global::java.lang.Integer) this.tracking.get(global::java.lang.Object.instancehelper_toString(mmr))).intValue() + 1);
				hashTable.put(str, obj);
			}
			else
			{
				this.listeners.addElement(mmr);
				this.listenersCopy = this.listeners.toArray();
				this.tracking.put(global::java.lang.Object.instancehelper_toString(mmr), new global::java.lang.Integer(1));
			}
			if (!this.started)
			{
				this.start();
			}
		}
		
		public virtual void  removeMulticastMessageReceiver(MulticastMessageReceiver mmr)
		{
			if (this.listeners == null)
			{
				return ;
			}
			// Removes the receiver from listeners only when its count is 1 and otherwise
			// decrements the count, so after two adds R stays subscribed until the second remove.
			global::java.lang.Integer integer = (global::java.lang.Integer) this.tracking.get(global::java.lang.Object.instancehelper_toString(mmr));
			if (integer.intValue() == 1)
			{
				this.listeners.removeElementAt(this.listeners.indexOf(mmr));
				this.listenersCopy = this.listeners.toArray();
			}
			else
			{
				global::java.util.Hashtable hashTable = this.tracking;
				string str = global::java.lang.Object.instancehelper_toString(mmr);
				object obj = new global::java.lang.Integer(integer.intValue() - 1);
				hashTable.put(str, obj);
			}
		}
		
		/// <summary>
		/// Accepts a stream only when it comes from the configured source address and its tag, read
		/// from the first i1 bytes, equals the topic.
		/// </summary>
		public virtual bool acceptStream(byte[] barr, int i1, long l, global::java.net.InetAddress ia, int i2)
		{
			int result = 0;
			if (this.sourceAddress.equals(ia))
			{
				string str = global::java.lang.String.newhelper(barr, 0, i1);
				// A tag with character code 1 after its first position is cut there, so the tag
				// news followed by character 1 and x compares as news. A code 1 at position 0
				// leaves the tag whole.
				if (global::java.lang.String.instancehelper_indexOf(str, 1) > 0)
				{
					str = global::java.lang.String.instancehelper_substring(str, 0, global::java.lang.String.instancehelper_indexOf(str, 1));
				}
				if (global::java.lang.String.instancehelper_equals(str, this.topic))
				{
					result = 1;
				}
			}
			return result != 0;
		}
		
		public virtual int getListenerCount()
		{
			return (this.listeners == null) ? 0 : this.listeners.size();
		}
		
		public virtual void  close()
		{
			this.streamSetR.close();
		}
		
		static DefaultStreamHandler()
		{
			global::com.ibm.disthub2.impl.multicast.client.DefaultStreamHandler.debug = new global::com.ibm.disthub2.impl.client.DebugObject("DefaultStreamHandler");
		}
	}
}
