/*
 * Declares entry-point calls that register, change and delete schemas, each added or changed with
 * a name, an int type and a class name. Add and change may throw IllegalStateException or
 * IllegalParameterException.
 */
using ikvm.@internal;

namespace com.ibm.disthub2.spi
{
	[global::IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.EntryPoint"})]
	public interface SchemaLoaderEntryPoint : EntryPoint
	{
		// The three type codes are 0, 1 and 2, ints like the schemaType parameter of addSchema;
		// __Fields repeats them.
		new const int GENERIC_SCHEMA = 0;
		
		new const int PROPERTY_SCHEMA = 1;
		
		new const int NONJMS_SCHEMA = 2;

		
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.IllegalStateException","com.ibm.disthub2.spi.IllegalParameterException"})]
		void addSchema(string schemaName, int schemaType, string schemaClassName);
		
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.IllegalStateException","com.ibm.disthub2.spi.IllegalParameterException"})]
		void changeSchema(string schemaName, int schemaType, string schemaClassName);
		
		void deleteSchema(string schemaClassName);
		
		void deleteAllSchemas();

		
		[global::IKVM.Attributes.HideFromJava]
		static class __Fields
		{
			public const int GENERIC_SCHEMA = 0;

			public const int PROPERTY_SCHEMA = 1;

			public const int NONJMS_SCHEMA = 2;
		}
	}
}
