/*
 * Keeps a destination's settings as keyed entries in a property context and reads and writes them
 * through typed getters and setters, all of which go through propertyDelegate. Two getter styles
 * sit side by side. Some catch JMSException and return 0 or null, and others let it reach the
 * caller, so the serialization and reference paths take on whichever behaviour each getter has.
 * writeObject puts the settings out as named stream fields, and readObject restores them after
 * first rebuilding the transient delegate and connection type, because no constructor runs during
 * deserialization. getReference builds a JNDI reference, and setCommonFromReference applies one
 * key at a time in a fixed order. The version value is gated, and only those two restore paths
 * open the gate.
 */
namespace com.ibm.mq.jms
{
	/// <summary>
	/// A destination whose settings are held in a property context, propertyDelegate, not in fields
	/// of its own. The context is this object by default, or a wrapped JmsDestination when built
	/// from one. The serialized form is declared by serialPersistentFields and produced by
	/// writeObject and readObject. JNDI references are read back by setCommonFromReference.
	/// </summary>
	[System.Serializable]
	[IKVM.Attributes.ImplementsAttribute(new string[]{"javax.jms.Destination", "com.ibm.jms.JMSDestination", "java.io.Serializable"})]
	public class MQDestination : com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl, javax.jms.Destination, com.ibm.jms.JMSDestination, java.io.Serializable.__Interface
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void __clinit()
		{
		}

		// Lets an instance be passed where the Java Serializable interface type is expected.
		[IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator java.io.Serializable(MQDestination destination)
		{
			// The target type is a value type, which is why this local can be used without new.
			// Its one field is set to this destination and the filled value is returned, so the
			// conversion carries a reference and leaves the destination's settings untouched.
			java.io.Serializable serializable;
			serializable.__n419d09ce27d40ccf8a2fb2a7 = destination;
			return serializable;
		}
		
		
		// Empty, like __clinit. Because the class declares a static constructor, the first call to
		// either method makes the runtime finish that constructor before the body runs, so
		// connectionType has been assigned by the time the call returns.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ht()
		{
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use" + ", duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		// Must stay unchanged, or streams written by earlier builds of this class fail to
		// deserialize with InvalidClassException.
		internal const long serialVersionUID = - 648906405979968516L;
		// Fixes the stream's field names and types independently of the class's real fields.
		// writeObject and readObject address fields only by these names, so renaming one breaks
		// reading existing streams unless both methods follow. Several names differ from the
		// property keys they feed: expiry is kept as timeToLive, persistence as deliveryMode,
		// messageBodyStyle as messageBody, description as destDescription, and the MQMD names as
		// mdMessageContext, mdReadEnabled and mdWriteEnabled.
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static java.io.ObjectStreamField[] serialPersistentFields = new java.io.ObjectStreamField[]{new java.io.ObjectStreamField("CCSID", java.lang.Integer.TYPE), new java.io.ObjectStreamField("receiveCCSID", java.lang.Integer.TYPE), new java.io.ObjectStreamField("receiveConversion", java.lang.Integer.TYPE), new java.io.ObjectStreamField("deliveryMode", java.lang.Integer.TYPE), new java.io.ObjectStreamField("description", ikvm.@internal.ClassLiteral<java.lang.String>.Value), new java.io.ObjectStreamField("encoding", java.lang.Integer.TYPE), new java.io.ObjectStreamField("expiry", java.lang.Long.TYPE), new java.io.ObjectStreamField("failIfQuiesce", java.lang.Integer.TYPE), new java.io.ObjectStreamField("messageBodyStyle", java.lang.Integer.TYPE), new java.io.ObjectStreamField("MQMDMessageContext", java.lang.Integer.TYPE), new java.io.ObjectStreamField("MQMDReadEnabled", java.lang.Boolean.TYPE), new java.io.ObjectStreamField("MQMDWriteEnabled", java.lang.Boolean.TYPE), new java.io.ObjectStreamField("persistence", java.lang.Integer.TYPE), new java.io.ObjectStreamField("priority", java.lang.Integer.TYPE), new java.io.ObjectStreamField("putAsyncAllowed", java.lang.Integer.TYPE), new java.io.ObjectStreamField("readAheadAllowed", java.lang.Integer.TYPE), new java.io.ObjectStreamField("readAheadClosePolicy", java.lang.Integer.TYPE), new java.io.ObjectStreamField("targetClient", java.lang.Integer.TYPE), new java.io.ObjectStreamField("timeToLive", java.lang.Long.TYPE), new java.io.ObjectStreamField("version", java.lang.Integer.TYPE), new java.io.ObjectStreamField("wildcardFormat", java.lang.Integer.TYPE), new java.io.ObjectStreamField("replyToStyle", java.lang.Integer.TYPE)};
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{165, 230, 113, 103, 187})]
		public virtual int getReplyToStyle()
		{
			// Unlike getCCSID, this getter lets JMSException reach the caller. The key must match
			// the one used by setReplyToStyle exactly.
			int ret = propertyDelegate.getIntProperty("XMSC_WMQ_REPLYTO_STYLE");
			// Trace data is written only after the read has returned, so a failed read leaves no
			// data record for this getter. Every getter that uses this data-only pattern behaves
			// the same way.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getReplyToStyle()", "getter", java.lang.Integer.valueOf(ret));
			return ret;
		}
		
		// The property key, the stream field and this reader all use receiveCCSID. Only the
		// reference uses the shorter key RCCS, which getReference fills from this getter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 191, 113, 103, 187})]
		public virtual int getReceiveCCSID()
		{
			int ret = propertyDelegate.getIntProperty("receiveCCSID");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getReceiveCCSID()", "getter", java.lang.Integer.valueOf(ret));
			return ret;
		}
		
		// Reads receiveConversion with no catch. getReference calls this third, after
		// getReplyToStyle and getReceiveCCSID, so a throw here still leaves the RTOST and RCCS
		// entries in the returned reference.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 216, 113, 103, 187})]
		public virtual int getReceiveConversion()
		{
			int ret = propertyDelegate.getIntProperty("receiveConversion");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getReceiveConversion()", "getter", java.lang.Integer.valueOf(ret));
			return ret;
		}
		
		// Plain setter pattern. The value is traced before it is stored, so the trace shows the
		// attempted value even when setIntProperty throws, and the JMSException then reaches the
		// caller unhandled. Most setters below follow the same shape.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 109, 103, 187, 147})]
		public virtual void  setCCSID(int ccsid)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setCCSID(int)", "setter", java.lang.Integer.valueOf(ccsid));
            // The key CCSID is shared with getCCSID and with the stream field. A reference
            // supplies the value under CCS, and findCorrectField maps the spelling cCSID to this
            // key.
            propertyDelegate.setIntProperty("CCSID", ccsid);
		}
		
		// No range check is made here. Any int, zero and negatives included, is passed to the
		// delegate, and any rejection arrives from the delegate as JMSException.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 129, 103, 187, 147})]
		public virtual void  setReceiveCCSID(int ccsid)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setReceiveCCSID(int)", "setter", java.lang.Integer.valueOf(ccsid));
            propertyDelegate.setIntProperty("receiveCCSID", ccsid);
		}
		
		// Stored under receiveConversion, which getReceiveConversion reads back and which
		// setCommonFromReference restores from the RCNV key.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 150, 103, 187, 147})]
		public virtual void  setReceiveConversion(int rcnvc)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setReceiveConversion(int)", "setter", java.lang.Integer.valueOf(rcnvc));
            propertyDelegate.setIntProperty("receiveConversion", rcnvc);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{164, 74, 103, 218, 255, 4, 71, 226, 59, 97, 103, 209, 103, 144})]
		public virtual void  setDescription(string description)
		{
			// Unlike the other setters, this one swallows its failure and only traces it.
			// readObject and setCommonFromReference therefore go on to later fields when the
			// description cannot be set.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "setDescription(String)", new object[]{description});
			try
			{
                // The value is passed on unchanged, null included. Whether the catch below runs
                // depends only on what the delegate does with it.
                propertyDelegate.setStringProperty("destDescription", description);
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "setDescription(String)", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "setDescription(String)");
		}
		
		// Stored under encoding. readObject restores it from the stream field encoding, and
		// setCommonFromReference restores it from the key ENC.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{164, 101, 103, 187, 147})]
		public virtual void  setEncoding(int encoding)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setEncoding(int)", "setter", java.lang.Integer.valueOf(encoding));
            propertyDelegate.setIntProperty("encoding", encoding);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{164, 116, 103, 187, 147})]
		public virtual void  setExpiry(long expiry)
		{
			// Stored under the key timeToLive. getExpiry reads the same key, while the serialized
			// field and the reference key keep their own names, expiry and EXP.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setExpiry(long)", "setter", java.lang.Long.valueOf(expiry));
            // The long type is kept along every route: setLongProperty here, getLongProperty in
            // getExpiry, Long.TYPE for the stream field and parseLong for the EXP key. A value
            // outside the int range therefore survives each path.
            propertyDelegate.setLongProperty("timeToLive", expiry);
		}
		
		// Stored under failIfQuiesce, and supplied by a reference under FIQ. getFailIfQuiesce
		// swallows read failures, so writeObject always has a value to put for this field.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{164, 135, 103, 187, 147})]
		public virtual void  setFailIfQuiesce(int fiq)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setFailIfQuiesce(int)", "setter", java.lang.Integer.valueOf(fiq));
            propertyDelegate.setIntProperty("failIfQuiesce", fiq);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{164, 206, 103, 187, 115})]
		public virtual void  setMessageBodyStyle(int bodyStyle)
		{
			// Stored under the key messageBody. The serialized field is named messageBodyStyle.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setMessageBodyStyle(int)", "setter", java.lang.Integer.valueOf(bodyStyle));
            // A reference supplies this under MBODY, parsed as an int before it reaches this
            // setter.
            propertyDelegate.setIntProperty("messageBody", bodyStyle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{164, 156, 103, 187, 115})]
		public virtual void  setMQMDMessageContext(int messageContext)
		{
			// Stored under the key mdMessageContext, which getMQMDMessageContext reads back.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setMQMDMessageContext(int)", "setter", java.lang.Integer.valueOf(messageContext));
            // A reference supplies this under MDCTX, which setCommonFromReference applies after
            // MDR and MDW.
            propertyDelegate.setIntProperty("mdMessageContext", messageContext);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{158, 67, 66, 103, 187, 115})]
		public virtual void  setMQMDReadEnabled(bool readEnabled)
		{
			// The flag is turned into 1 or 0 and back again with val != 0, so the stored boolean
			// always equals the argument: true gives 1 and then true, and false gives 0 and then
			// false.
			int val = readEnabled?1:0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setMQMDReadEnabled(boolean)", "setter", java.lang.Boolean.valueOf(val != 0));
            propertyDelegate.setBooleanProperty("mdReadEnabled", val != 0);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{158, 71, 98, 103, 187, 115})]
		public virtual void  setMQMDWriteEnabled(bool writeEnabled)
		{
			// Same round trip through 1 or 0 as in setMQMDReadEnabled, so the argument is stored
			// unchanged under mdWriteEnabled.
			int val = writeEnabled?1:0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setMQMDWriteEnabled(boolean)", "setter", java.lang.Boolean.valueOf(val != 0));
            propertyDelegate.setBooleanProperty("mdWriteEnabled", val != 0);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{164, 220, 103, 187, 147})]
		public virtual void  setPersistence(int persistence)
		{
			// Stored under the key deliveryMode, which getPersistence reads back.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setPersistence(int)", "setter", java.lang.Integer.valueOf(persistence));
            // A reference supplies this under PER, and the stream carries it as the field
            // persistence.
            propertyDelegate.setIntProperty("deliveryMode", persistence);
		}
		
		// The priority is passed through without a range check. Its getter swallows read failures,
		// so a priority that cannot be read back later comes out as 0.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{164, 241, 103, 187, 147})]
		public virtual void  setPriority(int priority)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setPriority(int)", "setter", java.lang.Integer.valueOf(priority));
            propertyDelegate.setIntProperty("priority", priority);
		}
		
		// Stored under putAsyncAllowed and supplied by a reference under PAALD. Its getter has no
		// catch, so a failed read reaches the caller.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{165, 64, 103, 187, 147})]
		public virtual void  setPutAsyncAllowed(int paa)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setPutAsyncAllowed(int)", "setter", java.lang.Integer.valueOf(paa));
            propertyDelegate.setIntProperty("putAsyncAllowed", paa);
		}
		
		// Stored under readAheadAllowed. A reference supplies it as RAALD, which is applied just
		// before PAALD.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{165, 89, 103, 187, 147})]
		public virtual void  setReadAheadAllowed(int raa)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setReadAheadAllowed(int)", "setter", java.lang.Integer.valueOf(raa));
            propertyDelegate.setIntProperty("readAheadAllowed", raa);
		}
		
		// Stored under readAheadClosePolicy. A reference supplies it as RACP, which is applied
		// before RAALD.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{165, 110, 103, 187, 147})]
		public virtual void  setReadAheadClosePolicy(int racp)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setReadAheadClosePolicy(int)", "setter", java.lang.Integer.valueOf(racp));
            propertyDelegate.setIntProperty("readAheadClosePolicy", racp);
		}
		
		// Stored under targetClient. A reference supplies it as TC, which is applied right after
		// PER.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{165, 128, 103, 187, 147})]
		public virtual void  setTargetClient(int targetClient)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setTargetClient(int)", "setter", java.lang.Integer.valueOf(targetClient));
            propertyDelegate.setIntProperty("targetClient", targetClient);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{165, 142, 103, 223, 0, 104, 113, 103, 145, 135, 145, 103, 146})]
		public virtual void  setVersion(int version)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "setVersion(int)", new object[]{java.lang.Integer.valueOf(version)});
			// setVersion succeeds only while versionChangeAllowed is true. Within this class that
			// flag is raised only in readObject and setCommonFromReference, and each lowers it
			// again right after one call. Every constructor and readObject leave it false, so any
			// other call throws the JMSMQ0012 exception before the property is touched.
			if (!versionChangeAllowed)
			{
				// No inserts are passed, so the refused version value is not handed to the
				// message.
				javax.jms.JMSException outEx = (javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ0012", null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.MQDestination", "setVersion(int)", outEx);
				// The throw comes before setIntProperty, so the stored version stays as it was.
				throw java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(outEx);
			}
            // The gate is not lowered here. readObject and setCommonFromReference lower it
            // themselves once this call returns.
            propertyDelegate.setIntProperty("version", version);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "setVersion(int)");
		}
		
		// Unlike the plain setters, this one traces entry with the argument and then exit, with no
		// setter data record. A throw from setIntProperty skips the exit record.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{165, 173, 103, 191, 0, 113, 103, 146})]
		public virtual void  setWildcardFormat(int format)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "setWildcardFormat(int)", new object[]{java.lang.Integer.valueOf(format)});
            propertyDelegate.setIntProperty("wildcardFormat", format);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "setWildcardFormat(int)");
		}
		
		// The property key XMSC_WMQ_REPLYTO_STYLE differs from both the stream field replyToStyle
		// and the reference key RTOST. All three names have to be changed together, or one of the
		// paths loses the value.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{165, 204, 103, 187, 115})]
		public virtual void  setReplyToStyle(int style)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "setReplyToStyle(int)", "setter", java.lang.Integer.valueOf(style));
            propertyDelegate.setIntProperty("XMSC_WMQ_REPLYTO_STYLE", style);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 154, 103, 208, 113, 103, 183, 151, 97, 103, 145, 103, 151})]
		public virtual int  getCCSID()
		{
			// Failures are swallowed, and the caller gets 0, which looks the same as a stored 0.
			// getEncoding, getExpiry, getFailIfQuiesce, getPersistence, getPriority,
			// getTargetClient and getVersion work the same way, and getDescription yields null.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getCCSID()");
			try
			{
				int ret = propertyDelegate.getIntProperty("CCSID");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getCCSID()", java.lang.Integer.valueOf(ret), 1);
				// The trailing 1 marks the normal exit, and the record carries the value actually
				// stored.
				return ret;
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getCCSID()", e);
			}
			// Reached only after a caught failure. The trace exit index 2 marks this fallback, and
			// 1 marks a normal return.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getCCSID()", java.lang.Integer.valueOf(0), 2);
			return 0;
		}
		
		// A null from this getter can mean a failed read or a delegate that returned null.
		// writeObject puts either one out as a null description.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 231, 103, 208, 113, 103, 146, 151, 97, 103, 145, 103, 146})]
		public virtual string  getDescription()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getDescription()");
			try
			{
				string ret = propertyDelegate.getStringProperty("destDescription");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getDescription()", ret, 1);
				return ret;
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getDescription()", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getDescription()", null, 2);
			return null;
		}
		
		// Same catch-and-return-0 pattern as getCCSID, on the encoding key.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 3, 103, 208, 113, 103, 183, 151, 97, 103, 145, 103, 151})]
		public virtual int  getEncoding()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getEncoding()");
			try
			{
				int ret = propertyDelegate.getIntProperty("encoding");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getEncoding()", java.lang.Integer.valueOf(ret), 1);
				return ret;
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getEncoding()", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getEncoding()", java.lang.Integer.valueOf(0), 2);
			return 0;
		}
		
		// Reads timeToLive, the key setExpiry writes. The fallback 0L is traced as a Long, so the
		// exit record has the same type on both paths.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 32, 103, 208, 113, 103, 183, 151, 97, 103, 145, 103, 152})]
		public virtual long  getExpiry()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getExpiry()");
			try
			{
				long ret = propertyDelegate.getLongProperty("timeToLive");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getExpiry()", java.lang.Long.valueOf(ret), 1);
				return ret;
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getExpiry()", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getExpiry()", java.lang.Long.valueOf(0L), 2);
			return 0L;
		}
		
		// Reads failIfQuiesce, and a failed read returns 0 with exit index 2.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 66, 103, 208, 113, 103, 183, 151, 97, 103, 145, 103, 183})]
		public virtual int  getFailIfQuiesce()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getFailIfQuiesce()");
			try
			{
				int ret = propertyDelegate.getIntProperty("failIfQuiesce");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getFailIfQuiesce()", java.lang.Integer.valueOf(ret), 1);
				return ret;
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getFailIfQuiesce()", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getFailIfQuiesce()", java.lang.Integer.valueOf(0), 2);
			return 0;
		}
		
		// Reads the messageBody key with no catch. In writeObject a throw here skips
		// messageBodyStyle and every field put after it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 155, 113, 103, 187})]
		public virtual int  getMessageBodyStyle()
		{
			int ret = propertyDelegate.getIntProperty("messageBody");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getMessageBodyStyle()", "getter", java.lang.Integer.valueOf(ret));
			return ret;
		}
		
		// Reads mdMessageContext with no catch, so a JMSException reaches the caller.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 102, 113, 103, 187})]
		public virtual int  getMQMDMessageContext()
		{
			int ret = propertyDelegate.getIntProperty("mdMessageContext");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getMQMDMessageContext()", "getter", java.lang.Integer.valueOf(ret));
			return ret;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 134, 113, 103, 187})]
		public virtual bool  getMQMDReadEnabled()
		{
			// The result of getBooleanProperty is mapped to 1 or 0 and compared back, so the
			// boolean returned is the one read: true stays true and false stays false.
			int ret = propertyDelegate.getBooleanProperty("mdReadEnabled")?1:0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getMQMDReadEnabled()", "getter", java.lang.Boolean.valueOf(ret != 0));
			return ret != 0;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 118, 113, 103, 187})]
		public virtual bool  getMQMDWriteEnabled()
		{
			// Same round trip as getMQMDReadEnabled, on the mdWriteEnabled key.
			int ret = propertyDelegate.getBooleanProperty("mdWriteEnabled")?1:0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getMQMDWriteEnabled()", "getter", java.lang.Boolean.valueOf(ret != 0));
			return ret != 0;
		}
		
		// Reads deliveryMode, the key setPersistence writes, and falls back to 0 when the read
		// fails.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 169, 103, 208, 113, 103, 183, 151, 97, 103, 145, 103, 183})]
		public virtual int  getPersistence()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getPersistence()");
			try
			{
				int ret = propertyDelegate.getIntProperty("deliveryMode");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getPersistence()", java.lang.Integer.valueOf(ret), 1);
				return ret;
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getPersistence()", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getPersistence()", java.lang.Integer.valueOf(0), 2);
			return 0;
		}
		
		// Catches read failures and returns 0, so a caller cannot tell a failed read from a stored
		// 0.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 204, 103, 240, 69, 113, 103, 183, 151, 97, 103, 145, 103, 151})]
		public virtual int  getPriority()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getPriority()");
			try
			{
				int ret = propertyDelegate.getIntProperty("priority");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getPriority()", java.lang.Integer.valueOf(ret), 1);
				return ret;
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getPriority()", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getPriority()", java.lang.Integer.valueOf(0), 2);
			return 0;
		}
		
		// Throwing variant on putAsyncAllowed. writeObject calls it right after getPriority.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 32, 113, 103, 187})]
		public virtual int  getPutAsyncAllowed()
		{
			int ret = propertyDelegate.getIntProperty("putAsyncAllowed");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getPutAsyncAllowed()", "getter", java.lang.Integer.valueOf(ret));
			return ret;
		}
		
		// Throwing variant on readAheadAllowed, so a JMSException passes straight to the caller.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 57, 113, 103, 187})]
		public virtual int  getReadAheadAllowed()
		{
			int ret = propertyDelegate.getIntProperty("readAheadAllowed");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getReadAheadAllowed()", "getter", java.lang.Integer.valueOf(ret));
			return ret;
		}
		
		// Throwing variant on readAheadClosePolicy. In writeObject it is followed by
		// getTargetClient and getVersion, which swallow failures, and then by two more throwing
		// getters.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 78, 113, 103, 187})]
		public virtual int  getReadAheadClosePolicy()
		{
			int ret = propertyDelegate.getIntProperty("readAheadClosePolicy");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getReadAheadClosePolicy()", "getter", java.lang.Integer.valueOf(ret));
			return ret;
		}
		
		// Catches read failures and returns 0 with exit index 2, the same as getCCSID.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 146, 103, 208, 113, 103, 183, 151, 97, 103, 145, 103, 183})]
		public virtual int  getTargetClient()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getTargetClient()");
			try
			{
				int ret = propertyDelegate.getIntProperty("targetClient");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getTargetClient()", java.lang.Integer.valueOf(ret), 1);
				return ret;
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getTargetClient()", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getTargetClient()", java.lang.Integer.valueOf(0), 2);
			return 0;
		}
		
		// Only setVersion is gated. Reading the version is always allowed, and a failed read gives
		// 0.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 175, 103, 208, 113, 103, 183, 151, 97, 103, 145, 103, 151})]
		public virtual int  getVersion()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getVersion()");
			try
			{
				int ret = propertyDelegate.getIntProperty("version");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getVersion()", java.lang.Integer.valueOf(ret), 1);
				return ret;
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getVersion()", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getVersion()", java.lang.Integer.valueOf(0), 2);
			return 0;
		}
		
		// Throwing variant on wildcardFormat. In writeObject only replyToStyle comes after it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 209, 113, 103, 187})]
		public virtual int  getWildcardFormat()
		{
			int ret = propertyDelegate.getIntProperty("wildcardFormat");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getWildcardFormat()", "getter", java.lang.Integer.valueOf(ret));
			return ret;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{165, 249, 103, 240, 72, 103, 117, 113, 103, 145, 231, 69, 104, 108, 103, 146, 130, 104, 108, 103, 146, 162, 103, 146})]
		protected internal virtual javax.jms.Destination  validateDestination()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "validateDestination()");
			// getName is inherited. MQDestination() and MQDestination(JmsDestination) pass no name
			// to their base constructors.
			string destName = getName();
			// Rejects a null name or one that is empty after trimming, such as "  ", with the
			// JMSMQ1113 exception. The check runs before the temporary-destination branches, so
			// temporary wrappers must have a name too.
			if (destName == null || java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(destName), ""))
			{
				// No inserts are passed, so the rejected name is not handed to the message.
				javax.jms.JMSException outEx = (javax.jms.JMSException) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1113", null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.MQDestination", "validateDestination()", outEx);
				throw java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(outEx);
			}
			// For temporary queue and topic wrappers the caller gets the underlying common
			// temporary destination, not the wrapper. Any other instance is returned as itself.
			if (this is MQTemporaryQueue)
			{
				// Exit index 1 marks the temporary queue branch, 2 the temporary topic branch and
				// 3 an ordinary destination.
				javax.jms.TemporaryQueue tempQueue = ((MQTemporaryQueue) this).getCommonTemporaryQueue();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "validateDestination()", tempQueue, 1);
				return tempQueue;
			}
			else if (this is MQTemporaryTopic)
			{
				// Same as the queue branch: the inner common topic is returned in place of the
				// wrapper.
				javax.jms.TemporaryTopic tempTopic = ((MQTemporaryTopic) this).getCommonTemporaryTopic();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "validateDestination()", tempTopic, 2);
				return tempTopic;
			}
			else
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "validateDestination()", this, 3);
				// An ordinary destination is returned as itself once its name has passed the
				// check.
				return this;
			}
		}
		
		// Passes connectionType to the base without a name, and settings stay on this object.
		// validateDestination rejects the instance while getName gives null or blank text.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{103, 237, 42, 231, 73, 231, 78, 103, 176, 103, 146})]
		internal MQDestination() : base(MQDestination.connectionType)
		{
			propertyDelegate = this;
			versionChangeAllowed = false;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "<init>()");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "<init>()");
		}
		// Transient, so it is never carried in a stream. readObject sets it to false explicitly.
		[System.NonSerialized]
		private bool versionChangeAllowed;
		
		// No base constructor is named, so the base's parameterless one runs. The other two
		// constructors pass connectionType instead.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{118, 232, 27, 231, 73, 231, 93, 103, 218, 135, 103, 146})]
		protected internal MQDestination(com.ibm.msg.client.jms.JmsDestination delegateDestination)
		{
			propertyDelegate = this;
			versionChangeAllowed = false;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "<init>(JmsDestination)", new object[]{delegateDestination});
			// Replaces the default set just above, so all property reads and writes from now on go
			// to the wrapped destination, not to this object.
			propertyDelegate = delegateDestination;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "<init>(JmsDestination)");
		}
		// Every getter and setter goes through this. It is transient, so after deserialization it
		// holds nothing until readObject points it back at this object.
		[System.NonSerialized]
		protected internal com.ibm.msg.client.jms.JmsDestination propertyDelegate;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 75, 238, 6, 231, 73, 231, 114, 103, 186, 103, 146})]
		public MQDestination(string name) : base(MQDestination.connectionType, name)
		{
			// The name goes to the base constructor. Settings are then held on this object itself.
			propertyDelegate = this;
			// Cleared here even though a new bool field already starts false, in step with the
			// other constructors and readObject.
			versionChangeAllowed = false;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "<init>(String)", new object[]{name});
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "<init>(String)");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 91, 103, 176, 248, 74, 226, 56, 97, 103, 177, 102, 109, 146, 103, 144})]
		protected internal virtual void  setupProviderDestination()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "setupProviderDestination()");
			try
			{
				// A failure is recorded as an FFST with probe XF008001 and not rethrown, so the
				// caller carries on.
				setProviderDestination();
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "setupProviderDestination()", e);
				// The map holds the exception under the key exception, the same shape readObject
				// uses for its own FFST.
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("exception", e);
				// Probe XF008001 identifies this method in the recorded failure. readObject uses
				// XF008002.
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "setupProviderDestination()", "XF008001", inserts, null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "setupProviderDestination()");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 118, 159, 58, 105, 109, 6, 230, 69})]
		protected internal virtual string findCorrectField(string field)
		{
			// Row 0 holds the names as asked for, and row 1 holds the name to use at the same
			// index. For example, "cCSID" gives "CCSID", and "delegate", "property",
			// "stringFromDestination" and "reference" give null. An unlisted name such as
			// "priority" comes back unchanged. Both rows must stay the same length and in step.
			string[][] fieldMapping = new string[][]{new string[]{"cCSID", "delegate", "property", "stringFromDestination", "reference"}, new string[]{"CCSID", null, null, null, null}};
			
			// The table is rebuilt on every call and scanned from index 0. The first match
			// returns, so a lookup makes at most five comparisons.
			for (int i = 0; i < fieldMapping[0].Length; i ++)
			{
				if (java.lang.String.instancehelper_equals(field, fieldMapping[0][i]))
				{
					// Returns the row 1 entry at the matching index, which is null for each of the
					// four names listed after cCSID.
					return fieldMapping[1][i];
				}
			}
			return field;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{160, 134, 255, 160, 76, 70, 105, 109, 6, 230, 69})]
		protected internal virtual string findCorrectMethod(string method)
		{
			// Pairs names by index like findCorrectField. For example, "setCcdtUrl" gives
			// "setCCDTURL". Both setSslCertStores_string and setSslCertStores_coll map to the same
			// setSSLCertStores. An unlisted name comes back unchanged, and the two rows must stay
			// aligned.
			string[][] methodMapping = new string[][]{new string[]{"setSslSocketFactory", "setSslResetCount", "setSslPeerName", "setSslFipsRequired", "setSslCipherSuite", "setSslCertStores_string", "setSslCertStores_coll", "setConnOptions", "setCcdtUrl"}, new string[]{"setSSLSocketFactory", "setSSLResetCount", "setSSLPeerName", "setSSLFipsRequired", "setSSLCipherSuite", "setSSLCertStores", "setSSLCertStores", "setMQConnectionOptions", "setCCDTURL"}};
			
			// Makes at most nine comparisons, and the first matching index wins.
			for (int i = 0; i < methodMapping[0].Length; i ++)
			{
				if (java.lang.String.instancehelper_equals(method, methodMapping[0][i]))
				{
					return methodMapping[1][i];
				}
			}
			return method;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{161, 236, 103, 186, 99, 103, 146, 194, 105, 103, 146, 164, 104, 103, 146, 153, 97, 103, 145, 103, 146})]
		public virtual System.String  getProperty(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getProperty(String)", new object[]{name});
			// Returns null for a null name, an unknown name and a failed read alike, so callers
			// cannot tell these cases apart.
			if (name == null)
			{
				// Exit indices 1 to 4 mark, in order, a null name, an unknown name, a value found
				// and a failed read.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getProperty(String)", null, 1);
				return null;
			}
			try
			{
				// propertyExists is inherited. Because it is checked first, an unknown name
				// returns null with exit index 2 without any read being tried.
				if (!propertyExists(name))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getProperty(String)", null, 2);
					return null;
				}
				else
				{
					// getStringProperty is inherited and may throw JMSException. Such a failure is
					// caught below and gives null with exit index 4.
					string val = getStringProperty(name);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getProperty(String)", val, 3);
					return val;
				}
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getProperty(String)", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getProperty(String)", null, 4);
			return null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.naming.NamingException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 96, 103, 176, 146, 123, 123, 255, 14, 71, 226, 59, 97, 103, 241, 69, 103, 145})]
		public override javax.naming.Reference  getReference()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "getReference()");
			// The reference always names MQDestination as its class, whatever the runtime subclass
			// is.
			javax.naming.Reference reference = new javax.naming.Reference((ikvm.@internal.ClassLiteral<com.ibm.mq.jms.MQDestination>.Value).getName(), null, null);
			// Adds only the reply-to style, receive CCSID and receive conversion, as decimal
			// strings under RTOST, RCCS and RCNV. setCommonFromReference parses those same keys,
			// so both places must change together. A JMSException from one getter skips the later
			// entries, and the partial reference is still returned.
			try
			{
				// Each value is turned into decimal text. For example, a receive CCSID of 500
				// becomes the RCCS entry "500", which setCommonFromReference reads back with
				// parseInt.
				reference.add(new javax.naming.StringRefAddr("RTOST", java.lang.String.valueOf(getReplyToStyle())));
				reference.add(new javax.naming.StringRefAddr("RCCS", java.lang.String.valueOf(getReceiveCCSID())));
				reference.add(new javax.naming.StringRefAddr("RCNV", java.lang.String.valueOf(getReceiveConversion())));
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "getReference()", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "getReference()", reference);
			// The base class's getReference is not called, so the reference holds only the entries
			// added in this method.
			return reference;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 127, 103, 103, 182})]
		public virtual string  getStringFromDestination()
		{
			// The string form is exactly what toURI returns.
			string returnStr = toURI();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQDestination", "getStringFromDestination()", "getter", returnStr);
			return returnStr;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException", "java.lang.ClassNotFoundException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{162, 218, 103, 250, 71, 103, 103, 138, 235, 71, 104, 248, 76, 226, 55, 97, 103, 210, 102, 109, 246, 73, 231, 84, 109, 146, 109, 146, 109, 146, 109, 151, 109, 146, 109, 147, 109, 146, 109, 146, 109, 146, 109, 146, 109, 146, 109, 146, 109, 146, 109, 146, 109, 146, 109, 146, 109, 146, 109, 146, 141, 103, 114, 135, 109, 146, 109, 255, 7, 74, 226, 57, 98, 103, 243, 71, 103, 144})]
		private void  readObject(java.io.ObjectInputStream inStream)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "readObject(java.io.ObjectInputStream)", new object[]{inStream});
			// Java deserialization does not run this class's constructors, so the transient state
			// they normally set is rebuilt here first. The delegate points back at this object,
			// and version changes are closed.
			propertyDelegate = this;
			versionChangeAllowed = false;
			// Writes the same literal the static constructor assigns and passes it to
			// setConnectionTypeName, so the restored object carries this connection type.
			connectionType = "com.ibm.msg.client.wmq";
			setConnectionTypeName(MQDestination.connectionType);
			try
			{
				// setDefaultProperties runs only when no provider destination exists yet. It runs
				// before any stream field is applied, so values read below override it.
				if (getProviderDestination() == null)
				{
					setDefaultProperties();
				}
			}
			catch (javax.jms.JMSException e)
			{
				// The trailing 1 tells this catch apart from the field-restore catch further down,
				// which passes 2.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "readObject(java.io.ObjectInputStream)", e, 1);
				// The failure is recorded as an FFST with probe XF008002, and deserialization
				// carries on to read the fields.
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("exception", e);
				// Unlike the FFST in setupProviderDestination, this call also passes the
				// JMSException class as its last argument.
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "readObject(ObjectInputStream)", "XF008002", inserts, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
			}
			// readFields takes the values that writeFields put into the stream, and they are
			// looked up by name. The order of the checks below therefore does not affect what is
			// read, but it does decide which settings are applied before a failure.
			java.io.ObjectInputStream.GetField fields = inStream.readFields();
			// A JMSException from any setter below abandons the remaining fields. The object keeps
			// whatever was applied up to that point, and the failure is only traced.
			try
			{
				// Each setter runs only when the stream held a value for that name. defaulted() is
				// true for a name the writing class did not declare, so a stream with fewer fields
				// leaves those settings as they were before this point.
				if (!fields.defaulted("CCSID"))
				{
					// GetField.get with an int default needs the field to be declared as int.
					// CCSID is declared with Integer.TYPE, so the types agree, and the same holds
					// for each int field below.
					setCCSID(fields.get("CCSID", 0));
				}
				if (!fields.defaulted("receiveCCSID"))
				{
					setReceiveCCSID(fields.get("receiveCCSID", 0));
				}
				if (!fields.defaulted("receiveConversion"))
				{
					setReceiveConversion(fields.get("receiveConversion", 0));
				}
				if (!fields.defaulted("description"))
				{
					// The Object overload of get returns Object, hence the cast. A stream holding
					// a null description passes null to setDescription.
					setDescription((string) fields.get("description", null));
				}
				if (!fields.defaulted("encoding"))
				{
					setEncoding(fields.get("encoding", 0));
				}
				if (!fields.defaulted("expiry"))
				{
					// A long default picks the long overload, which matches the Long.TYPE
					// declaration of expiry.
					setExpiry(fields.get("expiry", 0L));
				}
				if (!fields.defaulted("failIfQuiesce"))
				{
					setFailIfQuiesce(fields.get("failIfQuiesce", 0));
				}
				if (!fields.defaulted("messageBodyStyle"))
				{
					// The stream name messageBodyStyle feeds the property key messageBody through
					// the setter.
					setMessageBodyStyle(fields.get("messageBodyStyle", 0));
				}
				if (!fields.defaulted("MQMDMessageContext"))
				{
					setMQMDMessageContext(fields.get("MQMDMessageContext", 0));
				}
				if (!fields.defaulted("MQMDReadEnabled"))
				{
					// An absent field is skipped by the defaulted check, so the false passed here
					// is used only if the stream holds no value.
					setMQMDReadEnabled(fields.get("MQMDReadEnabled", false));
				}
				if (!fields.defaulted("MQMDWriteEnabled"))
				{
					setMQMDWriteEnabled(fields.get("MQMDWriteEnabled", false));
				}
				if (!fields.defaulted("persistence"))
				{
					// The stream name persistence feeds the property key deliveryMode through the
					// setter.
					setPersistence(fields.get("persistence", 0));
				}
				if (!fields.defaulted("priority"))
				{
					// A stored priority of 0 is applied like any other value. Only a defaulted
					// field is skipped.
					setPriority(fields.get("priority", 0));
				}
				if (!fields.defaulted("putAsyncAllowed"))
				{
					setPutAsyncAllowed(fields.get("putAsyncAllowed", 0));
				}
				if (!fields.defaulted("readAheadAllowed"))
				{
					setReadAheadAllowed(fields.get("readAheadAllowed", 0));
				}
				if (!fields.defaulted("readAheadClosePolicy"))
				{
					setReadAheadClosePolicy(fields.get("readAheadClosePolicy", 0));
				}
				if (!fields.defaulted("targetClient"))
				{
					setTargetClient(fields.get("targetClient", 0));
				}
				if (!fields.defaulted("version"))
				{
					// Opens the version gate for this one call so the stored version can be
					// restored, then closes it again.
					versionChangeAllowed = true;
					// Restores the version that writeObject wrote. If getVersion failed during
					// that write, the value restored here is the 0 it fell back to.
					setVersion(fields.get("version", 0));
					versionChangeAllowed = false;
				}
				if (!fields.defaulted("wildcardFormat"))
				{
					setWildcardFormat(fields.get("wildcardFormat", 0));
				}
				if (!fields.defaulted("replyToStyle"))
				{
					// Applied last. If any earlier setter threw, this line is not reached and the
					// reply-to style keeps whatever value it had when the failure happened.
					setReplyToStyle(fields.get("replyToStyle", 0));
				}
			}
			catch (javax.jms.JMSException e)
			{
				// Only traced. readObject returns normally, so the caller gets an object with only
				// part of its settings restored.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "readObject(java.io.ObjectInputStream)", e, 2);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "readObject(java.io.ObjectInputStream)");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{163, 163, 103, 250, 70, 108, 99, 103, 163, 103, 108, 103, 167, 108, 99, 103, 99, 172, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 177, 108, 99, 103, 99, 182, 108, 99, 103, 99, 182, 108, 99, 103, 99, 209, 108, 99, 103, 99, 209, 103, 146})]
		internal virtual void  setCommonFromReference(javax.naming.Reference reference)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "setCommonFromReference(Reference)", new object[]{reference});
			// Each key is applied only when present with non-null content, and content is cast to
			// String. Numeric values go through parseInt or parseLong. Non-numeric text raises
			// NumberFormatException, which nothing in this method catches, so the method ends with
			// the earlier keys already applied. A JMSException from a setter ends it the same way.
			javax.naming.RefAddr refAddr = reference.get("VER");
			// Without a VER entry the gate is never opened and the version stays as it was.
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// Same gate as in readObject. The version from the reference is applied before
					// every other key, and only while versionChangeAllowed is raised for this
					// single call.
					versionChangeAllowed = true;
					// parseInt takes an optional sign followed by decimal digits only. "7" gives 7
					// and "-1" gives -1, while " 7" with a leading space throws
					// NumberFormatException.
					int val = java.lang.Integer.parseInt((System.String) content);
					setVersion(val);
					versionChangeAllowed = false;
				}
			}
			refAddr = reference.get("DESC");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// setDescription swallows its own failure, so a DESC value that cannot be
					// stored does not stop CCS and the keys after it.
					setDescription((System.String) content);
				}
			}
			refAddr = reference.get("CCS");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// The reference key is CCS, while the property key and the stream field are
					// both CCSID.
					setCCSID(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("RCCS");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// RCCS and RCNV, like RTOST, are keys that getReference writes, so these three
					// settings survive a round trip through a reference built by this class.
					setReceiveCCSID(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("RCNV");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					setReceiveConversion(java.lang.Integer.parseInt((System.String) content));
				}
			}
			// Parsed as a long to match setExpiry; the other numeric keys are ints.
			refAddr = reference.get("EXP");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					setExpiry(java.lang.Long.parseLong((System.String) content));
				}
			}
			refAddr = reference.get("PRI");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// Parsed as an int. Text such as "4" gives 4, and anything non-numeric ends
					// the method at this key.
					setPriority(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("PER");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// PER feeds setPersistence, which stores the value under deliveryMode.
					setPersistence(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("TC");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					setTargetClient(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("ENC");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					setEncoding(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("FIQ");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// FIQ feeds setFailIfQuiesce. As with the keys before it, an unparsable value
					// leaves this key and all later ones unapplied.
					setFailIfQuiesce(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("WCFMT");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// WCFMT is applied before the read-ahead keys and the MQMD keys, so a failure
					// here leaves all of those unset.
					setWildcardFormat(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("RACP");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					setReadAheadClosePolicy(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("RAALD");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// RAALD, then PAALD, then MBODY are applied in that order.
					setReadAheadAllowed(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("PAALD");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					setPutAsyncAllowed(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("MBODY");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// MBODY feeds setMessageBodyStyle, which stores the value under messageBody.
					setMessageBodyStyle(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("MDR");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// Boolean.valueOf yields true only for "true" in any letter case. Any other
					// text, such as "yes" or "1", sets false.
					setMQMDReadEnabled((java.lang.Boolean.valueOf((System.String) content)).booleanValue());
				}
			}
			refAddr = reference.get("MDW");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// Parsed by the same rule as MDR, then stored under mdWriteEnabled.
					setMQMDWriteEnabled((java.lang.Boolean.valueOf((System.String) content)).booleanValue());
				}
			}
			refAddr = reference.get("MDCTX");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// MDCTX is parsed as an int and stored under mdMessageContext.
					setMQMDMessageContext(java.lang.Integer.parseInt((System.String) content));
				}
			}
			refAddr = reference.get("RTOST");
			if (refAddr != null)
			{
				System.Object content = refAddr.getContent();
				if (content != null)
				{
					// Applied last, though getReference adds RTOST first. The order in this
					// method, not the order of entries in the reference, decides what is applied
					// before a failure.
					setReplyToStyle(java.lang.Integer.parseInt((System.String) content));
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "setCommonFromReference(Reference)");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{165, 23, 103, 254, 70, 102, 250, 72, 226, 59, 97, 103, 241, 69, 103, 144})]
		public virtual void  setProperty(string name, string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "setProperty(String,String)", new object[]{name, value});
			try
			{
				// A null name or null value is ignored without notice, and a failed set is only
				// traced. No error reaches the caller.
				if (name != null && value != null)
				{
					// None of the typed setters above is called on this path. The name and the
					// value go to setStringProperty as given.
					setStringProperty(name, value);
				}
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "setProperty(String,String)", e);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "setProperty(String,String)");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{166, 37, 103, 250, 72, 231, 70, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 255, 4, 72, 226, 58, 97, 103, 241, 73, 134, 103, 144})]
		private void  writeObject(java.io.ObjectOutputStream outStream)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQDestination", "writeObject(java.io.ObjectOutputStream)", new object[]{outStream});
			// Fields are put by name, so the order of the puts does not shape the stream. Each
			// name must be declared in serialPersistentFields, or put throws
			// IllegalArgumentException.
			java.io.ObjectOutputStream.PutField fields = outStream.putFields();
			// Some getters used here swallow their own failures and yield 0 or null, such as
			// getCCSID, getDescription and getPriority. Others let JMSException out, such as
			// getMessageBodyStyle, the getMQMD getters, getPutAsyncAllowed, the read-ahead
			// getters, getWildcardFormat, getReplyToStyle and the receive getters. Such a throw
			// skips every later put, and those fields go out at their zero, false or null
			// defaults.
			try
			{
				// getCCSID catches its own failures, so this put always runs and CCSID is written
				// even when the delegate fails.
				fields.put("CCSID", getCCSID());
				// The first getter here that can throw. If it does, only CCSID carries its real
				// value, and every field from receiveCCSID onward goes out at its default.
				fields.put("receiveCCSID", getReceiveCCSID());
				fields.put("receiveConversion", getReceiveConversion());
				// A null description is written as a null String field, which readObject then
				// passes to setDescription.
				fields.put("description", getDescription());
				fields.put("encoding", getEncoding());
				fields.put("expiry", getExpiry());
				fields.put("failIfQuiesce", getFailIfQuiesce());
				fields.put("messageBodyStyle", getMessageBodyStyle());
				fields.put("MQMDMessageContext", getMQMDMessageContext());
				fields.put("MQMDReadEnabled", getMQMDReadEnabled());
				fields.put("MQMDWriteEnabled", getMQMDWriteEnabled());
				fields.put("persistence", getPersistence());
				fields.put("priority", getPriority());
				fields.put("putAsyncAllowed", getPutAsyncAllowed());
				fields.put("readAheadAllowed", getReadAheadAllowed());
				fields.put("readAheadClosePolicy", getReadAheadClosePolicy());
				fields.put("targetClient", getTargetClient());
				// getVersion falls back to 0 on failure, so the stream can carry version 0, which
				// readObject then applies through the version gate.
				fields.put("version", getVersion());
				fields.put("wildcardFormat", getWildcardFormat());
				// The last put, and the only one whose getter reads the XMSC_WMQ_REPLYTO_STYLE
				// key.
				fields.put("replyToStyle", getReplyToStyle());
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQDestination", "writeObject(java.io.ObjectOutputStream)", e);
			}
			// Runs even after a failure above, so the stream always carries a full field set for
			// readObject.
			outStream.writeFields();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQDestination", "writeObject(java.io.ObjectOutputStream)");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{166, 105, 103, 185, 104, 108, 103, 177, 130, 103, 177})]
		protected internal static javax.jms.Destination  proxyValidateDestination(javax.jms.Destination dest)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.MQDestination", "proxyValidateDestination(Destination)", new object[]{dest});
			// A null or any destination not derived from MQDestination passes through unchanged,
			// since null is never an MQDestination.
			if (dest is MQDestination)
			{
				// Calls the virtual instance method, so a subclass override decides the result.
				javax.jms.Destination ret = ((MQDestination) dest).validateDestination();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.MQDestination", "proxyValidateDestination(Destination)", ret, 1);
				// For a temporary queue or topic wrapper this is the inner common destination, not
				// dest itself.
				return ret;
			}
			else
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.MQDestination", "proxyValidateDestination(Destination)", dest, 2);
				return dest;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{166, 128, 103, 185, 103, 103, 176})]
		protected internal static MQTemporaryTopic  proxyCreateTemporaryTopic(javax.jms.TemporaryTopic tempTopic)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.MQDestination", "proxyCreateTemporaryTopic(TemporaryTopic)", new object[]{tempTopic});
			// Each call builds a new wrapper around the given temporary topic. Nothing is cached.
			MQTemporaryTopic ret = new MQTemporaryTopic(tempTopic);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.MQDestination", "proxyCreateTemporaryTopic(TemporaryTopic)", ret);
			return ret;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"javax.jms.JMSException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{166, 144, 103, 185, 103, 103, 176})]
		protected internal static MQTemporaryQueue  proxyCreateTemporaryQueue(javax.jms.TemporaryQueue tempQueue)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.MQDestination", "proxyCreateTemporaryQueue(TemporaryQueue)", new object[]{tempQueue});
			// Each call builds a new wrapper around the given temporary queue. Nothing is cached.
			MQTemporaryQueue ret = new MQTemporaryQueue(tempQueue);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.MQDestination", "proxyCreateTemporaryQueue(TemporaryQueue)", ret);
			return ret;
		}
		// Shared by all instances. readObject writes the same literal back before using it.
		[System.NonSerialized]
		internal static System.String connectionType;
		
		// This constructor assigns none of this class's own fields. readObject, by contrast,
		// points propertyDelegate back at this object.
		[IKVM.Attributes.HideFromJavaAttribute]
		protected MQDestination(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{159, 129, 165, 103, 249, 82, 103, 207, 133, 103, 239, 78, 255, 161, 70, 114})]
		static MQDestination()
		{
			// The base type's rv() runs before this class traces or sets its own statics.
			com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl.rv();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQDestination", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQDestination.java");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.MQDestination", "static()");
			// checkTracing runs inside the traced block, after the entry record and before the
			// exit record. connectionType is assigned only after both.
			MQConnectionFactory.checkTracing();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.MQDestination", "static()");
			// Assigned in the static constructor, which completes before any instance constructor
			// reads the value for its base call.
			connectionType = "com.ibm.msg.client.wmq";
		}
	}
}
