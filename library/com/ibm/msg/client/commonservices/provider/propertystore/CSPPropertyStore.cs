/*
 * Defines the contract for a property store that is filled from registered defaults, from property
 * files added by name and path, and from values set directly. Values are read back as strings,
 * longs, booleans or objects. Registration takes a default and an isFinal flag, so a store holds
 * typed defaults apart from the values that later override them. Callers can ask whether a
 * property was overridden, and can take every property at once as a map from string names to
 * objects.
 */
namespace com.ibm.msg.client.commonservices.provider.propertystore
{
	
	public interface CSPPropertyStore
	{
		
		// Interface methods:
		System.String getStringProperty(System.String name);
		long getLongProperty(System.String name);
		bool getBooleanProperty(System.String name);
		System.Object getObjectProperty(System.String name);
		/// <summary>
		/// The Throws attribute records PropertiesFileException as a checked exception that Java
		/// callers of addPropertiesFile must handle; the required flag is passed alongside the name
		/// and path.
		/// </summary>
		[IKVM.Attributes.Throws(new System.String[] { "com.ibm.msg.client.commonservices.propertystore.PropertiesFileException" })]
		void addPropertiesFile(System.String name, System.String path, bool required);
		void SetProperty(System.String name, System.String value);
		void SetProperty(System.String name, System.Object value);
		/// <summary>
		/// The Signature attribute keeps the Java generic type, a HashMap keyed by String with
		/// Object values, which the plain java.util.HashMap return type does not carry.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/HashMap<Ljava/lang/String;Ljava/lang/Object;>;")]
		java.util.HashMap getAll();
		void register(System.String name, System.String defaultValue, bool isFinal);
		void register(System.String name, bool defaultValue, bool isFinal);
		/// <summary>
		/// minValue and maxValue are boxed java.lang.Long, so either bound can be passed as null,
		/// unlike the primitive long default.
		/// </summary>
		void register(System.String name, long defaultValue, java.lang.Long minValue, java.lang.Long maxValue, bool isFinal);
		void register(System.String name, System.Object defaultValue, bool isFinal);
		/// <summary>
		/// details is a mutable StringBuffer, so an implementation can append text to the caller's
		/// buffer while the bool carries the answer.
		/// </summary>
		bool wasOverridden(System.String name, java.lang.StringBuffer details);
		
		// Constant fields:
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/provider/propertystore/CSPPropertyStore.java";
		
		// Helper class to hold constants inherited from interfaces:
		[IKVM.Attributes.HideFromJava()]
		public static class __Fields
		{
			public const System.String copyright_notice = com.ibm.msg.client.commonservices.provider.propertystore.CSPPropertyStore.copyright_notice;
			public const System.String sccsid = com.ibm.msg.client.commonservices.provider.propertystore.CSPPropertyStore.sccsid;
		}
	}
}
