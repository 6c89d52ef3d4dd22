/*
 * Lets callers walk a CCDT's channel list as MQCD objects by unwrapping each MQCDWrapper from the
 * underlying iterator.
 */
using com.ibm.mq.exits;
using java.lang;
using java.util;
namespace com.ibm.mq.jmqi.system.@internal
{
	internal sealed class ChannelDefinitionIterator : Object, Iterator
	{
		internal Iterator inner;

		internal CCDT ccdtOwner;

		internal ChannelDefinitionIterator(CCDT owner)
			: base()
		{
			ccdtOwner = owner;
			inner = CCDT.accessChannels(ccdtOwner).iterator();
		}

		public MQCD next()
		{
			// Fails with a cast error if the collection holds anything other than an MQCDWrapper.
			return ((MQCDWrapper)inner.next()).mqcd;
		}

		public bool hasNext()
		{
			return inner.hasNext();
		}

		public void remove()
		{
			// Removal is refused, so the CCDT's channel list cannot be changed through this
			// iterator.
			throw new UnsupportedOperationException();
		}

		object Iterator.next()
		{
			return next();
		}
	}
}
