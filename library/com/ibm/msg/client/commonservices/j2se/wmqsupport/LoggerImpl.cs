/*
 * Extends DefaultLogger so that the Diagnostics.Java.Errors.Destination.Filename property can name
 * the error log. After the base options are read, this property is registered with the default
 * AMQJAVA.LOG. If the property was overridden, its trimmed value is copied into
 * com.ibm.msg.client.commonservices.log.outputName.
 */
using com.ibm.msg.client.commonservices.j2se.log;
using com.ibm.msg.client.commonservices.propertystore;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.commonservices.j2se.wmqsupport
{
	public class LoggerImpl : DefaultLogger
	{
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(30)]
		public LoggerImpl()
		{
			GC.KeepAlive(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			180,
			134,
			111,
			144,
			141,
			173
		})]
		[Modifiers(Modifiers.Protected)]
		protected internal override void getTracerOptionsFromProperties()
		{
			// The base class reads its options first, so the value copied below is written after
			// them.
			base.getTracerOptionsFromProperties();
			PropertyStore.register("Diagnostics.Java.Errors.Destination.Filename", "AMQJAVA.LOG");
			string text = java.lang.String.instancehelper_trim(PropertyStore.getStringProperty("Diagnostics.Java.Errors.Destination.Filename"));
			// When the property is not overridden, the default AMQJAVA.LOG is not copied and
			// outputName keeps whatever value it already had.
			if (PropertyStore.wasOverridden("Diagnostics.Java.Errors.Destination.Filename", null))
			{
				PropertyStore.set("com.ibm.msg.client.commonservices.log.outputName", text);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[HideFromJava]
		static LoggerImpl()
		{
			DefaultLogger.btd();
		}

		public const string DiagnosticsJavaErrorsDestinationFilename = "Diagnostics.Java.Errors.Destination.Filename";

		public const string errorFile = "AMQJAVA.LOG";
	}
}
