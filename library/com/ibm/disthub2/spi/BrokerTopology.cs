/*
 * Bundles a broker name, host, port, cell names, a LinkBundle array and a Neighbor array as public
 * fields that nothing here validates. ToString renders every field, nested arrays included, as a
 * bracketed debugging string. Equals compares the same fields except timestamp, and hands element
 * comparison to LinkBundle.Equals and Neighbor.Equals.
 */
using System;

namespace com.ibm.disthub2.spi{
	
	public class BrokerTopology
	{
		
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public long timestamp;
		public System.String myBrokerName;
		public System.String myHostName;
		public int myPort;
		public System.String clientServerCellName;
		public System.String[] cellMembership;
		public LinkBundle[] linkBundles;
		public Neighbor[] neighbors;
		
		/// <summary> BrokerTopology
		/// Value of timestamp and all arrays are null by default.
		/// </summary>
		public BrokerTopology()
		{
			return ;
		}
		
		/// <summary> Return a string description of the BrokerTopology
		/// suitable for debugging.
		/// </summary>
		/// <returns>Description of the BrokerTopology
		/// </returns>
		public override System.String ToString()
		{
			// Each array prints as '<', its elements joined by ',', then '>', so a null array and
			// an empty one both print as "<>". For cellMembership {"c1","c2"}, the loop appends
			// "c1", then a comma because 0 < 1, then "c2" with none after it, giving "<c1,c2>".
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
					if (i < (cellMembership.Length - 1))
						buf.append(',');
				}
			}
			buf.append('>');
			buf.append(',');
			buf.append("linkBundles=");
			buf.append('<');
			if (linkBundles != null)
			{
				for (int i = 0; i < linkBundles.Length; i++)
				{
					buf.append(linkBundles[i]);
					if (i < (linkBundles.Length - 1))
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
					// ToString is called directly, so every entry of neighbors must be non-null
					// here, unlike the other two arrays, which pass through append.
					buf.append(neighbors[i].ToString());
					if (i < (neighbors.Length - 1))
						buf.append(',');
				}
			}
			buf.append('>');
			buf.append('>');
			return buf.toString();
		}
		
		/// <summary> Returns true if the specified Object is functionally equal to this
		/// BrokerTopology.  Performs a field-for-field equality test, meaning
		/// that the timestamp is not important.
		/// </summary>
		/// <param name="obj">The object in question.
		/// </param>
		/// <returns>True iff obj is equal to this BrokerTopology.
		/// </returns>
		public override bool Equals(System.Object obj)
		{
			// Any exception inside becomes false: a non-BrokerTopology obj fails the cast, a null
			// obj fails on its first field read, and a null field here facing a non-null one fails
			// in Equals.
			try
			{
				BrokerTopology top = (BrokerTopology) obj;
				
				// The reference test lets two nulls, or the same string, pass without calling
				// Equals.
				if (myBrokerName != top.myBrokerName && !myBrokerName.Equals(top.myBrokerName))
					return false;
				if (myHostName != top.myHostName && !myHostName.Equals(top.myHostName))
					return false;
				if (myPort != top.myPort)
					return false;
				if (clientServerCellName != top.clientServerCellName && !clientServerCellName.Equals(top.clientServerCellName))
					return false;
				// Arrays that are the same reference, or both null, count as equal. Otherwise
				// lengths and then elements are compared in order, and a null array on either side
				// throws and so yields false.
				if (cellMembership != top.cellMembership)
				{
					if (cellMembership.Length != top.cellMembership.Length)
						return false;
					for (int i = 0; i < cellMembership.Length; i++)
					{
						if (cellMembership[i] != top.cellMembership[i] && !cellMembership[i].Equals(top.cellMembership[i]))
							return false;
					}
				}
				if (linkBundles != top.linkBundles)
				{
					if (linkBundles.Length != top.linkBundles.Length)
						return false;
					for (int i = 0; i < linkBundles.Length; i++)
					{
						// Entries are compared with LinkBundle.Equals, which also checks
						// spanningTrees element by element.
						if (linkBundles[i] != top.linkBundles[i] && !linkBundles[i].Equals(top.linkBundles[i]))
							return false;
					}
				}
				if (neighbors != top.neighbors)
				{
					if (neighbors.Length != top.neighbors.Length)
						return false;
					for (int i = 0; i < neighbors.Length; i++)
					{
						if (neighbors[i] != top.neighbors[i] && !neighbors[i].Equals(top.neighbors[i]))
							return false;
					}
				}
				return true;
			}
			catch (System.Exception e)
			{
				return false;
			}
		}
	}
}
