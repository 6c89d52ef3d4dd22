/*
 * Browses a queue without consuming messages. The constructor checks that the destination is a
 * queue and, if a selector is given, parses it into a selector object, a template message and
 * get-message options. getEnumeration opens a browse queue through the session's services manager
 * and wraps it in an enumeration that shares those three selector objects. It records each
 * enumeration so that close can later close its queue. Java serialization is refused in both
 * directions.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal {

	using CompilerServices = System.Runtime.CompilerServices;

	using Attributes = IKVM.Attributes;

	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	using MQException = com.ibm.mq.MQException;

	using SyntaxException = com.ibm.mq.jms.SyntaxException;

	using Vector = java.util.Vector;

	using Enumeration = java.util.Enumeration;

	using JMSException = javax.jms.JMSException;

	using InvalidDestinationException = javax.jms.InvalidDestinationException;

	using InvalidSelectorException = javax.jms.InvalidSelectorException;

	using MQGetMessageOptions = com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions;

	using MQQueue = com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue;

	using MQMsg2 = com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2;

	using WMQDestination = com.ibm.msg.client.wmq.common.@internal.WMQDestination;

	using WMQPropertyContext = com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext;

	using JmsPropertyContext = com.ibm.msg.client.jms.JmsPropertyContext;

	using ProviderQueueBrowser = com.ibm.msg.client.provider.ProviderQueueBrowser;

	[System.Serializable]
	[IKVM.Attributes.Implements(new string[]{"com.ibm.msg.client.provider.ProviderQueueBrowser"})]
	public class MQQueueBrowser : WMQPropertyContext, ProviderQueueBrowser {

	internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights " + "- Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	private const long serialVersionUID = 2083457851210189095L;
	// The destination, stored only after isQueue() has confirmed it is a queue.
	private WMQDestination queue;

	// Stays null when no selector, or an empty one, was supplied, and is reset to null when
	// parsing fails.
	private MQMessageSelector messageSelector;

	private MQSession session;

	// Every enumeration made by getEnumeration, kept so that close can reach each one's queue;
	// removeEnumeration takes entries out.
	private Vector enumerations;

	// Template message given to the selector parser and to every enumeration; it is null when
	// there is no selector.
	private MQJMSMessage baseMessage;

	// The value returned by setSelector; when it is false, the match options are put back to 0
	// after parsing.
	private bool specialSelector;

	// Get-message options shared by the parser and every enumeration. They are created even when
	// there is no selector, so enumerations always receive a non-null instance.
	private MQGetMessageOptions selectorGMO;

	private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueBrowser.java";

	// Probe identifier passed to the FFST record that close writes when a queue fails to close.
	private const string PROBE_01 = "01";

	[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException"}), IKVM.Attributes.LineNumberTable(new byte[]{63, 233, 38, 231, 72, 139, 103, 103, 235, 79, 103, 255, 3, 69, 104, 103, 130, 102, 103, 104, 103, 178, 199, 118, 139, 171, 108, 254, 75, 103, 255, 7, 70, 104, 252, 86, 255, 3, 45, 98, 103, 211, 135, 102, 104, 106, 105, 138, 103, 179, 214, 251, 76, 226, 54, 98, 103, 179, 103, 179, 168, 103, 176})]
	internal MQQueueBrowser(WMQDestination destination, string selector, MQSession session) : base(null)
        {
		// Fields are set before the first trace call, so they already have their defaults if a
		// later check throws.
		messageSelector = null;
		enumerations = new Vector();
		baseMessage = null;
		specialSelector = false;
		selectorGMO = new MQGetMessageOptions();
		if (Trace.isOn)
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "<init>(WMQDestination,String,MQSession)", new object[]{destination, selector, session});

		try{
			if (!destination.isQueue()){
				string errorCode = "MQJMS0003";
				string errorMessage = ConfigEnvironment.getErrorMessage(errorCode);
				InvalidDestinationException ex = new InvalidDestinationException(errorMessage, errorCode);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "<init>(WMQDestination,String,MQSession)", ex, 1);

				throw ex;
			}
			this.queue = destination;
			// A null or empty selector both mean "no selector", which leaves messageSelector and
			// baseMessage null.
			if (selector != null && !selector.Equals("")){
				this.messageSelector = new MQMessageSelector();
				this.baseMessage = new MQJMSMessage();
				try{
					// Match options are cleared before parsing, so setSelector starts from 0 and
					// not from any earlier value.
					selectorGMO.matchOptions = 0;
					this.specialSelector = this.messageSelector.setSelector(selector, baseMessage, this.selectorGMO);
					if (Trace.isOn){
						Trace.traceData(this, new global::java.lang.StringBuilder().append("Selector set, special case flag is ").append(this.specialSelector).toString(), null);
					}
					// For a selector that is not a special case, any match options set during
					// parsing are dropped by resetting them to 0.
					if (!this.specialSelector){
						selectorGMO.matchOptions = 0;
					}
				}
				catch (SyntaxException syntaxException){
					if (Trace.isOn){
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "<init>(WMQDestination,String,MQSession)", syntaxException, 1);
					}
					// baseMessage is left as it is, but the constructor throws next, so no browser
					// is ever returned in this state.
					this.messageSelector = null;
					string errorCode = "MQJMS0004";
					string errorMessage = ConfigEnvironment.getErrorMessage(errorCode);
					InvalidSelectorException ex = new InvalidSelectorException(errorMessage, errorCode);
					// The syntax error is attached both as the JMS linked exception and as the
					// Java cause, so callers using either API can find it.
					ex.setLinkedException(syntaxException);
					global::java.lang.Throwable.instancehelper_initCause(ex, syntaxException);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "<init>(WMQDestination,String,MQSession)", ex, 2);

					throw ex;
				}
			}
			// The session is assigned only when every check has passed.
			this.session = session;
		}
		catch (JMSException ex5){
			if (Trace.isOn)
				Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "<init>(WMQDestination,String,MQSession)", ex5, 2);

			if (Trace.isOn)
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "<init>(WMQDestination,String,MQSession)", ex5, 3);

			throw ex5;
		}
		if (Trace.isOn)
			Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "<init>(WMQDestination,String,MQSession)");

	}

	[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException"}), IKVM.Attributes.LineNumberTable(new byte[]{160, 105, 103, 176, 194, 189, 159, 12, 108, 103, 177})]
	public virtual Enumeration getEnumeration(){
		if (Trace.isOn){
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "getEnumeration()");
		}
		// Each call gets its own queue object from the services manager, so two enumerations
		// browse independently and each keeps its own position.
		MQQueue queue = this.session.getServicesMgr().getQueueForBrowse(this.queue, this.session);
		MQQueueEnumeration.anl();
		// The enumeration receives this browser along with the same selector, template message and
		// options references, so every enumeration from this browser uses one parsed selector.
		MQQueueEnumeration enumeration = new MQQueueEnumeration(this.session, queue, this.messageSelector, this, this.queue, this.baseMessage, this.selectorGMO);
		// Registering the enumeration is what lets close release its queue later.
		this.enumerations.addElement(enumeration);
		if (Trace.isOn){
			Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "getEnumeration()", enumeration);
		}
		return enumeration;
	}

	[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException"}), IKVM.Attributes.LineNumberTable(new byte[]{159, 80, 130, 103, 255, 0, 70, 115, 114, 103, 134, 244, 78, 103, 208, 98, 231, 58, 103, 208, 98, 233, 46, 98, 103, 210, 103, 111, 114, 187, 103, 208, 98, 227, 58, 226, 70, 226, 39, 233, 92, 103, 144})]
	public virtual void close(bool closingFromSession){
		if (Trace.isOn){
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "close(boolean)", new object[]{java.lang.Boolean.valueOf(closingFromSession)});
		}
		// The size is read again on every pass, and entries are not removed inside the loop, so
		// each enumeration present at the start is visited once.
		for (int index = 0; index < this.enumerations.size(); index++){
			MQQueueEnumeration enumeration = (MQQueueEnumeration) this.enumerations.elementAt(index);
			MQQueue queue = enumeration.getQueue();
			// An enumeration whose getQueue returns null is skipped.
			if (queue != null){
				try{
					queue.close();
				}
				catch (MQException exception){
					if (Trace.isOn){
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "close(boolean)", exception);
					}
					global::java.util.HashMap hashMap = new global::java.util.HashMap();
					hashMap.put("Exception", exception);
					hashMap.put("Message", "MQJMS2000");
					Trace.ffst(this, "close()", PROBE_01, hashMap, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
				}
				finally{
					if (Trace.isOn){
						Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "close(boolean)");
					}
				}
			}
		}
		if (Trace.isOn)
			Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "close(boolean)");

	}

	[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[]{160, 185, 103, 186, 103, 159, 7, 109, 103, 178})]
	protected internal virtual void removeEnumeration(MQQueueEnumeration mqEnumeration){
		if (Trace.isOn){
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "removeEnumeration(MQQueueEnumeration)", new object[]{mqEnumeration});
		}
		if (Trace.isOn){
			Trace.traceData(this, new global::java.lang.StringBuilder().append("Removing enumeration ").append(global::java.lang.Object.instancehelper_toString(mqEnumeration)).toString(), null);
		}
		// Vector.remove(Object) removes the first element that equals the argument, and does
		// nothing if none matches.
		this.enumerations.remove(mqEnumeration);
		if (Trace.isOn)
			Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "removeEnumeration(MQQueueEnumeration)");

	}

	[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Throws(new string[]{"java.io.IOException", "java.lang.ClassNotFoundException"}), IKVM.Attributes.LineNumberTable(new byte[]{160, 206, 103, 186, 102, 103, 177})]
	private void readObject(java.io.ObjectInputStream objectInputStream){
		if (Trace.isOn){
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "readObject(ObjectInputStream)", new object[]{objectInputStream});
		}
		// Reading an instance back from a stream always fails, even though the class is marked
		// serializable.
		java.io.NotSerializableException exception = new java.io.NotSerializableException();
		if (Trace.isOn)
			Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "readObject(ObjectInputStream)", exception);

		throw exception;
	}

	[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Throws(new string[]{"java.io.IOException"}), IKVM.Attributes.LineNumberTable(new byte[]{160, 224, 103, 186, 102, 103, 177})]
	private void writeObject(java.io.ObjectOutputStream objectOutputStream){
		if (Trace.isOn){
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "writeObject(ObjectOutputStream)", new object[]{objectOutputStream});
		}
		// Writing an instance to a stream also always fails, so Java serialization cannot
		// round-trip a browser.
		java.io.NotSerializableException exception = new java.io.NotSerializableException();
		if (Trace.isOn)
			Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "writeObject(ObjectOutputStream)", exception);

		throw exception;
	}

	[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(356)]
	public override int hashCode(){
		// Hashing is delegated to the property-context base class.
		return base.hashCode();
	}

	[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(364)]
	public override bool equals(object o){
		// Equality is delegated to the base class, in line with hashCode.
		return base.equals(o);
	}

	[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining), CompilerServices.SpecialName]
	public static void ank(){
	}

	[IKVM.Attributes.HideFromJava]
	public static implicit operator global::java.io.Serializable(MQQueueBrowser obj){
		return global::java.io.Serializable.Cast(obj);
	}

	[IKVM.Attributes.HideFromJava]
	protected MQQueueBrowser(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context){
	}

	[IKVM.Attributes.LineNumberTable(new byte[]{159, 128, 69, 103, 187})]
	static MQQueueBrowser(){
		WMQPropertyContext.wc();
		// When tracing is on at class load, the source identifier string is recorded once.
		if (Trace.isOn)
			Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueBrowser", "static", "SCCS id", sccsid);

	}

}

}
