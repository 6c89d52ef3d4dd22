using System;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi.handles;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.ese.intercept
{
	/// <summary>
	/// Context Class providing context information when connecting to a secure qmgr </summary>
	public sealed class ConnectionContext : global::java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/ConnectionContext.java";

		private readonly Hconn hconn;

		/// <summary>
		/// This map links each Hobj to its SmqiObject. It is concurrent, so one connection can be
		/// used from several threads.
		/// </summary>
		private readonly global::java.util.concurrent.ConcurrentHashMap objects;

		private string qmgrName;

		private string qmgrDlqName;

		/// <summary>
		/// The flag is returned by isProtectedConn, so callers can read and change it in place. It
		/// starts false.
		/// </summary>
		private global::java.util.concurrent.atomic.AtomicBoolean me;

		/// <summary>
		/// Attribute to AMS Spl Capability of connection </summary>
		private QmgrSplCapability splCapability;

		public static void EnsureInitialized()
		{
		}

		public string getQmgrName()
		{
			return qmgrName;
		}

		public SmqiObject findObject(Hobj hobj)
		{
			return (SmqiObject)objects.get(hobj);
		}

		public ConnectionContext(global::com.ibm.mq.jmqi.handles.Hconn hconn, string name, string dlqName, QmgrSplCapability capability)
		{
			objects = new global::java.util.concurrent.ConcurrentHashMap();
			me = new global::java.util.concurrent.atomic.AtomicBoolean(false);
			// The maps and flag are created before this check, so a null hconn throws before the
			// object is usable.
			if (hconn == null)
			{
				string message = "hconn must not be null";
				throw new global::java.lang.IllegalArgumentException(message);
			}
			this.hconn = hconn;

			qmgrName = name;
			qmgrDlqName = dlqName;
			splCapability = capability;
		}

		/// <summary>
		/// This is keyed by obj.getHobj(). Adding a second object with the same handle replaces the
		/// first.
		/// </summary>
		public void addSmqiObject(SmqiObject obj)
		{
			objects.put(obj.getHobj(), obj);
		}

		/// <summary>
		/// This returns the removed object, or null if the handle was not registered.
		/// </summary>
		public SmqiObject free(Hobj hobj)
		{
			return (SmqiObject) objects.remove(hobj);
		}

		public override string toString()
		{
			global::java.lang.StringBuffer tmp = new global::java.lang.StringBuffer();
			tmp.append(qmgrName).append(';').append(hconn);
			tmp.append(";SPL=").append(splCapability);

			return tmp.ToString();
		}

		public Hconn getHconn()
		{
			return hconn;
		}

		/// <summary>
		/// Accesssor to return the DLQ name (if any) on the queue manager
		/// for queue manager level protection
		/// </summary>
		/// <returns> DLQ Name used (may be empty ""/null) </returns>
		public string getQmgrDlqName()
		{
			return qmgrDlqName;
		}

		internal global::java.util.Map getEseObjects()
		{
			return objects;
		}

		public global::java.util.concurrent.atomic.AtomicBoolean isProtectedConn()
		{
			return me;
		}

		/// <summary>
		/// Accesssor to query the SPL capability of the queue manager being used
		/// for queue manager level protection
		/// </summary>
		public QmgrSplCapability getSplCapability()
		{
			return splCapability;
		}

		static ConnectionContext()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.intercept.ConnectionContext", "static", "SCCS id", sccsid);
			}
		}
	}

}
