/*
 * Turns the object reached through a Serializable into a JNDI Reference and back again.
 * getReference serializes that object and stores the bytes in a BinaryRefAddr under a fixed key,
 * naming this class as the factory. getObjectInstance, called as that factory, reads the bytes
 * under the same key and deserializes them. Both directions return null when serialization fails.
 */
using System;
using IKVM.Attributes;

namespace com.ibm.disthub2.impl.jms{
    [Implements(new string[] { "javax.naming.spi.ObjectFactory" })]
	public sealed class ReferenceConverter : java.lang.Object, javax.naming.spi.ObjectFactory{
		// Copyright statement
		private const string copyright = "Licensed Material - Property of Example Corp \n5648-C63 (c) Copyright\u0020Example\u0020Corp.\u00202000,\u00202001\u0020-\u0020All\u0020Rights\u0020Reserved.\u0020\nUS\u0020Government\u0020Users\u0020Restricted\u0020Rights\u0020-\u0020Use,\u0020duplication\u0020or\u0020disclosure\u0020\nrestricted\u0020by\u0020GSA\u0020ADP\u0020Schedule\u0020Contract\u0020with\u0020Example\u0020Corp.";

		// Address type under which the bytes are stored; getObjectInstance looks up the same
		// literal, so the two must stay equal.
		private const String REFKEY = "DisthubJNDIRefAddrKey";


        public static javax.naming.Reference getReference(java.io.Serializable s) {
		object jmsimpl;
		java.io.Serializable serializable = s;
		jmsimpl = serializable.__n419d09ce27d40ccf8a2fb2a7;	// NOTE: this object must be serializable to be JNDI referencable!
			try{
			java.io.ByteArrayOutputStream bytearrayoutputstream = new java.io.ByteArrayOutputStream();
			java.io.ObjectOutputStream objectoutputstream = new java.io.ObjectOutputStream(bytearrayoutputstream);
			objectoutputstream.writeObject(jmsimpl);
			byte[] bytes = bytearrayoutputstream.toByteArray();
			// The Reference's class name is the runtime class of the serialized object, not the
			// declared type of s.
			String str = java.lang.Object.instancehelper_getClass(jmsimpl).getName();
		String str1 = str;
		javax.naming.BinaryRefAddr binaryrefaddr = new javax.naming.BinaryRefAddr(REFKEY, bytes);	// pack the topicImpl into a RefAddr
		// This must match this class's full name, since JNDI uses it to call back into
		// getObjectInstance.
		String s1 = "com.ibm.disthub2.impl.jms.ReferenceConverter";
		
			javax.naming.Reference reference = new javax.naming.Reference(str1, binaryrefaddr, s1, null);	// and stuff the References factory into the Reference
			return reference;
			}catch(java.io.IOException){
			// An IOException from writeObject, such as a NotSerializableException, yields null
			// instead of a Reference.
			return null;
			}
        }

        public ReferenceConverter()
        {
        }

        public Object getObjectInstance(Object obj, javax.naming.Name n, javax.naming.Context c, java.util.Hashtable h)
        {
            if (obj is javax.naming.Reference)
            {
                javax.naming.Reference reference = (javax.naming.Reference)obj;
                // Objects that are not References, and References without this address, fall
                // through to return null.
                javax.naming.BinaryRefAddr binaryrefaddr = (javax.naming.BinaryRefAddr)(reference.get("DisthubJNDIRefAddrKey"));
                if (binaryrefaddr != null)
                {
                    byte[] content = (byte[])(binaryrefaddr.getContent());
                    try
                    {
                        java.io.InputStream inputstream = new java.io.ByteArrayInputStream(content);
                        java.io.ObjectInputStream objectinputstream = new java.io.ObjectInputStream(inputstream);
                        return objectinputstream.readObject();
                    }
                    catch (Exception e)
                    {
                        // Only exceptions mapping to java.lang.Exception become null; Java Errors
                        // are rethrown.
                        if (ikvm.runtime.Util.mapException(e) is java.lang.Exception)
                        {
                            return null;
                        }
                        throw;
                    }
                }
            }
            return null;
        }

	}
}
