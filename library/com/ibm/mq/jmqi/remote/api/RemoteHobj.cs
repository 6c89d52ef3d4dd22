/*
 * Holds the client-side state of one opened object handle: the integer handle, the name, type and
 * open options it was opened with, its default persistence, put response type and read-ahead
 * values, its object descriptor and proxy queue, and any registered callback settings. The
 * constructor fixes most of these values. Setters later replace the handle, open options, proxy
 * queue, parent subscription, closed flag, original name and policy data. setupCallback stores the
 * callback descriptors and reads two flags from its operation bits, and copyCallbackTo moves that
 * callback state onto another handle object. Each accessor writes a trace record first when
 * tracing is on, then reads or stores the field unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.remote.api
{
	/// <summary>
	/// Implements the Hobj handle interface on top of JmqiObject, which receives the environment
	/// passed to the constructor.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.mq.jmqi.handles.Hobj"
	})]
	public class RemoteHobj : JmqiObject, com.ibm.mq.jmqi.handles.Hobj
	{
		// Returns the value the constructor received as defaultPutReponseType. No method in this
		// class changes it afterwards.
		[LineNumberTable(new byte[]
		{
			160,
			73,
			103,
			191,
			1
		})]
		public virtual int getDefaultPutResponseType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getDefaultPutResponseType()", "getter", java.lang.Integer.valueOf(this.defaultPutResponseType));
			}
			return this.defaultPutResponseType;
		}

		// Returns the persistence given at construction. The field is private and has no setter,
		// so it stays fixed for the life of the object.
		[LineNumberTable(new byte[]
		{
			125,
			103,
			191,
			1
		})]
		public virtual int getDefaultPersistence()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getDefaultPersistence()", "getter", java.lang.Integer.valueOf(this.defaultPersistence));
			}
			return this.defaultPersistence;
		}

		// Replaces all five callback fields together, so passing null descriptors clears earlier
		// ones. Bit 256 of operation sets callbackRegistered and bit 65536 sets callbackSuspended,
		// and each flag is false when its bit is clear. For example, 65792 (256 + 65536) makes
		// both true, 256 alone gives registered true and suspended false, and 0 clears both.
		[LineNumberTable(new byte[]
		{
			160,
			234,
			103,
			223,
			13,
			103,
			103,
			104,
			115,
			147,
			103,
			178
		})]
		public virtual void setupCallback(MQCBD callbackDesc, int operation, MQMD callbackMsgDesc, MQGMO callbackGetMsgOpts)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "setupCallback(MQCBD,int,MQMD,MQGMO)", new object[]
				{
					callbackDesc,
					java.lang.Integer.valueOf(operation),
					callbackMsgDesc,
					callbackGetMsgOpts
				});
			}
			this.callbackDesc = callbackDesc;
			this.callbackMsgDesc = callbackMsgDesc;
			this.callbackGetMsgOpts = callbackGetMsgOpts;
			this.callbackRegistered = ((operation & 256) != 0);
			this.callbackSuspended = ((operation & 65536) != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "setupCallback(MQCBD,int,MQMD,MQGMO)");
			}
		}

		// ToString checks for a null proxy queue, and both the constructor and setProxyQueue
		// accept null, so callers should not assume one is set.
		[LineNumberTable(new byte[]
		{
			160,
			154,
			103,
			187
		})]
		public virtual RemoteProxyQueue getProxyQueue()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getProxyQueue()", "getter", this.proxyQueue);
			}
			return this.proxyQueue;
		}

		// Overwrites the handle that getIntegerHandle returns and ToString prints. The value is
		// not checked.
		[LineNumberTable(new byte[]
		{
			160,
			203,
			103,
			187,
			135
		})]
		public virtual void setHandle(int hobjHandle)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "setHandle(int)", "setter", java.lang.Integer.valueOf(hobjHandle));
			}
			this.hobj = hobjHandle;
		}

		// Gives the callback, parent subscription, closed flag and original name fields empty
		// defaults, then stores every argument without validation. Callback state stays
		// unregistered until setupCallback or copyCallbackTo runs on this object.
		[LineNumberTable(new byte[]
		{
			94,
			233,
			159,
			183,
			231,
			91,
			135,
			135,
			135,
			135,
			135,
			135,
			135,
			231,
			97,
			103,
			255,
			70,
			71,
			103,
			103,
			104,
			104,
			104,
			104,
			104,
			104,
			136,
			103,
			178
		})]
		public RemoteHobj(JmqiEnvironment env, int hobjInteger, RemoteProxyQueue proxyQueue, string objectName, int objectType, int openOptions, int defaultPersistence, int defaultPutReponseType, int defaultReadAhead, MQOD objectDescriptor) : base(env)
		{
			this.hobj = -1;
			this.callbackRegistered = false;
			this.callbackSuspended = false;
			this.callbackDesc = null;
			this.callbackMsgDesc = null;
			this.callbackGetMsgOpts = null;
			this.parentHsub = null;
			this.logicallyClosed = false;
			this.originalObjectName = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "<init>(JmqiEnvironment,int,RemoteProxyQueue,String,int,int,int,int,int,MQOD)", new object[]
				{
					env,
					java.lang.Integer.valueOf(hobjInteger),
					proxyQueue,
					objectName,
					java.lang.Integer.valueOf(objectType),
					java.lang.Integer.valueOf(openOptions),
					java.lang.Integer.valueOf(defaultPersistence),
					java.lang.Integer.valueOf(defaultPutReponseType),
					java.lang.Integer.valueOf(defaultReadAhead),
					objectDescriptor
				});
			}
			// Until this line the handle still holds the -1 default, including while the entry
			// trace above runs.
			this.hobj = hobjInteger;
			this.proxyQueue = proxyQueue;
			this.objectName = objectName;
			this.objectType = objectType;
			this.openOptions = openOptions;
			this.defaultPersistence = defaultPersistence;
			this.defaultPutResponseType = defaultPutReponseType;
			this.defaultReadAhead = defaultReadAhead;
			this.objectDescriptor = objectDescriptor;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "<init>(JmqiEnvironment,int,RemoteProxyQueue,String,int,int,int,int,int,MQOD)");
			}
		}

		// Kept apart from objectName, which keeps the constructor's value. getOriginalObjectName
		// returns null until this is called.
		[LineNumberTable(new byte[]
		{
			161,
			136,
			103,
			182,
			103
		})]
		internal virtual void setOriginalObjectName(string name)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "setOriginalObjectName(String)", "setter", name);
			}
			this.originalObjectName = name;
		}

		// Stores the array reference itself, so later changes the caller makes to that array show
		// through getAMSPolicy.
		[LineNumberTable(new byte[]
		{
			161,
			161,
			103,
			182,
			103
		})]
		public virtual void setAMSPolicy(byte[] policy)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "setAMSPolicy(byte[])", "setter", policy);
			}
			this.AMSPolicy = policy;
		}

		[LineNumberTable(new byte[]
		{
			161,
			185,
			103,
			182,
			103
		})]
		public virtual void setAMSErrorQueue(string errorQueue)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "setAMSErrorQueue(String)", "setter", errorQueue);
			}
			this.AMSErrorQueue = errorQueue;
		}

		// Replaces the queue given at construction. Passing null is accepted, and ToString then
		// prints "<null>" for it.
		[LineNumberTable(new byte[]
		{
			160,
			167,
			103,
			182,
			103
		})]
		public virtual void setProxyQueue(RemoteProxyQueue pq)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "setProxyQueue(RemoteProxyQueue)", "setter", pq);
			}
			this.proxyQueue = pq;
		}

		// Copies only the three callback descriptors and the two flags. The target keeps its own
		// handle, name, options and proxy queue. A null newHobj throws at the first assignment,
		// after the entry trace has already been written.
		[LineNumberTable(new byte[]
		{
			161,
			1,
			103,
			186,
			108,
			108,
			108,
			108,
			140,
			103,
			146
		})]
		public virtual void copyCallbackTo(RemoteHobj newHobj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "copyCallbackTo(RemoteHobj)", new object[]
				{
					newHobj
				});
			}
			newHobj.callbackDesc = this.callbackDesc;
			newHobj.callbackMsgDesc = this.callbackMsgDesc;
			newHobj.callbackGetMsgOpts = this.callbackGetMsgOpts;
			newHobj.callbackRegistered = this.callbackRegistered;
			newHobj.callbackSuspended = this.callbackSuspended;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "copyCallbackTo(RemoteHobj)");
			}
		}

		// Replaces the options given at construction, and getOpenOptions returns the latest value.
		[LineNumberTable(new byte[]
		{
			160,
			132,
			103,
			187,
			103
		})]
		public virtual void setOpenOptions(int openOptions)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "setOpenOptions(int)", "setter", java.lang.Integer.valueOf(openOptions));
			}
			this.openOptions = openOptions;
		}

		// Returns the constructor's hobjInteger or the value from the most recent setHandle call.
		[LineNumberTable(new byte[]
		{
			160,
			142,
			103,
			191,
			1
		})]
		public virtual int getIntegerHandle()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getIntegerHandle()", "getter", java.lang.Integer.valueOf(this.hobj));
			}
			return this.hobj;
		}

		// The parent subscription is null from construction until this is called.
		[LineNumberTable(new byte[]
		{
			161,
			92,
			103,
			182,
			103
		})]
		internal virtual void setParentHsub(RemoteHsub hsub)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "setParentHsub(RemoteHsub)", "setter", hsub);
			}
			this.parentHsub = hsub;
		}

		[LineNumberTable(new byte[]
		{
			160,
			109,
			103,
			191,
			1
		})]
		public virtual int getOpenOptions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getOpenOptions()", "getter", java.lang.Integer.valueOf(this.openOptions));
			}
			return this.openOptions;
		}

		// The bool goes through 0 or 1 and back, so the traced value and the stored flag always
		// match. The only effect is on the flag.
		[LineNumberTable(new byte[]
		{
			159,
			21,
			66,
			103,
			187,
			103
		})]
		internal virtual void setLogicallyClosed(bool closed)
		{
			int num = closed ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "setLogicallyClosed(boolean)", "setter", java.lang.Boolean.valueOf(num != 0));
			}
			this.logicallyClosed = (num != 0);
		}

		[LineNumberTable(new byte[]
		{
			161,
			81,
			103,
			187
		})]
		public virtual RemoteHsub getParentHsub()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getParentHsub()", "getter", this.parentHsub);
			}
			return this.parentHsub;
		}

		// False from construction until setLogicallyClosed(true) is called.
		[LineNumberTable(new byte[]
		{
			161,
			103,
			103,
			191,
			1
		})]
		internal virtual bool isLogicallyClosed()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "isLogicallyClosed()", "getter", java.lang.Boolean.valueOf(this.logicallyClosed));
			}
			return this.logicallyClosed;
		}

		[LineNumberTable(new byte[]
		{
			160,
			85,
			103,
			191,
			1
		})]
		public virtual int getDefaultReadAhead()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getDefaultReadAhead()", "getter", java.lang.Integer.valueOf(this.defaultReadAhead));
			}
			return this.defaultReadAhead;
		}

		[LineNumberTable(new byte[]
		{
			160,
			97,
			103,
			187
		})]
		public virtual string getObjectName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getObjectName()", "getter", this.objectName);
			}
			return this.objectName;
		}

		[LineNumberTable(new byte[]
		{
			160,
			121,
			103,
			191,
			1
		})]
		public virtual int getObjectType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getObjectType()", "getter", java.lang.Integer.valueOf(this.objectType));
			}
			return this.objectType;
		}

		// Builds the text without tracing. Handle 10 with a null proxy queue gives "0xa - "
		// followed by the runtime class name, then
		// "[objectType=...,objectName=...,proxyQueue=<null>]".
		[LineNumberTable(new byte[]
		{
			160,
			180,
			134,
			108,
			114,
			108,
			114,
			108,
			109,
			108,
			109,
			108,
			127,
			2,
			140,
			135
		})]
		public override string ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("0x");
			// Integer.toHexString treats the value as unsigned, so a handle of -1 prints as
			// "0xffffffff".
			result.append(java.lang.Integer.toHexString(this.hobj));
			result.append(" - ");
			result.append(java.lang.Object.instancehelper_getClass(this).getName());
			result.append("[objectType=");
			result.append(this.objectType);
			result.append(",objectName=");
			result.append(this.objectName);
			result.append(",proxyQueue=");
			result.append((this.proxyQueue == null) ? "<null>" : this.proxyQueue.ToString());
			result.append("]");
			return result.ToString();
		}

		[LineNumberTable(new byte[]
		{
			160,
			217,
			103,
			187
		})]
		public virtual MQOD getMqod()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getMqod()", "getter", this.objectDescriptor);
			}
			return this.objectDescriptor;
		}

		// Returns null until setupCallback or copyCallbackTo supplies a descriptor.
		[LineNumberTable(new byte[]
		{
			161,
			22,
			103,
			187
		})]
		public virtual MQCBD getCallbackDescriptor()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getCallbackDescriptor()", "getter", this.callbackDesc);
			}
			return this.callbackDesc;
		}

		[LineNumberTable(new byte[]
		{
			161,
			34,
			103,
			187
		})]
		public virtual MQMD getCallbackMessageDescriptor()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getCallbackMessageDescriptor()", "getter", this.callbackMsgDesc);
			}
			return this.callbackMsgDesc;
		}

		[LineNumberTable(new byte[]
		{
			161,
			46,
			103,
			187
		})]
		public virtual MQGMO getCallbackGetMessageOptions()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getCallbackGetMessageOptions()", "getter", this.callbackGetMsgOpts);
			}
			return this.callbackGetMsgOpts;
		}

		// Reflects bit 256 of the last setupCallback operation, or the flag copied by
		// copyCallbackTo, and is false otherwise.
		[LineNumberTable(new byte[]
		{
			161,
			58,
			103,
			191,
			1
		})]
		public virtual bool isCallbackRegistered()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "isCallbackRegistered()", "getter", java.lang.Boolean.valueOf(this.callbackRegistered));
			}
			return this.callbackRegistered;
		}

		// Reflects bit 65536 of the last setupCallback operation, or the copied flag, and is false
		// otherwise.
		[LineNumberTable(new byte[]
		{
			161,
			70,
			103,
			191,
			1
		})]
		public virtual bool isCallbackSuspended()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "isCallbackSuspended()", "getter", java.lang.Boolean.valueOf(this.callbackSuspended));
			}
			return this.callbackSuspended;
		}

		[LineNumberTable(new byte[]
		{
			161,
			125,
			103,
			187
		})]
		public virtual string getOriginalObjectName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getOriginalObjectName()", "getter", this.originalObjectName);
			}
			return this.originalObjectName;
		}

		[LineNumberTable(new byte[]
		{
			161,
			149,
			103,
			187
		})]
		public virtual byte[] getAMSPolicy()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getAMSPolicy()", "getter", this.AMSPolicy);
			}
			return this.AMSPolicy;
		}

		[LineNumberTable(new byte[]
		{
			161,
			173,
			103,
			187
		})]
		public virtual string getAMSErrorQueue()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHobj", "getAMSErrorQueue()", "getter", this.AMSErrorQueue);
			}
			return this.AMSErrorQueue;
		}

		// Writes the sccsid string to the trace once, when the type is first initialised, if
		// tracing is on at that moment.
		static RemoteHobj()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.api.RemoteHobj", "static", "SCCS id", RemoteHobj.sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. All Rights Reserved.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/api/RemoteHobj.java";

		// The integer handle. The constructor sets it, setHandle replaces it, and ToString prints
		// it in hex.
		private int hobj;

		private int defaultPersistence;

		private int defaultPutResponseType;

		private int defaultReadAhead;

		private int openOptions;

		private string objectName;

		private int objectType;

		private RemoteProxyQueue proxyQueue;

		private MQOD objectDescriptor;

		// Set only through setupCallback or copyCallbackTo, together with callbackSuspended and
		// the three callback descriptors.
		private bool callbackRegistered;

		private bool callbackSuspended;

		private MQCBD callbackDesc;

		private MQMD callbackMsgDesc;

		private MQGMO callbackGetMsgOpts;

		private RemoteHsub parentHsub;

		// Only a flag: setting it does not clear the handle or the callback state.
		private bool logicallyClosed;

		private string originalObjectName;

		private byte[] AMSPolicy;

		private string AMSErrorQueue;
	}
}
