/*
 * Carries the same broker, cell and neighbor fields as BrokerTopology, minus the link bundles, and
 * formats them for debugging in ToString. It has no Equals override, so two instances compare by
 * reference.
 */
using System;

namespace com.ibm.disthub2.spi{
	
	public class TopologyStatus
	{
		/*  This is used to get the internal topology information.
		*/
		
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public long timestamp;
		public System.String myBrokerName;
		public System.String myHostName;
		public int myPort;
		public System.String clientServerCellName;
		public System.String[] cellMembership;
		public Neighbor[] neighbors;
		
		/// <summary> TopologyStatus
		/// Value of timestamp and all arrays are null by default.
		/// </summary>
		public TopologyStatus()
		{
			return ;
		}
		
		/// <summary> Return a string description of the TopologyStatus
		/// suitable for debugging.
		/// </summary>
		/// <returns>Description of the TopologyStatus
		/// </returns>
		public override System.String ToString()
		{
			// Output follows BrokerTopology's layout, such as
			// "<timestamp=...,myBrokerName=b1,...,cellMembership=<c1>,neighbors=<>>", with null
			// and empty arrays both shown as "<>".
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append('<');
			buf.append("timestamp=");
			buf.append(timestamp);
			buf.append(',');
			buf.append("myBrokerName=");
			buf.append(myBrokerName);
			buf.append(',');
			buf.append("myHostName=");
			buf.append(myHostName);
			buf.append(',');
			buf.append("myPort=");
			buf.append(myPort);
			buf.append(',');
			buf.append("clientServerCellName=");
			buf.append(clientServerCellName);
			buf.append(',');
			buf.append("cellMembership=");
			buf.append('<');
			if (cellMembership != null)
			{
				for (int i = 0; i < cellMembership.Length; i++)
				{
					buf.append(cellMembership[i]);
					// A comma follows every element except the last, so three cell names print as
					// "c1,c2,c3".
					if (i < (cellMembership.Length - 1))
						buf.append(',');
				}
			}
			buf.append('>');
			buf.append(',');
			buf.append("neighbors=");
			buf.append('<');
			if (neighbors != null)
			{
				for (int i = 0; i < neighbors.Length; i++)
				{
					// ToString is called on each entry directly, so a null Neighbor in the array
					// throws here.
					buf.append(neighbors[i].ToString());
					if (i < (neighbors.Length - 1))
						buf.append(',');
				}
			}
			buf.append('>');
			// Closes the '<' appended first.
			buf.append('>');
			return buf.toString();
		}
	}
}
