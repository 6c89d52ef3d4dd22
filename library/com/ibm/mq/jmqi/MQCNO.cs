/*
 * Holds the connect-options structure and moves it to and from a byte buffer in the layout that
 * its version field selects. The static getSizeVn methods give the fixed-part length for each
 * version, each built on the one before, and getSize picks one of them or throws reason 2139 for
 * any other version. writeToBuffer lays down the fixed part first, leaving placeholders for three
 * referenced substructures, then appends each non-null substructure and records its offset from
 * the structure's start. readFromBuffer reverses this and rebuilds substructures through the
 * environment's factories wherever an offset is nonzero. getRequiredBufferSize lets a caller size
 * the buffer before writing.
 */
using System;
using com.ibm.mq.exits;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using java.text;
using java.util;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// Fields introduced by later versions are written and read only when version is at least that
	/// level, so one object serves all five layouts.
	/// </summary>
	public class MQCNO : AbstractMqiStructure
	{
		/// <summary>
		/// Logged once by the static constructor when tracing is on.
		/// </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQCNO.java";

		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;
		private const int SIZEOF_CLIENT_CONN_OFFSET = 4;
		private const int SIZEOF_CONN_TAG = 128;
		private const int SIZEOF_SSL_CONFIG_OFFSET = 4;
		private const int SIZEOF_CONNECTION_ID = 24;
		private const int SIZEOF_SECURITY_PARMS_OFFSET = 4;

		private int version;
		private int options;
		private com.ibm.mq.exits.MQCD clientConn;

		/// <summary>
		/// Fixed 128-byte area. It is written and read only for version 3 and above, and setConnTag
		/// copies into it rather than replacing the array.
		/// </summary>
		private byte[] connTag;

		private MQSCO sslConfig;
		/// <summary>
		/// Fixed 24-byte area. It is written and read only for version 5 and above.
		/// </summary>
		private byte[] connectionId;
		private com.ibm.mq.exits.MQCSP securityParms;

	    /// <summary>
	    /// Has an empty body. Calling it only makes the runtime load the class and run its static
	    /// constructor.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WarmUp() {}

		protected internal MQCNO(JmqiEnvironment env) : base(env)
		{
			// Starts at version 1, so a fresh structure writes just the 12-byte fixed part unless
			// setVersion raises it.
			version = 1;
			options = 0;
			clientConn = null;

			// Allocate the byte areas.
			connTag = new byte[SIZEOF_CONN_TAG];

			sslConfig = null;
			connectionId = new byte[SIZEOF_CONNECTION_ID];
			securityParms = null;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQCNO", "<init>(JmqiEnvironment)", new object[] { env });
			}

			// Reset byte arrays to contain zeros.
			java.util.Arrays.fill(connTag, 0);
			java.util.Arrays.fill(connectionId, 0);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQCNO", "<init>(JmqiEnvironment)");
			}
		}

		public static int getSizeV1(int sizeofNativePointer)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.MQCNO", "getSizeV1(int)", new object[] { Integer.valueOf(sizeofNativePointer) });
			}

			// The version-1 part is StrucId, Version and Options at 4 bytes each, 12 in total,
			// whatever the pointer size.
			int @out = 12;

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.MQCNO", "getSizeV1(int)", Integer.valueOf(@out));
			}

			return @out;
		}

		public static int getSizeV2(int sizeofNativePointer)
		{
			// Adds a 4-byte client-connection offset and one pointer-sized slot. With 8-byte
			// pointers this is 12 + 4 + 8 = 24.
			int @out = MQCNO.getSizeV1(sizeofNativePointer) + 4 + sizeofNativePointer;
			return @out;
		}

		public static int getSizeV3(int sizeofNativePointer)
		{
			// Adds the 128-byte connection tag. With 8-byte pointers: 24 + 128 = 152.
			int @out = MQCNO.getSizeV2(sizeofNativePointer) + 128;
			return @out;
		}

		public static int getSizeV4(int sizeofNativePointer)
		{
			// Adds a pointer slot and the 4-byte SSL-config offset. With 8-byte pointers: 152 + 8
			// + 4 = 164.
			int @out = MQCNO.getSizeV3(sizeofNativePointer) + sizeofNativePointer + 4;
			return @out;
		}

		public static int getSizeV5(int sizeofNativePointer)
		{
			// Adds the 24-byte connection id, the 4-byte security-parms offset and a pointer slot.
			// With 8-byte pointers: 164 + 24 + 4 + 8 = 200. With 4-byte pointers: 188.
			int @out = MQCNO.getSizeV4(sizeofNativePointer) + 24 + 4 + sizeofNativePointer;
			return @out;
		}

		public static int getSize(JmqiEnvironment env, int version, int sizeofNativePointer)
		{
			int size = 0;
			switch (version)
			{
			case 1:
				size = MQCNO.getSizeV1(sizeofNativePointer);
				break;
			case 2:
				size = MQCNO.getSizeV2(sizeofNativePointer);
				break;
			case 3:
				size = MQCNO.getSizeV3(sizeofNativePointer);
				break;
			case 4:
				size = MQCNO.getSizeV4(sizeofNativePointer);
				break;
			case 5:
				size = MQCNO.getSizeV5(sizeofNativePointer);
				break;
			default:
				// Any version outside 1 to 5 fails with reason 2139. This path is also reached
				// from getRequiredBufferSize.
				JmqiException je = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2139, null);
				throw je;
			}

			return size;
		}

		public virtual int writeToBuffer(byte[] buffer, int offset, bool obscure, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQCNO", "writeToBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, Integer.valueOf(offset), java.lang.Boolean.valueOf(obscure), Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
			}

			// localOffsetOrg stays fixed so the offsets stored in placeholders are relative to
			// where this structure starts, not to the buffer.
			int localOffset = offset;
			int localOffsetOrg = offset;
			// -1 marks a placeholder that this version does not have. Real positions are at least
			// offset + 12, so the later "> 0" checks never mistake a written placeholder for an
			// absent one.
			int idxClientConnOffset = -1;
			int idxSslConfigOffset = -1;
			int idxSecurityParmsOffset = -1;

			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment) env).getDC();

			/* Copy the StrucId field to the output buffer */
			dc.writeMQField("CNO ", buffer, localOffset, 4, cp, tls);
			localOffset += SIZEOF_STRUCID;

			dc.writeI32(version, buffer, localOffset, swap);
			localOffset += SIZEOF_VERSION;

			dc.writeI32(options, buffer, localOffset, swap);
			localOffset += SIZEOF_OPTIONS;

			// Go through the CNO structure twice.  The first pass writes all the fields
			// except for those that contain pointers.  Where those fields should go,
			// a place holder is left in order to fill in the offset from the start of the
			// structure being written to the location of the data of that field.
			if (version >= 2)
			{
				// Remembers where the 4-byte offset goes. The pointer slot after it is only
				// zero-filled, since a native pointer means nothing in a serialised buffer.
				idxClientConnOffset = localOffset;
				localOffset += SIZEOF_CLIENT_CONN_OFFSET;

				dc.clear(buffer, localOffset, ptrSize);
				localOffset += ptrSize;
			}

			if (version >= 3)
			{
				java.lang.System.arraycopy(connTag, 0, buffer, localOffset, 128);
				localOffset += 128;
			}

			if (version >= 4)
			{
				// In this block the zeroed pointer slot comes before the SSL offset field, the
				// reverse of the client-connection pair above. The reader skips fields in the same
				// order.
				dc.clear(buffer, localOffset, ptrSize);

				localOffset += ptrSize;

				idxSslConfigOffset = localOffset;

				localOffset += SIZEOF_SSL_CONFIG_OFFSET;

			}

			// Worked layout for version 5, 8-byte pointers and offset 0: client-conn offset at 12,
			// tag at 24, SSL offset at 160, connection id at 164, security-parms offset at 188,
			// fixed part ending at 200 as getSizeV5(8) gives.
			if (version >= 5)
			{
				java.lang.System.arraycopy(connectionId, 0, buffer, localOffset, SIZEOF_CONNECTION_ID);
				localOffset += SIZEOF_CONNECTION_ID;

				idxSecurityParmsOffset = localOffset;

				localOffset += SIZEOF_SECURITY_PARMS_OFFSET;

				dc.clear(buffer, localOffset, ptrSize);

				localOffset += ptrSize;
			}

			// Now for the pointer fields.
			// The data is written to the location designated by the 'offset'.
			// The offset is written to the place holder for that field.
			if (idxClientConnOffset > 0)
			{
				// A null substructure gets a zero offset, which readFromBuffer takes as "absent"
				// and turns back into null.
				if (clientConn == null)
				{
					dc.clear(buffer, idxClientConnOffset, 4);
				}
				else
				{
					// Write out the offset from the start of the structure being written to the field.
					dc.writeI32(localOffset - localOffsetOrg, buffer, idxClientConnOffset, swap);
					// The substructure is appended at the current end. Its writeToBuffer returns
					// the new end, so the next substructure follows directly. In the version-5
					// example the client connection lands at 200 and its placeholder holds 200.
					localOffset = clientConn.writeToBuffer(buffer, localOffset, ptrSize, swap, cp, tls);
				}
			}

			if (idxSslConfigOffset > 0)
			{
				if (sslConfig == null)
				{
					dc.clear(buffer, idxSslConfigOffset, 4);
				}
				else
				{
					// Write out the offset from the start of the structure being written to the field.
					dc.writeI32(localOffset - localOffsetOrg, buffer, idxSslConfigOffset, swap);
					localOffset = sslConfig.writeToBuffer(buffer, localOffset, ptrSize, swap, cp, tls);
				}
			}

			if (idxSecurityParmsOffset > 0)
			{
				if (securityParms == null)
				{
					dc.clear(buffer, idxSecurityParmsOffset, 4);
				}
				else
				{
					// Write out the offset from the start of the structure being written to the field.
					dc.writeI32(localOffset - localOffsetOrg, buffer, idxSecurityParmsOffset, swap);
					// Only this substructure receives the obscure flag, which writeToTraceBuffer
					// sets to true and writeToBuffer sets to false.
					localOffset = securityParms.writeToBuffer(buffer, localOffset, obscure, ptrSize, swap, cp, tls);
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQCNO", "writeToBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(localOffset));
			}

			// Returns the offset just past the last byte written, including any appended
			// substructures.
			return localOffset;
		}

		public virtual int readFromBuffer(byte[] buffer, int offset, bool readAllFields, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQCNO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, Integer.valueOf(offset), java.lang.Boolean.valueOf(readAllFields), Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
			}

			int localOffset = offset;
			int localOffsetOrg = offset;

			// Get hold of the data conversion object
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment) env).getDC();


			// Verify the structure based on the structure Id
			string checkStrucId = dc.readMQField(buffer, localOffset, 4, cp, tls);

			// Anything other than the "CNO " identifier is rejected with reason 2139 before any
			// field is changed.
			if (!checkStrucId.Equals("CNO "))
			{
				JmqiException je = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2139, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQCNO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", je);
				}
				throw je;
			}
			localOffset += SIZEOF_STRUCID;

			// When readAllFields is false, the buffer's version and options are skipped and this
			// object's current version decides which later fields are parsed. The six-argument
			// override always takes this path.
			if (readAllFields)
			{
				version = dc.readI32(buffer, localOffset, swap);
				localOffset += SIZEOF_VERSION;

				options = dc.readI32(buffer, localOffset, swap);
				localOffset += SIZEOF_OPTIONS;
			}
			else
			{
				localOffset += 8;
			}

			int idxClientConnOffset = 0;
			int idxSslConfigOffset = 0;
			int idxSecurityParmsOffset = 0;
			int currentValidLength = 0;

			if (version >= 2)
			{
				// Keeps the stored relative offset, not an absolute position. Zero means no client
				// connection was written.
				idxClientConnOffset = dc.readI32(buffer, localOffset, swap);
				localOffset += SIZEOF_CLIENT_CONN_OFFSET;

				localOffset += ptrSize;
			}

			if (version >= 3)
			{
				// Connection Tag block of data
				if (readAllFields)
				{
					java.lang.System.arraycopy(buffer, localOffset, connTag, 0, 128);
					localOffset += 128;
				}
				else
				{
					localOffset += 128;
				}
			}

			if (version >= 4)
			{
				localOffset += ptrSize;

				idxSslConfigOffset = dc.readI32(buffer, localOffset, swap);
				localOffset += SIZEOF_SSL_CONFIG_OFFSET;
			}

			// Unlike the tag, the connection id is copied in even when readAllFields is false.
			if (version >= 5)
			{
				java.lang.System.arraycopy(buffer, localOffset, connectionId, 0, 24);

				localOffset += SIZEOF_CONNECTION_ID;

				idxSecurityParmsOffset = dc.readI32(buffer, localOffset, swap);
				localOffset += SIZEOF_SECURITY_PARMS_OFFSET;

				localOffset += ptrSize;
			}

			// Now for the pointer fields.
			// The offset read earlier indicates where the data is to be obtained.
			if (idxClientConnOffset > 0)
			{
				clientConn = env.newMQCD();
				int mqciLength = clientConn.readFromBuffer(buffer, localOffsetOrg + idxClientConnOffset, ptrSize, swap, cp, tls);

				currentValidLength = System.Math.Max(currentValidLength, mqciLength);
			}
			else
			{
				clientConn = null;
			}

			if (idxSslConfigOffset > 0)
			{
				sslConfig = env.newMQSCO();
				int mqciLength = sslConfig.readFromBuffer(buffer, localOffsetOrg + idxSslConfigOffset, ptrSize, swap, cp, tls);

				currentValidLength = System.Math.Max(currentValidLength, mqciLength);
			}
			else
			{
				sslConfig = null;
			}

			if (idxSecurityParmsOffset > 0)
			{
				securityParms = env.newMQCSP();
				int mqciLength = securityParms.readFromBuffer(buffer, localOffsetOrg + idxSecurityParmsOffset, ptrSize, swap, cp, tls);

				currentValidLength = System.Math.Max(currentValidLength, mqciLength);
			}
			else
			{
				securityParms = null;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQCNO", "readFromBuffer(byte [ ],int,boolean,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(localOffset));
			}

			// Returns the end of the fixed part only, not the end of the substructures read
			// through offsets.
			return localOffset;
		}

		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			// Throws for an unsupported version. Substructure sizes are added whenever they are
			// set, even if the version is too low for writeToBuffer to emit them, so the result
			// can exceed what is written.
			int length = getSize(env, version, ptrSize);

			if (clientConn != null)
			{
				length += clientConn.getRequiredBufferSize(ptrSize, cp);
			}

			if (sslConfig != null)
			{
				length += sslConfig.getRequiredBufferSize(ptrSize, cp);
			}

			if (securityParms != null)
			{
				length += securityParms.getRequiredBufferSize(ptrSize, cp);
			}

			return length;
		}

		public virtual com.ibm.mq.exits.MQCD getClientConn()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCNO", "getClientConn()", "getter", this.clientConn);
			}
			return this.clientConn;
		}

		public virtual void setClientConn(com.ibm.mq.exits.MQCD clientConn)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCNO", "setClientConn(MQCD)", "setter", clientConn);
			}
			this.clientConn = clientConn;
		}


		public virtual byte[] getConnectionId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "getConnectionId()", this.connectionId);
			}
			// Returns the internal array itself, so a caller's changes to it alter what is later
			// serialised.
			return connectionId;
		}

		public virtual void setConnectionId(byte[] connectionId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "setConnectionId(byte [ ])", connectionId);
			}
			// The field's array is never replaced. The value goes into the existing 24-byte area,
			// and the array passed in is the copy source.
			JmqiTools.byteArrayCopy(connectionId, 0, this.connectionId, 0, SIZEOF_CONNECTION_ID);
		}


		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				// The flag names are decoded only while tracing, so untraced calls do no extra
				// work.
				string flags = MQConstants.decodeOptions(options, "MQCNO_.*");
				Trace.data(this, "com.ibm.mq.jmqi.MQCNO", "getOptions()", "getter", java.lang.String.format("%d (0x%x) - %s", new object[] { Integer.valueOf(options), Integer.valueOf(options), flags }));
			}
			return options;
		}

		public virtual void setOptions(int options)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCNO", "setOptions(int)", "setter", Integer.valueOf(options));
			}
			this.options = options;
		}


		public virtual com.ibm.mq.exits.MQCSP getSecurityParms()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCNO", "getSecurityParms()", "getter", this.securityParms);
			}
			return this.securityParms;
		}

		public virtual void setSecurityParms(com.ibm.mq.exits.MQCSP securityParms)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCNO", "setSecurityParms(MQCSP)", "setter", securityParms);
			}
			this.securityParms = securityParms;
		}


		public virtual MQSCO getSslConfig()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCNO", "getSslConfig()", "getter", this.sslConfig);
			}
			return this.sslConfig;
		}

		public virtual void setSslConfig(MQSCO sslConfig)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCNO", "setSslConfig(MQSCO)", "setter", sslConfig);
			}
			this.sslConfig = sslConfig;
		}


		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCNO", "getVersion()", "getter", Integer.valueOf(version));
			}
			return version;
		}

		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.MQCNO", "setVersion(int)", "setter", Integer.valueOf(version));
			}
			// No range check here. An unsupported value fails later in getSize or
			// getRequiredBufferSize, and is treated as "at least 5" by the version tests in
			// writeToBuffer and readFromBuffer.
			this.version = version;
		}


		public virtual byte[] getConnTag()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "getConnTag()", connTag);
			}
			return connTag;
		}

		public virtual void setConnTag(byte[] connTag)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "setConnTag(byte [ ])", connTag);
			}
			// As with the connection id, 128 bytes go into the existing array instead of replacing
			// the field.
			JmqiTools.byteArrayCopy(connTag, 0, this.connTag, 0, SIZEOF_CONN_TAG);
		}


		public override int writeToTraceBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			// The trace form passes obscure as true, which reaches only the security-parms
			// substructure.
			return writeToBuffer(buffer, offset, true, ptrSize, swap, cp, tls);
		}

		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			return writeToBuffer(buffer, offset, false, ptrSize, swap, cp, tls);
		}

		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			// Never reloads version or options from the buffer. Callers needing those must use the
			// seven-argument overload with readAllFields set to true.
			return readFromBuffer(buffer, offset, false, ptrSize, swap, cp, tls);
		}

		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("options", options);
			// Adds the decoded MQCNO_ flag names next to the raw options value, for readable
			// formatted output.
			string flags = MQConstants.decodeOptions(options, "MQCNO_.*");
			fmt.add("option flags", flags);
			fmt.add("clientConn", clientConn);
			fmt.add("connTag", connTag);
			fmt.add("sslConfig", sslConfig);
			fmt.add("connectionId", connectionId);
			fmt.add("securityParms", securityParms);
		}

		/// <summary>
		/// Runs once per type load and records the sccsid string when tracing is on.
		/// </summary>
		static MQCNO()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.MQCNO", "static", "SCCS id", sccsid);
			}
		}
	}
}
