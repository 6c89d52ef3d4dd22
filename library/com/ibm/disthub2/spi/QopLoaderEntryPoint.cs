/*
 * Declares entry-point calls that map topic filters to a byte qop level through add, change and
 * delete, with getRequiredQop reading back the level for a topic.
 */
using ikvm.@internal;

namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.EntryPoint"})]
	public interface QopLoaderEntryPoint : EntryPoint
	{
		// In binary the levels are 0, 1, 10, 110 and 1110. So the CINTEGRITY bit lies within
		// MINTEGRITY, and both lie within PRIVACY, while NONE shares no bit with any of them.
		new const byte SA_UNDEFINED = 0;
		
		new const byte SA_NONE = 1;
		
		new const byte SA_CINTEGRITY = 2;
		
		new const byte SA_MINTEGRITY = 6;
		
		new const byte SA_PRIVACY = 14;

		
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.IllegalStateException","com.ibm.disthub2.spi.IllegalParameterException"})]
		void addQop(string filter, byte qopLevel);
		
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.IllegalStateException","com.ibm.disthub2.spi.IllegalParameterException"})]
		void changeQop(string filter, byte qopLevel);
		
		void deleteQop(string filter);
		
		void deleteAllQops();
		
		byte getRequiredQop(string topic);

		
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const byte SA_UNDEFINED = 0;

			public const byte SA_NONE = 1;

			public const byte SA_CINTEGRITY = 2;

			public const byte SA_MINTEGRITY = 6;

			public const byte SA_PRIVACY = 14;
		}
	}
}
