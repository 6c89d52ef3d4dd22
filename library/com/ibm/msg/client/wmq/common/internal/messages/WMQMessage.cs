/*
 * Defines an abstract JMS message type that declares no instance fields: every public header and
 * property accessor casts the message to WMQMessageHeader or WMQMessageProps and calls the
 * same-named member there. Each public accessor has a protected base* twin that calls the
 * inherited member directly, for use by subclasses. The protected properties re-expose inherited
 * state under the same names: message class, jmsType_* parts, delivery-mode flag and property
 * table. The message is also a java.util.Map, and those map calls go to WMQMessageProps as the
 * typed property calls do. Concrete subclasses supply the body through _exportBody and _importBody
 * and may override clearBody, while toString lists the headers in a fixed order and then the
 * properties sorted by name.
 */
using System;
using com.ibm.msg.client.wmq.common.@internal.messages;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using java.io;
using java.util;
using java.@lang;
using javax.jms;
using Thread = java.lang.Thread;
using Exception = System.Exception;
#pragma warning disable 109


namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	/// <summary>
	/// The class is marked serializable for .NET and also declares java.io.Serializable, so either
	/// runtime's serialization can handle a message. The protected SerializationInfo constructor
	/// further down is the .NET entry point. Because the class is abstract, every serialized
	/// instance is in fact one of its concrete subclasses.
	/// </summary>
	[Serializable]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.msg.client.provider.ProviderMessage", "java.io.Serializable" })]
	public abstract class WMQMessage : WMQMessageBase, ProviderMessage, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map
	{
		
		
		// These constants are marked new, so they hide base members of the same name. Code naming
		// them through WMQMessage binds to these declarations.
		public new const string CLASS_BYTES = "jms_bytes";
		
		// These are compile-time constants, so their values are copied into each caller built
		// against them. If a string here changes, callers already built in other assemblies keep
		// the old value until they are rebuilt.
		public new const string CLASS_MAP = "jms_map";
		
		// The six CLASS_* values are distinct lowercase strings sharing the jms_ prefix. Any of
		// them can be matched exactly against messageClass, the value toString prints on its first
		// line.
		public new const string CLASS_NONE = "jms_none";
		
		public new const string CLASS_OBJECT = "jms_object";
		
		public new const string CLASS_STREAM = "jms_stream";
		
		public new const string CLASS_TEXT = "jms_text";
		
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// Private, so nothing outside this class can read it. Its only use is as a trace value.
		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQMessage.java";
		
		// Each concrete message type turns its own body into bytes. May throw JMSException.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public abstract byte[] _exportBody(int i, string str);
		
		// Counterpart of _exportBody: each concrete type rebuilds its body from bytes. May throw
		// JMSException.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public abstract void _importBody(byte[] barr, int i1, int i2, int i3, string str);
		
		// Has no body. Calling it only makes the runtime run this class's static constructor if it
		// has not run yet. The static constructor below relies on this to initialize
		// WMQMessageBase first.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public new static void initializeClass()
		{
		}
		
		
		// Header and property state are set up entirely by the base constructor.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(42)]
		public WMQMessage() : 
				base()
		{
		}
		
		// Clears nothing at this level. It is virtual so a subclass that holds a body can override
		// it.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual new void clearBody()
		{
		}
		
		// Worked example: take a jms_text message with JMSPriority 4 and a single property color
		// set to red. It yields the two-space header lines, among them "\n  ProviderMessage class:
		// jms_text" and "\n  JMSPriority:     4", then one property line "\n    color: red". The
		// code fixes the header order. The sort below fixes the property order.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
        88, 203, 127, 7, 127, 7, 127, 7, 127, 7, 127, 7, 127, 7, 127, 7, 
        127, 7, 127, 7, 127, 7, 159, 7, 167, 102, 104, 109, 98, 102, 135, 104, 
        114, 127, 26, 235, 69, 226, 61, 225, 69, 104
    })]
		public override string toString()
		{
			// 512 is only the starting capacity. The buffer grows as needed, so a message with
			// many properties still prints in full.
			StringBuffer buf = new StringBuffer(512);
			// Any JMSException from a getter ends the listing early, and the text built so far is
			// still returned. The summary can stop partway without the caller being told.
			try
			{
				// Header labels are padded to 17 characters so the values line up. For example,
				// "JMSType:" is 8 characters plus 9 spaces, and "JMSCorrelationID:" is exactly 17,
				// so it has no space before its value. Every line starts with a newline, so the
				// result begins with "\n" and has no trailing one.
				buf.append(new StringBuilder().append("\n  ProviderMessage class: ").append(base.messageClass)
					.toString());
				// A null header value is printed as "null" by StringBuilder rather than raising an
				// error.
				buf.append(new StringBuilder().append("\n  JMSType:         ").append(getJMSType())
					.toString());
				// Each line is built in its own StringBuilder and appended to buf only once
				// complete. If a getter throws, that header's label is not written either, so the
				// output never ends in a half line.
				buf.append(new StringBuilder().append("\n  JMSDeliveryMode: ").append(getJMSDeliveryMode())
					.toString());
				// Expiration is a boxed Long printed as a raw number, with no date or time
				// conversion. A stored 1000 appears as "1000".
				buf.append(new StringBuilder().append("\n  JMSExpiration:   ").append(getJMSExpiration())
					.toString());
				// Priority is printed as stored. This code checks no range, so whatever number the
				// header holds appears.
				buf.append(new StringBuilder().append("\n  JMSPriority:     ").append(getJMSPriority())
					.toString());
				// The string forms of the IDs are what gets printed. toString does not use the
				// byte form given by getJMSCorrelationIDAsBytes.
				buf.append(new StringBuilder().append("\n  JMSMessageID:    ").append(getJMSMessageID())
					.toString());
				// The timestamp is another raw Long, printed as a plain number just like the
				// expiration above.
				buf.append(new StringBuilder().append("\n  JMSTimestamp:    ").append(getJMSTimestamp())
					.toString());
				buf.append(new StringBuilder().append("\n  JMSCorrelationID:").append(getJMSCorrelationID())
					.toString());
				// Destination and reply-to come through the AsString getters, so the printed text
				// is exactly the string the header returns for each.
				buf.append(new StringBuilder().append("\n  JMSDestination:  ").append(getJMSDestinationAsString())
					.toString());
				buf.append(new StringBuilder().append("\n  JMSReplyTo:      ").append(getJMSReplyToAsString())
					.toString());
				// Redelivered is a java.lang.Boolean, printed through its string form as "true" or
				// "false".
				buf.append(new StringBuilder().append("\n  JMSRedelivered:  ").append(getJMSRedelivered())
					.toString());
				// An Enumeration cannot be sorted, so the names are copied into a list first. With
				// no properties the list stays empty and only the header lines are printed.
				Enumeration names = getPropertyNames();
				// A raw ArrayList holds untyped elements. Each name comes back as object and is
				// cast back to string in the loop below.
				ArrayList list = new ArrayList();
				// The enumeration is drained once here and never read again. The sort and the
				// printing work only on this copy of the names.
				while (names.hasMoreElements())
				{
					list.add(names.nextElement());
				}
				// Sorts by natural order, so names sort by character code. Upper case comes before
				// lower case: "Zed" sorts ahead of "abc".
				java.util.Collections.sort(list);
				// Only hasNext and next are called, so the walk is a single forward pass over the
				// sorted names.
				ListIterator itt = list.listIterator();
				while (itt.hasNext())
				{
					// The cast requires every property name to be a string. Only JMSException is
					// caught, so a ClassCastException here, or from the sort above, reaches the
					// caller.
					string name = (string)itt.next();
					// Property lines are indented four spaces, under the two-space header lines.
					// Each value is looked up again by name, so a JMSException at one name cuts
					// the list there.
					buf.append(new StringBuilder().append("\n    ").append(name).append(": ")
						.append(getObjectProperty(name))
						.toString());
				}
			}
			catch (JMSException)
			{
			}
			// Converts the buffer once, after both the header and property sections, so an early
			// exit still yields a string.
			return buf.toString();
		}
		
		// A static constructor runs once per type, before the first instance is made or any static
		// member is used. An exception thrown here would leave the type unusable for the rest of
		// the process.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
        159, 131, 165, 103, 187
    })]
		static WMQMessage()
		{
			// Runs WMQMessageBase's static initialization before anything else here, so its static
			// state is ready before this class's own.
			com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageBase.initializeClass();
			// The SCCS id is written to trace only while tracing is on; otherwise nothing is
			// logged.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The four arguments are the full class name, the label "static" for the method, a
				// description and the value itself.
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQMessage", "static", "SCCS id", sccsid);
			}
		}
		
		// Lets a message be passed where the java.io.Serializable type is expected. The result
		// only holds a reference to this message.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator Serializable(WMQMessage o)
		{
			// Serializable is a value type here. Its field can be set on an unassigned local
			// without new, and C# accepts the return only once every instance field is assigned.
			// So the one field set below is its only one.
			Serializable __result;
			__result.__n419d09ce27d40ccf8a2fb2a7 = o;
			return __result;
		}
		
		
		// Equality through the Map view is the object's own equals, not a comparison of property
		// entries. Two messages holding the same properties need not be equal.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool Map.equals(object obj)
		{
			// This is an explicit interface implementation: only a Map-typed reference reaches it,
			// and calls on a WMQMessage reference do not bind to it. It goes to the
			// java.lang.Object helper and not to WMQMessageProps.
			return java.@lang.Object.instancehelper_equals(this, obj);
		}
		
		
		// Paired with Map.equals above so that equal messages give equal hash codes. Changing one
		// without the other breaks hashed collections.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		int Map.hashCode()
		{
			// Like equals above, only a Map-typed reference reaches it, and it does not go through
			// WMQMessageProps.
			return java.@lang.Object.instancehelper_hashCode(this);
		}
		
		// Entry point for .NET deserialization. All state is restored by the base constructor.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected WMQMessage(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{
		}
		
		
		// The members below re-expose base state under the same names. HideFromReflection keeps
		// them out of Java reflection. Each getter and setter reads or writes the base member
		// directly.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		protected internal new string messageClass
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				// Being new, this property hides the base one, so code holding a WMQMessageBase
				// reference binds to the base member instead. Because this getter reads
				// base.messageClass, both routes see the same value.
				return base.messageClass;
			}
			
			[global::IKVM.Attributes.HideFromJavaAttribute]
			set
			{
				// An assignment here changes what toString prints on its first line, because
				// toString reads the same base member.
				base.messageClass = value;
			}
			
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		protected internal new string jmsType_Domain
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				// This is protected internal, so subclasses and any code in this assembly can
				// reach it. The other jmsType_* properties follow the same read-through pattern,
				// one per name.
				return base.jmsType_Domain;
			}
			
			[global::IKVM.Attributes.HideFromJavaAttribute]
			set
			{
				base.jmsType_Domain = value;
			}
			
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		protected internal new string jmsType_Format
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return base.jmsType_Format;
			}
			
			[global::IKVM.Attributes.HideFromJavaAttribute]
			set
			{
				// The setter adds no checking of its own. Any rule on the value lies with the base
				// member it writes.
				base.jmsType_Format = value;
			}
			
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		protected internal new string jmsType_Set
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return base.jmsType_Set;
			}
			
			[global::IKVM.Attributes.HideFromJavaAttribute]
			set
			{
				base.jmsType_Set = value;
			}
			
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		protected internal new string jmsType_Type
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return base.jmsType_Type;
			}
			
			[global::IKVM.Attributes.HideFromJavaAttribute]
			set
			{
				base.jmsType_Type = value;
			}
			
		}
		
		// Forwards straight to the base flag. Nothing in this class reads it, including toString,
		// which prints delivery mode regardless.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		protected internal new bool hideDeliveryMode
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return base.hideDeliveryMode;
			}
			
			[global::IKVM.Attributes.HideFromJavaAttribute]
			set
			{
				base.hideDeliveryMode = value;
			}
			
		}
		
		// Setting this replaces the base's property table as a whole rather than merging into it.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		protected internal new com.ibm.msg.client.commonservices.collections.CSHashtable properties
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				// This getter makes no copy of its own. It hands back what base.properties yields.
				return base.properties;
			}
			
			[global::IKVM.Attributes.HideFromJavaAttribute]
			set
			{
				base.properties = value;
			}
			
		}
		
		// The public accessors forward to WMQMessageHeader or WMQMessageProps. NameSig gives each
		// its Java name and signature, so Java code sees them as ordinary members of this class.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>0|getJMSCorrelationID", "()Ljava.lang.String;")]
		public string getJMSCorrelationID()
		{
			// The cast binds the call to WMQMessageHeader's declaration of getJMSCorrelationID,
			// not to this same-named public method, so the stub does not call itself. Every other
			// public stub uses the same cast to WMQMessageHeader or WMQMessageProps.
			return ((WMQMessageHeader)this).getJMSCorrelationID();
		}
		
		// The base* helpers call the inherited member through base and are hidden from Java. Only
		// .NET code in subclasses or this assembly can reach them.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new string baseGetJMSCorrelationID()
		{
			// A base call is made without virtual dispatch. It runs the implementation
			// WMQMessageBase declares or inherits, whatever the runtime type of the message.
			return base.getJMSCorrelationID();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>1|getJMSCorrelationIDAsBytes", "()[B")]
		public byte[] getJMSCorrelationIDAsBytes()
		{
			// The NameSig descriptor "()[B" means no parameters and a byte array result, matching
			// the .NET byte[] return type.
			return ((WMQMessageHeader)this).getJMSCorrelationIDAsBytes();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new byte[] baseGetJMSCorrelationIDAsBytes()
		{
			return base.getJMSCorrelationIDAsBytes();
		}
		
		// Returns a boxed Integer, which toString prints through StringBuilder.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>2|getJMSDeliveryMode", "()Ljava.lang.Integer;")]
		public Integer getJMSDeliveryMode()
		{
			return ((WMQMessageHeader)this).getJMSDeliveryMode();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new Integer baseGetJMSDeliveryMode()
		{
			return base.getJMSDeliveryMode();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>3|getJMSDestinationAsString", "()Ljava.lang.String;")]
		public string getJMSDestinationAsString()
		{
			// This is the string toString shows on its JMSDestination line.
			return ((WMQMessageHeader)this).getJMSDestinationAsString();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new string baseGetJMSDestinationAsString()
		{
			return base.getJMSDestinationAsString();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>4|getJMSExpiration", "()Ljava.lang.Long;")]
		public Long getJMSExpiration()
		{
			// The descriptor "()Ljava.lang.Long;" tells Java the result is a boxed Long object
			// rather than a primitive long, matching the Long return type here.
			return ((WMQMessageHeader)this).getJMSExpiration();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new Long baseGetJMSExpiration()
		{
			return base.getJMSExpiration();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>5|getJMSMessageID", "()Ljava.lang.String;")]
		public string getJMSMessageID()
		{
			return ((WMQMessageHeader)this).getJMSMessageID();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new string baseGetJMSMessageID()
		{
			return base.getJMSMessageID();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>6|getJMSPriority", "()Ljava.lang.Integer;")]
		public Integer getJMSPriority()
		{
			return ((WMQMessageHeader)this).getJMSPriority();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new Integer baseGetJMSPriority()
		{
			return base.getJMSPriority();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>7|getJMSRedelivered", "()Ljava.lang.Boolean;")]
		public java.lang.Boolean getJMSRedelivered()
		{
			// java.lang.Boolean is spelled out because the using directives import both java.lang
			// and System. A bare Boolean would be ambiguous between the two.
			return ((WMQMessageHeader)this).getJMSRedelivered();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new java.lang.Boolean baseGetJMSRedelivered()
		{
			return base.getJMSRedelivered();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>8|getJMSReplyToAsString", "()Ljava.lang.String;")]
		public string getJMSReplyToAsString()
		{
			return ((WMQMessageHeader)this).getJMSReplyToAsString();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new string baseGetJMSReplyToAsString()
		{
			return base.getJMSReplyToAsString();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>9|getJMSTimestamp", "()Ljava.lang.Long;")]
		public Long getJMSTimestamp()
		{
			return ((WMQMessageHeader)this).getJMSTimestamp();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new Long baseGetJMSTimestamp()
		{
			return base.getJMSTimestamp();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>10|getJMSType", "()Ljava.lang.String;")]
		public string getJMSType()
		{
			// toString calls this first among the header getters, right after printing the message
			// class.
			return ((WMQMessageHeader)this).getJMSType();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new string baseGetJMSType()
		{
			return base.getJMSType();
		}
		
		// Setters forward unchanged; any checking of the value happens in WMQMessageHeader.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>11|setJMSCorrelationID", "(Ljava.lang.String;)V")]
		public void setJMSCorrelationID(string str)
		{
			((WMQMessageHeader)this).setJMSCorrelationID(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSCorrelationID(string str)
		{
			base.setJMSCorrelationID(str);
		}
		
		// The descriptor "([B)V" means one byte array parameter and no result. The bytes form of
		// the correlation ID has its own header call and is not converted to the string form here.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>12|setJMSCorrelationIDAsBytes", "([B)V")]
		public void setJMSCorrelationIDAsBytes(byte[] ba)
		{
			((WMQMessageHeader)this).setJMSCorrelationIDAsBytes(ba);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSCorrelationIDAsBytes(byte[] ba)
		{
			base.setJMSCorrelationIDAsBytes(ba);
		}
		
		// The descriptor "(I)V" gives Java a primitive int parameter. The value passes through
		// unchanged, so any meaning of particular delivery-mode numbers is left to
		// WMQMessageHeader.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>13|setJMSDeliveryMode", "(I)V")]
		public void setJMSDeliveryMode(int i)
		{
			((WMQMessageHeader)this).setJMSDeliveryMode(i);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSDeliveryMode(int i)
		{
			base.setJMSDeliveryMode(i);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>14|setJMSDestinationAsString", "(Ljava.lang.String;)V")]
		public void setJMSDestinationAsString(string str)
		{
			((WMQMessageHeader)this).setJMSDestinationAsString(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSDestinationAsString(string str)
		{
			base.setJMSDestinationAsString(str);
		}
		
		// This setter takes a primitive long ("(J)V") while the matching getter returns a boxed
		// Long, so this setter can never be passed null.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>15|setJMSExpiration", "(J)V")]
		public void setJMSExpiration(long l)
		{
			((WMQMessageHeader)this).setJMSExpiration(l);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSExpiration(long l)
		{
			base.setJMSExpiration(l);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>16|setJMSMessageID", "(Ljava.lang.String;)V")]
		public void setJMSMessageID(string str)
		{
			((WMQMessageHeader)this).setJMSMessageID(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSMessageID(string str)
		{
			base.setJMSMessageID(str);
		}
		
		// Priority goes in as a primitive int and comes back from getJMSPriority as a boxed
		// Integer.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>17|setJMSPriority", "(I)V")]
		public void setJMSPriority(int i)
		{
			((WMQMessageHeader)this).setJMSPriority(i);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSPriority(int i)
		{
			base.setJMSPriority(i);
		}
		
		// The descriptor "(Z)V" is one boolean parameter and no result.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>18|setJMSRedelivered", "(Z)V")]
		public void setJMSRedelivered(bool b)
		{
			((WMQMessageHeader)this).setJMSRedelivered(b);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSRedelivered(bool b)
		{
			base.setJMSRedelivered(b);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>19|setJMSReplyToAsString", "(Ljava.lang.String;)V")]
		public void setJMSReplyToAsString(string str)
		{
			((WMQMessageHeader)this).setJMSReplyToAsString(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSReplyToAsString(string str)
		{
			base.setJMSReplyToAsString(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>20|setJMSTimestamp", "(J)V")]
		public void setJMSTimestamp(long l)
		{
			((WMQMessageHeader)this).setJMSTimestamp(l);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSTimestamp(long l)
		{
			base.setJMSTimestamp(l);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>21|setJMSType", "(Ljava.lang.String;)V")]
		public void setJMSType(string str)
		{
			((WMQMessageHeader)this).setJMSType(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetJMSType(string str)
		{
			base.setJMSType(str);
		}
		
		// Hands a whole map of properties to WMQMessageProps in one call.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>22|setBatchProperties", "(Ljava.util.Map;)V")]
		public void setBatchProperties(Map m)
		{
			((WMQMessageProps)this).setBatchProperties(m);
		}
		
		// Sends the whole map to the inherited setBatchProperties in one call, without the cast
		// the public stub uses.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetBatchProperties(Map m)
		{
			base.setBatchProperties(m);
		}
		
		// Typed property setters all forward to WMQMessageProps; the name and value pass through
		// unchanged.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>23|setBooleanProperty", "(Ljava.lang.String;Z)V")]
		public void setBooleanProperty(string name, bool value)
		{
			((WMQMessageProps)this).setBooleanProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetBooleanProperty(string name, bool value)
		{
			base.setBooleanProperty(name, value);
		}
		
		// The parameter is a .NET unsigned byte, while the descriptor letter B declares a Java
		// signed byte. The same eight bits reading 128 to 255 here read as -128 to -1 in Java: for
		// example, 200 on this side is -56 there.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>24|setByteProperty", "(Ljava.lang.String;B)V")]
		public void setByteProperty(string name, byte value)
		{
			((WMQMessageProps)this).setByteProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetByteProperty(string name, byte value)
		{
			base.setByteProperty(name, value);
		}
		
		// The array reference is passed on as given. No copy is made at this level.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>25|setBytesProperty", "(Ljava.lang.String;[B)V")]
		public void setBytesProperty(string name, byte[] value)
		{
			((WMQMessageProps)this).setBytesProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetBytesProperty(string name, byte[] value)
		{
			base.setBytesProperty(name, value);
		}
		
		// A char is one 16-bit UTF-16 unit in both .NET and Java, so the C descriptor maps
		// straight onto the .NET char.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>26|setCharProperty", "(Ljava.lang.String;C)V")]
		public void setCharProperty(string name, char value)
		{
			((WMQMessageProps)this).setCharProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetCharProperty(string name, char value)
		{
			base.setCharProperty(name, value);
		}
		
		// Double and float have separate setters, so the value arrives at the width the caller
		// chose. For example, 0.1f and 0.1 are not the same number.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>27|setDoubleProperty", "(Ljava.lang.String;D)V")]
		public void setDoubleProperty(string name, double value)
		{
			((WMQMessageProps)this).setDoubleProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetDoubleProperty(string name, double value)
		{
			base.setDoubleProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>28|setFloatProperty", "(Ljava.lang.String;F)V")]
		public void setFloatProperty(string name, float value)
		{
			((WMQMessageProps)this).setFloatProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetFloatProperty(string name, float value)
		{
			base.setFloatProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>29|setIntProperty", "(Ljava.lang.String;I)V")]
		public void setIntProperty(string name, int value)
		{
			((WMQMessageProps)this).setIntProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetIntProperty(string name, int value)
		{
			base.setIntProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>30|setLongProperty", "(Ljava.lang.String;J)V")]
		public void setLongProperty(string name, long value)
		{
			((WMQMessageProps)this).setLongProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetLongProperty(string name, long value)
		{
			base.setLongProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>31|setObjectProperty", "(Ljava.lang.String;Ljava.lang.Object;)V")]
		public void setObjectProperty(string name, object value)
		{
			((WMQMessageProps)this).setObjectProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetObjectProperty(string name, object value)
		{
			base.setObjectProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>32|setShortProperty", "(Ljava.lang.String;S)V")]
		public void setShortProperty(string name, short value)
		{
			((WMQMessageProps)this).setShortProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetShortProperty(string name, short value)
		{
			base.setShortProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>33|setStringProperty", "(Ljava.lang.String;Ljava.lang.String;)V")]
		public void setStringProperty(string name, string value)
		{
			((WMQMessageProps)this).setStringProperty(name, value);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseSetStringProperty(string name, string value)
		{
			base.setStringProperty(name, value);
		}
		
		// Typed property getters forward to WMQMessageProps, which decides how a stored value is
		// converted or rejected.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>34|getBooleanProperty", "(Ljava.lang.String;)Z")]
		public bool getBooleanProperty(string str)
		{
			return ((WMQMessageProps)this).getBooleanProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new bool baseGetBooleanProperty(string str)
		{
			return base.getBooleanProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>35|getByteProperty", "(Ljava.lang.String;)B")]
		public byte getByteProperty(string str)
		{
			// Returns a .NET byte, so the sign note on setByteProperty applies on the way out as
			// well.
			return ((WMQMessageProps)this).getByteProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new byte baseGetByteProperty(string str)
		{
			return base.getByteProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>36|getBytesProperty", "(Ljava.lang.String;)[B")]
		public byte[] getBytesProperty(string str)
		{
			return ((WMQMessageProps)this).getBytesProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new byte[] baseGetBytesProperty(string str)
		{
			return base.getBytesProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>37|getCharProperty", "(Ljava.lang.String;)C")]
		public char getCharProperty(string str)
		{
			return ((WMQMessageProps)this).getCharProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new char baseGetCharProperty(string str)
		{
			return base.getCharProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>38|getDoubleProperty", "(Ljava.lang.String;)D")]
		public double getDoubleProperty(string str)
		{
			return ((WMQMessageProps)this).getDoubleProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new double baseGetDoubleProperty(string str)
		{
			return base.getDoubleProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>39|getFloatProperty", "(Ljava.lang.String;)F")]
		public float getFloatProperty(string str)
		{
			return ((WMQMessageProps)this).getFloatProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new float baseGetFloatProperty(string str)
		{
			return base.getFloatProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>40|getIntProperty", "(Ljava.lang.String;)I")]
		public int getIntProperty(string str)
		{
			return ((WMQMessageProps)this).getIntProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new int baseGetIntProperty(string str)
		{
			return base.getIntProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>41|getLongProperty", "(Ljava.lang.String;)J")]
		public long getLongProperty(string str)
		{
			return ((WMQMessageProps)this).getLongProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new long baseGetLongProperty(string str)
		{
			return base.getLongProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>42|getObjectProperty", "(Ljava.lang.String;)Ljava.lang.Object;")]
		public object getObjectProperty(string str)
		{
			// toString prints the returned object through StringBuilder. If it is an array, the
			// output shows the type-and-hash form, not the elements.
			return ((WMQMessageProps)this).getObjectProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new object baseGetObjectProperty(string str)
		{
			return base.getObjectProperty(str);
		}
		
		// toString relies on this enumeration for its sorted property listing.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>43|getPropertyNames", "()Ljava.util.Enumeration;")]
		public Enumeration getPropertyNames()
		{
			return ((WMQMessageProps)this).getPropertyNames();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new Enumeration baseGetPropertyNames()
		{
			return base.getPropertyNames();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>44|getShortProperty", "(Ljava.lang.String;)S")]
		public short getShortProperty(string str)
		{
			return ((WMQMessageProps)this).getShortProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new short baseGetShortProperty(string str)
		{
			return base.getShortProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>45|getStringProperty", "(Ljava.lang.String;)Ljava.lang.String;")]
		public string getStringProperty(string str)
		{
			return ((WMQMessageProps)this).getStringProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new string baseGetStringProperty(string str)
		{
			return base.getStringProperty(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>46|propertyExists", "(Ljava.lang.String;)Z")]
		public bool propertyExists(string str)
		{
			// Tests by name alone. containsKey below takes any object key instead of a string.
			return ((WMQMessageProps)this).propertyExists(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new bool basePropertyExists(string str)
		{
			return base.propertyExists(str);
		}
		
		// Static forwarders let subclasses reach WMQMessageProps' parse helpers by short name.
		// Each takes the value, the property name and a target class.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>47|parseBoolean", "(Ljava.lang.Object;Ljava.lang.String;Ljava.lang.Class;)Z")]
		protected internal static new bool parseBoolean(object value, string name, Class c)
		{
			// Static and new, so it hides a same-named inherited static: in a subclass, a bare
			// parseBoolean call binds here first. No message instance is involved in the call.
			return com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageProps.parseBoolean(value, name, c);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>48|parseByte", "(Ljava.lang.Object;Ljava.lang.String;Ljava.lang.Class;)B")]
		protected internal static new byte parseByte(object value, string name, Class c)
		{
			return com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageProps.parseByte(value, name, c);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>49|parseDouble", "(Ljava.lang.Object;Ljava.lang.String;Ljava.lang.Class;)D")]
		protected internal static new double parseDouble(object value, string name, Class c)
		{
			return com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageProps.parseDouble(value, name, c);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>50|parseFloat", "(Ljava.lang.Object;Ljava.lang.String;Ljava.lang.Class;)F")]
		protected internal static new float parseFloat(object value, string name, Class c)
		{
			return com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageProps.parseFloat(value, name, c);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>51|parseInt", "(Ljava.lang.Object;Ljava.lang.String;Ljava.lang.Class;)I")]
		protected internal static new int parseInt(object value, string name, Class c)
		{
			return com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageProps.parseInt(value, name, c);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>52|parseLong", "(Ljava.lang.Object;Ljava.lang.String;Ljava.lang.Class;)J")]
		protected internal static new long parseLong(object value, string name, Class c)
		{
			return com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageProps.parseLong(value, name, c);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>53|parseShort", "(Ljava.lang.Object;Ljava.lang.String;Ljava.lang.Class;)S")]
		protected internal static new short parseShort(object value, string name, Class c)
		{
			return com.ibm.msg.client.wmq.common.@internal.messages.WMQMessageProps.parseShort(value, name, c);
		}
		
		// Clears the properties through WMQMessageProps. The body is handled separately by
		// clearBody.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>54|clearProperties", "()V")]
		public void clearProperties()
		{
			((WMQMessageProps)this).clearProperties();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseClearProperties()
		{
			base.clearProperties();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>55|removeProperty", "(Ljava.lang.String;)V")]
		public void removeProperty(string name)
		{
			((WMQMessageProps)this).removeProperty(name);
		}
		
		// removeProperty takes a string name, while remove in the Map view takes any object key.
		// Both forward to WMQMessageProps.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseRemoveProperty(string name)
		{
			base.removeProperty(name);
		}
		
		// Map-view clear, forwarded to WMQMessageProps like the other Map members below.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>56|clear", "()V")]
		public void clear()
		{
			((WMQMessageProps)this).clear();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void baseClear()
		{
			base.clear();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>57|containsKey", "(Ljava.lang.Object;)Z")]
		public bool containsKey(object str)
		{
			// The parameter is named str but typed object, as Map.containsKey requires. A
			// non-string key is passed on unchanged.
			return ((WMQMessageProps)this).containsKey(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new bool baseContainsKey(object str)
		{
			return base.containsKey(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>58|containsValue", "(Ljava.lang.Object;)Z")]
		public bool containsValue(object str)
		{
			// This matches on values, not on names.
			return ((WMQMessageProps)this).containsValue(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new bool baseContainsValue(object str)
		{
			return base.containsValue(str);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>59|entrySet", "()Ljava.util.Set;")]
		public Set entrySet()
		{
			// The set comes from WMQMessageProps. Whether it reflects later property changes is
			// decided there.
			return ((WMQMessageProps)this).entrySet();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new Set baseEntrySet()
		{
			return base.entrySet();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>60|get", "(Ljava.lang.Object;)Ljava.lang.Object;")]
		public object get(object str)
		{
			// Takes an object key and returns the stored value as object. The typed getters above
			// are the route when a typed result is wanted.
			return ((WMQMessageProps)this).get(str);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new object baseGet(object str)
		{
			return base.get(str);
		}
		
		// Marked new to hide an inherited isEmpty. This one answers through WMQMessageProps.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>61|isEmpty", "()Z")]
		public new bool isEmpty()
		{
			return ((WMQMessageProps)this).isEmpty();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new bool baseIsEmpty()
		{
			return base.isEmpty();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>62|keySet", "()Ljava.util.Set;")]
		public Set keySet()
		{
			return ((WMQMessageProps)this).keySet();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new Set baseKeySet()
		{
			return base.keySet();
		}
		
		// Typed form of put with a string key. The Object-keyed form is putObject below.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>63|put", "(Ljava.lang.String;Ljava.lang.Object;)Ljava.lang.Object;")]
		public object put(string str, object obj)
		{
			return ((WMQMessageProps)this).put(str, obj);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new object basePut(string str, object obj)
		{
			return base.put(str, obj);
		}
		
		// Hands the whole map over in one call, as setBatchProperties does, but the two forward to
		// different members of WMQMessageProps.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>64|putAll", "(Ljava.util.Map;)V")]
		public void putAll(Map t)
		{
			((WMQMessageProps)this).putAll(t);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new void basePutAll(Map t)
		{
			base.putAll(t);
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>65|remove", "(Ljava.lang.Object;)Ljava.lang.Object;")]
		public object remove(object key)
		{
			return ((WMQMessageProps)this).remove(key);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new object baseRemove(object key)
		{
			return base.remove(key);
		}
		
		// The count comes from WMQMessageProps. It is the size of the map view, not of the message
		// body.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>66|size", "()I")]
		public int size()
		{
			return ((WMQMessageProps)this).size();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new int baseSize()
		{
			return base.size();
		}
		
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>67|values", "()Ljava.util.Collection;")]
		public Collection values()
		{
			return ((WMQMessageProps)this).values();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new Collection baseValues()
		{
			return base.values();
		}

		// Java sees this as Map.put(Object, Object), the untyped form. The put above takes a
		// string key. Both end in WMQMessageProps' put.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		[global::IKVM.Attributes.NameSigAttribute("<accessstub>68|put", "(Ljava.lang.Object;Ljava.lang.Object;)Ljava.lang.Object;")]
		public object putObject(object k, object v)
		{
			// k is typed object, so the string-keyed put above does not apply. The call therefore
			// resolves to an inherited put that takes an object key.
			return this.put(k, v);
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected internal new object basePutObject(object k, object v)
		{
			// A base call without virtual dispatch, so it reaches the inherited put(object,
			// object) even where an override exists further down.
			return base.put(k, v);
		}
	}
}
