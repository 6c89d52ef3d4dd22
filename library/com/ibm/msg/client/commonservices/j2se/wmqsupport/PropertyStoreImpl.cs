/*
 * Extends the base property store by loading an extra properties file at construction. The file is
 * named by the com.ibm.mq.commonservices property, read from the store itself.
 */
using com.ibm.msg.client.commonservices.j2se.propertystore;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.provider.propertystore;
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.commonservices.j2se.wmqsupport
{
	[Implements(new string[]
	{
		"com.ibm.msg.client.commonservices.provider.propertystore.CSPPropertyStore"
	})]
	public class PropertyStoreImpl : j2se.propertystore.PropertyStoreImpl, CSPPropertyStore
	{
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			3,
			104,
			104
		})]
		public PropertyStoreImpl()
		{
			this.getOptionsFromMQPropertiesFile();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			65,
			145,
			144,
			212,
			226,
			61,
			225,
			71
		})]
		private void getOptionsFromMQPropertiesFile()
		{
			// The value is cast to string, so it must be a string, and a null or empty value skips
			// loading.
			string text = (string)this.getProperty("com.ibm.mq.commonservices");
			if (text != null && !java.lang.String.instancehelper_equals(text, ""))
			{
				// A PropertiesFileException from loading is swallowed, so construction finishes
				// with only the properties already present.
				try
				{
					this.addPropertiesFile(text, null, false);
					return;
				}
				catch (PropertiesFileException)
				{
					return;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[HideFromJava]
		static PropertyStoreImpl()
		{
			j2se.propertystore.PropertyStoreImpl.btp();
		}

		public const string mqPropertyFile = "com.ibm.mq.commonservices";
	}
}
