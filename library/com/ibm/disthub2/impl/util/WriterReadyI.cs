/*
 * A callback with one method, readyToWrite, which may throw any java.lang.Exception.
 */
using System;

namespace com.ibm.disthub2.impl.util
{
	public interface WriterReadyI
	{
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.lang.Exception"
		})]
		void readyToWrite();
	}
}
