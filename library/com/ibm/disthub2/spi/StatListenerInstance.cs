/*
 * Pairs a StatListener with a StatReport template and a long interval, all read back through
 * getters.
 */
using System;

namespace com.ibm.disthub2.spi{
	
	public class StatListenerInstance
	{
		
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		protected internal StatListener caller;
		protected internal StatReport template;
		protected internal long interval;
		
		public StatListenerInstance(StatListener sl, StatReport sr, long l)
		{
			caller = sl;
			// Keeps the object returned by sr.clone() rather than sr itself; a null sr throws
			// here.
			template = (StatReport) sr.clone();
			interval = l;
			return ;
		}
		
		/// <returns> the caller
		/// </returns>
		public virtual StatListener getCaller()
		{
			return caller;
		}
		
		/// <returns> the template
		/// </returns>
		public virtual StatReport getTemplate()
		{
			// Returns a fresh clone on every call and never the stored template itself.
			return (StatReport) template.clone();
		}
		
		/// <returns> the interval
		/// </returns>
		public virtual long getInterval()
		{
			return interval;
		}
	}
}
