/*
 * Holds one MQHeader object and exposes its common fields (format, version, length, encoding,
 * character set id, flags) by forwarding every getter and setter to it. The header is either
 * created by the environment in the one-argument constructor or supplied by the caller, and
 * setMqHeader can swap it later, so all accessors read whichever header is current. When tracing
 * is on, getters log the value after reading it and setters log it before writing. Concrete
 * subclasses add their own body parsing through readBodyFromBuffer, and getVersion/setVersion are
 * overridden so the version lives in the header.
 */
using System;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using java.lang;

namespace com.ibm.mq.jmqi.@internal
{
	public abstract class AbstractMqHeaderStructure : AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/internal/AbstractMqHeaderStructure.java";
		/// <summary>
		/// Every accessor dereferences this field with no null check, so passing null to the
		/// two-argument constructor or to setMqHeader makes later calls throw
		/// NullReferenceException.
		/// </summary>
		private MQHeader mqHeader;

		/// <summary>
		/// The body is empty; calling any static member first runs the static constructor, so this
		/// call only forces the one-time static setup below.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getFormat()
		{
			// The value is read before tracing so the trace records exactly what is returned.
			string result = mqHeader.getFormat();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "getFormat()", "getter", result);
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual MQHeader getMqHeader()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "getMqHeader()", "getter", mqHeader);
			}
			return mqHeader;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setCodedCharSetId(int codedCharSetId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "setCodedCharSetId(int)", "setter", Integer.valueOf(codedCharSetId));
			}
			// The value goes to the header unchanged, with no range check here.
			mqHeader.setCodedCharSetId(codedCharSetId);
		}

		/// <summary>
		/// The base constructor runs first with the same environment, then a fresh header from
		/// env.newMQHeader() is assigned, so a subclass built this way never starts with a null
		/// header.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal AbstractMqHeaderStructure(JmqiEnvironment env)
			: base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "<init>(JmqiEnvironment)", new object[1] { env });
			}
			mqHeader = env.newMQHeader();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>
		/// The given header is stored as passed, with no validation and no new header created, so
		/// the caller decides what backs this structure.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal AbstractMqHeaderStructure(JmqiEnvironment env, MQHeader mqHeader)
			: base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "<init>(JmqiEnvironment,MQHeader)", new object[2] { env, mqHeader });
			}
			this.mqHeader = mqHeader;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "<init>(JmqiEnvironment,MQHeader)");
			}
		}

		/// <summary>
		/// Only the reference is replaced; later getters and setters act on the new header, and the
		/// previous one is not modified or reset.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setMqHeader(MQHeader mqHeader)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "setMqHeader(MQHeader)", "setter", mqHeader);
			}
			this.mqHeader = mqHeader;
		}

		/// <summary>
		/// This overrides the base-class version so the value comes from the header, keeping it
		/// consistent with setVersion below.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int getVersion()
		{
			int version = mqHeader.getVersion();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "getVersion()", "getter", Integer.valueOf(version));
			}
			return version;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "setVersion(int)", "setter", Integer.valueOf(version));
			}
			// Writes straight to the header, so a later getVersion returns this value unless
			// setMqHeader replaces the header in between.
			mqHeader.setVersion(version);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getStrucLength()
		{
			int strucLength = mqHeader.getStrucLength();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "getStrucLength()", "getter", Integer.valueOf(strucLength));
			}
			return strucLength;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setStrucLength(int strucLength)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "setStrucLength(int)", "setter", Integer.valueOf(strucLength));
			}
			// The length is stored as given; nothing here checks it against the real size of the
			// structure.
			mqHeader.setStrucLength(strucLength);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getEncoding()
		{
			int encoding = mqHeader.getEncoding();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "getEncoding()", "getter", Integer.valueOf(encoding));
			}
			return encoding;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setEncoding(int encoding)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "setEncoding(int)", "setter", Integer.valueOf(encoding));
			}
			mqHeader.setEncoding(encoding);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getCodedCharSetId()
		{
			int codedCharSetId = mqHeader.getCodedCharSetId();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "getCodedCharSetId()", "getter", Integer.valueOf(codedCharSetId));
			}
			return codedCharSetId;
		}

		/// <summary>
		/// Unlike the other setters, this traces entry and exit around the call, so the trace shows
		/// whether mqHeader.setFormat returned normally.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setFormat(string format)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "setFormat(String)", new object[1] { format });
			}
			mqHeader.setFormat(format);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "setFormat(String)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getFlags()
		{
			// The flags are returned as the header's raw int, with no masking here.
			int flags = mqHeader.getFlags();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "getFlags()", "getter", Integer.valueOf(flags));
			}
			return flags;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setFlags(int flags)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "setFlags(int)", "setter", Integer.valueOf(flags));
			}
			mqHeader.setFlags(flags);
		}

		/// <summary>
		/// Each concrete header supplies its own parsing from the byte array and returns an int;
		/// the attribute records that it may throw JmqiException, which callers must be ready to
		/// handle.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public abstract int readBodyFromBuffer(byte[] barr, int i1, int i2, bool b, JmqiCodepage jc, JmqiTls jt);

		/// <summary>
		/// Runs once, before the first use of the type: it first calls AbstractMqiStructure.xk(),
		/// then logs sccsid2 only if tracing is already on at that moment.
		/// </summary>
		static AbstractMqHeaderStructure()
		{
			AbstractMqiStructure.xk();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.internal.AbstractMqHeaderStructure", "static", "SCCS id", sccsid2);
			}
		}
	}
}
