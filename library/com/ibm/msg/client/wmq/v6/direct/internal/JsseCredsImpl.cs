/*
 * Holds the SSL settings for a connection: a socket factory held as a plain object, an expected
 * peer name, and a collection of certificate stores. All three are public, mutable and set once by
 * the constructor with no validation. Apart from tracing, the class has no behaviour.
 */
namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	public class JsseCredsImpl : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/JsseCredsImpl.java";
		public object sslSocketFactory;
		public string sslPeerName;
		/// <summary>
		/// Filled from the constructor parameter named crl.
		/// </summary>
		public java.util.Collection sslCertStores;

		static JsseCredsImpl()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.JsseCredsImpl", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Each argument is stored as given, and nulls are accepted. The collection reference
		/// itself is kept, so later changes the caller makes to it are visible through
		/// sslCertStores.
		/// </summary>
		public JsseCredsImpl(object sf, string peer, java.util.Collection crl)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseCredsImpl", "<init>(Object,String,Collection)", new object[] { sf, peer, crl });
			}
			sslSocketFactory = sf;
			sslPeerName = peer;
			sslCertStores = crl;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JsseCredsImpl", "<init>(Object,String,Collection)");
			}
		}
	}
}
