namespace com.ibm.msg.client.commonservices.j2se.propertystore
{
	/// <summary>
	/// The property store of this common-services implementation: registered properties read from
	/// set values, system properties (read under a privileged action), added properties files and
	/// the registered defaults.
	/// </summary>
	public class PropertyStoreImpl : com.ibm.msg.client.commonservices.propertystore.PIPropertyStore
	{
		public PropertyStoreImpl()
		{
		}

		/// <summary>Called from subclasses' static initializers so that this class is initialized first.</summary>
		internal static void btp()
		{
		}

		protected internal override string readSystemProperty(string name)
		{
			return (string)java.security.AccessController.doPrivileged(new SystemPropertyAction(this, name));
		}
	}
}
