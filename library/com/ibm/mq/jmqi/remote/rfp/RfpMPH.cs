using System;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.system.zrfp;
using com.ibm.mq.jmqi.remote.rfp;

namespace com.ibm.mq.jmqi.remote.rfp
{


	/// <summary>
	/// Major structure class for MPH (in RFP).
	/// 
	/// *    
	/// *  typedef struct tagMQRFHVER1 {
	/// *      MQCHAR4  StrucId;            /± Structure identifier ±/
	/// *      MQLONG   Version;            /± Version ±/
	/// *      MQLONG   StrucLength;        /± Total length of MQRFH structure and NameValueString +
	/// *                                      padding ±/
	/// *  } MQRFH;
	/// 
	/// </summary>
	public class RfpMPH : RfpStructure
	{

		/// <summary>
		/// Constants
		/// </summary>
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpMPH.java";

		/// <summary>
		/// The trailing space pads the identifier to the four bytes given by SIZEOF_STRUCID.
		/// </summary>
		private const System.String rfpMPH_ID = "MPH ";

		// Structure ID
		private const int rfpMPH_VERSION_1 = 1;

		/// <summary>
		/// Structure lengths
		/// </summary>
		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		/// <summary>
		/// These three sizes add up to the 12-byte fixed header used by getHeaderSizeV1,
		/// writeToBuffer and the check in readFromBuffer.
		/// </summary>
		private const int SIZEOF_LENGTH = 4;

		/// <summary>
		/// The version of the Rfp structure </summary>
		private int version;

		/// <summary>
		/// The length (in bytes) of the NameValueString </summary>
		private int length;

		/// <summary>
		/// The set of Triplets that constitute the NameValueString. </summary>
		private Triplet[] triplets;
		static RfpMPH()
		{
			// The base class statics must be ready before this class traces or is used.
			RfpStructure.EnsureStructureInitialized();
			if (Trace.isOn)
			{
			  Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpMPH", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Ensures the static state of this class is initialized.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// Construct a (V1) MPH structure from a pre-existing buffer.
		/// </summary>
		/// <param name="env"> The execution environment.
		/// </param>
		/// <param name="buffer">  Buffer to store RF properties into -  byte array.
		/// </param>
		/// <param name="offset">  Specifies the point in the storage buffer at which RF properties start.
		/// </param>
		public RfpMPH(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
			// A new structure starts at version 1 whatever the buffer holds. readFromBuffer
			// replaces this with the version found on the wire.
			version = rfpMPH_VERSION_1;
		}


		/// <summary>
		/// Set the set of Triplets for this RF
		/// </summary>
		/// <param name="Triplets"> triplets
		/// </param>
		public virtual void setTriplets(Triplet[] triplets)
		{
			if (Trace.isOn)
			{
			  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "setTriplets(Triplet [ ])", "setter", triplets);
			}
			// The array is stored by reference, so later changes to its elements by the caller
			// show up in the next write.
			this.triplets = triplets;
		}

		/// <summary>
		/// Getter for version
		/// </summary>
		/// <returns> The version of this MPH.
		///  </returns>
		public virtual int getVersion()
		{
			if (Trace.isOn)
			{
			  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "getVersion()", "getter", new int?(version));
			}

			return version;
		}

		/// <summary>
		/// Setter for version.
		/// </summary>
		public virtual void setVersion(int version)
		{
			if (Trace.isOn)
			{
			  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "setVersion(int)", "setter", new int?(version));
			}
			this.version = version;
		}

		/// <summary>
		/// Getter for length
		/// </summary>
		/// <returns> The length of this Rfp.
		///  </returns>
		public virtual int getLength()
		{
			if (Trace.isOn)
			{
			  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "getLength()", "getter", new int?(length));
			}

			return length;
		}

		/// <summary>
		/// Setter for length.
		/// </summary>
		public virtual void setLength(int length)
		{
			if (Trace.isOn)
			{
			  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "setLength(int)", "setter", new int?(length));
			}
			this.length = length;
		}

		/// <summary>
		/// Getter for Triplets
		/// </summary>
		/// <returns> The Triplets contained within this Rfp.
		///  </returns>
		public virtual Triplet[] getTriplets()
		{
			if (Trace.isOn)
			{
			  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "getTriplets()", "getter", triplets);
			}
			return triplets;
		}

		/// <summary>
		/// Write this MPH structure into a buffer using the supplied pointer
		/// size, extract the triplets and write them out using an instance
		/// of our SendZRFP klazz.
		/// </summary>
		/// <param name="ptrSize"> </param>
		/// <param name="swap"> </param>
		/// <param name="cp"> </param>
		/// <param name="tls">  the thread-local storage.
		///  </param>
		/// <returns>  the new offset into the buffer. </returns>
		/// <exception cref="com.ibm.mq.jmqi.JmqiException"> if it was not possible to
		///  write the parameter header into the buffer. </exception>
		public virtual int writeToBuffer(int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{

			bool swap_bool = swap;

			if (Trace.isOn)
			{
			  Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "writeToBuffer(int,boolean,JmqiCodepage,JmqiTls)", new object[]{ new int?(ptrSize), new bool?(swap_bool), cp, tls});
			}
			// The inherited offset is never advanced. Repeated calls read or write the same
			// position, and the caller has to use the returned offset to move past this structure.
			int localOffset = offset;

			// if triplets is null, just throw an exception
			if (triplets == null)
			{
				// This throws before anything is written, so a null triplet array leaves the
				// buffer unchanged. An empty array is not rejected here.
				JmqiException jmqie = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,                 com.ibm.mq.constants.CMQC.MQCC_FAILED,                 6108, null);
			  if (Trace.isOn)
			  {
				Trace.throwing(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "writeToBuffer(int,boolean,JmqiCodepage,JmqiTls)", jmqie);
			  }
				throw jmqie;
			  }
			  // Get an instance of our RFP helper klazz
			  SendZRFP.EmptyStaticInit();
			  // The helper is created only after the null check, so a failed write does no helper
			  // work.
			  SendZRFP zrfp = new SendZRFP(env, tls);

			// Overlay ID at offset
			dc.writeMQField(rfpMPH_ID, buffer, localOffset, SIZEOF_STRUCID, cp, tls);
			localOffset = localOffset + SIZEOF_STRUCID;

			// Overlay Version at offset
			dc.writeI32(version, buffer, localOffset, swap_bool);
			localOffset = localOffset + SIZEOF_VERSION;

			// Save the offset of the StrucLength field
			int offset_of_StrucLength = localOffset;

			// Overlay length at offset
			//
			// We cannot have a final value for length until we
			// have the length of the triplets. We will come back
			// and write the final length value later after the
			// Triplets array has been scanned.
			int temp_length = -1;
			// The final length depends on how many bytes the triplets take, so -1 only reserves
			// the four bytes here. The real value is written back at offset_of_StrucLength once
			// the triplets are written. Until then the buffer holds a header that claims a
			// negative length.
			dc.writeI32(temp_length, buffer, localOffset, swap_bool);
			localOffset = localOffset + SIZEOF_LENGTH;


			// Invoke the RFP helper class to write all the triplets
			localOffset = zrfp.writeToBuffer(buffer, localOffset, triplets);

			// Determine the actual length of the tripets so that we can set the
			// final value for the MPH length. Of course, the mph itself must be
			// accounted for.
			int length_of_triplets = zrfp.getStructLength();
			// The stored length covers the 12-byte header plus the triplet bytes. For example,
			// triplets taking 40 bytes give 4 + 4 + 4 + 40 = 52. This also updates the length
			// field, so getLength reflects the last write.
			length = SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_LENGTH + length_of_triplets;

			// Write the length of the RF header structure itself
			dc.writeI32(length, buffer, offset_of_StrucLength, swap_bool);

			if (Trace.isOn)
			{
			  Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "writeToBuffer(int,boolean,JmqiCodepage,JmqiTls)", new int?(localOffset));
			}

			// return the offset within the buffer
			return localOffset;

		}

		/// <summary>
		/// Get the length of the whole RFP - MPH including the triplets.
		/// </summary>
		/// <param name="ptrSize"> </param>
		/// <param name="swap"> </param>
		/// <param name="cp"> </param>
		/// <param name="tls">  the thread-local storage.
		///  </param>
		/// <returns>  length </returns>
		/// <exception cref="com.ibm.mq.jmqi.JmqiException"> if it was not possible to
		///  parse the parameters from the buffer.
		///  </exception>
		public virtual int getMPHLength(int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			int localOffset = offset;

			// The buffer starts with 'MPH ' - check it
			System.String s = dc.readMQField(buffer, localOffset, SIZEOF_STRUCID, cp, tls);
		  // For System.String, != compares the characters, not the references. The field must read
		  // back as exactly "MPH ", including the trailing space.
		  if (s != RfpMPH.rfpMPH_ID)
		  {
			JmqiException jmqie = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,               com.ibm.mq.constants.CMQC.MQCC_FAILED,               6107, null);
			throw jmqie;
		  }
		  localOffset = localOffset + SIZEOF_STRUCID;

		  // Version
		  localOffset = localOffset + SIZEOF_VERSION;

		  // Now we get the length from the RFP buffer
		  length = dc.readI32(buffer, localOffset, swap);
		  // This reads only the identifier and the length. The version bytes are skipped, not
		  // read, and the version field keeps its current value. The length field is overwritten
		  // as a side effect.
		  return length;
		}

		/// <summary>
		/// Read all the information from a buffer into the structure.
		/// </summary>
		/// <param name="ptrSize"> </param>
		/// <param name="swap"> </param>
		/// <param name="cp"> </param>
		/// <param name="tls">  the thread-local storage.
		///  </param>
		/// <returns>  the new offset into the buffer. </returns>
		/// <exception cref="com.ibm.mq.jmqi.JmqiException">
		///  if it was not possible
		///  to parse the parameters from the buffer. </exception>
		public virtual int readFromBuffer(int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{

			bool swap_bool = swap;

			if (Trace.isOn)
			{
			  Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "readFromBuffer(int,boolean,JmqiCodepage,JmqiTls)", new object[]{ new int?(ptrSize), new bool?(swap_bool), cp, tls});
			}
			int localOffset = offset;

			// Create our RFP processing klazz
			ReceiveZRFP.InitializeStatics();
			// A new helper is created on each read, so triplets from an earlier read are not
			// carried over.
			ReceiveZRFP zrfp = new ReceiveZRFP(env, tls);

			// The buffer starts with 'MPH ' - check it
			System.String s = dc.readMQField(buffer, localOffset, SIZEOF_STRUCID, cp, tls);
		  // The identifier is checked before the version or length are read, so a buffer that does
		  // not hold an MPH fails with 6107 without changing version or length.
		  if (s != rfpMPH_ID)
		  {
			JmqiException jmqie = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,               com.ibm.mq.constants.CMQC.MQCC_FAILED,               6107, null);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "readFromBuffer(int,boolean,JmqiCodepage,JmqiTls)", jmqie, 1);
			}
			throw jmqie;
		  }
		  localOffset = localOffset + SIZEOF_STRUCID;

		  // Version
		  version = dc.readI32(buffer, localOffset, swap_bool);
		  localOffset = localOffset + SIZEOF_VERSION;

		  // Length
		  length = dc.readI32(buffer, localOffset, swap_bool);
		  localOffset = localOffset + SIZEOF_LENGTH;

		  // Check some crude boundaries
		  int nvLength = length - 12; // minus the length of the header structure
		  if (nvLength < 0)
		  {
			JmqiException jmqie = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null,               com.ibm.mq.constants.CMQC.MQCC_FAILED,               2005, null);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "readFromBuffer(int,boolean,JmqiCodepage,JmqiTls)", jmqie, 2);
			}
			throw jmqie;
		  }

		  // Now get the triplets
		  localOffset = zrfp.readFromBuffer(buffer, localOffset);
		  // This replaces any triplets set earlier with the ones just parsed. The returned offset
		  // comes from the helper's parse, not from the header length field.
		  triplets = zrfp.getTriplets();

		  if (Trace.isOn)
		  {
			Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "readFromBuffer(int,boolean,JmqiCodepage,JmqiTls)", new int?(localOffset));
		  }
		  return localOffset;


		}

		/// <summary>
		/// Gets the total length of the MPH header structure, without
		/// the Triplets that make up the NVString.
		/// </summary>
		/// <returns> The total MPH header length (without Triplets) </returns>
		public virtual int getHeaderSizeV1()
		{
			// This is always 12 for version 1. It does not depend on the version field or on the
			// triplets.
			int size = SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_LENGTH;
			if (Trace.isOn)
			{
			  Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMPH", "getHeaderSizeV1()", "getter", new int?(size));
			}

			return size;
		}
	}

}
