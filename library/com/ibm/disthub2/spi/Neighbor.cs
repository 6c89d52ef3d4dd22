using System;

namespace com.ibm.disthub2.spi{
	
	/// <summary>
	/// One directly connected broker as it is listed in a topology.
	/// </summary>
	public class Neighbor
	{
		
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public System.String brokerName;
		public System.String hostName;
		public int port;
		public System.String[] cellMembership;
		
		/// <summary> Return a string description of the Neighbor
		/// suitable for debugging.
		/// </summary>
		/// <returns>Description of the Neighbor
		/// </returns>
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append('<');
			buf.append("brokerName=");
			buf.append(brokerName);
			buf.append(',');
			buf.append("hostName=");
			buf.append(hostName);
			buf.append(',');
			buf.append("port=");
			buf.append(port);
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
			buf.append('>');
			return buf.toString();
		}
		
		/// <summary> Returns true if the specified Object is functionally
		/// equal to this Neighbor.  Performs a field-for-field
		/// equality test.
		///
		/// </summary>
		/// <param name="obj">   The object in question.
		/// </param>
		/// <returns>   True iff obj is equal to this Neighbor.
		/// </returns>
		public override bool Equals(System.Object obj)
		{
			try
			{
				// A non-Neighbor or null obj fails the cast or dereference and the catch returns
				// false.
				Neighbor nbr = (Neighbor) obj;
				
				// Two null names count as equal through the reference test; if only this side is
				// null, Equals throws and the method returns false.
				if (brokerName != nbr.brokerName && !brokerName.Equals(nbr.brokerName))
					return false;
				if (hostName != nbr.hostName && !hostName.Equals(nbr.hostName))
					return false;
				if (port != nbr.port)
					return false;
				// Same reference, including both null, counts as equal; if only one side is null,
				// the catch returns false.
				if (cellMembership != nbr.cellMembership)
				{
					if (cellMembership.Length != nbr.cellMembership.Length)
						return false;
					for (int i = 0; i < cellMembership.Length; i++)
					{
						if (cellMembership[i] != nbr.cellMembership[i] && !cellMembership[i].Equals(nbr.cellMembership[i]))
							return false;
					}
				}
				// Equals is overridden without GetHashCode, so equal neighbours can hash
				// differently.
				return true;
			}
			catch (System.Exception e)
			{
				return false;
			}
		}
	}
}
