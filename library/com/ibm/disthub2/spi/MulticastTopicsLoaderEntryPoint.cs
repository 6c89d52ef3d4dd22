/*
 * Declares entry-point calls that add, change and delete multicast topics. Add and change are each
 * offered both as separate fields and as one MulticastTopic object, and either form may throw
 * IllegalStateException or IllegalParameterException; the deletes declare neither.
 */
using ikvm.@internal;

namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.EntryPoint"})]
	public interface MulticastTopicsLoaderEntryPoint : EntryPoint
	{
		// ACCEPT, REJECT and REVERT are 0, 1 and 2. No method of this interface takes or returns
		// them, and __Fields repeats them.
		new const int ACCEPT = 0;
		
		new const int REJECT = 1;
		
		new const int REVERT = 2;

		
		// The three flags are independent booleans, so the signature lets any combination be
		// passed.
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.IllegalStateException","com.ibm.disthub2.spi.IllegalParameterException"})]
		void addMulticastTopic(string multicastTopic, string displayName, bool isMulticastTopic, bool isPersistent, bool isStatic);
		
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.IllegalStateException","com.ibm.disthub2.spi.IllegalParameterException"})]
		void addMulticastTopic(com.ibm.disthub2.impl.multicast.MulticastTopic mt);
		
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.IllegalStateException","com.ibm.disthub2.spi.IllegalParameterException"})]
		void changeMulticastTopic(string multicastTopic, string displayName, bool isMulticastTopic, bool isPersistent, bool isStatic);
		
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.IllegalStateException","com.ibm.disthub2.spi.IllegalParameterException"})]
		void changeMulticastTopic(com.ibm.disthub2.impl.multicast.MulticastTopic mt);
		
		void deleteMulticastTopic(string multicastTopic);
		
		void deleteAllMulticastTopics();

		
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int ACCEPT = 0;

			public const int REJECT = 1;

			public const int REVERT = 2;
		}
	}
}
