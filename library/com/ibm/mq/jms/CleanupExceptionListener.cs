/*
 * Exception listener used by the Cleanup program's main method; it prints each JMS exception it
 * receives to the PrintWriter given at construction. It writes a localized heading and the
 * exception, then, only when a linked exception exists, a second heading and that linked
 * exception. Trace entry and exit records surround this output while tracing is on.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using javax.jms;
using java.io;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.nls;

namespace com.ibm.mq.jms
{

	[InnerClass(null, Modifiers.Static)]
	[Implements(new string[]{"javax.jms.ExceptionListener"})]
	[EnclosingMethod("com.ibm.mq.jms.Cleanup", "main", "([Ljava.lang.String;)V")]
	[SourceFile("Cleanup.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class CleanupExceptionListener : java.lang.Object, ExceptionListener
	{
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal PrintWriter printWriter;

		[LineNumberTable(new byte[]
		{
			162,
			111,
			103,
			186,
			117,
			108,
			104,
			117,
			113,
			139,
			103,
			146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onException(JMSException jMSException)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.Cleanup", "onException(JMSException)", new object[]{jMSException});
			}
			printWriter.println(NLSServices.getMessage("JMSMQ5085"));
			printWriter.println(jMSException);
			// The second heading and the flush both depend on this check, so without a linked
			// exception only two lines are written.
			if (jMSException.getLinkedException() != null)
			{
				printWriter.println(NLSServices.getMessage("JMSMQ5086"));
				printWriter.println(jMSException.getLinkedException());
				printWriter.flush();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.Cleanup", "onException(JMSException)");
			}
		}

		[LineNumberTable(736)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CleanupExceptionListener(PrintWriter printWriter)
		{
			// The writer belongs to the caller; the listener keeps a reference to it and never
			// closes it.
			this.printWriter = printWriter;
		}
	}
}
