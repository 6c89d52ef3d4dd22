/*
 * An EntryPoint for acceptors: createAcceptor builds one from two strings, an int and an
 * Authentication, existsAcceptor tests for one, and removeAcceptor deletes one. Parameters are set
 * either one value at a time or as a whole java.util.Properties, with or without an extra bool.
 * They are read back as a single string or as a Properties. Every method except existsAcceptor may
 * throw IllegalParameterException.
 */
namespace com.ibm.disthub2.spi
{
	[IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.EntryPoint"
	})]
	public interface AcceptorEntryPoint : com.ibm.disthub2.spi.EntryPoint
	{
		// The only method here that also declares ServiceStartupException.
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.IllegalParameterException",
			"com.ibm.disthub2.spi.ServiceStartupException"
		})]
		void createAcceptor(string str1, string str2, int i, com.ibm.disthub2.spi.Authentication a);
		bool existsAcceptor(string str);
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.IllegalParameterException"
		})]
		void removeAcceptor(string str);
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.IllegalParameterException"
		})]
		void setParameter(string str1, string str2, string str3, bool b);
		// The same three strings as the overload above, without the bool.
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.IllegalParameterException"
		})]
		void setParameter(string str1, string str2, string str3);
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.IllegalParameterException"
		})]
		void setParameter(string str, java.util.Properties p, bool b);
		// The Properties form, without the bool.
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.IllegalParameterException"
		})]
		void setParameter(string str, java.util.Properties p);
		// Two strings return one string value, while the single-string overload below returns a
		// whole Properties.
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.IllegalParameterException"
		})]
		string getParameter(string str1, string str2);
		[IKVM.Attributes.ThrowsAttribute(new string[] {
			"com.ibm.disthub2.spi.IllegalParameterException"
		})]
		java.util.Properties getParameter(string str);
	}
}
