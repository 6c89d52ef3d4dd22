/*
 * Implements the publish/subscribe side of a JMS session. It creates topics, temporary topics,
 * publishers, and plain and durable subscribers, and tracks the results in the inherited consumers
 * and producers vectors. Every subscriber overload funnels into the five-argument
 * createSubscriber, which checks session state and the destination before building a
 * TopicSubscriberImpl. Subscribers created with a subscription name are also kept in nameToSubs so
 * unsubscribe can refuse a name that is still active. close walks copies of both vectors before
 * closing the base session, and the closed(...) callbacks remove a single subscriber or publisher
 * from them. The queue and generic-destination members only throw AbstractMethodError.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.disthub2.impl.jms
{
	[Implements(new string[]
{
	"javax.jms.TopicSession",
	"com.ibm.disthub2.spi.ClientLogConstants",
	"com.ibm.disthub2.spi.ClientExceptionConstants"
})]
	public sealed partial class TopicSessionImpl : SessionImpl, javax.jms.TopicSession, javax.jms.Session, java.lang.Runnable, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants
	{
		[Modifiers(Modifiers.Final | Modifiers.Static | Modifiers.Private)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		
		[Modifiers(Modifiers.Final | Modifiers.Static | Modifiers.Private)]
		private static com.ibm.disthub2.impl.security.MinCrypto cryptorand;
		
		// Random prefix for temporary topic names; it stays null until the first
		// createTemporaryTopic call, and makeUnlikely fills it once per session.
		private string unlikely;
		
		// Per-session suffix for temporary topic names, post-incremented so each temporary topic
		// gets a distinct number after the shared prefix.
		private int topicCounter;
		
		// Maps a subscription name to the subscriber currently open under it. createSubscriber
		// adds entries, while closed(TopicSubscriberImpl) and unsubscribe remove them.
		private com.ibm.disthub2.impl.util.FastHashtable nameToSubs;
		
		private const char MIN_TEMP_TOPIC_CHAR = '0';
		
		private const char MAX_TEMP_TOPIC_CHAR = 'z';
		
		[Modifiers(Modifiers.Final | Modifiers.Static | Modifiers.Private)]
		private static char[] TEMP_TOPIC_CHARS;
		
		
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void vf()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
{
	"javax.jms.JMSException"
}), LineNumberTable(new byte[]
		                   	{
		                   		159, 53, 99, 110, 159,
		                   		1, 98, 130, 104, 150, 112,
		                   		159, 4, 104, 159, 10, 150,
		                   		150, 141, 182, 104, 139, 135,
		                   		173, 104, 108, 104, 102, 111,
		                   		99, 174, 110, 152
		                   	})]
		public new javax.jms.TopicSubscriber createSubscriber(javax.jms.Topic t, string str1, string str2, bool b, int i)
		{
			// Every subscriber overload ends up here, so the checks below hold for all of them.
			// The int mode i is passed straight to the subscriber; the durable overloads pass 4
			// and the others pass 1 or 2.
			int num = ((b) ? 1 : 0);
			if (debug.debugIt(32))
			{
				// Tracing is wrapped in debugIt so the boxed Boolean and argument list are only
				// built when that trace level is enabled; the same pattern brackets every method
				// here.
				debug.debug(-165922073994779L, "createSubscriber", t, str1, new java.lang.Boolean(num != 0));
			}
			// A closed session cannot hand out new subscribers, so this fails before any argument
			// is examined.
			if (base.isClosed())
			{
				string str3 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString((-1924738140), null);
				global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
				throw new javax.jms.IllegalStateException(str3);
			}
			// A topic whose toString is empty is rejected the same way as a null one, with the
			// parameter named "topic" in the reason text.
			if (t == null || java.lang.String.instancehelper_length(java.lang.Object.instancehelper_toString(t)) == 0)
			{
				string str4 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString((1935274609), new object[]
				                                                             	{
				                                                             		"topic"
				                                                             	});
				global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
				throw new javax.jms.InvalidDestinationException(str4);
			}
			// Only this library's TopicImpl (or a subclass) is accepted, because the constructor
			// below needs the concrete type; the reason text names the foreign class.
			if (!(t is TopicImpl))
			{
				string str5 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString((231319338), new object[]
				                                                             	{
				                                                             		java.lang.Object.instancehelper_getClass(t).toString()
				                                                             	});
				global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
				throw new javax.jms.InvalidDestinationException(str5);
			}
			// A temporary topic may only be consumed through the connection that created it.
			if (t is TemporaryTopicImpl && !((TemporaryTopicImpl) t).isCreatedOnThisConnection(this))
			{
				string str6 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString((793507705), null);
				global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
				throw new javax.jms.JMSException(str6);
			}
			// Mode 4 comes only from the createDurableSubscriber overloads, so a durable
			// subscription on a temporary topic fails here with the same reason code as the line
			// above.
			if (t is TemporaryTopicImpl && i == 4)
			{
				string str7 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString((793507705), null);
				global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
				throw new javax.jms.JMSException(str7);
			}
			// Each subscriber on a temporary topic bumps its use count; createPublisher does the
			// same.
			if (t is TemporaryTopicImpl)
			{
				((TemporaryTopicImpl) t).incUse();
			}
			TopicImpl topicImpl = (TopicImpl) t;
			TopicSubscriberImpl obj = new TopicSubscriberImpl(topicImpl, str1, str2, num != 0, i, this);
			// Adding to consumers and checking the stopped flag happen under the session lock, so
			// a subscriber created while the session runs is started at once. One created while
			// stopped stays idle.
			lock (this)
			{
				consumers.addElement(obj);
				if (!base.isStopped())
				{
					obj.start();
				}
			}
			// Only the durable overloads fill str2. That name is what unsubscribe and
			// closed(TopicSubscriberImpl) later look up. A second subscriber under the same name
			// replaces the earlier map entry.
			if (str2 != null)
			{
				nameToSubs.put(str2, obj);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "createSubscriber");
			}
			return obj;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
{
	118, 110, 152, 141, 109, 231,
	69, 127, 0, 232, 58, 230,
	73, 140, 110, 122
})]
		private void makeUnlikely()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "makeUnlikely");
			}
			// Builds the 20-character temporary-topic prefix from 20 random bytes. Each byte is
			// taken as signed, reduced modulo the table length and made non-negative, so the index
			// always falls inside TEMP_TOPIC_CHARS. With the 75-entry table, byte 0xC8 is -56, -56
			// % 75 is -56, abs gives 56, and index 56 is 'h'.
			byte[] array = cryptorand.random(20);
			java.lang.StringBuffer.__n3f1040d18b54b1c2cd1e4b5e();
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(array.Length);
			for (int i = 0; i < array.Length; i++)
			{
				int num = TEMP_TOPIC_CHARS[global::java.lang.Math.abs((sbyte) array[i] % TEMP_TOPIC_CHARS.Length)];
				stringBuffer.append((char) num);
			}
			unlikely = stringBuffer.toString();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "makeUnlikely");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
{
	158, 223, 162, 110, 159, 0,
	104, 110, 120, 193, 107, 145,
	107, 141, 211, 2, 225, 59,
	230, 75, 104, 177, 107, 142,
	210, 2, 225, 59, 230, 75,
	107, 139, 136, 110, 120
}), Throws(new string[]
{
	"javax.jms.JMSException"
})]
		public override void close(java.lang.Exception e, bool b)
		{
			// Closing is idempotent: a second call returns after tracing, without touching the
			// vectors or the base session.
			int num = ((b) ? 1 : 0);
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "close", e, new java.lang.Boolean(num != 0));
			}
			if (base.isClosed())
			{
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "close");
				}
				return;
			}
			java.util.Vector vector;
			if (consumers != null)
			{
				// The loop walks a clone because closed(TopicSubscriberImpl) removes entries from
				// consumers. If a subscriber's close calls back into it, iterating the live vector
				// would skip elements.
				vector = (java.util.Vector) consumers.clone();
				for (int i = 0; i < vector.size(); i++)
				{
					TopicSubscriberImpl topicSubscriberImpl = (TopicSubscriberImpl) vector.elementAt(i);
					try
					{
						// A failing subscriber close is swallowed so the remaining subscribers and
						// publishers are still closed.
						topicSubscriberImpl.close(e, num != 0);
					}
					catch (javax.jms.JMSException)
					{
					}
				}
			}
			if (producers != null)
			{
				// Publishers are closed the same way, over a copy, ignoring individual failures.
				vector = (java.util.Vector) producers.clone();
				for (int j = 0; j < vector.size(); j++)
				{
					javax.jms.TopicPublisher topicPublisher = (javax.jms.TopicPublisher) vector.elementAt(j);
					try
					{
						topicPublisher.close();
					}
					catch (javax.jms.JMSException)
					{
					}
				}
			}
			// Both vectors are emptied even if some closes failed, so no stale consumer or
			// producer survives the base close.
			consumers.removeAllElements();
			producers.removeAllElements();
			base.close(e, num != 0);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "close");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
{
	162, 46, 110, 152, 136, 110,
	122
}), Throws(new string[]
{
	"javax.jms.JMSException"
})]
		public override void close()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "close");
			}
			// The no-argument close passes no exception and true for the flag, then runs the full
			// sequence above.
			close(null, true);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "close");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
{
	"javax.jms.JMSException"
}), LineNumberTable(new byte[]
		                   	{
		                   		160, 95, 110, 153, 107, 159,
		                   		4, 135, 190, 2, 97, 177,
		                   		110, 152
		                   	})]
		public override javax.jms.Topic createTopic(string str)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "createTopic", str);
			}
			// Null and empty names are both rejected with JMSParameterIsNullException, with the
			// parameter named "topicName".
			if (str == null || java.lang.String.instancehelper_length(str) == 0)
			{
				string str2 = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString((1935274609), new object[]
				                                                             	{
				                                                             		"topicName"
				                                                             	});
				global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
				throw new JMSParameterIsNullException(str2);
			}
			TopicImpl topicImpl = new TopicImpl(str);
			try
			{
				// The connection initialises the new topic; an IOException from it is rethrown as
				// a JMSException carrying only its message.
				base.getConnection().initTopic(topicImpl);
			}
			catch (java.io.IOException e)
			{
				string str3 = java.lang.Throwable.instancehelper_getMessage(e);
				global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
				throw new javax.jms.JMSException(str3);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "createTopic");
			}
			return topicImpl;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
{
	"javax.jms.JMSException"
}), LineNumberTable(new byte[]
		                   	{
		                   		160, 139, 110, 153,
		                   		252, 71, 110, 153
		                   	})]
		public javax.jms.TopicSubscriber createSubscriber(javax.jms.Topic t)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "createSubscriber", t);
			}
			// No name and no no-local flag. The mode is 1 when the connection reports isPre1_2 and
			// 2 otherwise; the two other non-durable overloads choose it the same way.
			javax.jms.TopicSubscriber topicSubscriber = createSubscriber(t, null, null, false, (!base.getConnection().isPre1_2()) ? 2 : 1);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "createSubscriber", topicSubscriber);
			}
			return topicSubscriber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
{
	"javax.jms.JMSException"
}), LineNumberTable(new byte[]
		                   	{
		                   		160, 186, 110, 154, 252,
		                   		71, 110, 153
		                   	})]
		public javax.jms.TopicSubscriber createSubscriber(javax.jms.Topic t, string str)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "createSubscriber", t, str);
			}
			// The string argument goes into the second slot of the five-argument form, leaving the
			// subscription-name slot null, so this subscriber is not tracked in nameToSubs.
			javax.jms.TopicSubscriber topicSubscriber = createSubscriber(t, str, null, false, (!base.getConnection().isPre1_2()) ? 2 : 1);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "createSubscriber", topicSubscriber);
			}
			return topicSubscriber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
{
	"javax.jms.JMSException"
}), LineNumberTable(344)]
		public javax.jms.TopicSubscriber createSubscriber(javax.jms.Topic t, string str, bool b)
		{
			int num = ((b) ? 1 : 0);
			// Same as the two-argument overload, but the bool is passed through instead of false.
			return createSubscriber(t, str, null, num != 0, (!base.getConnection().isPre1_2()) ? 2 : 1);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
{
	"javax.jms.JMSException"
}), LineNumberTable(new byte[]
		                   	{
		                   		161, 68, 110, 154, 236,
		                   		70, 110, 121
		                   	})]
		public override javax.jms.TopicSubscriber createDurableSubscriber(javax.jms.Topic t, string str)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "createDurableSubscriber", t, str);
			}
			// Here the string goes into the subscription-name slot with mode 4, so the subscriber
			// is registered in nameToSubs and temporary topics are refused.
			javax.jms.TopicSubscriber topicSubscriber = createSubscriber(t, null, str, false, 4);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "createDurableSubscriber", topicSubscriber);
			}
			return topicSubscriber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
{
	159, 20, 67, 110, 159, 2,
	172, 110, 153
}), Throws(new string[]
{
	"javax.jms.JMSException"
})]
		public override javax.jms.TopicSubscriber createDurableSubscriber(javax.jms.Topic t, string str1, string str2, bool b)
		{
			int num = ((b) ? 1 : 0);
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "createDurableSubscriber", t, str1, str2, new java.lang.Boolean(num != 0));
			}
			// The string arguments swap places: str1 becomes the subscription name and str2 fills
			// the other slot, with the bool passed through.
			javax.jms.TopicSubscriber topicSubscriber = createSubscriber(t, str2, str1, num != 0, 4);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "createDurableSubscriber", topicSubscriber);
			}
			return topicSubscriber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
{
	161, 167, 110, 155, 236, 70,
	110, 153
}), Throws(new string[]
{
	"com.ibm.disthub2.impl.jms.JMSParameterIsNullException",
	"javax.jms.JMSException"
})]
		public javax.jms.TopicSubscriber createDurableSubscriber(javax.jms.Topic t, string str1, string str2)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "createDurableSubscriber", t, str1, str2);
			}
			// Same swap as the four-argument durable overload, with the bool fixed to false.
			javax.jms.TopicSubscriber topicSubscriber = createSubscriber(t, str2, str1, false, 4);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "createDurableSubscriber", topicSubscriber);
			}
			return topicSubscriber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
{
	"javax.jms.JMSException"
}), LineNumberTable(new byte[]
		                   	{
		                   		161, 202, 110, 153, 104,
		                   		214, 104, 139, 136, 140, 110,
		                   		152
		                   	})]
		public javax.jms.TopicPublisher createPublisher(javax.jms.Topic t)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "createPublisher", t);
			}
			// As with subscribers, a closed session refuses new publishers.
			if (base.isClosed())
			{
				string str = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString((-1924738140), null);
				global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
				throw new javax.jms.IllegalStateException(str);
			}
			if (t is TemporaryTopicImpl)
			{
				((TemporaryTopicImpl) t).incUse();
			}
			TopicPublisherImpl topicPublisherImpl = new TopicPublisherImpl(t, this);
			// Recorded so that close can shut the publisher down and closed(TopicPublisherImpl)
			// can assert it was present.
			producers.addElement(topicPublisherImpl);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "createPublisher");
			}
			return topicPublisherImpl;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
{
	"javax.jms.JMSException"
}), LineNumberTable(new byte[]
		                   	{
		                   		161, 238, 110, 152, 110,
		                   		127, 22, 152, 110, 152
		                   	})]
		public override javax.jms.TemporaryTopic createTemporaryTopic()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "createTemporaryTopic");
			}
			// The random prefix is made lazily and reused for every temporary topic of this
			// session.
			if (unlikely == null)
			{
				makeUnlikely();
			}
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer().append(unlikely).append('/');
			// The name is prefix, '/', then the counter before increment: the first call yields
			// the prefix followed by "/0", the next "/1". The connection turns that string into
			// the final topic string.
			string str = stringBuffer.append(topicCounter++).toString();
			TemporaryTopicImpl.wl();
			TemporaryTopicImpl temporaryTopicImpl = new TemporaryTopicImpl(this, base.getConnection().getTemporaryTopicString(str));
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "createTemporaryTopic");
			}
			return temporaryTopicImpl;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
{
	162, 12, 110, 185, 114, 98,
	99, 176, 110, 223, 0, 2,
	97, 209, 110, 120
}), Throws(new string[]
{
	"javax.jms.JMSException"
})]
		public override void unsubscribe(string str)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "DurableUnsubscribe", str);
			}
			try
			{
				// An open subscriber under this name blocks the unsubscribe. Only names whose
				// subscribers have been closed, or were never opened in this session, reach the
				// connection.
				TopicSubscriberImpl topicSubscriberImpl = (TopicSubscriberImpl) nameToSubs.get(str);
				if (topicSubscriberImpl != null)
				{
					string str2 = "subscriber is active";
					global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
					throw new javax.jms.JMSException(str2);
				}
				// The name is removed from the map only after the connection call returns. An
				// IOException from that call becomes a JMSException built from the exception's
				// toString.
				base.getConnection().unsubscribe(str, null, 1);
				nameToSubs.remove(str);
			}
			catch (java.io.IOException e)
			{
				string str3 = java.lang.Throwable.instancehelper_toString(e);
				global::java.lang.Throwable.__n350b49d78442d68bfb57f494();
				throw new javax.jms.JMSException(str3);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "DurableUnsubscribe");
			}
		}
		
		// Garbage-collection cleanup: runs the ordinary close and discards any JMSException, since
		// nothing can receive it here.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
{
	162, 131, 177, 34, 129
})]
		public override void finalize()
		{
			try
			{
				close();
			}
			catch (javax.jms.JMSException)
			{
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
{
	"javax.jms.JMSException"
}), LineNumberTable(new byte[]
		                   	{
		                   		162, 141, 110, 153, 103,
		                   		99, 173, 145, 110, 122
		                   	})]
		internal void closed(TopicSubscriberImpl a)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "closed", a);
			}
			// A subscriber with a subscription name is dropped from nameToSubs, which frees that
			// name for unsubscribe.
			string subName = a.getSubName();
			if (subName != null)
			{
				nameToSubs.remove(subName);
			}
			// Asserts the subscriber was still in consumers; a second call for the same subscriber
			// would fail this check.
			com.ibm.disthub2.impl.util.Assert.condition(consumers.removeElement(a));
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "closed");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
{
	"javax.jms.JMSException"
}), LineNumberTable(new byte[]
		                   	{
		                   		162, 159, 110, 185, 145,
		                   		110, 122
		                   	})]
		internal void closed(TopicPublisherImpl a)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "closed", a);
			}
			// Same as above for publishers: the publisher must still be in producers when it
			// reports being closed.
			com.ibm.disthub2.impl.util.Assert.condition(producers.removeElement(a));
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "closed");
			}
		}
		
		[LineNumberTable(new byte[]
{
	159, 120, 133, 207, 234, 82,
	230, 69, 136, 207, 236, 58,
	231, 74, 144, 139, 24, 198
})]
		static TopicSessionImpl()
		{
			SessionImpl.vg();
			debug = new com.ibm.disthub2.impl.client.DebugObject("TopicSessionImpl");
			cryptorand = new com.ibm.disthub2.impl.security.MinCrypto();
			// Collects the allowed characters in order before copying them into a fixed array. The
			// loop range is inclusive of both bounds, so 'z' itself is included.
			com.ibm.disthub2.impl.util.FastVector allowedChars = new com.ibm.disthub2.impl.util.FastVector();
			for (char c = MIN_TEMP_TOPIC_CHAR; c <= MAX_TEMP_TOPIC_CHAR; c++)
			{
				if (c != '/' && c != '#' && c != '+')
				{
					allowedChars.addElement(new java.lang.Character(c));
				}
			}
			// The array is sized from the collected count, so the modulo in makeUnlikely always
			// uses the real table length.
			TEMP_TOPIC_CHARS = new char[allowedChars.size()];
			for (int i = 0; i < allowedChars.size(); i++)
			{
				TEMP_TOPIC_CHARS[i] = ((java.lang.Character) allowedChars.elementAt(i)).charValue();
			}
		}
		
		// The generic producer and consumer members are not implemented by this topic session.
		// Each throws AbstractMethodError naming the base member and its signature.
		[HideFromJava]
		public override javax.jms.MessageProducer createProducer(javax.jms.Destination a)
		{
			throw new global::java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.SessionImpl.createProducer(Ljavax.jms.Destination;)Ljavax.jms.MessageProducer;");
		}
		
		[HideFromJava]
		public override javax.jms.MessageConsumer createConsumer(javax.jms.Destination a)
		{
			throw new global::java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.SessionImpl.createConsumer(Ljavax.jms.Destination;)Ljavax.jms.MessageConsumer;");
		}
		
		[HideFromJava]
		public override javax.jms.MessageConsumer createConsumer(javax.jms.Destination a, string b)
		{
			throw new global::java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.SessionImpl.createConsumer(Ljavax.jms.Destination;Ljava.lang.String;)Ljavax.jms.MessageConsumer;");
		}
		
		[HideFromJava]
		public override javax.jms.MessageConsumer createConsumer(javax.jms.Destination a, string b, bool c)
		{
			throw new global::java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.SessionImpl.createConsumer(Ljavax.jms.Destination;Ljava.lang.String;Z)Ljavax.jms.MessageConsumer;");
		}
		
		// Queue operations have no implementation here either; calling one fails with
		// AbstractMethodError instead of returning a queue.
		[HideFromJava]
		public override javax.jms.Queue createQueue(string a)
		{
			throw new global::java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.SessionImpl.createQueue(Ljava.lang.String;)Ljavax.jms.Queue;");
		}
		
		[HideFromJava]
		public override javax.jms.QueueBrowser createBrowser(javax.jms.Queue a)
		{
			throw new global::java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.SessionImpl.createBrowser(Ljavax.jms.Queue;)Ljavax.jms.QueueBrowser;");
		}
		
		[HideFromJava]
		public override javax.jms.QueueBrowser createBrowser(javax.jms.Queue a, string b)
		{
			throw new global::java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.SessionImpl.createBrowser(Ljavax.jms.Queue;Ljava.lang.String;)Ljavax.jms.QueueBrowser;");
		}
		
		// Temporary queues follow the same rule; use createTemporaryTopic on this session instead.
		[HideFromJava]
		public override javax.jms.TemporaryQueue createTemporaryQueue()
		{
			throw new global::java.lang.AbstractMethodError("com.ibm.disthub2.impl.jms.SessionImpl.createTemporaryQueue()Ljavax.jms.TemporaryQueue;");
		}
	}
}
