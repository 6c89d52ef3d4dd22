using System;

namespace com.ibm.disthub2.impl.jms
{

#if !COMPACT
	[Serializable]
#endif
	[IKVM.Attributes.Implements(new string[]{"javax.jms.ObjectMessage","com.ibm.disthub2.spi.ClientExceptionConstants"})]
	public  class ObjectMessageImpl : MessageImpl, javax.jms.ObjectMessage, com.ibm.disthub2.spi.ClientExceptionConstants
	{
		public static void wi() {}
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		public ObjectMessageImpl() {
				if (debug.debugIt(32L))
				{
					debug.debug(-165922073994779L, "ObjectMessageImpl");
				} 
				try
				{
					this.setObjectBody(default(java.io.Serializable));
				}
				catch (java.io.IOException)
				{
				} 
				if (debug.debugIt(64L))
				{
					debug.debug(-142394261359015L, "ObjectMessageImpl");
				} 
		}
		
		[IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException"})]
		public virtual void setObject(java.io.Serializable s) {
				object obj = s.ToObject();
				if (debug.debugIt(32L))
				{
					debug.debug(-165922073994779L, "setObject", obj);
				} 
				if (readOnly)
				{
					string _reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(2144856379, null).ToString();
					throw new javax.jms.MessageNotWriteableException(_reason);
				} 
				try
				{
					setObjectBody(s);
				}
				catch (java.io.InvalidClassException invalidClassException) {
					string _reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1361012295, new object[]{java.lang.Object.instancehelper_getClass(obj).toString(), invalidClassException}).ToString();
					throw new javax.jms.MessageFormatException(_reason);
				}
				catch (java.io.NotSerializableException notSerializableException) {
					string _reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1361012295, new object[]{java.lang.Object.instancehelper_getClass(obj).toString(), notSerializableException}).ToString();
					throw new javax.jms.MessageFormatException(_reason);
				}
				catch (java.io.IOException iOException) {
					string _reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1361012295, new object[]{java.lang.Object.instancehelper_getClass(obj).toString(), iOException}).ToString();
					throw new javax.jms.JMSException(_reason);
				} 
				if (debug.debugIt(64L))
				{
					debug.debug(-142394261359015L, "setObject");
				} 
		}
		
		public ObjectMessageImpl(com.ibm.disthub2.impl.formats.MessageHandle mh, ConnectionImpl ci) : 
				base(mh, ci)
		{
				if (debug.debugIt(32L))
				{
					debug.debug(-165922073994779L, "ObjectMessageImpl", mh, ci);
				} 
				if (debug.debugIt(64L))
				{
					debug.debug(-142394261359015L, "ObjectMessageImpl");
				} 
		}
		
		[IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException"})]
		public virtual java.io.Serializable getObject() {
				if (debug.debugIt(32L))
				{
					debug.debug(-165922073994779L, "getObject");
				} 
				java.io.Serializable result;
				object tempObject;
				try
				{
					result = getObjectBody();
					tempObject = result.ToObject();
				}
				catch (java.lang.ClassNotFoundException classNotFoundException) {
					string _reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1361012295, new object[]{"unknown", classNotFoundException}).ToString();
					throw new javax.jms.JMSException(_reason);
				}
				catch (java.io.InvalidClassException invalidClassException) {
					string _reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1361012295, new object[]{"unknown", invalidClassException}).ToString();
					throw new javax.jms.MessageFormatException(_reason);
				}
				catch (System.Exception t)
				{
					java.lang.Exception exception = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(t, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					
					if (exception != null)
					{
						string _reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1361012295, new object[]{"unknown", exception}).ToString();
						throw new JMSWrappedException(_reason, exception);
					} 
					throw;
				}
				
				if (debug.debugIt(64L))
				{
					debug.debug(-142394261359015L, "getObject", tempObject);
				} 
				return result;
		}
		
		[IKVM.Attributes.Throws(new string[]{"javax.jms.JMSException"})]
		public override void clearBody() {
				if (debug.debugIt(32L))
				{
					debug.debug(-165922073994779L, "clearBody");
				} 
				readOnly = false;
				try
				{
					setObjectBody(default(java.io.Serializable));
				}
				catch (java.io.IOException)
				{
				} 
				if (debug.debugIt(64L))
				{
					debug.debug(-142394261359015L, "clearBody");
				} 
		}
		static ObjectMessageImpl()
		{
			MessageImpl.vy();
			debug = new com.ibm.disthub2.impl.client.DebugObject("ObjectMessageImpl");
		}
		
#if !COMPACT
		protected ObjectMessageImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
#endif
	}
}
