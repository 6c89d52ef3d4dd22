/*
 * Combines a list of receive exits into one receive exit that runs them in order over the same
 * buffer. setExitChain checks every entry and stores the list through the MQExitChain helpers
 * ImmutableList and straighten. clumpen then merges each run of consecutive MQExternalReceiveExit
 * entries into one exit via cloneAdd. receiveExit walks the resulting internals vector, passing
 * each exit's returned buffer to the next exit, and stops as soon as an exit sets a non-zero
 * exitResponse.
 */
namespace com.ibm.mq
{
	public class MQReceiveExitChain : MQExitChain, MQReceiveExit
	{
		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQReceiveExitChain.java";
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// A null list skips validation and is passed on to ImmutableList. Any element that is not
		/// an MQReceiveExit throws ClassCastException before collection or internals is assigned,
		/// so a rejected list leaves the previous chain in place.
		/// </summary>
		public virtual void setExitChain(java.util.List collection)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQReceiveExitChain", "setExitChain(List)", new object[]
	{
		collection
	});
			}
			if (collection != null)
			{
				global::java.util.Iterator e = collection.iterator();
				while (e.hasNext())
				{
					object next = e.next();
					if (!((next is com.ibm.mq.MQReceiveExit)))
					{
						global::java.lang.ClassCastException exception = new global::java.lang.ClassCastException();
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQReceiveExitChain", "setExitChain(List)", exception);
						}
						throw exception;
					}
				}
			}
			this.collection = new com.ibm.mq.MQExitChain.ImmutableList(this, collection);
			// internals is built in two passes and is the sequence receiveExit iterates, while
			// collection keeps the wrapped list as given.
			internals = com.ibm.mq.MQExitChain.straighten(this.collection);
			internals = clumpen(internals);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQReceiveExitChain", "setExitChain(List)");
			}
		}
		/// <summary>
		/// Walks the list once, holding a pending merged external exit in current. Example: for [A,
		/// X1, X2, B], where only X1 and X2 are external exits, the result is [A, X1.cloneAdd(X2),
		/// B]. Other entries keep their order and are never merged.
		/// </summary>
		public virtual java.util.Vector clumpen(java.util.List collection)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQReceiveExitChain", "clumpen(List)", new object[]
	{
		collection
	});
			}
			global::java.util.Vector vector = new global::java.util.Vector();
			global::java.util.Iterator e = collection.iterator();
			com.ibm.mq.MQExternalReceiveExit current = null;
			while (e.hasNext())
			{
				object next = e.next();
				if (current == null)
				{
					if ((next is com.ibm.mq.MQExternalReceiveExit))
					{
						current = (com.ibm.mq.MQExternalReceiveExit)next;
					}
					else
					{
						vector.add(next);
					}
				}
				else
				{
					if ((next is com.ibm.mq.MQExternalReceiveExit))
					{
						// The merged exit returned by cloneAdd becomes the pending exit, so a
						// longer run keeps folding into one entry.
						current = current.cloneAdd((com.ibm.mq.MQExternalReceiveExit)next);
					}
					else
					{
						// A non-external entry ends the run; the pending merged exit is added
						// first so the original order is kept.
						vector.add(current);
						current = null;
						vector.add(next);
					}
				}
			}
			// Flushes a run of external exits that reached the end of the list.
			if (current != null)
			{
				vector.add(current);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQReceiveExitChain", "clumpen(List)", vector);
			}
			return vector;
		}
		/// <summary>
		/// Sets no chain; while internals is null or empty, receiveExit returns the buffer
		/// unchanged.
		/// </summary>
		public MQReceiveExitChain()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQReceiveExitChain", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQReceiveExitChain", "<init>()");
			}
		}
		public MQReceiveExitChain(java.util.List collection)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQReceiveExitChain", "<init>(List)", new object[]
	{
		collection
	});
			}
			setExitChain(collection);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQReceiveExitChain", "<init>(List)");
			}
		}
		public virtual byte[] receiveExit(com.ibm.mq.MQChannelExit channelExitParms, com.ibm.mq.MQChannelDefinition channelDefinition, byte[] agentBuffer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQReceiveExitChain", "receiveExit(MQChannelExit,MQChannelDefinition,byte [ ])", new object[]
	{
		channelExitParms,
		channelDefinition,
		agentBuffer
	});
			}
			// With no exits the input buffer is returned as is, and exitResponse is left untouched
			// because the reset below is skipped.
			if (internals == null || internals.isEmpty())
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQReceiveExitChain", "receiveExit(MQChannelExit,MQChannelDefinition,byte [ ])", agentBuffer, 1);
				}
				return agentBuffer;
			}
			global::java.util.Enumeration enumeration = internals.elements();
			// Reset to 0 so a value left from an earlier call cannot stop the loop before the
			// first exit; any non-zero value an exit sets ends the chain after that exit.
			channelExitParms.exitResponse = 0;
			while (enumeration.hasMoreElements() && channelExitParms.exitResponse == 0)
			{
				com.ibm.mq.MQReceiveExit receiveExit = (com.ibm.mq.MQReceiveExit)enumeration.nextElement();
				// The buffer returned by each exit is passed to the next exit and becomes the
				// result.
				agentBuffer = receiveExit.receiveExit(channelExitParms, channelDefinition, agentBuffer);
				if ((receiveExit is com.ibm.mq.MQExternalReceiveExit))
				{
					// Only external exits update reasonCode. After the loop it holds the value
					// from the last external exit that ran, or its earlier value if none ran.
					reasonCode = ((com.ibm.mq.MQExternalReceiveExit)receiveExit).reasonCode;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQReceiveExitChain", "receiveExit(MQChannelExit,MQChannelDefinition,byte [ ])", agentBuffer, 2);
			}
			return agentBuffer;
		}
		static MQReceiveExitChain()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQReceiveExitChain", "static", "SCCS id", sccsid);
			}
		}
	}
}
