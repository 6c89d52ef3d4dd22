/*
 * Deserializes object-message bodies while restricting which classes may be resolved. Each class
 * descriptor read from the stream passes through resolveClass. That method maps primitive type
 * names through a static table and checks every other name against an allow-list read once when
 * the stream is built. A name not on the list raises InvalidClassException before any class
 * loading, so reading stops at the first rejected descriptor. The allow-list comes from a property
 * store setting whose default is registered just before it is read.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.msg.client.jms.@internal {
    [Modifiers(Modifiers.Super)]
    internal sealed class JmsObjectInputStream : ObjectInputStream {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsObjectInputStream.java";

        /// <summary>
        /// Maps the names serialization uses for primitive types and void to their Class objects.
        /// It is filled once in the static constructor and only read afterwards.
        /// </summary>
        private static HashMap primitiveClasses;

        /// <summary>The setting that lists the classes an object message's body may hold: class names, comma-separated,
        /// "a.b.*" for every class of package a.b; by default those of java.lang, java.util and java.math.</summary>
        public const string ALLOWED_CLASSES_PROPERTY = "com.ibm.msg.client.jms.objectMessage.allowedClasses";

        /// <summary>
        /// Entries of the allowed-classes setting, split at commas and trimmed. They are fixed per
        /// stream, so a setting changed later only affects streams built after the change.
        /// </summary>
        private readonly string[] allowedClasses;

        [LineNumberTable(new byte[] { 159, 126, 101, 103, 249, 108, 170, 103, 143, 117, 117, 117, 117, 117, 117, 117, 117, 117, 103, 145 })]
        static JmsObjectInputStream() {
            if (Trace.isOn) {
                Trace.data("com.ibm.msg.client.jms.internal.JmsObjectInputStream", "static", "SCCS id", sccsid);
            }
            primitiveClasses = new HashMap();
            if (Trace.isOn) {
                Trace.entry("com.ibm.msg.client.jms.internal.JmsObjectInputStream", "static()");
            }
            // Primitive descriptors carry names like "int" that no class lookup by name can find,
            // so they are resolved from this table instead.
            primitiveClasses.put("boolean", java.lang.Boolean.TYPE);
            primitiveClasses.put("char", java.lang.Character.TYPE);
            primitiveClasses.put("byte", java.lang.Byte.TYPE);
            primitiveClasses.put("short", java.lang.Short.TYPE);
            primitiveClasses.put("int", java.lang.Integer.TYPE);
            primitiveClasses.put("long", java.lang.Long.TYPE);
            primitiveClasses.put("float", java.lang.Float.TYPE);
            primitiveClasses.put("double", java.lang.Double.TYPE);
            primitiveClasses.put("void", java.lang.Void.TYPE);
            if (Trace.isOn) {
                Trace.exit("com.ibm.msg.client.jms.internal.JmsObjectInputStream", "static()");
            }
        }

        [LineNumberTable(new byte[] { 43, 105, 103, 186, 103, 178 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException" })]
        public JmsObjectInputStream(InputStream inputStream) : base(inputStream) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectInputStream", "<init>(InputStream)",
                            new object[1] { inputStream });
            }

            // Registering the default first makes the next read return it when the setting is
            // unset.
            PropertyStore.register(ALLOWED_CLASSES_PROPERTY, "java.lang.*,java.util.*,java.math.*");
            // TrimEntries turns "java.lang.*, com.x.Foo" into "java.lang.*" and "com.x.Foo", so
            // spaces after commas do not stop entries from matching.
            allowedClasses = PropertyStore.getStringProperty(ALLOWED_CLASSES_PROPERTY).Split(',', StringSplitOptions.TrimEntries);

            if (Trace.isOn) {
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectInputStream", "<init>(InputStream)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
        [LineNumberTable(new byte[] { 85, 103, 218, 167, 113, 99, 103, 178, 162, 110, 103, 178 })]
        protected override Class resolveClass(ObjectStreamClass objectStreamClass) {
            if (Trace.isOn) {
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsObjectInputStream",
                            "resolveClass(ObjectStreamClass)", new object[1] { objectStreamClass });
            }

            string name = objectStreamClass.getName();
            // Primitive names are answered from the table and skip the allow-list.
            Class @class = (Class)primitiveClasses.get(name);
            Class result;
            if (@class != null) {
                if (Trace.isOn) {
                    Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectInputStream",
                               "resolveClass(ObjectStreamClass)", @class, 1);
                }

                result = @class;
            }
            else {
                // An array is allowed by its element class (an array of primitives always), a class by its name or its package,
                // the wrapper that setObject writes around the body always.
                string elementName = name.TrimStart('[');
                // Object arrays are named like "[[Ljava.lang.String;". Trimming the brackets and
                // then the L and the semicolon leaves "java.lang.String", which is checked like a
                // plain class.
                if (elementName.StartsWith("L") && elementName.EndsWith(";")) {
                    elementName = elementName.Substring(1, elementName.Length - 2);
                }
                // For "[I" the trimmed name is "I", one letter, so it passes as a primitive array.
                // Any other name must match an entry exactly or match its package plus "*". For
                // example, "java.lang.reflect.Method" gives "java.lang.reflect.*", so
                // "java.lang.*" does not cover subpackages. A class with no package gives "*"
                // alone.
                if (!(elementName.Length == 1 && name.StartsWith("[")) && name != "java.io.Serializable" && Array.IndexOf(allowedClasses, elementName) < 0
                    && Array.IndexOf(allowedClasses, elementName.Substring(0, elementName.LastIndexOf('.') + 1) + "*") < 0) {
                    InvalidClassException ex = new InvalidClassException(name, "Class not allowed in an object message");
                    if (Trace.isOn) {
                        Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsObjectInputStream",
                                       "resolveClass(ObjectStreamClass)", ex);
                    }
                    // The check runs before loading, so a rejected class is never loaded. As an
                    // IOException, this ends the current read.
                    throw ex;
                }
                // Only allowed names reach here. The full name, array brackets included, is loaded
                // relative to this stream's own class.
                Class @class2 = CSSystem.dynamicLoadClass(name, ikvm.runtime.Util.getClassFromObject(this), false);
                if (Trace.isOn) {
                    Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsObjectInputStream",
                               "resolveClass(ObjectStreamClass)", @class2, 2);
                }

                result = @class2;
            }

            return result;
        }
    }
}
