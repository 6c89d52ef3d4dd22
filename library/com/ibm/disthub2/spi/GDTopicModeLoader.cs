/*
 * Defines three topic mode codes, 1, 2 and 3, on a Service interface that declares no methods;
 * __Fields repeats the same values.
 */
namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.Service"})]
	public interface GDTopicModeLoader : Service
	{
		new const int UnloggedTopicMode = 1;
		
		new const int PublisherControlledTopicMode = 2;
		
		new const int LoggedTopicMode = 3;

		
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int UnloggedTopicMode = 1;

			public const int PublisherControlledTopicMode = 2;

			public const int LoggedTopicMode = 3;
		}
	}
}
