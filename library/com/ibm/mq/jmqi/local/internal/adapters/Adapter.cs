/*
 * Base class for the local connection adapters: it holds the shared connect, authentication and
 * RRS behaviour, while subclasses supply the library name, support flags and RXPB flags. connect
 * dispatches on the connection type to one of three native calls and reports results through the
 * Pint out-parameters. buildNewRxpb builds a version 2 RXPB whose flags come from the subclass.
 * The defaults are minimal: authenticate reports success, isRRS reports false and honourRRS
 * reports failure.
 */
using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.local.@internal.adapters
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	// Description:
	// Describes the interface to the Adapter classes.

	using Messaging.local.@internal.@base;
	using com.ibm.mq.jmqi.local.@internal.@base;
	using com.ibm.mq.jmqi;
	using com.ibm.mq.jmqi.handles;
	using com.ibm.mq.jmqi.system;
	using java.lang;

	public abstract class Adapter : Object
	{
		/// <summary>
		/// Empty on purpose: calling it runs this class's static setup first.
		/// </summary>
		public static void NoOpStaticHook()
		{
		}

		public abstract string getLibraryName();

		public abstract bool isSharedHandlesSupported();

		public abstract bool isWorkerThreadSupported();

		public abstract int getRXPBFlags();

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/adapters/Adapter.java";
		public const int AUTHENTICATION_NONE = 0;
		public const int AUTHENTICATION_DUMMY = 1;
		public const int AUTHENTICATION_NATIVE = 2;
		/// <summary>
		/// These values match the requestedConnType cases that connect switches on.
		/// </summary>
		public const int CONNECT_MQCONN = 0;
		public const int CONNECT_MQCONNX = 1;
		public const int CONNECT_SPICONNECT = 2;
		/// <summary>
		/// Owning LocalMQ, set by the constructor and available to subclasses.
		/// </summary>
		protected internal LocalMQ mq = null;

		public virtual string getAlternateLibraryName()
		{
			return null;
		}

		public virtual bool isRRS()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "isRRS()", "getter", Boolean.valueOf(false));
			}
			return false;
		}

		public virtual RXPB buildNewRxpb(JmqiEnvironment env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "buildNewRxpb(JmqiEnvironment)", env);
			}
			// The cast requires a JmqiSystemEnvironment; any other environment throws
			// InvalidCastException here.
			JmqiSystemEnvironment jmqiSystemEnvironment = (JmqiSystemEnvironment)env;
			RXPB result = jmqiSystemEnvironment.newRXPB();
			result.setVersion(2);
			// The concrete adapter chooses the flags through getRXPBFlags, so each subclass
			// controls the RXPB content while the version stays fixed at 2.
			int num = getRXPBFlags();
			result.setFlags(num);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "buildNewRxpb(JmqiEnvironment)", result);
			}
			return result;
		}

		public virtual void connect(int requestedConnType, bool isTraceActive, byte[] qmName, byte[] rxpbBuf, byte[] pSpiConnectOpts, byte[] pConnectOpts, LocalHconn phconn, Pint pCompCode, Pint pReason)
		{
			// The trace flag is turned into 0 or 1 and tested again, so the native calls receive
			// exactly isTraceActive.
			int num = isTraceActive ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "connect(int,boolean,byte [ ],byte [ ],byte [ ],byte [ ],LocalHconn,Pint,Pint)", Integer.valueOf(requestedConnType), Boolean.valueOf(isTraceActive), qmName, rxpbBuf, pSpiConnectOpts, pConnectOpts, phconn, pCompCode, pReason);
			}
			// For example, requestedConnType 1 (CONNECT_MQCONNX) passes pConnectOpts but not
			// pSpiConnectOpts; only type 2 passes both option buffers, and type 0 passes neither.
			switch (requestedConnType)
			{
			case 0:
				Native.MQCONN(num != 0, qmName, rxpbBuf, phconn, pCompCode, pReason);
				break;
			case 1:
				Native.MQCONNX(num != 0, qmName, rxpbBuf, pConnectOpts, phconn, pCompCode, pReason);
				break;
			case 2:
				Native.spiConnect(num != 0, qmName, rxpbBuf, pSpiConnectOpts, pConnectOpts, phconn, pCompCode, pReason);
				break;
			// Any other type makes no native call and only reports MQCC_FAILED with reason 2298 to
			// the caller.
			default:
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				pReason.x = 2298;
				break;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "connect(int,boolean,byte [ ],byte [ ],byte [ ],byte [ ],LocalHconn,Pint,Pint)");
			}
		}

		public virtual void authenticate(Hconn hconn, string userId, string password, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				// A non-null password is traced only as asterisks; a null one is traced as null.
				Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "authenticate(Hconn,String,String,final Pint,final Pint)", hconn, userId, (password == null) ? password : "********", pCompCode, pReason);
			}
			// The base class performs no check and reports success; subclasses that need real
			// authentication override this.
			pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_OK;
			pReason.x = com.ibm.mq.constants.MQConstants.MQRC_NONE;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "authenticate(Hconn,String,String,final Pint,final Pint)");
			}
		}

		public virtual void honourRRS(Hconn hconn, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "honourRRS(Hconn,Pint,Pint)", hconn, pCompCode, pReason);
			}
			// In this class honourRRS reports failure with MQCC_FAILED and reason 2012, in line
			// with isRRS returning false.
			pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
			pReason.x = 2012;
			if (Trace.isOn)
			{
				Trace.data(this, "honourRRS(Hconn,Pint,Pint)", "honourRRS called outside WebSphere!");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "honourRRS(Hconn,Pint,Pint)");
			}
		}

		public Adapter(JmqiEnvironment env, LocalMQ mq)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "<init>(JmqiEnvironment,LocalMQ)", env, mq);
			}
			this.mq = mq;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.internal.adapters.Adapter", "<init>(JmqiEnvironment,LocalMQ)");
			}
		}

		public override string toString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			// The text combines the runtime class name with the library name the subclass reports.
			stringBuffer.append("className: " + getClass().getName() + ", libraryName: " + getLibraryName());
			return stringBuffer.ToString();
		}

		static Adapter()
		{
            // The SCCS id is traced once, when the class is first initialised, and only if tracing
            // is already on at that moment.
            if (Trace.isOn)
			{
                Trace.data("com.ibm.mq.jmqi.local.internal.adapters.Adapter", "static", "SCCS id", sccsid1);
			}
		}
	}
}
