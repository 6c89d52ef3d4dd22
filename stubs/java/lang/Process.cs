// Stand-in for the Java class library (java.lang.Process): a child process started by Runtime.exec, with its standard streams.
namespace java.lang
{
    public class Process : Object
    {
        private readonly global::System.Diagnostics.Process process;
        private readonly java.io.InputStream stdout, stderr;
        private readonly java.io.OutputStream stdin;

        internal Process(string[] cmdarray, string[] envp, string dir)
        {
            if (cmdarray == null) throw new NullPointerException();
            if (cmdarray.Length == 0) throw new IndexOutOfBoundsException();
            var info = new global::System.Diagnostics.ProcessStartInfo(cmdarray[0])
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
                WorkingDirectory = dir ?? global::System.IO.Directory.GetCurrentDirectory(),
            };
            for (int i = 1; i < cmdarray.Length; i++) info.ArgumentList.Add(cmdarray[i]);
            if (envp != null)
            {
                // Java's envp replaces the whole environment of the child.
                info.Environment.Clear();
                foreach (string kv in envp)
                {
                    int eq = kv.IndexOf('=');
                    if (eq > 0) info.Environment[kv.Substring(0, eq)] = kv.Substring(eq + 1);
                }
            }
            try { process = global::System.Diagnostics.Process.Start(info); }
            catch (global::System.ComponentModel.Win32Exception e) { throw new java.io.IOException("Cannot run program \"" + cmdarray[0] + "\": " + e.Message); }
            stdout = new java.io.DotNetInputStream(process.StandardOutput.BaseStream);
            stderr = new java.io.DotNetInputStream(process.StandardError.BaseStream);
            stdin = new java.io.DotNetOutputStream(process.StandardInput.BaseStream);
        }

        public virtual java.io.OutputStream getOutputStream() => stdin;
        public virtual java.io.InputStream getInputStream() => stdout;
        public virtual java.io.InputStream getErrorStream() => stderr;

        public virtual int waitFor()
        {
            try { process.WaitForExit(); }
            catch (global::System.Threading.ThreadInterruptedException) { throw Thread.interruptedException(); }
            return process.ExitCode;
        }

        public virtual void destroy()
        {
            // Kill(true) ends the child and its whole process tree at once, while Java's destroy()
            // acts on the child process only and not on its descendants.
            try { if (!process.HasExited) process.Kill(true); } catch (global::System.InvalidOperationException) { }
        }
    }
}
