/*
 * Pairs an InetAddress with a port so RMM can identify a message source, and exposes both through
 * RmmAddressIf. Equality compares the port and the address against any RmmAddressIf, and an object
 * of another type compares unequal because the failed cast is caught.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.impl.multicast
{
	public class RmmAddress : global::java.lang.Object, global::com.ibm.rmm.util.RmmAddressIf
	{
		
		public global::java.net.InetAddress srcip;
		
		public int srcport;
		
		public virtual int getPort()
		{
			return this.srcport;
		}
		
		public virtual global::java.net.InetAddress getInetAddress()
		{
			return this.srcip;
		}
		
		public RmmAddress()
		{
			this.srcip = null;
			this.srcport = 0;
		}
		
		public RmmAddress(global::java.net.InetAddress ia, int i)
		{
			this.srcip = null;
			this.srcport = 0;
			this.srcip = ia;
			this.srcport = i;
		}
		
		public override bool equals(object obj)
		{
			try
			{
				global::com.ibm.rmm.util.RmmAddressIf rmmAddressIf = ((global::com.ibm.rmm.util.RmmAddressIf) obj);
				return rmmAddressIf.getPort() == this.getPort() && rmmAddressIf.getInetAddress().equals(this.getInetAddress());
			}
			catch (global::System.InvalidCastException)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Sums the address hash and the port, so objects with equal addresses and equal ports get
		/// the same hash.
		/// </summary>
		public override int hashCode()
		{
			return this.srcip.hashCode() + this.srcport;
		}
	}
}
