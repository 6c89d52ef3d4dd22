/*
 * Pools managed connections so one made for a factory and request can be handed out again. Each
 * StoredManagedConnection is filed in a Hashtable under a Tuple of its factory and a key object.
 * The key object is the request info's getKeyObject() result when it is an
 * MQConnectionRequestInfo, and the request info itself otherwise. Each key maps to a Vector of
 * connections. register adds to the front of that Vector and deregister removes from it. chooseOne
 * finds the Vector for a factory and request and returns the first connection it manages to claim
 * through use().
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices;
using com.ibm.mq.jmqi;
namespace com.ibm.mq
{
	internal sealed class ManagedConnectionStore : JmqiObject
	{
		public ManagedConnectionStore() : base(MQSESSION.getJmqiEnv())
		{
			this.store = new java.util.Hashtable();
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ManagedConnectionStore", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ManagedConnectionStore", "<init>()");
			}
		}

		/// <summary>
		/// Returns a pooled connection for factory p1 and request p2, or null when none can be
		/// claimed. The key object is derived the same way register derives it, so a connection is
		/// found only under the request it was registered with.
		/// </summary>
		internal StoredManagedConnection chooseOne(MQManagedConnectionFactory p1, javax.resource.spi.ConnectionRequestInfo p2)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ManagedConnectionStore", "chooseOne(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", new object[]
				{
					p1,
					p2
				});
			}
			object obj = p2;
			if (p2 is MQConnectionRequestInfo)
			{
				obj = ((MQConnectionRequestInfo)p2).getKeyObject();
			}
			// Walks values and keys side by side, relying on the two Hashtable enumerations
			// visiting entries in the same order so that obj2 is the Vector stored under tuple;
			// the match is a linear scan with Equals rather than a hashed get.
			java.util.Enumeration enumeration = this.store.elements();
			java.util.Enumeration enumeration2 = this.store.keys();
			java.util.Vector vector = null;
			bool flag = false;
			while (enumeration.hasMoreElements() && enumeration2.hasMoreElements())
			{
				object obj2 = enumeration.nextElement();
				ManagedConnectionStore.Tuple tuple = (ManagedConnectionStore.Tuple)enumeration2.nextElement();
				if (p1.Equals(tuple.o1) && obj.Equals(tuple.o2))
				{
					vector = (java.util.Vector)obj2;
					break;
				}
			}
			StoredManagedConnection storedManagedConnection = null;
			if (vector != null)
			{
				// Works on a copy of the Vector so that register or deregister changing the
				// original during the scan does not disturb this enumeration.
				vector = (java.util.Vector)vector.clone();
				java.util.Enumeration enumeration3 = vector.elements();
				while (!flag && enumeration3.hasMoreElements())
				{
					storedManagedConnection = (StoredManagedConnection)enumeration3.nextElement();
					// A stored entry with no managed connection ends the whole lookup with null,
					// even if later entries in the Vector could have been used.
					if (storedManagedConnection.mqManCon == null)
					{
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.mq.ManagedConnectionStore", "chooseOne(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", null, 1);
						}
						return null;
					}
					// Locks the managed connection so the suitability check and the claim by use()
					// happen as one step. With an MQConnectionRequestInfo a connection is claimed
					// only if variableIsSuitable accepts it; any other request info takes the
					// first entry whose use() returns true.
					lock (storedManagedConnection.mqManCon)
					{
						if (p2 is MQConnectionRequestInfo)
						{
							if (((MQConnectionRequestInfo)p2).variableIsSuitable(storedManagedConnection.mqManCon))
							{
								flag = storedManagedConnection.use();
							}
						}
						else
						{
							flag = storedManagedConnection.use();
						}
					}
				}
			}
			// After a full scan without a claim, storedManagedConnection still holds the last
			// entry tried, so flag, not the variable, decides the result.
			if (flag && storedManagedConnection != null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.ManagedConnectionStore", "chooseOne(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", storedManagedConnection, 2);
				}
				return storedManagedConnection;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ManagedConnectionStore", "chooseOne(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", null, 3);
			}
			return null;
		}

		internal void register(StoredManagedConnection p1)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ManagedConnectionStore", "register(StoredManagedConnection)", new object[]
				{
					p1
				});
			}
			// Same key derivation as chooseOne and deregister; all three must agree, or a
			// connection would be filed under one key and looked up under another.
			object obj = p1.cxReqInf;
			if (p1.cxReqInf is MQConnectionRequestInfo)
			{
				obj = ((MQConnectionRequestInfo)p1.cxReqInf).getKeyObject();
			}
			ManagedConnectionStore.Tuple key = new ManagedConnectionStore.Tuple(this, p1.mqMcf, obj);
			java.util.Vector vector;
			// Only the get-or-create of the Vector is locked, so two registrations under the same
			// new key share one Vector instead of one replacing the other.
			lock (this.store)
			{
				vector = (java.util.Vector)this.store.get(key);
				if (vector == null)
				{
					vector = new java.util.Vector();
					this.store.put(key, vector);
				}
			}
			// Newest entries go to index 0, so chooseOne tries the most recently registered
			// connection first.
			vector.insertElementAt(p1, 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ManagedConnectionStore", "register(StoredManagedConnection)");
			}
		}

		internal void deregister(StoredManagedConnection p1)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.ManagedConnectionStore", "deregister(StoredManagedConnection)", new object[]
				{
					p1
				});
			}
			object obj = p1.cxReqInf;
			if (p1.cxReqInf is MQConnectionRequestInfo)
			{
				obj = ((MQConnectionRequestInfo)p1.cxReqInf).getKeyObject();
			}
			ManagedConnectionStore.Tuple key = new ManagedConnectionStore.Tuple(this, p1.mqMcf, obj);
			// A missing Vector means nothing is filed under this key, and the call does nothing.
			// An emptied Vector stays in the table and is reused by the next register with the
			// same key.
			java.util.Vector vector = (java.util.Vector)this.store.get(key);
			if (vector != null)
			{
				vector.removeElement(p1);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.ManagedConnectionStore", "deregister(StoredManagedConnection)");
			}
		}

		static ManagedConnectionStore()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ManagedConnectionStore", "static", "SCCS id", ManagedConnectionStore.sccsid);
			}
		}

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/ManagedConnectionStore.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Maps each Tuple key to the Vector of StoredManagedConnection entries registered under
		/// it.
		/// </summary>
		internal java.util.Hashtable store;

		/// <summary>
		/// Hashtable key pairing a factory (o1) with a request key object (o2); owner is stored but
		/// takes no part in equality or hashing.
		/// </summary>
		internal sealed class Tuple : java.lang.Object
		{
			internal Tuple(ManagedConnectionStore p1, object p2, object p3)
			{
				this.owner = p1;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.Tuple", "<init>(Object,Object)", new object[]
					{
						p2,
						p3
					});
				}
				this.o1 = p2;
				this.o2 = p3;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.Tuple", "<init>(Object,Object)");
				}
			}

			public override bool equals(object p1)
			{
				bool result;
				if (p1 == null)
				{
					result = false;
				}
				else if (!(p1 is ManagedConnectionStore.Tuple))
				{
					result = false;
				}
				else
				{
					ManagedConnectionStore.Tuple tuple = (ManagedConnectionStore.Tuple)p1;
					result = this.o1.Equals(tuple.o1) && this.o2.Equals(tuple.o2);
				}
				return result;
			}

			public override int hashCode()
			{
				// Each non-null part is weighted and summed, and a null part adds 0: part hashes 2
				// and 3 give 13*2 + 17*3 = 77. Equal parts give equal sums, which keeps this
				// consistent with equals.
				int num = 0;
				if (null != this.o1)
				{
					num = 13 * this.o1.GetHashCode();
				}
				if (null != this.o2)
				{
					num += 17 * this.o2.GetHashCode();
				}
				return num;
			}

			internal object o1;

			internal object o2;

			internal ManagedConnectionStore owner;
		}
	}
}
