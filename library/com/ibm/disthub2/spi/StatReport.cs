using System;

namespace com.ibm.disthub2.spi{
	
	/// <summary>
	/// A Properties table keyed by the STAT_ names below. Values are whatever the filler stores; a
	/// fresh report holds empty strings.
	/// </summary>
	[Serializable]
	public class StatReport:java.util.Properties
	{
		/*	This class provides the statistics keys.
		* Another class provides a namespace for broker attributes.
		* Another class provides a namespace for broker operations.
		*/
		
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String STAT_TIMESTAMP = "STAT_TIMESTAMP";
		public const System.String STAT_N_CLIENTS = "STAT_N_CLIENTS";
		public const System.String STAT_N_BROKERS = "STAT_N_BROKERS";
		public const System.String STAT_N_SUBS = "STAT_N_SUBS";
		
		// the following are sums of the c and the b counts
		public const System.String STAT_C_BYTESQUEUED = "STAT_C_BYTESQUEUED";
		public const System.String STAT_C_MSGSSENT = "STAT_C_MSGSSENT";
		public const System.String STAT_C_BYTESSENT = "STAT_C_BYTESSENT";
		public const System.String STAT_C_BYTESCUTTHRU = "STAT_C_BYTESCUTTHRU";
		public const System.String STAT_C_MSGSRCVD = "STAT_C_MSGSRCVD";
		public const System.String STAT_C_BYTESRCVD = "STAT_C_BYTESRCVD";
		public const System.String STAT_C_MSGSDROPPED = "STAT_C_MSGSDROPPED";
		public const System.String STAT_C_BYTESDROPPED = "STAT_C_BYTESDROPPED";
		public const System.String STAT_B_BYTESQUEUED = "STAT_B_BYTESQUEUED";
		public const System.String STAT_B_MSGSSENT = "STAT_B_MSGSSENT";
		public const System.String STAT_B_BYTESSENT = "STAT_B_BYTESSENT";
		public const System.String STAT_B_BYTESCUTTHRU = "STAT_B_BYTESCUTTHRU";
		public const System.String STAT_B_MSGSRCVD = "STAT_B_MSGSRCVD";
		public const System.String STAT_B_BYTESRCVD = "STAT_B_BYTESRCVD";
		public const System.String STAT_B_MSGSDROPPED = "STAT_B_MSGSDROPPED";
		public const System.String STAT_B_BYTESDROPPED = "STAT_B_BYTESDROPPED";
		
		// attempt to get true memory stats.
		public const System.String STAT_FREEMEMORY = "STAT_FREEMEMORY";
		
		// add some more generic stats.
		public const System.String STAT_NBIO_0_CALLS = "STAT_NBIO_0_CALLS";
		public const System.String STAT_NBIO_0_FDS = "STAT_NBIO_0_FDS";
		public const System.String STAT_NBIO_0_EVENTS = "STAT_NBIO_0_EVENTS";
		public const System.String STAT_NBIO_1_CALLS = "STAT_NBIO_1_CALLS";
		public const System.String STAT_NBIO_1_FDS = "STAT_NBIO_1_FDS";
		public const System.String STAT_NBIO_1_EVENTS = "STAT_NBIO_1_EVENTS";
		public const System.String STAT_AMPPOOLSIZE = "STAT_AMPPOOLSIZE";
		
		public const System.String STAT_B_NAME = "STAT_B_NAME";
		
		public const System.String STAT_C_DISCMSGSDROPPED = "STAT_C_DISCMSGSDROPPED";
		public const System.String STAT_C_DISCBYTESDROPPED = "STAT_C_DISCBYTESDROPPED";
		
		public const System.String STAT_B_DISCMSGSDROPPED = "STAT_B_DISCMSGSDROPPED";
		public const System.String STAT_B_DISCBYTESDROPPED = "STAT_B_DISCBYTESDROPPED";
		
		// Multicast stats.
		
		public const System.String STAT_GD_V_MSGSRCVD = "STAT_GD_V_MSGSRCVD";
		public const System.String STAT_GD_V_MSGSSENT = "STAT_GD_V_MSGSSENT";
		
		public const System.String STAT_GD_CURIOUSV_MSGSRCVD = "STAT_GD_CURIOUSV_MSGSRCVD";
		public const System.String STAT_GD_CURIOUSV_MSGSSENT = "STAT_GD_CURIOUSV_MSGSSENT";
		
		public const System.String STAT_GD_FORCEV_MSGSRCVD = "STAT_GD_FORCEV_MSGSRCVD";
		public const System.String STAT_GD_FORCEV_MSGSSENT = "STAT_GD_FORCEV_MSGSSENT";
		
		public const System.String STAT_GD_ACK_MSGSRCVD = "STAT_GD_ACK_MSGSRCVD";
		public const System.String STAT_GD_ACK_MSGSSENT = "STAT_GD_ACK_MSGSSENT";
		
		public const System.String STAT_GD_NACK_MSGSRCVD = "STAT_GD_NACK_MSGSRCVD";
		public const System.String STAT_GD_NACK_MSGSSENT = "STAT_GD_NACK_MSGSSENT";
		public const System.String STAT_GD_NACK_TICKSRCVD = "STAT_GD_NACK_TICKSRCVD";
		public const System.String STAT_GD_NACK_TICKSSENT = "STAT_GD_NACK_TICKSSENT";
		
		public const System.String STAT_GD_GCT_EXPIRY = "STAT_GD_GCT_EXPIRY";
		public const System.String STAT_GD_NRT_EXPIRY = "STAT_GD_NRT_EXPIRY";
		public const System.String STAT_GD_DCT_EXPIRY = "STAT_GD_DCT_EXPIRY";
		public const System.String STAT_GD_NPT_EXPIRY = "STAT_GD_NPT_EXPIRY";
		
		public const System.String STAT_GD_NACK_CONSOLIDATED = "STAT_GD_NACK_CONSOLIDATED";
		public const System.String STAT_GD_MSG_IGNORED = "STAT_GD_MSG_IGNORED";
		
		public const System.String STAT_GD_PUBEND_NACK_MSGSSENT = "STAT_GD_PUBEND_NACK_MSGSSENT";
		public const System.String STAT_GD_PUBEND_NACK_MSGSFROMDISK = "STAT_GD_PUBEND_NACK_MSGSFROMDISK";
		
		public const System.String STAT_GD_LOCKWAITING = "STAT_GD_LOCKWAITING";
		public const System.String STAT_GD_EDGE_NACK_TIMER_EXPIRY = "STAT_GD_EDGE_NACK_TIMER_EXPIRY";
		public const System.String STAT_GD_NRT = "STAT_GD_NRT";
		public const System.String STAT_GD_EDGE_V_MSG_REPEATED = "STAT_GD_EDGE_V_MSG_REPEATED";
		
		public const System.String STAT_DMS_D_TICKNACKSSENT = "STAT_DMS_D_TICKNACKSSENT";
		public const System.String STAT_DMS_Q_TICKNACKSSENT = "STAT_DMS_Q_TICKNACKSSENT";
		
		/// <summary>
		/// Held as Object so this type does not have to expose the multicast type in its signature;
		/// the setter checks the array type.
		/// </summary>
		private System.Object multicastStatistics;
		
		/// <summary>
		/// Separate bit flags, so they can be combined with OR; for example DYNSTATS_MEMORY |
		/// DYNSTATS_GD is 0x09.
		/// </summary>
		public const int DYNSTATS_MEMORY = 0x01;
		public const int DYNSTATS_NBIO = 0x02;
		public const int DYNSTATS_AMPPOOLSIZE = 0x04;
		public const int DYNSTATS_GD = 0x08;
		
		/// <summary> Returns the multicast statistics. This method returns an Object for layering purposes. The
		/// object returned is actually a MulticastStatsSample[].
		/// </summary>
		/// <returns> A MulticastStatistics object array containing the multicast statistics.
		/// </returns>
		
		public virtual System.Object getMulticastStatistics()
		{
			return multicastStatistics;
		}
		
		/// <summary> Sets the multicast statistics. This method accepts an Object for layering purposes. The
		/// object passed must be be a MulticastStatsSample[].
		/// </summary>
		/// <param name="mssarr">A MulticastStatsSample[] to set in the statistics.
		/// </param>
		public virtual void setMulticastStatistics(System.Object mssarr)
		{
			// The cast throws InvalidCastException for anything other than a
			// MulticastStatsSample[], before the field is changed. A null argument passes the cast
			// and clears the field.
			com.ibm.disthub2.impl.multicast.server.MulticastStatsSample[] m = (com.ibm.disthub2.impl.multicast.server.MulticastStatsSample[]) mssarr;
			multicastStatistics = mssarr;
		}
		
		/// <summary> StatReport
		///
		/// </summary>
		public StatReport(System.String[] strarr)
		{
			if (strarr != null)
			{
				for (int i = 0; i < strarr.Length; i++)
					this.put(strarr[i], "");
			}
		}
		
		/// <summary> Return the contents of the StatReport
		/// in a human-readable form.
		/// </summary>
		/// <returns>String containing the keys and their values.
		/// </returns>
		public override System.String toString()
		{
			// Key order follows the hash table's enumeration, not insertion order, so output order
			// is not stable.
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			java.util.Enumeration e = keys();
			while (e.hasMoreElements())
			{
				System.Object key = e.nextElement();
				System.Object value = this.get(key);
				buf.append(key);
				buf.append("=");
				buf.append(value);
				if (e.hasMoreElements())
					buf.append(",");
			}
			return buf.toString();
		}
	}
}
