/*
 * Adapts JSSE to the ISSL and ISSLSession contracts used by the direct connection code.
 * createCredentials picks the SSLSocketFactory, either one set in the shared BaseConfig or the
 * platform default. createSession hands that factory, the first enabled cipher suite and the
 * configured peer name and certificate stores to SSLHelper, which runs the handshake over an
 * already connected socket. The result is wrapped in JsseImplSession, which exposes the secured
 * socket and can pull an e-mail value from the peer certificate subject. setEnabledCipherSuites
 * must have stored at least one suite before createSession runs, because createSession reads
 * element zero of that array.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.disthub2.impl.client;
using com.ibm.mq.jms;
using java.net;
namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	
	[Implements(new string[]{"com.ibm.msg.client.wmq.v6.direct.internal.ISSL"})]
	public class JsseImpl : java.lang.Object, ISSL
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/JsseImpl.java";
		
		
		
		
		
		
		
		
		
		// Filled only by setEnabledCipherSuites; createSession reads just element zero, and
		// getEnabledCipherSuites returns this same array.
		protected internal string[] cipherSuites;
		
		[LineNumberTable(new byte[]{30, 8, 167, 103, 144, 103, 146})]
		public JsseImpl() : base()
		{
			cipherSuites = null;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "<init>()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "<init>()");
		}
		
		// The args parameter is never read; the result depends only on the SSL_SOCKET_FACTORY held
		// by the shared BaseConfig.
		[Throws(new string[]{"com.ibm.mq.jms.ISSLException"})]
		[LineNumberTable(new byte[]{51, 103, 218, 139, 99, 103, 140, 102, 103, 178, 162, 104, 103, 172, 117, 103, 177, 167, 103, 140, 103, 178})]
		
		public virtual object createCredentials(object args)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "createCredentials(Object)", new object[]{args});
			object javaFactory = com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig().SSL_SOCKET_FACTORY;
			// With no factory configured, the JSSE default factory is returned, and trace exit
			// point 1 marks this path.
			if (javaFactory == null)
			{
				if (Trace.isOn)
					Trace.traceData(this, "createCredentials returning default SSLSocketFactory", null);
				object obj = javax.net.ssl.SSLSocketFactory.getDefault();
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "createCredentials(Object)", obj, 1);
				return obj;
			}
			// The configured value is typed as object, so anything other than an SSLSocketFactory
			// is rejected with the MQJMS4131 message rather than failing later at the cast.
			if (!(javaFactory is javax.net.ssl.SSLSocketFactory))
			{
				if (Trace.isOn)
					Trace.traceData(this, "createCredentials identified invalid SSLSocketFactory object", null);
				ISSLException ise = new ISSLException(ConfigEnvironment.getMessage("MQJMS4131"));
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "createCredentials(Object)", ise);
				throw ByteCodeHelper.MapException<ISSLException>(ise, ByteCodeHelper.MapFlags.NoRemapping);
			}
			else
			{
				if (Trace.isOn)
					Trace.traceData(this, "createCredentials returning user-specified SSLSocketFactory", null);
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "createCredentials(Object)", javaFactory, 2);
				// The cast cannot fail here because the type test above has already passed; trace
				// exit point 2 marks the user-supplied path.
				return (javax.net.ssl.SSLSocketFactory) javaFactory;
			}
		}

        [Throws(new string[]{"com.ibm.mq.jms.ISSLException"})]
        [LineNumberTable(new byte[]{159, 103, 133, 103, 255, 17, 69, 104, 103, 140, 117, 103, 178, 231, 74, 103, 172, 191, 17, 103, 172, 104, 103, 178, 189, 98, 103, 178, 115, 103, 179})]
		public virtual ISSLSession createSession(java.net.Socket underly, object creds, bool asServer, bool clientAuth)
		{
			// The flags become ints and are turned back into booleans for the trace call and the
			// SSLHelper call, so the values passed through are unchanged.
			int num = asServer ? 1 : 0;
			int num2 = clientAuth ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "createSession(Socket,Object,boolean,boolean)", new object[]{underly, creds, java.lang.Boolean.valueOf(num != 0), java.lang.Boolean.valueOf(num2 != 0)});
			// creds is normally the value returned by createCredentials; any other type gets the
			// same MQJMS4131 error that createCredentials uses.
			if (!(creds is javax.net.ssl.SSLSocketFactory))
			{
				if (Trace.isOn)
					Trace.traceData(this, "createSession identified invalid SSLSocketFactory object", null);
				ISSLException ise = new ISSLException(ConfigEnvironment.getMessage("MQJMS4131"));
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "createSession(Socket,Object,boolean,boolean)", ise, 1);
				throw ByteCodeHelper.MapException<ISSLException>(ise, ByteCodeHelper.MapFlags.NoRemapping);
			}

            try
            {
                if (Trace.isOn)
                    Trace.traceData(this, "Running SSL handshake over existing socket", null);
                // The handshake runs over the connected socket in underly, and the host and port
                // literals are passed to SSLHelper as they stand. Only the first enabled cipher
                // suite is sent. Note the argument order: the client-auth flag comes before the
                // server flag.
                javax.net.ssl.SSLSocket sslSock = com.ibm.msg.client.wmq.v6.network.SSLHelper.createSSLSocket("alreadydecided", 443, this.cipherSuites[0], com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig().SSL_PEER_NAME, com.ibm.disthub2.impl.client.BaseConfig.getBaseConfig().SSL_CERT_STORES, creds, underly, (0 != num2), (0 != num));
                if (Trace.isOn)
                    Trace.traceData(this, "Post-configuring socket", null);
                // The handshaken socket is wrapped so that callers work only through the
                // ISSLSession contract.
                JsseImpl.JsseImplSession obj = new JsseImpl.JsseImplSession(sslSock);
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "createSession(Socket,Object,boolean,boolean)", obj);
                return obj;
            }
            catch (global::com.ibm.mq.MQException mqeSSLException)
            {
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "createSession(Socket,Object,boolean,boolean)", mqeSSLException);
                // An MQException from SSLHelper is rethrown as ISSLException carrying only its
                // message text, so callers see a single exception type for both the creds check
                // and the handshake.
                ISSLException ise = new ISSLException(mqeSSLException.getMessage());
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "createSession(Socket,Object,boolean,boolean)", ise, 2);
                throw ByteCodeHelper.MapException<ISSLException>(ise, ByteCodeHelper.MapFlags.NoRemapping);
            }

		}
		
		// Returns the live array, not a copy, or null if no suites were ever set.
		[LineNumberTable(new byte[]{160, 109, 103, 187})]
		public virtual string[] getEnabledCipherSuites()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "getEnabledCipherSuites()", "getter", cipherSuites);
			return cipherSuites;
		}
		
		[Throws(new string[]{"com.ibm.mq.jms.ISSLException"})]
		[LineNumberTable(new byte[]{160, 123, 103, 218, 103, 191, 12, 115, 103, 102, 104, 103, 109, 136, 130, 113, 172, 103, 178})]
		public virtual void setEnabledCipherSuites(string names)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "setEnabledCipherSuites(String)", new object[]{names});
			if (Trace.isOn)
				Trace.traceData(this, new java.lang.StringBuilder().append("Setting ciphersuites to '").append(names).append("' Only first one used").toString(), null);
			// A null or empty string returns without touching the array, so earlier settings
			// survive. For example, a later call with "" keeps a list that was set before.
			if (names != null && !java.lang.String.instancehelper_equals(names, ""))
			{
				// StringTokenizer with no delimiter argument splits on whitespace, so "A B  C"
				// yields A, B and C and the run of spaces adds no empty entry.
				java.util.StringTokenizer tokenizer = new java.util.StringTokenizer(names);
				java.util.Vector vector = new java.util.Vector();
				while (tokenizer.hasMoreTokens())
				{
					string token = tokenizer.nextToken();
					if (!java.lang.String.instancehelper_equals(token, ""))
						vector.add(token);
				}
				// The array is replaced in full on each accepted call, sized to the number of
				// tokens collected. A string of only whitespace leaves it with length zero.
				this.cipherSuites = new string[vector.size()];
				vector.copyInto(cipherSuites);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "setEnabledCipherSuites(String)");
		}
		
		[LineNumberTable(new byte[]{160, 161, 103, 254, 69, 103, 178})]
		public virtual void setProperty(string property, string value)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "setProperty(String,String)", new object[]{property, value});
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "setProperty(String,String)");
		}
		
		[LineNumberTable(new byte[]{160, 182, 103, 218, 103, 177})]
		public virtual string getProperty(string property)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "getProperty(String)", new object[]{property});
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "getProperty(String)", null);
			return null;
		}

        [LineNumberTable(new byte[] { 1, 103, 187 })]
        static JsseImpl()
        {
            if (Trace.isOn)
                Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.JsseImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/JsseImpl.java");
        }

		// Holds the secured socket produced by createSession and answers the session queries made
		// on it.
		[SourceFile("JsseImpl.java")]
		[Implements(new string[]{"com.ibm.msg.client.wmq.v6.direct.internal.ISSLSession"})]
		internal sealed class JsseImplSession : java.lang.Object, ISSLSession
		{
			internal javax.net.ssl.SSLSocket sessSock;
			
			
			[LineNumberTable(new byte[]{160, 203, 104, 103, 186, 103, 103, 178})]
			public JsseImplSession(javax.net.ssl.SSLSocket s)
	            : base()
			{
				if (Trace.isOn)
					Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImplSession", "<init>(SSLSocket)", new object[]{s});
				this.sessSock = s;
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImplSession", "<init>(SSLSocket)");
			}
			
			// Returns the SSLSocket typed as a plain Socket, so callers read and write through the
			// encrypted stream.
			[LineNumberTable(new byte[]{160, 218, 103, 103, 182})]
			public Socket getSocket()
			{
				javax.net.ssl.SSLSocket theSocket = this.sessSock;
				if (Trace.isOn)
					Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImplSession", "getSocket()", "getter", theSocket);
				return theSocket;
			}
			
			[LineNumberTable(new byte[]{160, 228, 103, 182})]
			public byte[] getMasterSecret()
			{
				if (Trace.isOn)
					Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImplSession", "getMasterSecret()", "getter", null);
				return null;
			}
			
			// Looks for an EmailAddress attribute in the subject of the first certificate in the
			// peer chain. It returns that value, or an empty string when the attribute is absent
			// or parsing fails.
			[LineNumberTable(new byte[]{160, 248, 103, 240, 70, 113, 103, 191, 14, 127, 1, 113, 103, 109, 104, 103, 179, 134, 252, 75, 226, 55, 98, 103, 210, 103, 236, 69, 103, 182})]
			public string extractUserID()
			{
				if (Trace.isOn)
					Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImplSession", "extractUserID()");
				try
				{
					javax.security.cert.X509Certificate[] x509s = this.sessSock.getSession().getPeerCertificateChain();
					if (Trace.isOn)
						Trace.traceData(this, new java.lang.StringBuilder().append("Cert string: ").append(x509s[0].getSubjectDN()).toString(), null);
					// The subject string is split on commas into name=value parts. For example,
					// CN=app,EmailAddress=u1 gives CN=app and EmailAddress=u1, and the second part
					// yields u1.
					java.util.StringTokenizer tokens = new java.util.StringTokenizer(java.lang.Object.instancehelper_toString(x509s[0].getSubjectDN()), ",");
					while (tokens.hasMoreTokens())
					{
						java.util.StringTokenizer pair = new java.util.StringTokenizer(tokens.nextToken(), "=");
						string name = pair.nextToken();
						// The comparison is exact and case-sensitive against the text before the
						// first equals sign, and the first matching part wins.
						if (java.lang.String.instancehelper_equals(name, "EmailAddress"))
						{
							// Only the text up to the next equals sign is returned as the value.
							string email = pair.nextToken();
							if (Trace.isOn)
								Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImplSession", "extractUserID()", email, 1);
							return email;
						}
					}
				}
				catch (global::System.Exception failure)
				{
	                java.lang.Exception e = ByteCodeHelper.MapException <java.lang.Exception> (failure, ByteCodeHelper.MapFlags.None);
	                // A failure that does not map to a Java exception is rethrown unchanged.
	                // Mapped Java exceptions are traced and then fall through to the empty result.
	                if (e == null)
					{
						throw;
					}
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImplSession", "extractUserID()", e);
					if (Trace.isOn)
						Trace.traceData(this, "Something went wrong parsing certificate", null);
				}
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseImplSession", "extractUserID()", "", 2);
				// Trace exit point 2 marks the not-found path, which returns an empty string
				// rather than null.
				return "";
			}
		}
    }
}
