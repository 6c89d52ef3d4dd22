/*
 * Checks and prepares the directory for the tracer's output file, run as a privileged action. When
 * the output name is a directory, FileName is placed inside it and becomes the new output name.
 * Otherwise the name's parent is the trace directory, or the working directory if there is no
 * parent. A missing directory is created. If it cannot be created, or the directory or an existing
 * file is not writable, an FFST is raised and the tracer's output file name is set to null.
 */
using IKVM.Runtime;
using java.io;
using java.lang;
using java.security;
using java.util;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
    internal sealed class TraceDirectoryInitializer : Object, PrivilegedAction
    {
        /// <summary>
        /// An IOException from resolving the canonical path is returned as the result instead of
        /// thrown; every other path returns null, including those that clear the output name.
        /// </summary>
        public object run()
        {
            File file = new File(DefaultTracer.getOutputFileName(this.Tracer));
            File file2;
            if (!file.isDirectory())
            {
                string text = file.getParent();
                if (text == null)
                {
                    text = ".";
                }
                file2 = new File(text);
            }
            else
            {
                file2 = file;
                try
                {
                    // Example: an output name of /var/trace with FileName mq.trc becomes the
                    // canonical form of /var/trace/mq.trc.
                    DefaultTracer.setOutputFileName(this.Tracer, new StringBuilder().append(file.getCanonicalPath()).append(File.separator).append(this.FileName).toString());
                }
                catch (IOException ex3)
                {
                    IOException ex4 = ByteCodeHelper.MapException<IOException>(ex3, ByteCodeHelper.MapFlags.NoRemapping);
                    IOException ex2 = ex4;
                    return ex2;
                }
                // Rebuilt from the new name so the writability check below tests the trace file
                // and not the directory.
                file = new File(DefaultTracer.getOutputFileName(this.Tracer));
            }
            if (!file2.exists())
            {
                int num = file2.mkdirs() ? 1 : 0;
                if (num == 0)
                {
                    num = (file.mkdirs() ? 1 : 0);
                    if (num == 0)
                    {
                        HashMap hashMap = new HashMap();
                        hashMap.put("OutputFileName", DefaultTracer.getOutputFileName(this.Tracer));
                        com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "initialize()", "XS005001", hashMap, null);
                        DefaultTracer.setOutputFileName(this.Tracer, null);
                    }
                }
            }
            try
            {
                // The directory must be writable, but the file is checked only when it already
                // exists, so a missing trace file does not count as a failure.
                if (!file2.canWrite() || (file.exists() && !file.canWrite()))
                {
                    HashMap hashMap2 = new HashMap();
                    hashMap2.put("TraceFile", file.toString());
                    hashMap2.put("TraceDirectory", file2.toString());
                    com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "initialize()", "XS005002", hashMap2, null);
                    DefaultTracer.setOutputFileName(this.Tracer, null);
                }
            }
            catch (System.Exception ex5)
            {
                // Exceptions that do not map to a Java exception are rethrown unchanged. Others,
                // such as a SecurityException from canWrite, raise an FFST that carries the
                // exception.
                Exception ex6 = ByteCodeHelper.MapException<Exception>(ex5, ByteCodeHelper.MapFlags.None);
                if (ex6 == null)
                {
                    throw;
                }
                Exception ex7 = ex6;
                HashMap hashMap3 = new HashMap();
                hashMap3.put("TraceFile", file.toString());
                hashMap3.put("TraceDirectory", file2.toString());
                hashMap3.put("exception", ex7);
                com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "initialize()", "XS005003", hashMap3, null);
                DefaultTracer.setOutputFileName(this.Tracer, null);
            }
            return null;
        }

        internal TraceDirectoryInitializer(DefaultTracer defaultTracer, string text)
        {
            this.Tracer = defaultTracer;
            this.FileName = text;
        }

        internal string FileName;

        internal DefaultTracer Tracer;
    }
}
