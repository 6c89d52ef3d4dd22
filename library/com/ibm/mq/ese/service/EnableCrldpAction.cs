/*
 * Turns on the JVM system property com.ibm.security.enableCRLDP as a PrivilegedAction. It does so
 * only when the property is not already set and the key store configuration's PKI spec asks for
 * CDP checking. The owner and configuration are captured at construction, and run does all the
 * work.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.security;
using com.ibm.mq.ese.config;

namespace com.ibm.mq.ese.service
{
	[SourceFile("UserMapServiceImpl.java")]
	[EnclosingMethod("com.ibm.mq.ese.service.UserMapServiceImpl", "constructUser", "(Ljava.lang.String;Lcom.ibm.mq.ese.config.KeyStoreConfig;Lcom.ibm.mq.ese.core.KeyStoreAccess;)Lcom.ibm.mq.ese.core.EseUser;")]
	[Modifiers(Modifiers.Super)]
	[Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	internal sealed class EnableCrldpAction : Object, PrivilegedAction
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal KeyStoreConfig Config;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal UserMapServiceImpl Owner;
		[LineNumberTable(304)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EnableCrldpAction(UserMapServiceImpl owner, KeyStoreConfig config)
		{
			Owner = owner;
			Config = config;
		}
		
		[LineNumberTable(new byte[]
		{
			160,
			191,
			139,
			154,
			178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object run()
		{
			string property = java.lang.System.getProperty("com.ibm.security.enableCRLDP");
			// An existing value, even "false", is left untouched, so an explicit setting always
			// takes precedence over the configuration.
			if (property == null && Config.getPkiConfig().pkiSpec.checkCDP)
			{
				// setProperty hands back the previous value, which was just seen to be null.
				return java.lang.System.setProperty("com.ibm.security.enableCRLDP", "true");
			}
			return null;
		}
	}
}
