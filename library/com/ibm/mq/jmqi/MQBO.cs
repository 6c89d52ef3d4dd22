using System;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// Fixed-size 12-byte option record with the same layout as MQBMHO (structure id, version,
	/// options), but a different id, different defaults and different reason codes.
	/// </summary>
	public class MQBO : AbstractMqiStructure
	{
		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQBO.java";
		// various private constants
		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;
		/// <summary>
		/// Decides the layout size through getSize. Only version 1 is accepted, and any other value
		/// throws when sizing.
		/// </summary>
		private int Bo_version;
		private int options;
		static MQBO()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.MQBO", "static", "SCCS id", sccsid);
		}
		/// <summary>
		/// Constructor - provide access to environment used to communicate with the queue manager
		/// </summary>
		/// <param name="env">JmqiEnvironment to provide conversion services</param>
		/// <exception cref="JmqiException"></exception>
		protected internal MQBO(JmqiEnvironment env)
			: base(env)
		{
		  string METHOD_NAME = "<init>(JmqiEnvironment)";
		if(Trace.isOn)
		{
		Trace.entry(this,"com.ibm.mq.jmqi.MQBO",METHOD_NAME,env);}
		  // Defaults to version 1 with no options set, so a plain instance goes on the wire with
		  // zero flags.
		  this.Bo_version = CMQC.MQBO_VERSION_1;
		  this.options = MQConstants.MQBO_NONE;
		if(Trace.isOn)
		{
		Trace.exit(this,"com.ibm.mq.jmqi.MQBO",METHOD_NAME);}
		}
		/// <summary>
		/// Get the size of the structure at the specified version
		/// </summary>
		/// <param name="sizeofNativePointer"> The size of native pointers to be used during structure creation</param>
		/// <returns>The calculated size of the structure</returns>
		public static int getSizeV1(int sizeofNativePointer)
		{
		  // Pointer size is ignored because every field is fixed-width: 4 + 4 + 4 = 12 bytes.
		  int size = 0;
		  size += MQBO.SIZEOF_STRUCID;
		  size += MQBO.SIZEOF_VERSION;
		  size += MQBO.SIZEOF_OPTIONS;
		  // No C fields of variable length (like Strings) were found on the input, so no extra length is calculated.
		  return size;
		}
		/// <summary>
		/// Get the size of the structure for the specified version
		/// </summary>
		/// <param name="version">The version number of the structure</param>
		/// <param name="sizeofNativePointer">The size of native pointers to be used during structure creation</param>
		/// <returns>The calculated size of the structure</returns>
		/// <exception cref="JmqiException"></exception>
		public static int getSize(JmqiEnvironment env, int version, int sizeofNativePointer)
		{
		  // Only version 1 is recognised. Other values throw rather than return a size that might
		  // be wrong.
		  switch (version)
		  {
		    case MQConstants.MQBO_VERSION_1:
		    {
		      return getSizeV1(sizeofNativePointer);
		    }
		    default:
		    {
		      // This reason code differs from the one readFromBuffer throws on a bad structure id,
		      // so the two failures can be told apart.
		      JmqiException jmo = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE,null,com.ibm.mq.constants.CMQC.MQCC_FAILED,2385,null);
		      throw jmo;
		    }
		  }
		}
		/// <summary>
		/// Returns the value of the 'options' field - see specific documentation for details.
		/// </summary>
		/// <seealso cref="setOptions(int)">
		/// </seealso>
		public virtual int getOptions()
		{
		  string METHOD_NAME = "getOptions()";
		  if (Trace.isOn)
		  {
		    // The decoding runs only under trace, which keeps normal calls cheap.
		    string s = com.ibm.mq.constants.MQConstants.decodeOptions(this.options, "MQBO_.*");
		    Trace.data(this,"com.ibm.mq.jmqi.MQBO",METHOD_NAME, "getter", java.lang.String.format("%d (0x%x) - %s", new object[] { java.lang.Integer.valueOf(this.options), java.lang.Integer.valueOf(this.options), s }));
		  }
		  return this.options;
		}
		/// <summary>
		/// Set the value of the 'options' field - see specific documentation for details.
		/// </summary>
		/// <param name="options">The value to set in the 'options' field.</param>
		/// <seealso cref="getOptions()">
		/// </seealso>
		/// <see cref="MQConstants">
		/// </see>
		public virtual void setOptions(int options)
		{
		  string METHOD_NAME = "setOptions(int)";
		  if (Trace.isOn)
		  {
		    string s = com.ibm.mq.constants.MQConstants.decodeOptions(options, "MQBO_.*");
		    Trace.data(this,"com.ibm.mq.jmqi.MQBO",METHOD_NAME, "setter", java.lang.String.format("%d (0x%x) - %s", new object[] { java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), s }));
		  }
		  // Stored without validation, so any bit pattern is written unchanged.
		  this.options = options;
		}
		/// <summary>
		/// Get the current value of the version field
		/// </summary>
		/// <returns>The version number</returns>
		public override int getVersion()
		{
		  string METHOD_NAME = "getVersion()";
		  if (Trace.isOn)
		    Trace.data(this,"com.ibm.mq.jmqi.MQBO",METHOD_NAME, "getter", java.lang.Integer.valueOf(this.Bo_version));
		  return this.Bo_version;
		}
		/// <summary>
		/// Set the version field
		/// </summary>
		/// <param name="version">The version number to set</param>
		public override void setVersion(int version)
		{
		  string METHOD_NAME = "setVersion(int)";
		  if (Trace.isOn)
		    Trace.data(this,"com.ibm.mq.jmqi.MQBO",METHOD_NAME, "setter", java.lang.Integer.valueOf(version));
		  this.Bo_version = version;
		}
		/// <summary>
		/// Get the size of the structure for the current version
		/// </summary>
		/// <param name="ptrSize"> The size of native pointers to be used during structure creation</param>
		/// <param name="cp">the current codepage (not currently used)</param>
		/// <returns>The calculated size of the structure</returns>
		/// <exception cref="JmqiException"></exception>
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
		  // This fails for any version other than version 1, before a buffer is filled.
		  return getSize(env, this.Bo_version, ptrSize);
		}
		/// <summary>
		/// Write the structure into the given buffer
		/// </summary>
		/// <param name="buffer"> The byte array into which the structure is written</param>
		/// <param name="offset"> The point in the array at which writing starts</param>
		/// <param name="ptrSize"> The size of native pointers to be used during structure creation</param>
		/// <param name="swap"> Should integers within the structure be swapped when written</param>
		/// <param name="cp">the current codepage, as communicated by the server</param>
		/// <param name="tls">Thread local storage - used to cache buffers that can be re-used</param>
		/// <returns>The offset at the end of the structure</returns>
		/// <exception cref="JmqiException"></exception>
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
		  string METHOD_NAME = "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)";
		  bool swap2 = (swap != false);
		  if (Trace.isOn)
		    Trace.entry(this,"com.ibm.mq.jmqi.MQBO",METHOD_NAME,buffer,java.lang.Integer.valueOf(offset),java.lang.Integer.valueOf(ptrSize),java.lang.Boolean.valueOf(swap2),cp,tls);
		  // The write order must match getSizeV1 and readFromBuffer: id, version, then options. At
		  // least 12 bytes from offset are needed.
		  int location = offset;
		  JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
		  // StrucId
		  dc.writeMQField(MQConstants.MQBO_STRUC_ID, buffer, location, SIZEOF_STRUCID, cp, tls);
		  location += SIZEOF_STRUCID;
		  // Version
		  dc.writeI32(this.Bo_version, buffer, location, swap2);
		  location += SIZEOF_VERSION;
		  // Options
		  dc.writeI32(this.options, buffer, location, swap2);
		  location += SIZEOF_OPTIONS;
		  if (Trace.isOn)
		    Trace.exit(this,"com.ibm.mq.jmqi.MQBO",METHOD_NAME,java.lang.Integer.valueOf(location));
		  // The result is offset + 12, where the next structure in the buffer begins.
		  return location;
		}
		/// <summary>
		/// Read the structure from the given buffer
		/// </summary>
		/// <param name="buffer"> The byte array into which the structure is written</param>
		/// <param name="offset"> The point in the array at which reading starts</param>
		/// <param name="ptrSize"> The size of native pointers to be used during structure creation</param>
		/// <param name="swap"> Should integers within the structure be swapped when read</param>
		/// <param name="cp">the current codepage, as communicated by the server</param>
		/// <param name="tls">Thread local storage - used to cache buffers that can be re-used</param>
		/// <returns>The offset at the end of the structure</returns>
		/// <exception cref="JmqiException"></exception>
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
		  string METHOD_NAME = "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)";
		  bool swap2 = (swap != false);
		  if (Trace.isOn)
		    Trace.entry(this,"com.ibm.mq.jmqi.MQBO",METHOD_NAME,buffer,java.lang.Integer.valueOf(offset),java.lang.Integer.valueOf(ptrSize),java.lang.Boolean.valueOf(swap2),cp,tls);
		  int location = offset;
		  // This cast throws unless the environment is a JmqiSystemEnvironment.
		  JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
		  // StrucId
		  System.String struc_id = dc.readMQField(buffer, location, SIZEOF_STRUCID, cp, tls);
		    // A wrong id stops the read, so a misaligned buffer is reported instead of being
		    // skipped over.
		    if (!struc_id.Equals(MQConstants.MQBO_STRUC_ID))
		    {
		      JmqiException jmqi_ex = new JmqiException(env,JmqiException.NO_AMQ_MESSAGE,null,com.ibm.mq.constants.CMQC.MQCC_FAILED,2134,null);
		      if (Trace.isOn)
		        Trace.throwing(this,"com.ibm.mq.jmqi.MQBO", METHOD_NAME, jmqi_ex);
		      throw jmqi_ex;
		    }
		  location += SIZEOF_STRUCID;
		    {
		      location += SIZEOF_VERSION;
		      location += SIZEOF_OPTIONS;
		    }
		  if (Trace.isOn)
		    Trace.exit(this,"com.ibm.mq.jmqi.MQBO",METHOD_NAME,java.lang.Integer.valueOf(location));
		  return location;
		}
		/// <summary>
		/// Adds the fields of the structure to the formatter
		/// </summary>
		/// <param name="fmt">The formatter</param>
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
		  fmt.add("version", this.Bo_version);
		  fmt.add("options", this.options);
		  // The set flags are added by name next to the raw value so that trace output is
		  // readable.
		  string options_flags = MQConstants.decodeOptions(this.options, "MQBO_.*");
		  fmt.add("option flags", options_flags);
		}
	}
}
