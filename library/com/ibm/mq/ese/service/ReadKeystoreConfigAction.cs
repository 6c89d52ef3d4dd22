/*
 * Defers reading a key store configuration file to the owning service inside a
 * PrivilegedExceptionAction. A ConfigException thrown by the read can then come out as the
 * action's checked failure rather than being swallowed.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.io;
using java.security;

namespace com.ibm.mq.ese.service
{
	[SourceFile("UserMapServiceImpl.java")]
	[EnclosingMethod("com.ibm.mq.ese.service.UserMapServiceImpl", "getCredentials", "(Ljava.lang.String;)Lcom.ibm.mq.ese.core.EseUser;")]
	[Modifiers(Modifiers.Super)]
	[Implements(new string[]
	{
		"java.security.PrivilegedExceptionAction"
	})]
	internal sealed class ReadKeystoreConfigAction : Object, PrivilegedExceptionAction
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal File ConfigFile;
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal UserMapServiceImpl Owner;
		[LineNumberTable(227)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.ibm.mq.ese.config.ConfigException"
		})]
		internal ReadKeystoreConfigAction(UserMapServiceImpl owner, File configFile)
		{
			Owner = owner;
			ConfigFile = configFile;
		}
		
		[Throws(new string[]
		{
			"com.ibm.mq.ese.config.ConfigException"
		})]
		[LineNumberTable(228)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object run()
		{
			// The configuration comes back typed as object, so whoever runs the action must cast
			// it to the type readKeystoreConfig returns.
			return Owner.readKeystoreConfig(ConfigFile);
		}
	}
}
