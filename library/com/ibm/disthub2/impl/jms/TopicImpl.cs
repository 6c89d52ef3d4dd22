/*
 * Java-style topic destination built on the client topic. It adds two flags: one for whether the
 * topic is multicast and one for whether multicast is reliable. It also detects wildcards in the
 * topic's full name, gives a JNDI reference and gives the topic name. Tracing goes through a
 * static debug object that the static constructor creates, so it exists before any constructor or
 * method logs.
 */
using System;
using IKVM.Attributes;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.formats;
namespace com.ibm.disthub2.impl.jms{
	[Implements(new string[] { "javax.jms.Topic", "java.io.Serializable", "javax.naming.Referenceable", "com.ibm.disthub2.spi.ClientLogConstants", "com.ibm.disthub2.spi.ClientExceptionConstants" })]
	[Serializable]
	public partial class TopicImpl : com.ibm.disthub2.impl.client.TopicImpl, javax.jms.Topic, javax.jms.Destination, java.io.Serializable.__Interface, javax.naming.Referenceable, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants{


        private const String copyright = "Licensed Material - Property of Example Corp \n5648-C63 (c) Copyright\u0020Example\u0020Corp.\u00202000,\u00202004\u0020-\u0020All\u0020Rights\u0020Reserved.\u0020\nUS\u0020Government\u0020Users\u0020Restricted\u0020Rights\u0020-\u0020Use,\u0020duplication\u0020or\u0020disclosure\u0020\nrestricted\u0020by\u0020GSA\u0020ADP\u0020Schedule\u0020Contract\u0020with\u0020Example\u0020Corp.";
		private static DebugObject debug;

		/* should this object be an mc_mcast or an mc_unicast */ 
		private bool multicastEnabled = false;

		public virtual void setMulticastEnabled(bool b) {
		byte flag;
		if (b){
            flag = 1;
        }else{
            flag = 0;
        }
		if (debug.debugIt(0x20)) debug.debug(-165922073994779L, "containsWildCard", new java.lang.Boolean(flag > 0));
			multicastEnabled = flag > 0;
		if (debug.debugIt(0x40)) debug.debug(-142394261359015L, "containsWildcard");
		}

		public virtual bool getMulticastEnabled() {
			if (debug.debugIt(0x20)) debug.debug(-165922073994779L, "containsWildCard");
		if (debug.debugIt(0x40)) debug.debug(-142394261359015L, "containsWildcard", new java.lang.Boolean(multicastEnabled));
			return this.multicastEnabled;
		}

		private bool reliableMulticast = false; // should messages be sent with confirmation

		public virtual void setReliableMulticast(bool b) {
		byte flag;
		if (b){
            flag = 1;
        }else{
            flag = 0;
        }
		// Stores true exactly when b is true; the byte step does not change the value.
		reliableMulticast = flag > 0;
		}

		public virtual bool getReliableMulticast() {
			return reliableMulticast;
		}

		public TopicImpl(String str) :  base (str) {
		if (debug.debugIt(0x20)) debug.debug(-165922073994779L, "TopicImpl", str);
		if (debug.debugIt(0x40)) debug.debug(-142394261359015L, "TopicImpl");
		}

		// Reads fullName from the client base. True if either wildcard search finds a '#' or '+'
		// standing as a whole level.
		internal virtual bool containsWildcard() {
			if (debug.debugIt(0x20)) debug.debug(-165922073994779L, "containsWildCard");
		bool result;
		if (findFirstMatchManyWildcard(fullName) >= 0 ||
			findFirstMatchOneWildcard(fullName) >= 0
			){
            result = true;
        }else{
            result = false;
        }
		if (debug.debugIt(0x40)) debug.debug(-142394261359015L, "containsWildcard", new java.lang.Boolean(result));
			return result;
		}

		// Returns the index of the first '#' that forms a whole level: the entire name, a leading
		// "#/", an inner "/#/" or a trailing "/#". Otherwise it returns -1. For "a/#/b", IndexOf
		// finds "/#/" at 1, so the result is 2. "a#" gives -1, because that '#' shares its level
		// with 'a'.
		private int findFirstMatchManyWildcard(String str) {
        
		if (str == null || str.Length == 0) return -1;
		int length = str.Length;
		if (length == 1) return str[0]=='#' ? 0 : -1;
		if (str[0]=='#' && str[1]=='/') return 0;
		int match = str.IndexOf("/#/", StringComparison.Ordinal);
		// The inner search runs before the trailing check, so "x/#/y/#" reports 2, not the final
		// '#'.
		if (match != -1) return match+1;
		if (str[length-2]=='/' && str[length-1]=='#') return length-1;
		return match;
		}


		// Same rule as the '#' search, applied to '+'. For example, "+/a" returns 0, and "a/b+"
		// returns -1.
		private int findFirstMatchOneWildcard(String str) {
        
		if (str == null || str.Length == 0) return -1;
		int length = str.Length;
		if (length == 1) return str[0]=='+' ? 0 : -1;
		if (str[0]=='+' && str[1]=='/') return 0;
		int match = str.IndexOf("/+/", StringComparison.Ordinal);
		if (match != -1) return match+1;
		if (str[length-2]=='/' && str[length-1]=='+') return length-1;
		return match;
		}
		public virtual javax.naming.Reference getReference() {
		if (debug.debugIt(0x20)) debug.debug(-165922073994779L, "getReference");
			// NOTE: this object must be serializable to be JNDI referencable!
        java.io.Serializable serializable = this;
		// Uses the implicit conversion below to pass this topic as a serializable object to the
		// reference converter.
		javax.naming.Reference cfr = ReferenceConverter.getReference(serializable);
		if (debug.debugIt(0x40)) debug.debug(-142394261359015L, "getReference", cfr);
			return cfr;
		}
		public virtual String getTopicName() {
			if (debug.debugIt(0x20)) debug.debug(-165922073994779L, "getTopicName");
		// The topic name is whatever the client base's ToString yields.
		String str = this.ToString();
		if (debug.debugIt(0x40)) debug.debug(-142394261359015L, "getTopicName", str);
			return str;
		}   

		internal virtual SymbolTable getSymTab() {
			return symTab;
		}

		static TopicImpl() {
            debug = new DebugObject("TopicImpl");
		}
        // Wraps this topic in the java.io.Serializable value, so it can be passed where that
        // interface is expected.
        public static implicit operator java.io.Serializable(TopicImpl p) {
            java.io.Serializable s;
            s.__n419d09ce27d40ccf8a2fb2a7 = p;
            return s;
        }
        // Deserialization constructor; it adds nothing beyond the base constructor.
        protected TopicImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
	}
}
