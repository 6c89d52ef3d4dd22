/*
 * Tracks state shared across intercepted calls: a context per connection handle, a registry of
 * temporary-queue records, and a crypto-capable flag that can be set only once. Connection
 * contexts sit in a concurrent map and need no extra locking. Temporary-queue records sit in a
 * plain HashMap keyed by "resolvedName@qmgrName", and every access to it after construction holds
 * tempQueueInfosLock. A record is created by newTempQinfo from a model queue. Child object handles
 * are then attached with addTempQinfoChild and looked up with getModelQueueInfo. removeTempQinfo
 * detaches a handle or drops its record, and removeAllTempQinfos drops the records owned by a
 * connection.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi.handles;
using java.lang;
using java.util;
using java.util.concurrent;
using IKVM.Attributes;

namespace com.ibm.mq.ese.intercept
{
	public class JmqiContextContainer : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright Example Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/JmqiContextContainer.java";

		/// <summary>
		/// Connection contexts keyed by Hconn; the concurrent map lets get, putIfAbsent and remove
		/// run without tempQueueInfosLock.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/concurrent/ConcurrentHashMap<Lcom/ibm/mq/jmqi/handles/Hconn;Lcom/ibm/mq/ese/intercept/ConnectionContext;>;")]
		private ConcurrentHashMap conninfo;

		/// <summary>
		/// Temporary-queue records keyed by buildTempQKey strings; HashMap is not thread-safe, so
		/// callers below read and change it only while holding tempQueueInfosLock.
		/// </summary>
		private Map tempQueueInfos;

		private object tempQueueInfosLock;

		/// <summary>
		/// Null until the first setCryptoCapable call, after which the value never changes.
		/// </summary>
		private Boolean cryptoCapable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		[LineNumberTable(new byte[] { 75, 99, 130 })]
		public virtual ConnectionContext getContext(Hconn hconn)
		{
			// ConcurrentHashMap rejects null keys, so a null handle is answered with null instead
			// of being passed to get.
			if (hconn == null)
			{
				return null;
			}
			return (ConnectionContext)conninfo.get(hconn);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 87, 109, 108, 111, 108, 109, 105, 158, 140, 98, 120 })]
		public virtual SmqiObject getModelQueueInfo(string qmgrName, Hobj childHobj)
		{
			// Linear scan that returns the model queue info of the first record on the same queue
			// manager whose child set contains childHobj, or null if none matches.
			lock (tempQueueInfosLock)
			{
				Set set = tempQueueInfos.entrySet();
				Iterator iterator = set.iterator();
				while (iterator.hasNext())
				{
					TemporaryQueueInfo temporaryQueueInfo = (TemporaryQueueInfo)((Map.Entry)iterator.next()).getValue();
					SmqiObject modelQinfo = temporaryQueueInfo.getModelQinfo();
					if (String.instancehelper_equals(temporaryQueueInfo.getQmgrName(), qmgrName) && temporaryQueueInfo.getChildHobjs().contains(childHobj))
					{
						return modelQinfo;
					}
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 112, 98, 98, 109, 108, 116, 110, 110, 105,
			111, 111, 143, 98, 111, 174, 101, 99, 146, 111
		})]
		public virtual TemporaryQueueInfo removeTempQinfo(Hobj hobj, string qmgrName)
		{
			// text receives the key of the record whose model queue handle equals hobj; result
			// stays null when hobj was only a child or is unknown.
			string text = null;
			TemporaryQueueInfo result = null;
			lock (tempQueueInfosLock)
			{
				Set set = tempQueueInfos.entrySet();
				Iterator iterator = set.iterator();
				while (iterator.hasNext())
				{
					Map.Entry mapEntry = (Map.Entry)iterator.next();
					TemporaryQueueInfo temporaryQueueInfo = (TemporaryQueueInfo)mapEntry.getValue();
					SmqiObject modelQinfo = temporaryQueueInfo.getModelQinfo();
					if (String.instancehelper_equals(temporaryQueueInfo.getQmgrName(), qmgrName))
					{
						if (Object.instancehelper_equals(hobj, modelQinfo.getHobj()))
						{
							text = buildTempQKey(modelQinfo.getResolvedName(), qmgrName);
							// Stops the scan, so records visited after this one keep hobj in their
							// child sets.
							break;
						}
						if (temporaryQueueInfo.getChildHobjs().contains(hobj))
						{
							temporaryQueueInfo.getChildHobjs().remove(hobj);
						}
					}
				}
				if (text != null)
				{
					// The entry is removed only after iteration ends, because changing a HashMap
					// while iterating its entrySet throws ConcurrentModificationException.
					result = (TemporaryQueueInfo)tempQueueInfos.remove(text);
				}
			}
			return result;
		}

		[LineNumberTable(new byte[] { 59, 107, 115, 99, 130 })]
		public virtual ConnectionContext newContext(QmgrSplCapability capability, Hconn hconn, string name, string dlqName)
		{
			// putIfAbsent keeps any context already registered for hconn, so concurrent callers
			// all get the same instance and the freshly built one is discarded.
			ConnectionContext connectionContext = new ConnectionContext(hconn, name, dlqName, capability);
			ConnectionContext connectionContext2 = (ConnectionContext)conninfo.putIfAbsent(hconn, connectionContext);
			if (connectionContext2 != null)
			{
				connectionContext = connectionContext2;
			}
			return connectionContext;
		}

		[LineNumberTable(new byte[] { 160, 145, 104, 117 })]
		private string buildTempQKey(string objectName, string qmgrName)
		{
			// 97 is only an initial capacity hint; for example "Q1" and "QM1" give the key
			// "Q1@QM1".
			StringBuffer stringBuffer = new StringBuffer(97);
			stringBuffer.append(objectName).append('@').append(qmgrName);
			return stringBuffer.toString();
		}

		[LineNumberTable(new byte[] { 159, 188, 232, 89, 235, 72, 235, 69, 235, 69 })]
		public JmqiContextContainer()
		{
			tempQueueInfos = new HashMap();
			tempQueueInfosLock = new object();
			cryptoCapable = null;
			conninfo = new ConcurrentHashMap();
		}

		[LineNumberTable(139)]
		public virtual ConnectionContext removeContext(Hconn hconn)
		{
			return (ConnectionContext)conninfo.remove(hconn);
		}

		[LineNumberTable(new byte[] { 105, 109, 105, 119 })]
		public virtual TemporaryQueueInfo getTemporaryQueueInfo(string objectName, string qmgrName)
		{
			// Returns null when no record was created for this name and queue manager.
			lock (tempQueueInfosLock)
			{
				string key = buildTempQKey(objectName, qmgrName);
				return (TemporaryQueueInfo)tempQueueInfos.get(key);
			}
		}

		[LineNumberTable(new byte[] { 126, 98, 109, 110, 115, 114, 98, 105, 142, 111 })]
		public virtual TemporaryQueueInfo newTempQinfo(Hconn hconn, string qmgr, SmqiObject eseModelQueue)
		{
			lock (tempQueueInfosLock)
			{
				// The key uses the model queue's resolved name; if a record exists it is returned
				// unchanged and hconn and eseModelQueue are ignored.
				string text = buildTempQKey(eseModelQueue.getResolvedName(), qmgr);
				TemporaryQueueInfo result;
				if (tempQueueInfos.containsKey(text))
				{
					result = (TemporaryQueueInfo)tempQueueInfos.get(text);
				}
				else
				{
					result = new TemporaryQueueInfo(hconn, qmgr, eseModelQueue);
					tempQueueInfos.put(text, result);
				}
				return result;
			}
		}

		[LineNumberTable(new byte[] { 160, 159, 105, 109, 146, 159, 2, 135, 111 })]
		public virtual void addTempQinfoChild(string objectName, string qmgrName, Hobj child)
		{
			// Callers must have created the record with newTempQinfo first. The handle is added
			// only if it is neither the model queue's own handle nor already a child, so the child
			// set has no duplicates.
			string key = buildTempQKey(objectName, qmgrName);
			lock (tempQueueInfosLock)
			{
				TemporaryQueueInfo temporaryQueueInfo = (TemporaryQueueInfo)tempQueueInfos.get(key);
				if (!Object.instancehelper_equals(temporaryQueueInfo.getModelQinfo().getHobj(), child) && !temporaryQueueInfo.getChildHobjs().contains(child))
				{
					temporaryQueueInfo.addChildHobj(child);
				}
			}
		}

		[LineNumberTable(new byte[] { 160, 179, 98, 102, 109, 108, 113, 110, 110, 105, 111, 181, 98, 113, 110, 110, 100, 98, 111 })]
		public virtual int removeAllTempQinfos(Hconn hconn, string qmgrName)
		{
			// Keys are collected during the scan and removed afterwards, which keeps the entrySet
			// iteration from being changed under it; num counts the collected keys.
			int num = 0;
			LinkedList linkedList = new LinkedList();
			lock (tempQueueInfosLock)
			{
				Set set = tempQueueInfos.entrySet();
				Iterator iterator = set.iterator();
				while (iterator.hasNext())
				{
					Map.Entry mapEntry = (Map.Entry)iterator.next();
					TemporaryQueueInfo temporaryQueueInfo = (TemporaryQueueInfo)mapEntry.getValue();
					SmqiObject modelQinfo = temporaryQueueInfo.getModelQinfo();
					if (Object.instancehelper_equals(temporaryQueueInfo.getHconn(), hconn))
					{
						((List)linkedList).add(buildTempQKey(modelQinfo.getResolvedName(), qmgrName));
					}
				}
				iterator = linkedList.iterator();
				while (iterator.hasNext())
				{
					string text = (string)iterator.next();
					tempQueueInfos.remove(text);
					num++;
				}
			}
			return num;
		}

		[LineNumberTable(318)]
		internal virtual Map getContexts()
		{
			// Returns a copy, so callers get a snapshot and changes to it do not touch conninfo.
			return new HashMap(conninfo);
		}

		[LineNumberTable(new byte[] { 160, 215, 104, 99, 130 })]
		public virtual bool hasProtectedConn(Hconn hconn)
		{
			// Yields true when no context is registered, including for a null handle; otherwise it
			// uses the context's protected flag.
			ConnectionContext context = getContext(hconn);
			return context == null || context.isProtectedConn().get();
		}

		[LineNumberTable(new byte[] { 160, 228, 104, 130 })]
		public virtual bool isCryptoCapable()
		{
			// Reports false while the flag has never been set.
			return cryptoCapable != null && cryptoCapable.booleanValue();
		}

		[LineNumberTable(new byte[] { 159, 54, 130, 104, 140 })]
		public virtual void setCryptoCapable(bool cap)
		{
			int flag = cap ? 1 : 0;
			// Only the first call takes effect: setCryptoCapable(true) followed by
			// setCryptoCapable(false) leaves the flag true.
			if (cryptoCapable == null)
			{
				cryptoCapable = Boolean.valueOf(flag != 0);
			}
		}

		static JmqiContextContainer()
		{
			// When tracing is on, the class records its sccsid once at type initialization.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.intercept.JmqiContextContainer", "static", "SCCS id", sccsid);
			}
		}
	}
}
