/*
 * Wraps a byte array as an RMM report, and getData returns the same array reference it was given.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.impl.multicast
{
	public class RmmReport : global::java.lang.Object, global::com.ibm.rmm.ifc.channel.ReportIf
	{
		
		public byte[] data;
		
		public RmmReport()
		{
		}
		
		public RmmReport(byte[] barr)
		{
			this.data = barr;
		}
		
		public virtual byte[] getData()
		{
			return this.data;
		}
	}
}
