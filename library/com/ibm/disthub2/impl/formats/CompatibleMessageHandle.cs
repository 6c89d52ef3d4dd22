/*
 * Presents a message handle through a compatibility map and flat schema, which go to the base
 * class with the handle. Every message-level call is delegated to the base's encoding field, cast
 * to MessageHandle, so that field must hold a MessageHandle.
 */
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.client;

namespace com.ibm.disthub2.impl.formats
{
	public sealed class CompatibleMessageHandle : CompatibleMessageDataHandle, MessageHandle
	{
		public CompatibleMessageHandle(CompatibilityMap cm, MessageHandle mh, FlatSchema fs): base((cm), (mh), (fs))
		{
		}

		public MessageHandle duplicate()
		{
			// Only the inner handle is duplicated; the same map and schema objects are passed on,
			// so the copy shares them with this instance.
			return new CompatibleMessageHandle(this.map, ((MessageHandle)this.encoding).duplicate(), this.schema);
		}

		public short getInterpreterId()
		{
			return ((MessageHandle)this.encoding).getInterpreterId();
		}

		public Schema[] getSchemata()
		{
			return ((MessageHandle)this.encoding).getSchemata();
		}

		public bool changed()
		{
			return ((MessageHandle)this.encoding).changed();
		}

		public int getEncodedLength(MessageEncrypter me)
		{
			return ((MessageHandle)this.encoding).getEncodedLength(me);
		}

		public int toByteArray(byte[] barr, int i1, int i2, MessageEncrypter me)
		{
			return ((MessageHandle)this.encoding).toByteArray(barr, i1, i2, me);
		}
	}
}
