/*
 * Writes a First Failure Symptom Report for a DefaultTracer as a privileged action and returns
 * where the report went. The target directory is the given FilePath, or an FFDC folder beside the
 * trace output file. The report file name comes from the tracer, which is asked for another name
 * while the current one is taken. The report holds the file path, the PID, the tracer's body for
 * the message, the reporting thread's stack and a completion time, and is appended to the file in
 * one write. On any failure the message is printed to System.err instead.
 */
using IKVM.Runtime;
using java.io;
using java.lang;
using java.security;
using java.util;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
    internal sealed class FfstReportWriter : Object, PrivilegedAction
    {
        /// <summary>
        /// Returns the canonical path of the report file on success, or the literal "System.err"
        /// when writing failed and the message was printed there.
        /// </summary>
        public string run()
        {
            string filename = DefaultTracer.getFfstFileName(this.Tracer);
            try
            {
                StringBuffer stringBuffer = new StringBuffer("----------------------------------START FFST------------------------------------");
                stringBuffer.append(com.ibm.msg.client.commonservices.trace.Trace.lineSeparator);
                File file;
                if (this.FilePath == null)
                {
                    string pid = DefaultTracer.getPid(this.Tracer);
                    // The output file name may hold a %PID% placeholder, so it is resolved first;
                    // the FFDC folder sits in its parent directory, or is relative to the working
                    // directory when the name has no parent.
                    string pathname = String.instancehelper_replaceAll(DefaultTracer.getOutputFileName(this.Tracer), "%PID%", pid);
                    File parentFile = new File(pathname).getParentFile();
                    file = new File(parentFile, "FFDC");
                }
                else
                {
                    file = new File(this.FilePath);
                }
                // Creating the directory is tried twice; if both tries fail, a relative FFDC
                // directory is used, and the result of creating it is not checked.
                if (!file.exists())
                {
                    int num = file.mkdirs() ? 1 : 0;
                    if (num == 0)
                    {
                        num = (file.mkdirs() ? 1 : 0);
                        if (num == 0)
                        {
                            file = new File("FFDC");
                            file.mkdirs();
                        }
                    }
                }
                File file2 = new File(file, filename);
                // createNewFile fails when the file already exists, so the tracer is asked for
                // another name; if it returns the same name, the loop stops and the report is
                // appended to the existing file.
                while (!file2.createNewFile())
                {
                    string name = DefaultTracer.getFfstFileName(this.Tracer);
                    if (String.instancehelper_equals(file2.getName(), name))
                    {
                        break;
                    }
                    file2 = new File(file, name);
                }
                stringBuffer.append(file2.getAbsoluteFile()).append(" PID:").append(DefaultTracer.PID);
                stringBuffer.append(DefaultTracer.getFfstBody(this.Tracer, this.Message));
                // Opened in append mode, so an existing file keeps its earlier content.
                FileWriter fileWriter = new FileWriter(file2, true);
                string valToWrite = DefaultTracer.getReportingThreadStack(this.Tracer);
                stringBuffer.append(valToWrite);
                stringBuffer.append(com.ibm.msg.client.commonservices.trace.Trace.lineSeparator);
                stringBuffer.append("First Failure Symptom Report completed at ").append(DefaultTracer.getFfstTimestamp());
                stringBuffer.append(com.ibm.msg.client.commonservices.trace.Trace.lineSeparator);
                stringBuffer.append("------------------------------------END FFST------------------------------------");
                stringBuffer.append(com.ibm.msg.client.commonservices.trace.Trace.lineSeparator);
                fileWriter.write(stringBuffer.toString());
                fileWriter.flush();
                fileWriter.close();
                filename = file2.getCanonicalPath();
                // Reached only after a successful write, so the tracer counts only reports that
                // were written to a file.
                DefaultTracer.countFfst(this.Tracer);
            }
            catch (System.Exception ex)
            {
                ByteCodeHelper.MapException<System.Exception>(ex, ByteCodeHelper.MapFlags.Unused);
                java.lang.System.err.println(this.Message);
                filename = "System.err";
            }
            return filename;
        }

        internal FfstReportWriter(DefaultTracer defaultTracer, string text, string text2)
        {
            this.Tracer = defaultTracer;
            this.FilePath = text;
            this.Message = text2;
        }

        object PrivilegedAction.run()
        {
            return this.run();
        }

        internal string FilePath;

        internal string Message;

        internal DefaultTracer Tracer;
    }
}
