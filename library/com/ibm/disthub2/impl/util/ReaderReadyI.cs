/*
 * A callback with one method, readyToRead, which may throw any java.lang.Exception.
 */
using System;

namespace com.ibm.disthub2.impl.util
{
	public interface ReaderReadyI
	{
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.lang.Exception"
		})]
		void readyToRead();
	}
}
