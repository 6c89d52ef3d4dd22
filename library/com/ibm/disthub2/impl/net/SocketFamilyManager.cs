/*
 * Keeps a registry of socket families, each mapping a family name to the class names of a client
 * and a server socket factory, plus two flags. It also keeps a table of URL schemes, each giving a
 * family name and a default port. The static constructor fills both tables. createSocket and
 * createServerSocket look up a family, load its factory by reflection the first time it is needed,
 * cache that factory on the entry and then ask it for a socket. For example, lookupScheme("http")
 * gives family "http" with port 80, and createSocket("http", host, 80, bc) then loads the HTTP
 * socket factory on its first call.
 */
namespace com.ibm.disthub2.impl.net {
    
    
    using IKVM.Attributes;
    using System;
    using System.Runtime.CompilerServices;
    using ikvm.@internal;
    using com.ibm.disthub2.impl.util;
    using com.ibm.disthub2.impl.client;
    
    
    [Implements(new string[] {
            "com.ibm.disthub2.spi.ExceptionConstants",
            "com.ibm.disthub2.spi.LogConstants"})]
    public sealed class SocketFamilyManager : java.lang.Object, com.ibm.disthub2.spi.ExceptionConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants {
        
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000," +
            " 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, dup" +
            "lication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp." +
            "";
        
        // Created in the static constructor, so it exists before any static method runs. Every
        // trace call below is guarded by its debugIt check.
        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
        private static DebugObject debug;
        
        private const string PREFIX = "com.ibm.disthub2.impl.net.";
        
        private const string CLIENT = "SocketFactory";
        
        private const string SERVER = "ServerSocketFactory";
        
        // Maps a family name to its Entry. A later register call with the same name replaces the
        // earlier entry, along with any factory already cached on it.
        private static java.util.Hashtable nameTable;
        
        // Maps a URL scheme string to its URLScheme. Besides "http" and "via-proxy", it holds an
        // entry under the empty string that points to "tcp".
        private static java.util.Hashtable schemeTable;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void register(string str1, string str2, string str3, bool b1, bool b2) {
            Entry entry = new Entry(str2, str3, b1, b2);
            nameTable.put(str1, entry);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object load(string name) {
            try {
                // Both the class lookup and the no-argument instantiation pass the same shared
                // caller ID from getCallerID.
                return java.lang.Class.forName(name, getCallerID()).newInstance(getCallerID());
            }
            catch (global::java.lang.ClassNotFoundException ex) {
                // A missing class, a class that can't be instantiated and a class whose
                // constructor can't be reached are all handled alike: each is wrapped as an
                // assertion failure whose reason holds the class name and the cause, then thrown.
                throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(com.ibm.disthub2.impl.util.Assert.failureError(ex, com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1266173347, new object[] {
                        name,
                        ex})));
            }
            catch (java.lang.InstantiationException ex) {
                throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(com.ibm.disthub2.impl.util.Assert.failureError(ex, com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1266173347, new object[] {
                        name,
                        ex})));
            }
            catch (java.lang.IllegalAccessException ex) {
                throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(com.ibm.disthub2.impl.util.Assert.failureError(ex, com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1266173347, new object[] {
                        name,
                        ex})));
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void registerURLScheme(string str1, string str2, int i) {
            URLScheme scheme = new URLScheme(str2, i);
            schemeTable.put(str1, scheme);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SocketFamilyManager() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SocketFamilyManager.URLScheme lookupScheme(string str) {
            // Returns whatever the table holds for the string, so a scheme that was never
            // registered gives null.
            return ((SocketFamilyManager.URLScheme)(schemeTable.get(str)));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
                "java.io.IOException"})]
        public static global::java.net.Socket createSocket(string str1, string str2, int i, BaseConfig bc) {
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "createSocket", str1, str2, new java.lang.Integer(i));
            }
            SocketFamilyManager.Entry entry = ((SocketFamilyManager.Entry)(nameTable.get(str1)));
            // The factory is cached on the shared Entry, so reflection runs only on the first
            // socket of each family. Later calls reuse the same instance.
            if ((entry.factory == null)) {
                entry.factory = ((SocketFactory)(load(entry.factoryName)));
            }
            global::java.net.Socket socket;
            // The proxy factory also needs the HTTP proxy host and port. These are read by casting
            // the config to SessionConfig, so in this case the caller must pass a SessionConfig.
            if ((entry.factory is com.ibm.disthub2.impl.net.proxy.ProxyConnectSocketFactory)) {
                com.ibm.disthub2.impl.net.proxy.ProxyConnectSocketFactory c = ((com.ibm.disthub2.impl.net.proxy.ProxyConnectSocketFactory)(entry.factory));
                socket = c.createSocket(str2, i, ((com.ibm.disthub2.impl.client.SessionConfig)(bc)).HTTP_PROXY, ((com.ibm.disthub2.impl.client.SessionConfig)(bc)).HTTP_PROXY_PORT);
            }
            else {
                socket = entry.factory.createSocket(str2, i);
            }
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "createSocket", socket);
            }
            return socket;
        }
        
        // Reports the family's useNBIO flag as registered: true for "tcp" and "http", false for
        // "connect-via-proxy".
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool canUseNBIO(string str) {
            return ((SocketFamilyManager.Entry)(nameTable.get(str))).useNBIO;
        }
        
        // Only "http" is registered with this flag set. createServerSocket reads the same flag to
        // decide whether to pass the thread pool.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool needAcceptTP(string str) {
            return ((SocketFamilyManager.Entry)(nameTable.get(str))).needAcceptTP;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
                "java.io.IOException"})]
        public static global::java.net.ServerSocket createServerSocket(string str, int i, SocketThreadPool stp) {
            if (debug.debugIt(32)) {
                debug.debug(-165922073994779L, "createServerSocket", str, new java.lang.Integer(i));
            }
            SocketFamilyManager.Entry entry = ((SocketFamilyManager.Entry)(nameTable.get(str)));
            // Same lazy load and cache as the client side, but it uses the server factory class
            // name.
            if ((entry.serverFactory == null)) {
                entry.serverFactory = ((ServerSocketFactory)(load(entry.serverFactoryName)));
            }
            global::java.net.ServerSocket serverSocket;
            // Families that need accept-time thread pool support get the SocketThreadPool. Other
            // families get only the port, and the stp argument is ignored.
            if (entry.needAcceptTP) {
                serverSocket = entry.serverFactory.createServerSocket(i, stp);
            }
            else {
                serverSocket = entry.serverFactory.createServerSocket(i);
            }
            if (debug.debugIt(64)) {
                debug.debug(-142394261359015L, "createServerSocket", serverSocket);
            }
            return serverSocket;
        }
        
        static SocketFamilyManager() {
            debug = new com.ibm.disthub2.impl.client.DebugObject("SocketFamilyManager");
            nameTable = new java.util.Hashtable();
            schemeTable = new java.util.Hashtable();
            // Besides "tcp", this block registers "http" with both flags set and
            // "connect-via-proxy" with no server factory class name and both flags cleared.
            register("tcp", "com.ibm.disthub2.impl.net.tcp.TcpSocketFactory", "com.ibm.disthub2.impl.net.tcp.TcpServerSocketFactory", true, false);
            register("http", "com.ibm.disthub2.impl.net.http.HttpSocketFactory", "com.ibm.disthub2.impl.net.http.HttpServerSocketFactory", true, true);
            register("connect-via-proxy", "com.ibm.disthub2.impl.net.proxy.ConnectSocketFactory", null, false, false);
            // The empty scheme points to "tcp" with default port 0. "http" defaults to port 80,
            // and "via-proxy" points to the proxy family with port 443.
            registerURLScheme("", "tcp", 0);
            registerURLScheme("http", "http", 80);
            registerURLScheme("via-proxy", "connect-via-proxy", 443);
        }
        
        [SpecialName]
        private static CallerID callerID;
        
        [SpecialName]
        private static CallerID getCallerID() {
            // Creates one CallerIDImpl on first use and returns that same instance on every later
            // call.
            if ((callerID == null)) {
                callerID = new com.ibm.disthub2.impl.net.SocketFamilyManager.CallerIDImpl();
            }
            return callerID;
        }
        
        [InnerClass(null, Modifiers.Final | Modifiers.Public | Modifiers.Static)]
        [SourceFile("SocketFamilyManager.java")]
        public sealed class URLScheme : java.lang.Object {
            
            public string familyName;
            
            public int defaultPort;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal URLScheme(string a, int b) {
                this.familyName = a;
                this.defaultPort = b;
            }
        }
        
        [InnerClass(null, Modifiers.Private | Modifiers.Static)]
        [SourceFile("SocketFamilyManager.java")]
        [Modifiers(Modifiers.Super)]
        internal sealed class Entry : java.lang.Object {
            
            internal string factoryName;
            
            /// <summary>
            /// Null until createSocket first loads the class named in factoryName.
            /// </summary>
            internal SocketFactory factory;
            
            internal string serverFactoryName;
            
            /// <summary>
            /// Null until createServerSocket first loads the class named in serverFactoryName.
            /// </summary>
            internal ServerSocketFactory serverFactory;
            
            internal bool useNBIO;
            
            internal bool needAcceptTP;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Entry(string a, string b, bool c, bool d) {
                // The two booleans end up stored unchanged. true is mapped to 1 and then compared
                // with 0.
                int e = c ? 1 : 0;
                int f = d ? 1 : 0;
                this.factoryName = a;
                this.serverFactoryName = b;
                this.useNBIO = e != 0;
                this.needAcceptTP = f != 0;
            }
        }
        
        private sealed class CallerIDImpl : CallerID {
            
            internal CallerIDImpl() {
            }
        }
    }
}
