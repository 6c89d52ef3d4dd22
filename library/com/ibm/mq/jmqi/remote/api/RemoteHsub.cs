namespace com.ibm.mq.jmqi.remote.api
{
	using System;
	using System.Runtime.CompilerServices;

	using CommonServices = com.ibm.msg.client.commonservices.trace.Trace;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using Integer = java.lang.Integer;
	using Hobj = com.ibm.mq.jmqi.handles.Hobj;
	using JmqiTls = com.ibm.mq.jmqi.system.JmqiTls;
	using LpiSD = com.ibm.mq.jmqi.system.LpiSD;
	using JmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage;
	using JmqiSystemEnvironment = com.ibm.mq.jmqi.system.JmqiSystemEnvironment;
	using RemoteTls = com.ibm.mq.jmqi.remote.impl.RemoteTls;

	/// <summary>
	/// RemoteHsub wraps a queue manager subscription handile passed
	/// by the resource adapter. It is used track whether the connection
	/// underlying has closed the subscription, or whether we can call
	/// subclose ourselves.
	/// </summary>
	[Implements(new string[] { "com.ibm.mq.jmqi.handles.Hobj" })]
	public class RemoteHsub : JmqiObject, Hobj
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/api/RemoteHsub.java";

		private int hsub;
		private RemoteHobj remoteHobj;
		private MQSD subDescriptor;
		private LpiSD spiSD;
		private bool spiCallFlag;
		private long initialSubscriptionTime;
		private bool logicallyClosed;

		static RemoteHsub()
		{
			if (CommonServices.isOn)
			{
				CommonServices.data("com.ibm.mq.jmqi.remote.api.RemoteHsub", "static", "SCCS id", sccsid);
			}
		}

		/// <param name="env"> </param>
		/// <param name="hsub"> The hsub handle as defined by the connection </param>
		/// <param name="hobj"> The hobj handle </param>
		/// <param name="subDescriptor"> The MQSD for this subscription </param>
		/// <param name="spiSD"> The MQSD appropriate for an SPI call.
		/// Will be null if this was an API call. </param>
		/// <param name="spiCall"> indicates if it's an API or SPI call. </param>
		/// <param name="cp"> The character encoding to use to convert the spiSD entries to the local character encoding </param>
		public RemoteHsub(JmqiEnvironment env, int hsub, RemoteHobj hobj, MQSD subDescriptor, LpiSD spiSD, bool spiCall, JmqiCodepage cp, RemoteTls tls) : base(env)
		{
			// The flag is held as an int and converted back to a bool when it is stored and when
			// it is traced.
			int pdet = spiCall ? 1 : 0;

			// These defaults are assigned before the trace entry and overwritten straight after
			// it, so the values traced on entry are always the arguments.
			this.hsub = -1;
			remoteHobj = null;
			// The time is recorded at construction, which is the starting point for
			// getExpiryRemainder. It is never reset, including by setHandle or setHobj.
			initialSubscriptionTime = java.lang.System.currentTimeMillis();
			logicallyClosed = false;

			if (CommonServices.isOn)
			{
				CommonServices.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "<init>(JmqiEnvironment,int,RemoteHobj,MQSD,LpiSD,boolean,JmqiCodepage,RemoteTls)", new object[] {env, Integer.valueOf(hsub), hobj, subDescriptor, spiSD, java.lang.Boolean.valueOf(pdet != 0), cp, tls});
			}

			this.hsub = hsub;
			remoteHobj = hobj;
			// A new MQSD is built field by field instead of keeping the caller's descriptor, so
			// later changes the caller makes cannot alter this subscription's record. String
			// fields are only copied when they are not null, which leaves the new descriptor's
			// defaults in place otherwise.
			this.subDescriptor = env.newMQSD();
			this.subDescriptor.setVersion(subDescriptor.getVersion());
			if (!string.ReferenceEquals(subDescriptor.getAlternateUserId(), null))
			{
				this.subDescriptor.setAlternateUserId(subDescriptor.getAlternateUserId());
			}
			this.subDescriptor.setAlternateSecurityId(subDescriptor.getAlternateSecurityId());
			if (!string.ReferenceEquals(subDescriptor.getObjectName(), null))
			{
				this.subDescriptor.setObjectName(subDescriptor.getObjectName());
			}
			if (!string.ReferenceEquals(subDescriptor.getObjectString().getVsString(), null))
			{
				this.subDescriptor.getObjectString().setVsString(subDescriptor.getObjectString().getVsString());
				// The object string and sub name get a fixed buffer size of 10240. The selection
				// string instead keeps the caller's own buffer size.
				this.subDescriptor.getObjectString().setVsBufSize(10240);
			}
			if (!string.ReferenceEquals(subDescriptor.getSubName().getVsString(), null))
			{
				this.subDescriptor.getSubName().setVsString(subDescriptor.getSubName().getVsString());
				this.subDescriptor.getSubName().setVsBufSize(10240);
			}
			if (!string.ReferenceEquals(subDescriptor.getSelectionString().getVsString(), null))
			{
				this.subDescriptor.getSelectionString().setVsString(subDescriptor.getSelectionString().getVsString());
				this.subDescriptor.getSelectionString().setVsBufSize(subDescriptor.getSelectionString().getVsBufSize());
			}
			this.subDescriptor.setOptions(subDescriptor.getOptions());
			this.subDescriptor.setSubExpiry(subDescriptor.getSubExpiry());
			this.subDescriptor.setSubLevel(subDescriptor.getSubLevel());
			// This is null for public interface calls, and getSpiSD then returns null as well.
			if (!ReferenceEquals(spiSD, null))
			{
				JmqiSystemEnvironment sysenv = (JmqiSystemEnvironment)env;
				this.spiSD = sysenv.newSpiSD();
				JmqiTls tlsd = sysenv.getJmqiTls(tls);
				try
				{
					// The spi descriptor is copied by serialising it into a buffer and reading it
					// back into a fresh instance, so this object holds its own copy. The buffer is
					// sized by the same version 4 and codepage used for both the write and the
					// read, so they must stay in step.
					byte[] dataBytes = new byte[spiSD.getRequiredBufferSize(4, cp)];
					spiSD.writeToBuffer(dataBytes, 0, 4, false, cp, tlsd);

					this.spiSD.readFromBuffer(dataBytes, 0, 4, false, cp, tlsd);
				}
				catch (JmqiException jqe)
				{
					if (CommonServices.isOn)
					{
						CommonServices.catchBlock(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "<init>(JmqiEnvironment,int,RemoteHobj,MQSD,LpiSD,boolean,JmqiCodepage,RemoteTls)", jqe);
					}
				}
			}
			// The flag is stored whether or not spiSD was supplied, so spiCall() and getSpiSD()
			// are set independently of each other.
			this.spiCallFlag = pdet != 0;

			if (CommonServices.isOn)
			{
				CommonServices.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "<init>(JmqiEnvironment,int,RemoteHobj,MQSD,LpiSD,boolean,JmqiCodepage,RemoteTls)");
			}
		}

		/// <summary>
		/// Sets the hsub handle as defined by the connection </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHandle(int handle)
		{
			if (CommonServices.isOn)
			{
				CommonServices.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "setHandle(int)", "setter", Integer.valueOf(handle));
			}
			// Replaces the handle given at construction, with no check on its value.
			hsub = handle;
		}

		/// <summary>
		/// Sets the hobj handle </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHobj(RemoteHobj hobj)
		{
			if (CommonServices.isOn)
			{
				CommonServices.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "setHobj(RemoteHobj)", "setter", hobj);
			}
			remoteHobj = hobj;
		}

		/// <summary>
		/// Return whether this subscription has been logically closed by the
		/// lpi
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool isLogicallyClosed()
		{
			if (CommonServices.isOn)
			{
				CommonServices.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "isLogicallyClosed()", "getter", java.lang.Boolean.valueOf(logicallyClosed));
			}
			return logicallyClosed;
		}

		/// <summary>
		/// Set whether this subscription has been logically closed by the
		/// LPI
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setLogicallyClosed(bool @value)
		{
			int iValue = @value ? 1 : 0;
			if (CommonServices.isOn)
			{
				CommonServices.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "setLogicallyClosed(boolean)", "setter", java.lang.Boolean.valueOf(iValue != 0));
			}
			// Only the flag is recorded here; nothing is closed or released.
			logicallyClosed = iValue != 0;
		}

		/// <summary>
		/// Gets the hsub handle as defined by the connection </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getIntegerHandle()
		{
			if (CommonServices.isOn)
			{
				CommonServices.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "getIntegerHandle()", "getter", Integer.valueOf(hsub));
	 }
			return hsub;
		}

		/// <summary>
		/// Gets the hobj handle </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RemoteHobj getHobj()
		{
			if (CommonServices.isOn)
			{
				CommonServices.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "getHobj()", "getter", remoteHobj);
	 }
			return remoteHobj;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getPropertyControl()
		{
			if (CommonServices.isOn)
			{
				CommonServices.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "getPropertyControl()", "getter", Integer.valueOf(1));
			}
			// This always returns 1, and no field influences it.
			return 1;
		}

		/// <summary>
		/// Gets the MQSD for this subscription </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQSD getMqsd()
		{
			if (CommonServices.isOn)
			{
				CommonServices.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "getMqsd()", "getter", subDescriptor);
	 }
			return subDescriptor;
		}

		/// <summary>
		/// Gets the remaining expiry for this subscription, in tenths of a second </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getExpiryRemainder()
		{
			if (CommonServices.isOn)
			{
				CommonServices.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "getExpiryRemainder()");
			}
			// Elapsed time since construction, in tenths of a second to match the sub expiry
			// units. Example: 2,350 ms elapsed gives 2350 / 100 = 23 tenths; integer division
			// drops the 50 ms remainder.
			long duration = (java.lang.System.currentTimeMillis() - initialSubscriptionTime) / 100;

			// Only a strictly larger expiry leaves time remaining. Equal or smaller falls to the
			// else branch, which also covers an expiry of zero or less.
			if (subDescriptor.getSubExpiry() > duration)
			{
				// The cast is safe because the expiry is an int and duration is non-negative here,
				// so the difference fits. Example: expiry 600 with 23 tenths elapsed returns 577.
				int remainingTenthsOfASecond = (int)(subDescriptor.getSubExpiry() - duration);
				if (CommonServices.isOn)
				{
					CommonServices.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "getExpiryRemainder()", Integer.valueOf(remainingTenthsOfASecond), 1);
				}
				return remainingTenthsOfASecond;
			}
			else
			{
				if (CommonServices.isOn)
				{
					CommonServices.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "getExpiryRemainder()", Integer.valueOf(1), 2);
				}
				// Return 1 (don't return 0 since this would indicate the subscription never expires)
				// just in case the data conversions slips out eactly one second off so that, for the
				// last second that the subscription actually exists, we return 0.
				return 1;
			}
		}

		/// <summary>
		/// Return the indication that this subscription was created by an
		/// spi or api call </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool spiCall()
		{
			if (CommonServices.isOn)
			{
				CommonServices.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "spiCall()");
			}
			if (CommonServices.isOn)
			{
				CommonServices.exit(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "spiCall()", java.lang.Boolean.valueOf(spiCallFlag));
			}
			return spiCallFlag;
		}

		/// <summary>
		/// Return the SPI MQSD structure.
		/// May return null if the Subscription was created using an API call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual LpiSD getSpiSD()
		{
			if (CommonServices.isOn)
			{
				CommonServices.data(this, "com.ibm.mq.jmqi.remote.api.RemoteHsub", "getSpiSD()", "getter", spiSD);
			}
			return spiSD;
		}

		// This base returns null, and subclasses are expected to supply a policy.
		public virtual byte[] getAMSPolicy()
		{
			// Objects inheriting RemoteHsub must override this method to return something
			// meaningful
			return null;
		}

		// This base returns null, and subclasses are expected to supply the error queue name.
		public virtual string getAMSErrorQueue()
		{
			// Objects inheriting RemoteHsub must override this method to return something
			// meaningful
			return null;
		}
	}

}
