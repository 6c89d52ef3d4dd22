/*
 * Defines what a message consumer needs from the object that owns it: the connection and its
 * handle, a lock object, the JMQI environment and MQ interface, an object-handle cache, the
 * transacted flag, the acknowledge mode and thread-local storage. It also covers registering and
 * removing async consumers, suspending and resuming the async service, counting closes, stopping,
 * syncpointing and reading integer properties. The nested Operation class supplies three shared
 * instances, GET, SYNCPUT and ASYNCPUT, which are passed to operationPerformed and compared by
 * reference.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.lang;
using IKVM.Attributes;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.common.@internal
{
	public interface WMQConsumerOwner
	{
		WMQHobjCache getHobjCache();

		[Throws(new string[] { "javax.jms.JMSException" })]
		void addAsyncConsumer();

		void decrementCloseCounter();

		int getCloseCounter();

		int getAckMode();

		WMQCommonConnection getConnection();

		Hconn getHconn();

		object getHconnLock();

		JmqiEnvironment getJmqiEnvironment();

		JmqiMQ getJmqiMQ();

		bool getTransacted();

		void incrementCloseCounter();

		bool isAsyncRunning();

		bool isSubscriptionInUse(string str);

		[Throws(new string[] { "javax.jms.JMSException" })]
		void removeAsyncConsumer();

		void removeSubscription(string str);

		[Throws(new string[] { "javax.jms.JMSException" })]
		void resumeAsyncService();

		[Throws(new string[] { "javax.jms.JMSException" })]
		bool suspendAsyncService();

		[Throws(new string[] { "javax.jms.JMSException" })]
		void stop();

		[Throws(new string[] { "javax.jms.JMSException" })]
		void syncpoint(bool b1, bool b2, WMQDestination wmqd);

		void operationPerformed(WMQConsumerOwner.Operation wmqcoo, bool b);

		[Throws(new string[] { "javax.jms.JMSException" })]
		int getIntProperty(string str);

		WMQThreadLocalStorage getThreadLocalStorage();

		public const string copyright_notice = "Licensed Materials - Property of Example Corp. 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQConsumerOwner.java";

		[SourceFile("WMQConsumerOwner.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public sealed class Operation : java.lang.Object
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
			public static WMQConsumerOwner.Operation ASYNCPUT
			{
				[HideFromJava]
				get
				{
					return WMQConsumerOwner.Operation.asyncPutOperation;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
			public static WMQConsumerOwner.Operation GET
			{
				[HideFromJava]
				get
				{
					return WMQConsumerOwner.Operation.getOperation;
				}
			}

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
			public static WMQConsumerOwner.Operation SYNCPUT
			{
				[HideFromJava]
				get
				{
					return WMQConsumerOwner.Operation.syncPutOperation;
				}
			}

			[LineNumberTable(new byte[] { 160, 80, 127, 0 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool isAnyPut()
			{
				// Returns true only for the SYNCPUT or ASYNCPUT instance, and false for GET or for
				// any instance made with the public constructor.
				return equals(WMQConsumerOwner.Operation.syncPutOperation) || equals(WMQConsumerOwner.Operation.asyncPutOperation);
			}

			[LineNumberTable(new byte[] { 160, 89, 109, 134, 109, 134, 109, 134 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string toString()
			{
				string result;
				if (equals(WMQConsumerOwner.Operation.syncPutOperation))
				{
					result = "SYNCPUT";
				}
				else if (equals(WMQConsumerOwner.Operation.asyncPutOperation))
				{
					result = "ASYNCPUT";
				}
				else if (equals(WMQConsumerOwner.Operation.getOperation))
				{
					result = "GET";
				}
				else
				{
					// The constructor is public, so other instances can exist; since they equal
					// none of the three shared objects, they print as "UNLUCKY".
					result = "UNLUCKY";
				}
				return result;
			}

			[LineNumberTable(new byte[] { 160, 75, 106, 106 })]
			static Operation()
			{
				// The three instances are created here, once, when the class is initialised,
				// before any property can return them.
				Operation.asyncPutOperation = new WMQConsumerOwner.Operation();
				Operation.getOperation = new WMQConsumerOwner.Operation();
				Operation.syncPutOperation = new WMQConsumerOwner.Operation();
			}

			[LineNumberTable(187)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Operation()
			{
			}

			internal static WMQConsumerOwner.Operation asyncPutOperation;

			internal static WMQConsumerOwner.Operation getOperation;

			internal static WMQConsumerOwner.Operation syncPutOperation;
		}
	}
}
