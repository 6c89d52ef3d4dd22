/*
 * Two helpers for NLSServices. NLSServices.initialize registers CsiInitializeListener when common
 * services are not yet available. Once they start, the listener retries initialize, clears the
 * listening flag and unregisters itself, so catalogues added in the meantime are handed to the
 * real services. OsNameAction reads os.name under privilege for isWindowsLatinCodepage and returns
 * an empty string when access is refused; that method reads the empty string as not Windows.
 */
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using java.security;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.msg.client.commonservices.nls
{
	[InnerClass(null, Modifiers.Static)]
	[Implements(new string[] { "com.ibm.msg.client.commonservices.CSIListener" })]
	[EnclosingMethod("com.ibm.msg.client.commonservices.nls.NLSServices", "initialize", "()V")]
	[SourceFile("NLSServices.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class CsiInitializeListener : Object, CSIListener
	{
		[LineNumberTable(178)]
		internal CsiInitializeListener()
			: base()
		{
		}

		// If initialize throws CSIException again, the next two steps are skipped. The listening
		// flag stays true and this listener stays registered. Because the flag is still set,
		// initialize does not add a second listener. The failure is recorded through Trace.ffst.
		[LineNumberTable(new byte[]
		{
			160, 65, 103, 208, 101, 103, 248, 75, 226, 55,
			97, 103, 209, 102, 109, 150, 103, 144
		})]
		public void onCSIInitialize()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.nls.NLSServices", "onCSIInitialize()");
			}
			try
			{
				NLSServices.initialize();
				// The flag is cleared before the listener is removed, so a later failing
				// initialize would register a fresh listener.
				NLSServices.setListening(false);
				CommonServices.removeCSIListener(this);
			}
			catch (CSIException e)
			{
				global::System.Exception ex = ByteCodeHelper.MapException<CSIException>(e, ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.nls.null", "onCSIInitialize()", ex);
				}
				// The failure record carries the caught exception under the key "Exception".
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				hashMap.put("Exception", ex);
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "onCSIInitialize", "XC002001", hashMap, global::ikvm.@internal.ClassLiteral<CSIException>.Value);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.nls.null", "onCSIInitialize()");
			}
		}
	}

	[InnerClass(null, Modifiers.Static)]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/String;>;")]
	[SourceFile("NLSServices.java")]
	[EnclosingMethod("com.ibm.msg.client.commonservices.nls.NLSServices", "isWindowsLatinCodepage", "()Z")]
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[Modifiers(Modifiers.Super)]
	internal sealed class OsNameAction : Object, PrivilegedAction
	{
		// Returns os.name, or "" when reading it is refused. The trace exit index tells the two
		// paths apart: 1 when the value was read, 2 when it fell back to "". getProperty can still
		// return null, and the caller checks for that.
		[LineNumberTable(new byte[]
		{
			160, 179, 103, 176, 107, 103, 178, 151, 97, 103,
			177, 103, 150
		})]
		public string run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.nls.NLSServices", "run()");
			}
			try
			{
				string text = java.lang.System.getProperty("os.name");
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.nls.null", "run()", text, 1);
				}
				return text;
			}
			catch (AccessControlException e)
			{
				global::System.Exception ex = ByteCodeHelper.MapException<AccessControlException>(e, ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.nls.null", "run()", ex);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.nls.null", "run()", "", 2);
			}
			return "";
		}

		[LineNumberTable(292)]
		internal OsNameAction()
			: base()
		{
		}

		// Untyped PrivilegedAction.run, called by AccessController.doPrivileged; it forwards to
		// the typed run.
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(292)]
		object PrivilegedAction.run()
		{
			return run();
		}
	}
}
