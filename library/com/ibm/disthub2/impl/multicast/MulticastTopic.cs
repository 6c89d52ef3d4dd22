/*
 * Holds one multicast topic's settings (topic, partition label, IPv4 and IPv6 group addresses,
 * reliability, QOP) along with its current key and security context. Keys that arrive before they
 * are used go through newKey into a lazily created KeyManager. Later, setNewKey switches to the
 * queued key whose number is in newKeyVersion, dropping older ones, and installs it through
 * setSecurity. The topic object is the monitor KeyManager locks on: addKey pulses it so that a
 * thread blocked in hasKey can check again. setSecurity builds a security context from a key for
 * the shared "Multicast" principal, or clears the context when the key is null.
 */
using System;
namespace com.ibm.disthub2.impl.multicast
{
	
	using com.ibm.disthub2.impl.client;
	using com.ibm.disthub2.impl.security;
	using com.ibm.disthub2.impl.util;
	using com.ibm.disthub2.spi;
	
	
    public partial class MulticastTopic : ClientExceptionConstants, ClientLogConstants
    {
		public System.String topicId;
		public System.String topic;
		public System.String partitionLabel;
		public bool reliable = false;
		public System.String groupAddress;
		public System.String groupAddressIpv6;
		public bool enabled = true;
		public byte[] key = null;
		public long timeStamp = 0;
		public byte qop = 1; // default QOP is 1 (none)
		private static DebugObject debug = new DebugObject("MulticastTopic");
		
		private KeyManager keyManager = null;
		public long newKeyVersion = 0;
		public bool newCounter = false;
		
		/// <summary>
		/// setSecurity clears this on every call that returns normally.
		/// </summary>
		public bool rekey = false;
		
		/// <summary>
		/// Key numbers sit in keyStack in arrival order, oldest at index 0, and keys maps each
		/// number to its key bytes. addKey and hasKey lock on the owning topic, not on this object.
		/// </summary>
		public class KeyManager
		{
			private void  InitBlock(MulticastTopic enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private MulticastTopic enclosingInstance;
			
			public java.util.Vector keyStack;
			public FastHashtable keys;
			
			public KeyManager(MulticastTopic mt)
			{
				InitBlock(mt);
				keyStack = new java.util.Vector();
				keys = new FastHashtable();
			}
			
			
			/// <summary>
			/// Removes queued key numbers from the oldest up to and including l, and drops each
			/// older key on the way. Returns the key for l, or null if l is not queued. An
			/// empty queue also returns null.
			/// </summary>
			public virtual byte[] getKey(long l)
			{
				// Example: with queue [3,5,7], getKey(5) removes 3 and its key, then removes 5 and
				// returns its key, leaving [7]. With the same queue, getKey(4) empties the queue
				// and the map and returns null.
				while (keyStack.size() > 0)
				{
					long l2 = (System.Int64)keyStack.remove(0);
					if (l == l2)
						return (byte[]) keys.remove(l2);
					keys.remove(l2);
				}
				return null;
			}
			
			
			/// <summary>
			/// Sending the same number twice replaces its bytes in the map but queues the number
			/// twice. getKey then returns the key at the first entry and leaves the second one
			/// queued.
			/// </summary>
			public virtual void  addKey(byte[] barr, long l)
			{
				lock (enclosingInstance)
				{
					keys.put(l, barr);
					keyStack.add(l);
					// Wakes every thread waiting in hasKey so each one checks the map again.
					System.Threading.Monitor.PulseAll(enclosingInstance);
				}
			}
			
			
			/// <summary>
			/// True while any key number is still queued, that is, not yet taken by getKey.
			/// </summary>
			public virtual bool newKeys()
			{
				return keyStack.size() > 0;
			}
			
			
			public virtual bool hasKey(long l)
			{
				lock (enclosingInstance)
				{
					if (keys.containsKey(l))
						return true;
					try
					{
						// A TimeSpan tick is 100 ns, so 10000 ticks make 1 ms and 15000 ms make 15
						// s. Wait releases the lock so addKey can take it. The wait happens only
						// once: the first pulse ends it, even one for another key number.
						System.Threading.Monitor.Wait(enclosingInstance, new System.TimeSpan(10000 * (long) 15000));
					}
					catch (System.Threading.ThreadInterruptedException e)
					{
					}
					// A pulse, the timeout and an interrupt all lead here alike, and the map is
					// checked one last time.
					return keys.containsKey(l);
				}
			}
		}
		/// <summary>
		/// Principal whose name, string form, hash and equality all come from the login string.
		/// </summary>
		public class RealSecUsername : java.lang.Object, com.ibm.disthub2.spi.Principal
		{
			
			
			protected internal System.String m_login;
			public RealSecUsername(System.String str)
			{
				m_login = str;
			}
			
			
			public override System.String toString()
			{
				return m_login;
			}
			public override int hashCode()
			{
				return m_login.GetHashCode();
			}
			
			
			public virtual System.String getName()
			{
				return m_login;
			}
			/// <summary>
			/// A null or non-RealSecUsername argument, or a null login, makes the cast or Equals
			/// throw. The catch turns that into false.
			/// </summary>
			public override bool equals(System.Object obj)
			{
				try
				{
					RealSecUsername t = (RealSecUsername) obj;
					return m_login.Equals(t.m_login);
				}
				catch (System.Exception e)
				{
				}
				return false;
			}
		}
		
		/// <summary>
		/// One principal shared by the security context of every topic.
		/// </summary>
		internal static RealSecUsername multicastUser = new RealSecUsername("Multicast");
		
		
		/// <summary>
		/// Group address is trimmed and null stays null. The partition label and IPv6 address stay
		/// null.
		/// </summary>
		public MulticastTopic(System.String str1, System.String str2, bool b1, byte b2)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "MulticastTopic", str1, str2, b1, b2);
			}
			topic = str1;
			enabled = true;
			reliable = b1;
			groupAddress = (str2 == null)?null:str2.Trim();
			qop = b2;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "MulticastTopic");
			}
		}
		
		/// <summary>
		/// Same as the four-argument constructor, but the IPv6 address is also stored trimmed.
		/// </summary>
		public MulticastTopic(System.String str1, System.String str2, System.String str3, bool b1, byte b2)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "MulticastTopic", str1, str2, b1, b2);
			}
			topic = str1;
			enabled = true;
			reliable = b1;
			groupAddress = (str2 == null)?null:str2.Trim();
			groupAddressIpv6 = (str3 == null)?null:str3.Trim();
			qop = b2;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "MulticastTopic");
			}
		}
		
		/// <summary>
		/// Created on first use; later calls return the same instance, so queued keys are kept.
		/// </summary>
		public virtual KeyManager getKeyManager()
		{
			if (keyManager == null)
			{
				keyManager = new KeyManager(this);
			}
			return keyManager;
		}
		
		public virtual void  setSecurity(byte[] barr, bool b)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setSecurity", barr, b);
			}
			key = barr;
			if (barr != null)
			{
				try
				{
					if (b)
					{
						// Ticks count 100 ns units from the .NET epoch. Subtracting the tick count
						// of the Unix epoch and dividing by 10000 gives milliseconds since the
						// Unix epoch.
						timeStamp = (System.DateTime.UtcNow.Ticks - 621355968000000000) / 10000;
					}
					securityContext = MulticastSecurityContext.createMulticastSecurityContext(multicastUser, barr, true, this);
				}
				catch (CryptoInstantiationException e)
				{
					debug.debug(-175584356845707L, "setSecurity", debug.debugX(e));
					// Both failures are rethrown as IOException with different reason codes. The
					// key field has already been replaced at this point, but securityContext keeps
					// its earlier value.
					throw new java.io.IOException(ExceptionBuilder.buildReasonString(- 911376984, new System.Object[]{e}));
				}
				catch (System.Exception e)
				{
					debug.debug(-175584356845707L, "setSecurity", debug.debugX(e));
					throw new java.io.IOException(ExceptionBuilder.buildReasonString(- 873358984, new System.Object[]{e}));
				}
			}
			else
			{
				securityContext = null;
			}
			rekey = false;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setSecurity");
			}
		}
		
		public MulticastSecurityContext securityContext;
		public FastHashtable principals = null;
		public System.Object consolidatedPermissions = null;
		
		/// <summary>
		/// qop keeps its default of 1, reliable stays false and both group addresses stay null.
		/// </summary>
		public MulticastTopic(System.String str1, System.String str2, bool b)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "MulticastTopic", str1, str2, b);
			}
			partitionLabel = str1;
			topic = str2;
			enabled = b;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "MulticastTopic");
			}
		}
		
		public MulticastTopic()
		{
		}
		
		
		public virtual System.String getTopic()
		{
			return topic;
		}
		
		
		public virtual System.String getGroupAddress()
		{
			return groupAddress;
		}
		
		
		public virtual System.String getIpv6GroupAddress()
		{
			return groupAddressIpv6;
		}
		
		
		public virtual bool isReliable()
		{
			return reliable;
		}
		
		
		/// <summary>
		/// Only qop 14, which setSecure(true) writes, counts as secure. hasQop accepts any value
		/// above 1, so qop 14 passes both checks and qop 2 passes only hasQop.
		/// </summary>
		public virtual bool isSecure()
		{
			return qop == 14;
		}
		
		
		public virtual bool hasQop()
		{
			return qop > 1;
		}
		
		
		public virtual bool isEnabled()
		{
			return enabled;
		}
		
		
		public virtual byte[] getKey()
		{
			return key;
		}
		
		
		public virtual long getTimeStamp()
		{
			return timeStamp;
		}
		
		
		public virtual void  setTopic(System.String str)
		{
			topic = str;
		}
		
		
		public virtual void  setTopicId(System.String str)
		{
			topicId = str;
		}
		
		
		/// <summary>
		/// Stored as given; unlike the constructors, no trimming.
		/// </summary>
		public virtual void  setGroupAddress(System.String str)
		{
			groupAddress = str;
		}
		
		
		public virtual void  setReliable(bool b)
		{
			reliable = b;
		}
		
		
		public virtual void  setSecure(bool b)
		{
			qop = b == false?(byte) 1:(byte) 14;
		}
		
		
		public virtual void  setTimeStamp(long l)
		{
			timeStamp = l;
		}
		
		
		public virtual void  setPrincipals(FastHashtable fh)
		{
			principals = fh;
		}
		
		
		public virtual void  setConsolidatedPermissions(System.Object obj)
		{
			consolidatedPermissions = obj;
		}
		
		
		public virtual FastHashtable getPrincipals()
		{
			return principals;
		}
		
		public virtual void  setPartitionLabel(System.String str)
		{
			partitionLabel = str;
		}
		
		public virtual System.String getPartitionLabel()
		{
			return partitionLabel;
		}
		// Client Key management, regarding synchronizing kicks of encrypting traffic too soon
		
		public virtual void  newKey(byte[] barr, long l)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "newKey", barr, l);
			}
			// A null key is ignored and never creates the KeyManager.
			if (barr != null)
			{
				keyManager = getKeyManager();
				keyManager.addKey(barr, l);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "newKey");
			}
		}
		
		
		/// <summary>
		/// Switches to the pending key numbered newKeyVersion if one has been received, and makes newKeyVersion the
		/// timestamp. newKeyVersion is reset to 0 in both cases, so every call uses up the request.
		/// </summary>
		public virtual bool setNewKey()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "setNewKey");
			}
			bool b;
			// Reads the map directly instead of calling hasKey, so it never blocks waiting for the
			// key to arrive.
			if (keyManager != null && keyManager.keys.containsKey(newKeyVersion))
			{
				// Set before calling setSecurity with false, so the version number stays as the
				// timestamp instead of the current time.
				timeStamp = newKeyVersion;
				// getKey drops any older pending keys and returns the key numbered newKeyVersion.
				setSecurity(keyManager.getKey(newKeyVersion), false);
				newKeyVersion = 0;
				
				b = true;
			}
			else
			{
				// Cleared even when no matching key was queued.
				newKeyVersion = 0;
				b = false;
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "setNewKey", b);
			}
			return b;
		}
	}
}
