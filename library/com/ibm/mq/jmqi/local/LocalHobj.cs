using System;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.local.@internal;

namespace com.ibm.mq.jmqi.local
{
	using CMQC = com.ibm.mq.constants.CMQC;
	using Phobj = com.ibm.mq.jmqi.handles.Phobj;
	using Hobj = com.ibm.mq.jmqi.handles.Hobj;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>Class to implement the equivalent of a union
	/// between an integer handle and an object.
	/// The choices of object are LocalHconn or LocalProxyConsumer.
	/// 
	/// </summary>
	public class LocalHobj : JmqiObject, Hobj
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary> The SCCS ID for the source file.</summary>
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/LocalHobj.java";

		// The integer storage part of the union
		private int value;

		// For storing the LocalHconn part of the union
		private LocalHconn localHconn;

		// For storing the ProxyConsumer part of the union (only possible on an Hobj)
		private LocalProxyConsumer proxyConsumer;

		private byte[] ctxToken;

		private bool usedForAsyncConsume;

		static LocalHobj()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.local.LocalHobj", "static", "SCCS id", sccsid);
			}
		}

		public static LocalHobj getLocalHobj(JmqiEnvironment env, Hobj hobj)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.local.LocalHobj", "getLocalHobj(JmqiEnvironment,Hobj)", new System.Object[] { env, hobj });
			}

			LocalHobj retval;

			// A LocalHobj passes through as the same instance. NONE becomes a new handle with
			// value 0, and every other foreign Hobj becomes a new handle with value -1, which
			// setHobj and getHobj treat as unusable.
			if (hobj is LocalHobj)
			{
				retval = (LocalHobj) hobj;
			}
			else if (hobj == CMQC.jmqi_MQHO_NONE)
			{
				retval = new LocalHobj(env, 0);
			}
			else
			{
				retval = new LocalHobj(env, -1);
			}

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.local.LocalHobj", "getLocalHobj(JmqiEnvironment,Hobj)", retval);
			}

			return retval;
		}

		public virtual byte[] getCtxToken()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.local.LocalHobj", "getCtxToken()", "getter", ctxToken);
			}
			// The stored array itself is returned, not a copy, and it stays null until setCtxToken
			// is called.
			return ctxToken;
		}

		/// <summary>Used for async consume</summary>
		public virtual bool isUsedForAsyncConsume()
		{
			return usedForAsyncConsume;
		}

		/// <summary>Set the Hobj in the Phobj to refer to this instance, taking into
		/// account the usually invisible local handles of NONE and UNUSABLE.
		/// </summary>
		public virtual void setHobj(Phobj phobj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHobj", "setHobj(Phobj)", new Object[] { phobj });
			}

			// Map the sentinel integers back to the shared constants so callers see NONE for 0 and
			// UNUSABLE for -1; only a real handle value passes this instance itself.
			phobj.setHobj(value == -1 ? CMQC.jmqi_MQHO_UNUSABLE_HOBJ : value == 0 ? CMQC.jmqi_MQHO_NONE : this);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHobj", "setHobj(Phobj)");
			}
		}

		public virtual LocalProxyConsumer getProxyConsumer()
		{
			if (proxyConsumer == null)
			{
				// Created lazily on first request and kept, so every later call returns the same
				// consumer. It captures the LocalHconn held at that moment, so setHconn should
				// come first.
				proxyConsumer = new LocalProxyConsumer(env, localHconn, this);
			}

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.local.LocalHobj", "getProxyConsumer()", "getter", proxyConsumer);
			}
			return proxyConsumer;
		}

		/// <summary>Used for async consume</summary>
		public virtual void  setUsedForAsyncConsume(bool asyncConsume)
		{
			usedForAsyncConsume = asyncConsume;
		}

		/// <summary>Get the integer part of this object, depending upon what is in the
		/// value field.
		/// 
		/// </summary>
		/// <returns> The integer handle for this object
		/// </returns>
		public virtual int getValue()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.local.LocalHobj", "getValue()", "getter", value);
			}
			return value;
		}

		/// <summary>Store a LocalHconn in this object.
		/// 
		/// </summary>
		/// <param name="hconn">The LocalHconn to store.
		/// </param>
		public virtual void  setHconn(LocalHconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.local.LocalHobj", "setHconn(LocalHconn)", "setter", hconn);
			}
			this.localHconn = hconn;
		}

		/// <summary>Setter method for property ctxToken.</summary>
		/// <param name="ctxToken">the ctxToken to set
		/// </param>
		public virtual void  setCtxToken(byte[] ctxToken)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.local.LocalHobj", "setCtxToken(byte [ ])", "setter", ctxToken);
			}
			// Take a copy
			this.ctxToken = new byte[ctxToken.Length];
			// The caller's array is copied, so later changes to it do not alter the stored token.
			// A null argument throws before anything is stored.
			Array.Copy(ctxToken, 0, this.ctxToken, 0, ctxToken.Length);
		}

		/// <summary>Constructs a LocalHobj handle by using the int value and
		/// initializing the internal LocalHconn to null.
		/// 
		/// </summary>
		/// <param name="value">The integer this handle should be initialized to
		/// </param>
		protected internal LocalHobj(JmqiEnvironment env, int value) : base(env)
		{
			// Start with no context token and async consume switched off.
			ctxToken = null;
			usedForAsyncConsume = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHobj", "<init>(JmqiEnvironment,int)", new System.Object[] { env, value });
			}
			// 0 and -1 are the sentinels for NONE and UNUSABLE; any other value is taken as a real
			// handle.
			this.value = value;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHobj", "<init>(JmqiEnvironment,int)");
			}
		}

		/// <summary>Constructs a LocalHobj handle by using 0 for the int value.
		/// 
		/// </summary>
		protected internal LocalHobj(JmqiEnvironment env) : base(env)
		{
			ctxToken = null;
			usedForAsyncConsume = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalHobj", "<init>(JmqiEnvironment)", new Object[] { env });
			}
			// Value 0 makes this handle map to NONE until setValue changes it.
			value = 0;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalHobj", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>Store an int in this object.
		/// 
		/// </summary>
		/// <param name="value">The int to store.
		/// </param>
		public virtual void  setValue(int value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.local.LocalHobj", "setValue(int)", "setter", value);
			}
			// No check is made here, so storing 0 or -1 turns this instance into the NONE or
			// UNUSABLE sentinel.
			this.value = value;
		}

		/// <summary>Override toString()</summary>
		/// <returns> The toString
		/// </returns>
		public  override System.String toString()
		{
			// Hex form of the integer only; -1 prints as 0xffffffff.
			return "0x" + java.lang.Integer.toHexString(value);
		}

		/// <summary>Returns the LocalHobj associated with the input HOBJ.
		/// Checks the special Hobj values NONE and UNUSABLE,
		/// and returns the appropriate LocalHobj.</summary>
		/// <param name="env"> The environment.
		/// </param>
		/// <param name="localhobj">The HOBJ for which the handle is required.
		/// </param>
		/// <returns> The appropriate (local) Hobj handle.
		/// </returns>
		public static Hobj getHobj(JmqiEnvironment env, LocalHobj localhobj)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.local.LocalHobj", "getHobj(JmqiEnvironment,LocalHobj)", new System.Object[] { env, localhobj });
			}

            // Same sentinel mapping as setHobj: -1 gives UNUSABLE, 0 gives NONE, and any other
            // value returns the given LocalHobj unchanged. A null localhobj throws here.
            Hobj retval = (localhobj.getValue() == -1 ? CMQC.jmqi_MQHO_UNUSABLE_HOBJ : localhobj.getValue() == 0 ? CMQC.jmqi_MQHO_NONE : localhobj);

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.local.LocalHobj", "getHobj(JmqiEnvironment,LocalHobj)", retval);
			}

			return retval;
		}

		public virtual int getIntegerHandle()
		{
			if (Trace.isOn)
			{
                Trace.data(this, "com.ibm.mq.jmqi.local.LocalHobj", "getIntegerHandle()", "getter", value);
			}
			// Returns the same field as getValue.
			return value;
		}

		/// <summary>Retrive the LocalHconn held internally
		/// 
		/// </summary>
		/// <returns> The internally help LocalHconn
		/// </returns>
		public virtual LocalHconn getHconn()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.local.LocalHobj", "getHconn()", "getter", localHconn);
			}
			return this.localHconn;
		}

		/// <returns> AMS policy which will be non-null if AMS is being used
		/// </returns>
		public virtual byte[] getAMSPolicy()
		{
			// Always null in this class, so no AMS policy is reported for local handles.
			return null;
		}

		/// <returns> AMS error queue which will be non-null if AMS is being used
		/// </returns>
		public virtual System.String getAMSErrorQueue()
		{
			// Always null in this class.
			return null;
		}
	}
}
