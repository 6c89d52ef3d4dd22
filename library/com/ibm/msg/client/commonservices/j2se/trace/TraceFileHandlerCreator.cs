/*
 * Builds the java.util.logging handler that the tracer writes to, run as a privileged action, from
 * the tracer's output name, size limit, file count and append flag. With compression on, a
 * JarFileHandler is used and the .trc in the output name is rewritten to .trz first.
 */
using IKVM.Runtime;
using java.io;
using java.lang;
using java.security;
using java.util.logging;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
    internal sealed class TraceFileHandlerCreator : Object, PrivilegedAction
    {
        public object run()
        {
            try
            {
                if (DefaultTracer.getCompress(this.Tracer))
                {
                    JarFileHandler.setPID(this.ProcessId);
                    // The name is changed before the handler is built, so the handler opens the
                    // .trz file and the stored name matches the file that is written.
                    DefaultTracer.setOutputFileName(this.Tracer, String.instancehelper_replaceAll(DefaultTracer.getOutputFileName(this.Tracer), ".trc", ".trz"));
                    JarFileHandler.Reserved();
                    DefaultTracer.setFileHandler(this.Tracer, new JarFileHandler(DefaultTracer.getOutputFileName(this.Tracer), DefaultTracer.getLimit(this.Tracer), DefaultTracer.getCount(this.Tracer), DefaultTracer.getAppend(this.Tracer)));
                }
                else
                {
                    DefaultTracer.setFileHandler(this.Tracer, new FileHandler(DefaultTracer.getOutputFileName(this.Tracer), DefaultTracer.getLimit(this.Tracer), DefaultTracer.getCount(this.Tracer), DefaultTracer.getAppend(this.Tracer)));
                }
            }
            catch (IOException ex)
            {
                IOException ex2 = ByteCodeHelper.MapException<IOException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                IOException ex3 = ex2;
                return ex3;
            }
            return null;
        }

        internal TraceFileHandlerCreator(DefaultTracer defaultTracer, string text)
        {
            this.Tracer = defaultTracer;
            this.ProcessId = text;
        }

        internal string ProcessId;

        internal DefaultTracer Tracer;
    }
}
