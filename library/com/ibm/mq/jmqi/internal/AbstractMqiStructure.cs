using System;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi.@internal
{
	/// <summary>
	/// The base of the MQI structures. Each structure states its own byte layout: it sizes itself
	/// (getRequiredBufferSize), writes itself into and reads itself from a byte buffer at an
	/// offset, for a pointer size, byte order (swap) and codepage, and returns the offset past its
	/// last byte. The defaults here derive the other forms from those three.
	/// </summary>
	public abstract class AbstractMqiStructure : JmqiObject, MqiStructure
	{
		protected internal AbstractMqiStructure(JmqiEnvironment env)
			: base(env)
		{
		}

		/// <summary>Hooks the converter emits in static initialisers; they do nothing.</summary>
		public static void xk()
		{
		}

		public static void NoOp()
		{
		}

		public static void TriggerStaticInit()
		{
		}

		/// <summary>The names of the options set in an option word, among this structure's own constants whose names start with the prefix.</summary>
		protected internal string decodeOptions(int options, string prefix)
		{
			return com.ibm.mq.constants.MQConstants.decodeOptions(GetType(), options, prefix + ".*");
		}

		public abstract int getRequiredBufferSize(int ptrSize, JmqiCodepage cp);

		public abstract int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls);

		public abstract int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls);

		public abstract void addFieldsToFormatter(JmqiStructureFormatter fmt);

		/// <summary>The room needed to read the structure back; the same as to write it unless a structure says otherwise.</summary>
		public virtual int getRequiredInputBufferSize(int ptrSize, JmqiCodepage cp)
		{
			return getRequiredBufferSize(ptrSize, cp);
		}

		public virtual int getMaximumRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			return getRequiredBufferSize(ptrSize, cp);
		}

		public virtual int writeToTraceBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			return writeToBuffer(buffer, offset, ptrSize, swap, cp, tls);
		}

		/// <summary>Writes with the thread state of the component that the MQI belongs to.</summary>
		public virtual int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiMQ mq)
		{
			return writeToBuffer(buffer, offset, ptrSize, swap, cp, getTls(mq));
		}

		public virtual int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiMQ mq)
		{
			return readFromBuffer(buffer, offset, ptrSize, swap, cp, getTls(mq));
		}

		private JmqiTls getTls(JmqiMQ mq)
		{
			JmqiSystemEnvironment sysenv = (JmqiSystemEnvironment) env;
			JmqiComponentTls componentTls = mq == null ? null : sysenv.getComponentTls(mq.getTlsComponentId());
			return sysenv.getJmqiTls(componentTls);
		}

		/// <summary>Structures without versions report version 1.</summary>
		public virtual int getVersion()
		{
			return 1;
		}

		public virtual void setVersion(int version)
		{
		}

		public virtual int getFirstVersion()
		{
			return 1;
		}

		public virtual int getCurrentVersion()
		{
			return getVersion();
		}

		/// <summary>The byte size of the structure at its present version and the pointer size.</summary>
		public virtual int getSize(int ptrSize)
		{
			return getRequiredBufferSize(ptrSize, null);
		}

		public virtual void setupForTest(int seed)
		{
		}

		public virtual string toStringMultiLine()
		{
			JmqiStructureFormatter fmt = new JmqiStructureFormatter(env, 25, 50, "\n");
			addFieldsToFormatter(fmt);
			return fmt.toString();
		}

		public override string toString()
		{
			JmqiStructureFormatter fmt = new JmqiStructureFormatter(env, 0, 0, " ");
			addFieldsToFormatter(fmt);
			return java.lang.Object.instancehelper_getClass(this).getName() + " " + fmt.toString();
		}
	}
}
