/*
 * Holds a source IP address and port, and compares them against any RmmAddressIf.
 */
using System;
namespace com.ibm.disthub2.impl.multicast
{
	
	
	/// <summary> To construct a mc receiver.
	/// 
	/// </summary>
	using RmmAddressIf = com.ibm.rmm.util.RmmAddressIf;
    public class PeerId : RmmAddressIf
    {
		public java.net.InetAddress srcip = null;
		public int srcport = 0;
		
		public virtual int getPort()
		{
			return srcport;
		}
		
		public virtual java.net.InetAddress getInetAddress()
		{
			return srcip;
		}
		
		public PeerId()
		{
			srcip = null;
			srcport = 0;
		}
		
		public PeerId(java.net.InetAddress ia, int i)
		{
			srcip = null;
			srcport = 0;
			srcip = ia;
			srcport = i;
		}
		/// <summary>
		/// Matches any RmmAddressIf implementation with the same port and address. Other types fail
		/// the cast and give false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			if (obj == null)
				return false;
			try
			{
				RmmAddressIf rai = (RmmAddressIf) obj;
				return rai.getPort() == getPort() && rai.getInetAddress().equals(getInetAddress());
			}
			catch (System.InvalidCastException e)
			{
			}
			return false;
		}
		
		public override System.String ToString()
		{
			return new System.Text.StringBuilder(srcip.ToString()).Append(":").Append(srcport).ToString();
		}
		
		public override int GetHashCode()
		{
			// Sums the address hash and the port, so PeerIds that are equal under Equals get the
			// same hash.
			return srcip.GetHashCode() + srcport;
		}
    }
}
