/*
 * Returns the whole system property set when the security check allows it. Otherwise it reads four
 * single properties into static fields of PropertyStore and returns the AccessControlException
 * instead. The caller gets either a Properties object or an AccessControlException and must tell
 * them apart by type.
 */
namespace com.ibm.msg.client.commonservices.propertystore
{
	
	using Properties = java.util.Properties;
	
	/// <summary> Set some System properties into the PropertyStore </summary>
	[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Static)]
	[IKVM.Attributes.Implements(new string[]{"java.security.PrivilegedAction"})]
	[IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")][IKVM.Attributes.EnclosingMethod("com.ibm.msg.client.commonservices.propertystore.PropertyStore", "setStandardSystem" +
		"Properties", "()V")][IKVM.Attributes.SourceFile("PropertyStore.java")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
	sealed class SystemPropertiesAction : java.lang.Object, java.security.PrivilegedAction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal SystemPropertiesAction()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object  run()
		{
			{
				Properties systemProperties;
				java.security.AccessControlException accessException;
				try
				{
					systemProperties = java.lang.System.getProperties();
					// On this path the PropertyStore fields set below are not assigned.
					return systemProperties;
				}
				catch (java.security.AccessControlException e)
				{
					// The exception is kept so it can be returned after the single-property reads.
					accessException = e;
				}
				// Each property has its own try block, so a refused read leaves only that field
				// unassigned and the remaining reads still run.
				try
				{
					PropertyStore.os_name = java.lang.System.getProperty("os.name");
				}
				catch (java.security.AccessControlException)
				{
				}
				try
				{
					PropertyStore.user_name = java.lang.System.getProperty("user.name");
				}
				catch (java.security.AccessControlException)
				{
				}
				try
				{
					PropertyStore.line_separator = java.lang.System.getProperty("line.separator");
				}
				catch (java.security.AccessControlException)
				{
				}
				try
				{
					PropertyStore.path_separator = java.lang.System.getProperty("path.separator");
				}
				catch (java.security.AccessControlException)
				{
				}
				// Returning the exception rather than a Properties object shows that only the
				// individual fields were attempted.
				return accessException;
			}
		}
	}
}
