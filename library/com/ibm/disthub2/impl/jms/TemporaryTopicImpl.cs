using System;
using System.Runtime.CompilerServices;
using java.lang;
using javax.jms;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.jms
{
	
	/// <summary>
	/// This class implements the javax.jms.TemporaryTopic interface.
	/// </summary>
	[System.Serializable]
	public class TemporaryTopicImpl:TopicImpl, javax.jms.TemporaryTopic, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.ClientExceptionConstants
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void wl() { }
		// The copyright notice
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// setup the debug component
		private static DebugObject debug = new DebugObject("TemporaryTopicImpl");
		// the session this was created on (null if created using the client oriented constructor)
		private SessionImpl session;
		// keeps track of the number of durable subscribers and publishers that are using this
		// temporary topic. Don't delete until this is zero.
		private int useCount;
		// whether this temporary topic has been deleted
		private bool deleted;
		
		/// <summary> Method isCreatedOnThisConnection
		/// Used to see if this temporary topic was created on the passed in
		/// session's connection
		/// 
		/// </summary>
		/// <param name="session">SessionImpl - The session to do the test on.
		/// 
		/// </param>
		/// <returns> bool - returns whether the connection was created on this connection
		/// 
		/// </returns>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool isCreatedOnThisConnection(SessionImpl session)
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "isCreatedOnThisConnection", session);
			
			// True when the caller's session is the one that created this topic or shares its
			// connection. A null stored session gives false. That covers topics built from a
			// consumed message's destination and topics already deleted. For example, a topic
			// created on session A returns true for session B on the same connection, and false
			// once delete() has run.
			bool returnStatus = (this.session == null || (!(this.session == session) && this.session.getConnection() != session.getConnection())?false:true);
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "isCreatedOnThisConnection", new java.lang.Boolean(returnStatus));
			
			return returnStatus;
		}
		
		/// <summary> Method incUse
		/// Used to increment the use count for this topic. Needs to be incremented
		/// every time a durable subscriber or a publisher is created on it.
		/// 
		/// </summary>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual void  incUse()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "incUse");
			
			// Once deleted, no publisher or durable subscriber may be attached. The count is left
			// unchanged when this throws.
			if (deleted)
			{
				System.String errorStr = ExceptionBuilder.buildReasonString(-553858930, null);
				throw new JMSException(errorStr);
			}
			
			// incUse and decUse are synchronized on this instance, so concurrent creates and
			// closes do not lose counts. Each incUse must be matched by exactly one decUse, or
			// delete() stays refused.
			useCount++;
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "incUse");
		}
		
		/// <summary> Method TemporaryTopicImpl The constructor used for createTemporaryTopic
		/// calls.
		/// 
		/// </summary>
		/// <param name="session">The session object (needed to open the topic)
		/// 
		/// </param>
		/// <param name="opaque">This is the opaque blob received back from the server which
		/// identifies this topic.
		/// 
		/// </param>
		/// <exception cref="JMSException">
		/// - Thrown if the open call fails.
		/// 
		/// </exception>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TemporaryTopicImpl(SessionImpl session, System.String opaque):base(opaque, true)
		{
			// zero out the use count
			useCount = 0;
			deleted = false;
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "TemporaryTopicImpl", session, opaque);
			// set out private variables
			this.session = session;
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "TemporaryTopicImpl");
		}
		
		/// <summary> Method decUse
		/// Used to decrement the use count for this temporary topic. This needs to be
		/// called every time a durable subscriber or producer is closed
		/// 
		/// </summary>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal virtual void  decUse()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "decUse");
			
			// this should never happen
			Assert.condition(!(deleted));
			
			// Runs after the assertion, so a close reported after delete() fails there rather than
			// changing the count. With two publishers and one durable subscriber the count is 3.
			// It reaches 0 only after all three have been closed.
			useCount--;
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "decUse");
		}
		
		/// <summary> Method isDeleted
		/// Used to find out whether this temporary topic has been deleted or not.
		/// 
		/// </summary>
		/// <returns> bool - Whether it has been deleted or not.
		/// 
		/// </returns>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool isDeleted()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "isDeleted");
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "isDeleted", new java.lang.Boolean(deleted));
			
			return deleted;
		}
		
		/// <summary> Method TemporaryTopicImpl The constructor used by the client library for
		/// attaching to a consumed messages destination field.
		/// 
		/// </summary>
		/// <param name="opaque">The opaque object for the topic.
		/// 
		/// </param>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TemporaryTopicImpl(System.String opaque):base(opaque, true)
		{
			// zero out the use count
			useCount = 0;
			// Used for a consumed message's destination. session stays null, so
			// isCreatedOnThisConnection always returns false for such a topic.
			deleted = false;
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "TemporaryTopicImpl", opaque);
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "TemporaryTopicImpl");
		}
		
		/// <summary> Method delete
		/// Used by an application to delete a temporary topic.
		/// 
		/// </summary>
		/// <exception cref="JMSException">
		/// - Thrown in the case where there are subscribers or
		/// publishers using this topic.
		/// 
		/// </exception>
		//--------------------------------------------------------------------------- 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  delete()
		{
			if (debug.debugIt(32))
				debug.debug(-165922073994779L, "delete");
			
			// Any remaining user blocks deletion, and the current count is passed into the reason
			// text. For example, one open publisher gives a count of 1, and the topic stays
			// usable. Past this check, session is cleared and deleted is set. From then on
			// isCreatedOnThisConnection returns false and incUse throws.
			if (useCount > 0)
			{
				int buildID = -390157723;
				System.Object[] subs = new System.Object[1];
				subs[0] = new java.lang.Integer(useCount);
				
				System.String errorStr = ExceptionBuilder.buildReasonString(buildID, subs);
				
				throw new JMSException(errorStr);
			}
			
			// clear the session
			session = null;
			// mark the topic as deleted
			deleted = true;
			
			if (debug.debugIt(64))
				debug.debug(-142394261359015L, "delete");
		}
		
		/// <summary>
		/// Deserialization constructor; it adds nothing beyond the base constructor.
		/// </summary>
		protected TemporaryTopicImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
	}
}
