namespace com.ibm.msg.client.jms {

	#region Serializable attribute
	
	// Marked serializable so the runtime can carry this exception across a process or application
	// domain boundary; the protected constructor taking SerializationInfo is the matching entry
	// point.
	[System.Serializable]
	#endregion
	[IKVM.Attributes.Implements(new string[]{"com.ibm.msg.client.jms.JmsExceptionDetail"})]
	public class DetailedInvalidSelectorException : javax.jms.InvalidSelectorException, JmsExceptionDetail {
		#region Constructors
		
		/// <summary>
		/// <p> This constructor is normally used by the commoninternal exception factory to create DetailedInvalidSelectorException with the specified reason, error code, explanation, user response and inserts.</p>
		/// </summary>

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Ma" +
			"p<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		[IKVM.Attributes.LineNumberTable(new byte[]{42, 106, 103, 223, 13, 103, 104, 104, 103, 178})]
		public DetailedInvalidSelectorException(string message, string id, string explanation, string useraction, java.util.Map inserts) : base(message, id) {
			// Tracing is guarded by Trace.isOn so the argument array is only built when tracing is
			// enabled.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "<init>(Stri" +
				"ng,String,String,String,Map<String , ? extends Object>)", new object[] { message, id, explanation, useraction, inserts });
			// Explanation, user action and inserts are stored as given, with no copy and no null
			// check; every getter and toString must therefore allow null.
			this.explanation = explanation;
			this.useraction = useraction;
			// The map reference is kept, not copied, so later changes by the caller to that map
			// show through getValue and getKeys.
			this.inserts = inserts;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "<init>(Stri" +
				"ng,String,String,String,Map<String , ? extends Object>)");
		}
		

		#endregion

		#region Private methods
		
		/// <summary>
		/// <p> Called when object is serialized to guarantee a usable object.  Makes sure
		/// that if the exception is deserialized remotely that an appropriate JMS exception is returned
		/// to the recipient.</p>
		/// 
		/// @return The object to be returned when this one is deserialized.
		/// @throws ObjectStreamException
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]{"java.io.ObjectStreamException"})]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 138, 103, 176, 103, 103, 177})]
		private object writeReplace() {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "writeRepl" +
				"ace()");
			// Java serialization writes the factory object in place of this exception, so the
			// receiving side gets whatever exception the factory rebuilds rather than this class.
			JmsExceptionFactory jef = new JmsExceptionFactory(this);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "writeRepl" +
				"ace()", jef);
			return jef;
		}
		

		#endregion

		#region Methods

		/// <summary>
		/// <p> Get the explanation for the exception.</p>
		/// 
		/// @return The explanation for the exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{66, 103, 187})]
		public virtual string getExplanation() {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "getExplana" +
				"tion()", "getter", explanation);
			return explanation;
		}
		

		/// <summary>
		/// <p> Get the user response for the exception.</p>
		/// 
		/// @return The specified user response for the exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{81, 103, 187})]
		public virtual string getUserAction() {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "getUserA" +
				"ction()", "getter", useraction);
			return useraction;
		}
		

		/// <summary>
		/// <p> Returns the requested insert value, or null if the key is not recognized.</p>
		/// 
		/// @param insertKey the key requested
		/// @return The inserted value for the given key, which may be null if no value was inserted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{100, 103, 186, 105, 103, 178, 130, 114, 103, 178})]
		public virtual string getValue(string insertKey) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "getValue" +
				"(String)", new object[] { insertKey });
			// With no inserts map at all, null is returned for every key, the same result as a key
			// that is missing from a map.
			if (null == inserts) {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "getValue" +
					"(String)", null, 1);
				return null;
			}
			// The cast to string throws if the value stored under this key is not a string, even
			// though the map's declared value type allows any object.
			string _insertValue = (string) inserts.get(insertKey);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "getValue" +
				"(String)", _insertValue, 2);
			return _insertValue;
		}
		
		/// <summary>
		/// <p> Returns an iterator for the keys held in this exception</p>
		/// 
		/// @return Iterator over all keys known about by this exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("()Ljava/util/Iterator<Ljava/lang/String;>;")]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 65, 103, 144, 105, 103, 178, 130, 113, 103, 178})]
		public virtual java.util.Iterator getKeys() {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "getKeys(" +
				")");
			// Callers must check for null here: with no inserts map there is no iterator, not an
			// empty one.
			if (null == inserts) {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "getKeys(" +
					")", null, 1);
				return null;
			}
			// The iterator runs over the live key set, so changing the map while iterating can
			// fail in the usual Java way.
			java.util.Iterator _key = inserts.keySet().iterator();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "getKeys(" +
				")", _key, 2);
			return _key;
		}
		
		/// <summary>
		/// <p>The linked exception of this exception is set to the supplied throwable.</p>
		/// 
		/// @param ex The linked throwable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 90, 103, 186, 135, 255, 0, 72, 226, 58, 97, 103, 241, 69, 103, 176})]
		public override void setLinkedException(java.lang.Exception ex) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "setLinke" +
				"dException(Exception)", new object[] { ex });
			// The JMS linked exception is set first, so it is kept even if setting the cause below
			// fails.
			base.setLinkedException(ex);
			try {
				// The same exception is also made the standard cause, so ordinary cause chains
				// show it too. Setting a cause twice, or setting the exception as its own cause,
				// throws.
				java.lang.Throwable.instancehelper_initCause(this, ex);
			}
			catch (System.Exception e) {
				// A failure to set the cause is traced and otherwise ignored; only errors that do
				// not map to a Java exception are rethrown.
				java.lang.Exception mapped =
					IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if(mapped == null)
				{
					throw;
				}
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "setLinke" +
						"dException(Exception)", mapped);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.DetailedInvalidSelectorException", "setLinke" +
				"dException(Exception)");
		}
		
		/// <summary>
		/// <p> A string description of the exception with the explanation and user action
		/// added to the super class output</p>
		/// 
		/// @return The string representation of the JMSException
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 118, 135, 104, 191, 7, 104, 191, 7})]
		public override string toString() {
			// The explanation and user action are each added on a new line, and only when not
			// null. For example, a base text "B" with user action "U" and no explanation gives
			// "B", a line separator, then "U".
			string _toStr = base.toString();
			if (null != (object) explanation)
				_toStr = new java.lang.StringBuilder().append(_toStr).append(com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator).append(explanation).toString();
			if (null != (object) useraction)
				_toStr = new java.lang.StringBuilder().append(_toStr).append(com.ibm.msg.client.commonservices.propertystore.PropertyStore.line_separator).append(useraction).toString();
			return _toStr;
		}
		

		#endregion

		#region Fields
		
		// The serialization version identifier must stay unchanged, or copies serialized by the
		// other side stop matching this class.
		private const long serialVersionUID = 2081679850020470430L;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copy" +
		"right IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Ri" +
		"ghts - Use, duplication or disclosure restricted by GSA ADP Schedule Contract wit" +
		"h IBM Corp.";
		
		/// <summary>
		/// <p> The explanation</p>
		/// </summary>
		private string explanation;
		
		/// <summary>
		/// <p> The user response</p>
		/// </summary>
		private string useraction;
		
		/// <summary>
		/// <p> Inserts</p>
		/// </summary>
		[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;+Ljava/lang/Object;>;")]
		private java.util.Map inserts;
		#endregion

		#region Static methods
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ra() {
		}
		

		// The static constructor traces the source identifier once, when the type is first used.
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 189, 103, 187})]
		static DetailedInvalidSelectorException() {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			    com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.DetailedInvalidSelectorException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.clie" +
                "nt.jms/src/com/ibm/msg/client/jms/DetailedInvalidSelectorException.java");
		}
		
		#endregion

		#region Constructors
		
		// The .NET deserialization constructor; it restores only what the base class stores, so
		// explanation, user action and inserts come back null unless set some other way.
		[IKVM.Attributes.HideFromJava]
		protected DetailedInvalidSelectorException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		#endregion
	}
}
