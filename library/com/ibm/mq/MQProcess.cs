/*
 * Opens a process definition on a queue manager and reads its attributes. The five-argument
 * constructor checks the queue manager and borrows its session and connection handle. It then
 * builds an object descriptor for the process and calls MQOPEN; only when that succeeds does it
 * register the object with the queue manager and record the name, options and parent. The getters
 * read single attributes through the inherited getString and getInt. close first closes through
 * the base class, then unregisters from the queue manager recorded at open time, so
 * registerProcess and unregisterProcess are paired across open and close.
 */
namespace com.ibm.mq
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	
	public class MQProcess : com.ibm.mq.MQManagedObject
	{
		/// <summary>
		/// Hands all the opening to the five-argument constructor with no queue manager name and no
		/// alternate user id, so the descriptor's ObjectQMgrName and AlternateUserId stay at their
		/// defaults. The entry trace here is written only after that constructor has finished.
		/// </summary>
		[Throws(new string[]{ "com.ibm.mq.MQException" })]
		public MQProcess(com.ibm.mq.MQQueueManager qMgr, string processName, int openOptions)
			: this(qMgr, processName, openOptions, null, null)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQProcess", "<init>(MQQueueManager,String,int)", new object[]{ qMgr, processName, java.lang.Integer.valueOf(openOptions) });
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQProcess", "<init>(MQQueueManager,String,int)");
			}
		}
		
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQProcess.java";
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Same value that the constructor writes into the descriptor's ObjectType.
		/// </summary>
		private const int MQOT_PROCESS = 3;
		
		/// <summary>
		/// Output holders for MQOPEN, together with reason: the call fills their x values, and the
		/// constructor checks them right after the open.
		/// </summary>
		private Pint completionCode = new Pint();
		
		private Pint reason = new Pint();
		
		/// <summary>
		/// Session borrowed from the queue manager in the constructor; it is used for MQOPEN and,
		/// on failure, for the last JMQI exception.
		/// </summary>
		private com.ibm.mq.MQSESSION osession = null;
		
		static MQProcess()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQProcess", "static", "SCCS id", sccsid);
			}
		}
		
		/// <summary>
		/// Each getter below passes fixed numbers to the inherited getString or getInt, traces the
		/// value only when tracing is on, and returns the result unchanged.
		/// </summary>
		[Throws(new string[]{ "com.ibm.mq.MQException" })]
		public virtual string getApplicationId()
		{
			string @string = getString(2001, 256);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQProcess", "getApplicationId()", "getter", @string);
			}
			return @string;
		}
		
		[Throws(new string[]{ "com.ibm.mq.MQException" })]
		public virtual int getApplicationType()
		{
			int @int = getInt(1);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQProcess", "getApplicationType()", "getter", java.lang.Integer.valueOf(@int));
			}
			return @int;
		}
		
		[Throws(new string[]{ "com.ibm.mq.MQException" })]
		public virtual string getEnvironmentData()
		{
			string @string = getString(2007, 128);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQProcess", "getEnvironmentData()", "getter", @string);
			}
			return @string;
		}
		
		[Throws(new string[]{ "com.ibm.mq.MQException" })]
		public virtual string getUserData()
		{
			string @string = getString(2021, 128);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQProcess", "getUserData()", "getter", @string);
			}
			return @string;
		}
		
		/// <summary>
		/// Creates an unopened instance: it builds no descriptor, makes no MQOPEN call and
		/// registers nothing with a queue manager.
		/// </summary>
		protected internal MQProcess()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQProcess", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQProcess", "<init>()");
			}
		}
		
		/// <summary>
		/// Opens the named process, optionally on another queue manager and under an alternate user
		/// id. A null or empty string leaves the matching descriptor field at its default. Throws
		/// MQException with MQRC_HCONN_ERROR when qMgr is null, not connected or without a session,
		/// and with MQOPEN's own codes when the open fails.
		/// </summary>
		[Throws(new string[]{ "com.ibm.mq.MQException" })]
		public MQProcess(com.ibm.mq.MQQueueManager qMgr, string processName, int openOptions, string queueManagerName, string alternateUserId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQProcess", "<init>(MQQueueManager,String,int,String,String)", new object[]{ qMgr, processName, java.lang.Integer.valueOf(openOptions), queueManagerName, alternateUserId });
			}
			// Checked before anything touches qMgr, so a null argument yields MQJI001 rather than
			// a NullReferenceException.
			if (qMgr == null)
			{
				MQException mQException = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI001");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQProcess", "<init>(MQQueueManager,String,int,String,String)", mQException, 1);
				}
				MQException e = mQException;
				System.GC.KeepAlive(this);
				throw e;
			}
			if (osession == null)
			{
				osession = qMgr.getSession();
			}
			// A disconnected queue manager and a missing session both fail with MQJI002 before any
			// descriptor is built.
			if (!qMgr.connected || osession == null)
			{
				MQException mQException2 = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQProcess", "<init>(MQQueueManager,String,int,String,String)", mQException2, 2);
				}
				MQException e = mQException2;
				System.GC.KeepAlive(this);
				throw e;
			}
			MQOD mQOD = new MQOD();
			// Marks the descriptor as a process object; 3 matches MQOT_PROCESS.
			mQOD.ObjectType = 3;
			if (processName != null && processName.Length > 0)
				mQOD.ObjectName = processName;
			if (queueManagerName != null && queueManagerName.Length > 0)
				mQOD.ObjectQMgrName = queueManagerName;
			if (alternateUserId != null && alternateUserId.Length > 0)
				mQOD.AlternateUserId = alternateUserId;
			// The process shares the queue manager's connection handle and connected state instead
			// of opening a connection of its own.
			Hconn = qMgr.Hconn;
			this.connected = qMgr.connected;
			// The 32 bit is forced on whatever the caller passed, and this combined value is used
			// for the open and later stored in this.openOptions.
			openOptions |= 32;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "<init>(MQQueueManager,String,int,String,String)", "process = " + mQOD.ObjectName + "\nqueue manager = " + mQOD.ObjectQMgrName + "\nalternate user id = " + mQOD.AlternateUserId + "\noptions = " + openOptions, "");
			}
			osession.MQOPEN(Hconn.getHconn(), mQOD, openOptions, Hobj, completionCode, reason);
			// Any reason other than MQRC_NONE counts as failure, even when the completion code is
			// not MQCC_FAILED. The thrown exception carries both codes and the session's last JMQI
			// exception, and nothing gets registered.
			if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
			{
				this.resourceOpen = false;
				System.GC.KeepAlive(this);
				throw new MQException(completionCode.x, reason.x, this, osession.getLastJmqiException());
			}
			this.resourceOpen = true;
			// Registration happens only after a successful open; close undoes it through
			// unregisterProcess.
			qMgr.registerProcess(this);
			// name keeps processName exactly as passed, even when it was null or empty and so
			// never reached the descriptor.
			this.name = processName;
			this.openOptions = openOptions;
			this.isOpenFlag = true;
			this.openStatus = true;
			parentQmgr = qMgr;
			connectionReference = qMgr;
			if (alternateUserId != null)
			{
				this.alternateUserId = alternateUserId;
			}
			this.mqca_description = MQCA_PROCESS_DESC;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQProcess", "<init>(MQQueueManager,String,int,String,String)");
			}
			System.GC.KeepAlive(this);
		}
		
		/// <summary>
		/// Synchronized on this instance. The base class closes first, then the object is removed
		/// from the queue manager it registered with. connectionReference is then cleared, so a
		/// later call that gets past base.close finds it null and skips unregistering.
		/// </summary>
		[Throws(new string[]{ "com.ibm.mq.MQException" })]
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void close()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQProcess", "close()");
			}
			base.close();
			if (connectionReference != null)
			{
				connectionReference.unregisterProcess(this);
			}
			connectionReference = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQProcess", "close()");
			}
		}
	}
}
