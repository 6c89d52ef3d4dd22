/*
 * Runs a command-line client for a semaphore daemon reached over TCP, and can then start a Java
 * class or an OS process once the daemon answers. mainer parses the arguments, sends each group of
 * commands through the static doCmdLine, which opens a fresh SemaphoreClient, calls connect and
 * the instance doCmdLine, then close. For an OS process it pipes the child's output through
 * StreamCopy threads and registers an SHook so the child is destroyed when the JVM shuts down. The
 * kill and restart conditions are each sent as one more daemon request, which decides when the
 * child is destroyed or started again.
 */
using System;
using System.Runtime;
using IKVM.Runtime;
using IKVM.Attributes;
using java.io;
namespace com.ibm.disthub2.impl.util
{
    public class SemaphoreClient : java.lang.Object
    {
        private const global::System.String copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// Host and port of the last connect call; kept only for reference, as connect uses its
        /// arguments directly.
        /// </summary>
        internal global::System.String host;
        internal int port;
        /// <summary>
        /// How many extra connection attempts connect makes after the first one fails.
        /// </summary>
        internal int retries;
        /// <summary>
        /// Pause between connection attempts, in milliseconds, as passed to Thread.sleep.
        /// </summary>
        internal int retry_interval;
        /// <summary>
        /// The socket and its reader and writer are null until connect succeeds and are set back to
        /// null by close.
        /// </summary>
        internal global::java.net.Socket sock;
        internal global::java.io.BufferedReader rdr;
        /// <summary>
        /// Created without autoflush, so the instance doCmdLine must flush after each command or
        /// the daemon would never see it.
        /// </summary>
        internal global::java.io.PrintWriter wtr;
        [System.Runtime.CompilerServices.SpecialName]
        private static ikvm.@internal.CallerID callerID;
        
        [LineNumberTable(new byte[]{
            36, 232, 56, 104, 235, 71})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SemaphoreClient()
        {
            // Defaults give 11 connection attempts spaced one second apart unless setRetryParms is
            // called before connect.
            this.retries = 10;
            this.retry_interval = 1000;
            this.host = null;
            this.port = 0;
            this.sock = null;
            this.rdr = null;
            this.wtr = null;
        }
        
        /// <summary>
        /// Must be called before connect to take effect; the first value is the extra attempt count
        /// and the second the pause in milliseconds.
        /// </summary>
        public virtual void setRetryParms(int i1, int i2)
        {
            this.retries = i1;
            this.retry_interval = i2;
        }
        
        [LineNumberTable(new byte[]
        {
            51, 103, 135, 135, 142, 109, 123, 127, 8, 
            130, 161, 34, 161, 127, 2, 227, 51, 233, 80, 
            104, 191, 22
        })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "java.lang.Exception"
        })]
        public virtual void connect(global::System.String str, int i)
        {
            this.host = str;
            this.port = i;
            this.sock = null;
            // The bound is inclusive, so retries = 10 gives 11 attempts; with the default
            // one-second pause a daemon that never answers is given up on after about 11 seconds,
            // as the pause also follows the last failure.
            for (int index = 0; index <= this.retries; ++index)
            {
                try
                {
                    // Only an unknown host or a refused connection is retried; any other I/O
                    // failure leaves connect at once with that exception.
                    this.sock = new global::java.net.Socket(str, i);
                    this.rdr = new BufferedReader(new InputStreamReader(this.sock.getInputStream()));
                    this.wtr = new PrintWriter(this.sock.getOutputStream(), false);
                    // The reader and writer both wrap the same socket, so a successful connection
                    // leaves all three fields set together.
                    break;
                }
                catch (global::java.net.UnknownHostException)
                {
                }
                catch (global::java.net.ConnectException)
                {
                }
                try
                {
                    // A failure while sleeping, such as an interruption, is absorbed and the loop
                    // just goes on to the next attempt.
                    global::java.lang.Thread.sleep(retry_interval);
                }
                catch (global::System.Exception ex)
                {
                    object obj = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused);
                    if (obj == null)
                        throw;
                }
            }
            // sock stays null only when every attempt failed, so this is the single place where
            // running out of retries is reported.
            if (this.sock == null)
            {
                global::System.String str1 = new java.lang.StringBuffer().append("Could not find SemaphoreDaemon at ").append(str).append(":").append(i).toString();
                java.lang.Throwable.__n350b49d78442d68bfb57f494();
                throw new java.lang.Exception(str1);
            }
        }
        
        [LineNumberTable(new byte[]
        {
            90, 155, 121, 119, 108, 110, 110, 159, 6
        })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "java.lang.Exception"
        })]
        public virtual global::System.String doCmdLine(global::System.String str)
        {
            // The daemon reads one line per request, so a newline is appended when missing; an
            // empty string is sent unchanged and the call then just waits for a reply.
            if (java.lang.String.instancehelper_length(str) > 0 && java.lang.String.instancehelper_charAt(str, java.lang.String.instancehelper_length(str) - 1) != '\n')
                str = new java.lang.StringBuffer().append(str).append('\n').toString();
            this.wtr.print(str);
            this.wtr.flush();
            // Only one reply line is read, so a daemon that answers in several lines leaves the
            // rest unread in the stream.
            global::System.String str1 = this.rdr.readLine();
            // A null line means the daemon closed the connection before replying.
            if (str1 == null)
            {
                java.lang.Throwable.__n350b49d78442d68bfb57f494();
                throw new EOFException();
            }
            // Any reply containing "!!" anywhere, not only at the start, is treated as a daemon
            // error and becomes an exception carrying the whole line.
            if (java.lang.String.instancehelper_indexOf(str1, "!!") != -1)
            {
                global::System.String str2 = new java.lang.StringBuffer().append("Erroneous response line: ").append(str1).toString();
                java.lang.Throwable.__n350b49d78442d68bfb57f494();
                throw new java.lang.Exception(str2);
            }
            return str1;
        }
        
        [LineNumberTable(new byte[]
        {
            124, 127, 14, 127, 15, 156, 99, 103, 103, 
            135
        })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void close()
        {
            // Each shutdown step has its own catch so a failure in one still lets the other and
            // the final close run; the outer catch also absorbs the null reference raised when
            // close is called before a successful connect.
            try
            {
                try
                {
                    this.sock.shutdownInput();
                }
                catch (global::System.Exception ex)
                {
                    ByteCodeHelper.MapException<global::System.Exception>(ex, ByteCodeHelper.MapFlags.Unused);
                }
                try
                {
                    this.sock.shutdownOutput();
                }
                catch (global::System.Exception ex)
                {
                    ByteCodeHelper.MapException<global::System.Exception>(ex, ByteCodeHelper.MapFlags.Unused);
                }
                this.sock.close();
            }
            catch (global::System.Exception ex)
            {
                ByteCodeHelper.MapException<global::System.Exception>(ex, ByteCodeHelper.MapFlags.Unused);
            }
            // Clearing the fields lets the same instance be connected again with connect.
            this.sock = null;
            this.rdr = null;
            this.wtr = null;
        }
        
        [LineNumberTable(new byte[]
        {
            160, 96, 134, 102, 102, 99, 103, 163, 99, 130, 
            103, 103, 103, 99, 99, 99, 99, 131, 163, 137, 
            122, 108, 191, 106, 107, 113, 112, 239, 69, 112, 
            165, 113, 197, 115, 165, 99, 197, 124, 165, 124, 
            197, 204, 114, 110, 100, 165, 108, 165, 108, 197, 
            108, 105, 105, 103, 103, 162, 223, 7, 150, 253, 
            82, 226, 49, 130, 127, 34, 235, 75, 173, 130, 
            106, 149, 135, 144, 167, 110, 114, 117, 109, 255, 
            5, 78, 229, 52, 130, 127, 33, 106, 115, 15, 
            200, 111, 105, 142, 107, 165, 103, 135, 103, 135, 
            110, 206, 107, 105, 137, 117, 149, 235, 69, 117, 
            112, 135, 104, 106, 104, 103, 135, 137, 194, 117, 
            152, 107, 171
        })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "java.lang.Exception"
        })]
        public static global::System.String mainer(global::System.String[] strarr)
        {
            // The error stream is captured before parsing, so usage messages still reach the
            // original stderr even after -u has redirected System.err.
            global::java.io.PrintStream errStream = java.lang.System.err;
            global::System.String host = "localhost";
            int port = 1369;
            int retries = 10;
            int retryInterval = 1000;
            int debug = 0;
            int index = 0;
            // Plain arguments and the -K and -R values are each joined with a trailing space, so
            // several words form one command line sent in a single request.
            java.lang.StringBuffer initialCmds = new java.lang.StringBuffer();
            java.lang.StringBuffer restartCmds = new java.lang.StringBuffer();
            java.lang.StringBuffer killCmds = new java.lang.StringBuffer();
            bool endOfFlags = false;
            global::System.String className = null;
            global::System.String[] command = null;
            global::System.String stdoutFile = null;
            global::System.String stderrFile = null;
            global::System.String result = null;
            try
            {
                for (; index < strarr.Length; ++index)
                {
                    // An empty argument makes charAt throw, which the catch below reports as a bad
                    // option.
                    if (!endOfFlags && java.lang.String.instancehelper_charAt(strarr[index], 0) == '-')
                    {
                        // Only the second character is looked at, so "-hfoo" is read as -h and its
                        // own text after the letter is ignored; the value is taken from the next
                        // argument.
                        int flag = java.lang.String.instancehelper_charAt(strarr[index], 1);
                        switch (flag)
                        {
                            // After "--" every remaining argument, even one starting with '-', is
                            // added to the initial commands.
                            case '-':
                                endOfFlags = true;
                                break;
                            case '1':
                                // Flags that take a value advance index past it; if the value is
                                // missing, the array access throws and the catch reports the flag
                                // as the nearby argument.
                                stdoutFile = strarr[++index];
                                break;
                            case '2':
                                stderrFile = strarr[++index];
                                break;
                            case 'D':
                                // The debug level is read as hexadecimal, so "-D 1f" gives 31;
                                // only zero versus nonzero is used later.
                                debug = java.lang.Integer.parseInt(strarr[++index], 16);
                                break;
                            case 'K':
                                killCmds.append(strarr[++index]);
                                killCmds.append(' ');
                                break;
                            case 'R':
                                restartCmds.append(strarr[++index]);
                                restartCmds.append(' ');
                                break;
                            case 'h':
                                host = strarr[++index];
                                // The value is split at the first colon: "-h box:2000" gives host
                                // "box" and port 2000, while "-h box" keeps the default port 1369.
                                int colon = java.lang.String.instancehelper_indexOf(host, ':');
                                if (colon != -1)
                                {
                                    port = java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(host, colon + 1));
                                    host = java.lang.String.instancehelper_substring(host, 0, colon);
                                }
                                break;
                            case 'r':
                                retries = java.lang.Integer.parseInt(strarr[++index]);
                                break;
                            case 't':
                                retryInterval = java.lang.Integer.parseInt(strarr[++index]);
                                break;
                            case 'u':
                                // Both System.out and System.err are sent to the logger's stream
                                // from here on, including the daemon replies printed later.
                                LoggerClient logger = new LoggerClient(strarr[++index]);
                                global::java.io.PrintStream logStream = logger.printStream;
                                java.lang.System.setOut(logStream);
                                java.lang.System.setErr(logStream);
                                break;
                            case 'x':
                            case 'X':
                                // -x takes a class name before the command, -X does not; in both
                                // cases every argument after that becomes the command, so these
                                // flags must come last.
                                if (flag == 'x')
                                    className = strarr[++index];
                                ++index;
                                // For "-X ls -l", index points at "ls" and command becomes
                                // {"ls","-l"}.
                                command = new global::System.String[strarr.Length - index];
                                ByteCodeHelper.arraycopy_fast(strarr, index, command, 0, command.Length);
                                // Setting index to the array length ends the parse loop, so
                                // nothing after the command is treated as a flag.
                                index = strarr.Length;
                                break;
                            default:
                                global::System.String badFlag = new java.lang.StringBuffer().append("Bad flag: -").append((char)flag).toString();
                                java.lang.Throwable.__n350b49d78442d68bfb57f494();
                                throw new java.lang.Exception(badFlag);
                        }
                        continue;
                    }
                    initialCmds.append(strarr[index]);
                    initialCmds.append(' ');
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception cause = ByteCodeHelper.MapException<global::System.Exception>(ex, ByteCodeHelper.MapFlags.None);
                // If parsing failed past the last argument, such as a missing flag value, the
                // nearby text is empty.
                global::System.String near = index < strarr.Length ? strarr[index] : "";
                global::System.String message = new java.lang.StringBuffer().append("bad option: ").append(cause).append(" (near \"").append(near).append("\")").toString();
                errStream.println(message);
                errStream.println("usage: java SemaphoreClient [-h DaemonHost:port=localhost:1369] [-D debug=XXXX (hex digits)] [-r connection_retries] [-t retry_wait_interval] \n\t[--] initial Semaphore commands/conditions, eg \"x=1;y>0;z\"\n\t[-K semaphore kill Process condition]\n\t[-R semaphore restart Process condition]\n\t[-x javaclassname arguments (to run after Semaphore is satisfied)]\n\t[-X OS Process cmd and arguments (like -x but -Killable and -Restartable)]");
                java.lang.Throwable.__n350b49d78442d68bfb57f494();
                throw new java.lang.Exception(message);
            }
            // The initial commands are sent before anything is started, so the class or process
            // runs only after the daemon answers them.
            if (initialCmds.length() > 0)
                result = doCmdLine(host, port, retries, retryInterval, initialCmds.toString());
            // With no -x or -X the daemon reply is handed back to the caller to print, or null if
            // no commands were given.
            if (command == null)
                return result;
            if (result != null)
                java.lang.System.@out.println(result);
            if (className != null)
            {
                try
                {
                    java.lang.Class cls = java.lang.Class.forName(className, getCallerID());
                    // The parameter type is taken from the command array itself, so the lookup
                    // finds a static main(String[]).
                    java.lang.Class[] paramTypes = new java.lang.Class[] { java.lang.Object.instancehelper_getClass(command) };
                    java.lang.reflect.Method mainMethod = cls.getMethod("main", paramTypes, getCallerID());
                    object[] invokeArgs = new object[] { command };
                    // Passing null as the target invokes main as a static method with the command
                    // array as its single argument.
                    mainMethod.invoke(null, invokeArgs, getCallerID());
                }
                catch (global::System.Exception ex)
                {
                    global::System.Exception cause = ByteCodeHelper.MapException<global::System.Exception>(ex, ByteCodeHelper.MapFlags.None);
                    // Failures are only reported to stderr, with the arguments listed
                    // comma-separated; they are not rethrown, so mainer still returns null.
                    java.lang.System.err.print(new java.lang.StringBuffer().append("!! ").append(cause).append(": whilst invoking ").append(className).append(".main({").toString());
                    for (int argIndex = 0; argIndex < command.Length; ++argIndex)
                    {
                        if (argIndex != 0)
                            java.lang.System.err.print(",");
                        java.lang.System.err.print(command[argIndex]);
                    }
                    java.lang.System.err.println("})");
                    // An exception thrown inside the invoked main arrives wrapped, so it is
                    // unwrapped before the optional stack trace.
                    if (cause is java.lang.reflect.InvocationTargetException)
                        cause = ((java.lang.reflect.InvocationTargetException)(object)cause).getTargetException();
                    if (debug != 0)
                        java.lang.Throwable.instancehelper_printStackTrace(cause);
                }
            }
            else
            {
              java.lang.Runtime runtime = java.lang.Runtime.getRuntime();
              SemaphoreClient.SHook sh = new SemaphoreClient.SHook();
              global::java.io.OutputStream stdout = java.lang.System.@out;
              global::java.io.OutputStream stderr = java.lang.System.err;
              // Output files are opened in append mode, so output from several restarts of the
              // child collects in the same file.
              if (stdoutFile != null)
                stdout = new FileOutputStream(stdoutFile, true);
              if (stderrFile != null)
                stderr = new FileOutputStream(stderrFile, true);

              while (true)
              {
                  global::java.lang.Process p = runtime.exec(command);
                  sh.setp(p);
                  // The same hook object is removed after every run, since the runtime refuses to
                  // add a hook that is already registered.
                  runtime.addShutdownHook(sh);
                  SemaphoreClient.StreamCopy.initClass();
                  SemaphoreClient.StreamCopy outCopy = new SemaphoreClient.StreamCopy(p.getInputStream(), stdout);
                  SemaphoreClient.StreamCopy.initClass();
                  SemaphoreClient.StreamCopy errCopy = new SemaphoreClient.StreamCopy(p.getErrorStream(), stderr);
                  // The kill request blocks until the daemon replies; only then is the child
                  // destroyed, so a child that exits first is simply waited on after that reply.
                  if (killCmds.length() != 0)
                  {
                      result = doCmdLine(host, port, retries, retryInterval, killCmds.toString());
                      if (result != null)
                          java.lang.System.@out.println(result);
                      p.destroy();
                  }
                  p.waitFor();
                  runtime.removeShutdownHook(sh);
                  sh.setp(null);
                  // Draining both copiers before a restart or before closing the files ensures all
                  // of this child's output has been written out.
                  outCopy.drain();
                  errCopy.drain();
                  // With no -R conditions the child runs once; otherwise each restart waits for
                  // the daemon's reply to the restart request.
                  if (restartCmds.length() == 0)
                      break;
                  result = doCmdLine(host, port, retries, retryInterval, restartCmds.toString());
                  if (result != null)
                      java.lang.System.@out.println(result);
              }
              // Only streams opened here are closed; System.out and System.err are left open.
              if (stdoutFile != null)
                  stdout.close();
              if (stderrFile != null)
                  stderr.close();
            }
            return null;
        }
        
        [Throws(new string[]
        {
            "java.lang.Exception"
        })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            105, 98, 130, 102, 104, 104, 185, 139
        })]
        public static global::System.String doCmdLine(global::System.String str1, int i1, int i2, int i3, global::System.String str2)
        {
            // Each call uses its own connection: connect, send one command line, read one reply,
            // close.
            SemaphoreClient semaphoreClient = null;
            bool flag = false;
            global::System.String str3;
            try
            {
                semaphoreClient = new SemaphoreClient();
                semaphoreClient.setRetryParms(i2, i3);
                semaphoreClient.connect(str1, i1);
                str3 = semaphoreClient.doCmdLine(str2);
                flag = true;
            }
            finally
            {
                // The flag tells the finally block whether the request succeeded; on failure the
                // client is closed there and the exception still propagates, while on success it
                // is closed below before returning.
                if (!flag && semaphoreClient != null)
                    semaphoreClient.close();
            }
            if (semaphoreClient != null)
                semaphoreClient.close();
            return str3;
        }
        
        [Throws(new string[]
        {
            "java.lang.Exception"
        })]
        [LineNumberTable(new byte[]
        {
            160, 73, 135, 110, 117
        })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::System.String main(global::System.String str)
        {
            // The command string is split on whitespace only, so quotes do not keep an argument
            // with spaces together.
            java.util.StringTokenizer tokenizer = new java.util.StringTokenizer(str);
            int count = tokenizer.countTokens();
            global::System.String[] strArray1 = new global::System.String[count];
            for (int index = 0; index < count; ++index)
                strArray1[index] = tokenizer.nextToken();
            return mainer(strArray1);
        }
        
        [LineNumberTable(new byte[]
        {
            160, 84, 103, 255, 1, 69, 226, 61, 97, 127, 
            5, 134
        })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void main(global::System.String[] strarr)
        {
            try
            {
                // Any failure, whether in parsing, connecting or a daemon error reply, is printed
                // with a "!!Error: " prefix and ends the JVM with status -1.
                global::System.String str1 = mainer(strarr);
                if (str1 != null)
                    java.lang.System.@out.println(str1);
            }
            catch (global::System.Exception ex)
            {
                global::System.Exception cause = ByteCodeHelper.MapException<global::System.Exception>(ex, ByteCodeHelper.MapFlags.None);
                java.lang.System.err.println(new java.lang.StringBuffer().append("!!Error: ").append(cause).toString());
                java.lang.System.exit(-1);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        private static ikvm.@internal.CallerID getCallerID()
        {
            // One instance is created lazily and reused for the reflective class lookup, method
            // lookup and invocation in mainer.
            if (SemaphoreClient.callerID == null)
                SemaphoreClient.callerID = new SemaphoreClient.CallerIDImpl();
            return SemaphoreClient.callerID;
        }
        
        [SourceFile("SemaphoreClient.java")]
        [InnerClass(null, Modifiers.Static)]
        [Modifiers(Modifiers.Synchronized)]
        internal sealed class SHook : global::java.lang.Thread
        {
            /// <summary>
            /// Set to the running child while it is registered as a shutdown hook and reset to null
            /// after the child exits, so a run with no child does nothing.
            /// </summary>
            internal global::java.lang.Process p;
            
            [HideFromJava]
            static SHook()
            {
              global::java.lang.Thread.__n3f1040d18b54b1c2cd1e4b5e();
            }
            
            [LineNumberTable(new byte[]
            {
                161, 92, 127, 24
            })]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void run()
            {
              if (p == null)
                return;
              try
              {
                // Destroying and then waiting makes sure the child has ended before the JVM
                // finishes shutting down.
                p.destroy();
                p.waitFor();
              }
              catch (global::System.Exception ex)
              {
                object obj = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused);
                if (obj == null)
                  throw;
              }
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [LineNumberTable(458)]
            internal SHook()
            {
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public static void initClass()
            {
            }
            
            internal void setp(java.lang.Process process)
            {
                this.p = process;
            }
        }

        [SourceFile("SemaphoreClient.java")]
        [Modifiers(Modifiers.Synchronized)]
        [InnerClass(null, Modifiers.Static)]
        internal sealed class StreamCopy : global::java.lang.Thread
        {
            /// <summary>
            /// Source is the child's output or error stream; target is either a System stream or an
            /// output file, which this class flushes but never closes.
            /// </summary>
            internal global::java.io.InputStream @in;
            internal global::java.io.OutputStream @out;
            private bool done;
            
            [HideFromJava]
            static StreamCopy()
            {
              global::java.lang.Thread.__n3f1040d18b54b1c2cd1e4b5e();
            }
            
            [LineNumberTable(new byte[]
            {
                161, 47, 8, 167, 206, 104
            })]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public StreamCopy(java.io.InputStream source, java.io.OutputStream target)
            {
                this.done = false;
                this.@in = source;
                this.@out = target;
              // The copy thread starts as soon as the object is constructed, so no separate start
              // call is needed.
              this.start();
            }

            // Copies the source to the target until the source ends, then wakes drain().
            public override void run()
            {
                byte[] buffer = new byte[4096];
                try
                {
                    int n;
                    // The loop stops when read returns -1 at the end of the stream; a read error
                    // also ends copying silently.
                    while ((n = this.@in.read(buffer)) > 0)
                        this.@out.write(buffer, 0, n);
                }
                catch (global::java.io.IOException)
                {
                }
                // Setting done under the lock before notifyAll ensures a drain waiting on this
                // object sees the change and wakes.
                lock (this)
                {
                    this.done = true;
                    java.lang.Object.instancehelper_notifyAll(this);
                }
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [LineNumberTable(new byte[]
            {
                161, 72, 127, 9, 127, 4, 127, 4
            })]
            public void drain()
            {
                // Waiting in a loop covers wakeups that come before done is set; drain returns
                // only after run has finished copying.
                while (!this.done)
                {
                    try
                    {
                      java.lang.Object.instancehelper_wait(this);
                    }
                    catch (global::System.Exception ex)
                    {
                      object obj = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused);
                      if (obj == null)
                        throw;
                    }
                }
                try
                {
                    // Target is flushed but not closed, since it may be shared with the other
                    // copier or be System.out.
                    @out.flush();
                }
                catch (global::System.Exception ex)
                {
                  object obj = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused);
                  if (obj == null)
                    throw;
                }
                try
                {
                    @in.close();
                }
                catch (global::System.Exception ex)
                {
                  object obj = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused);
                  if (obj == null)
                    throw;
                }
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public static void initClass()
            {
            }
        }
        
        private sealed class CallerIDImpl : ikvm.@internal.CallerID
        {
            
            internal CallerIDImpl()
            {
            }
        }
    }
}
