/*
 * Typed property getters and setters, plus acknowledge and clearBody, for a JMS message object
 * that keeps its data in providerMessage. Each getter reads the raw value through
 * getObjectProperty and then either parses it or, for strings, converts it with ToString. The
 * setters run writeability, name and settable-type checks before storing a boxed Java value on
 * providerMessage, and then call invalidateToStringCache; the one exception is the
 * JMS_IBM_Character_Set case of setIntProperty, which hands off to setStringProperty. acknowledge
 * works through theSession and commits under the session sync lock when the session is in
 * client-acknowledge mode. Every method is wrapped in Trace entry and exit calls guarded by
 * Trace.isOn.
 */
using System.Runtime.CompilerServices;

using com.ibm.msg.client.commonservices.trace;

using com.ibm.msg.client.provider;

using ikvm.@internal;

using IKVM.Attributes;

using IKVM.Runtime;

using java.lang;

using java.util.concurrent.locks;

using javax.jms;

namespace com.ibm.msg.client.jms.@internal
{
    public partial class JmsMessageImpl : JmsPropertyContextImpl, Message
    {
        /// <summary>
        /// Reads the named property as an int by fetching the raw value with getObjectProperty and
        /// passing it, with the name and the MessageFormatException class literal, to
        /// JmsReadablePropertyContextImpl.parseInt. This method adds no conversion rules of its
        /// own, so which stored types are accepted depends wholly on that helper. Lookup or
        /// conversion failures are never replaced by a default value; they are traced and thrown
        /// on.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            164, 229, 103, 250, 72, 136, 
            255, 12, 77, 226, 53, 98, 103, 146, 
            136, 98, 103, 146, 200, 103, 182
        })]
        [ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getIntProperty(string name)
        {
            // Checking Trace.isOn first means the argument array is only allocated when tracing is
            // enabled; every method here follows this pattern.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getIntProperty(String)", new object[1]
                {
                    name
                });
            object obj;
            int num;
            try
            {
                obj = this.getObjectProperty(name);
                num = JmsReadablePropertyContextImpl.parseInt(obj, name, ClassLiteral<MessageFormatException>.Value);
            }
            catch (JMSException ex)
            {
                // A JMSException from either the lookup or the parse is passed through
                // ByteCodeHelper.MapException with NoRemapping, traced under this method's name
                // and then thrown again.
                JMSException e = ByteCodeHelper.MapException<JMSException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getIntProperty(String)", e);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(e);
            }
            catch (NumberFormatException ex)
            {
                // NumberFormatException has its own catch so that it is also traced under this
                // method's name before it leaves the method.
                NumberFormatException nfe = ByteCodeHelper.MapException<NumberFormatException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getIntProperty(String)", nfe);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(nfe);
            }
            // The exit trace records the boxed result, so the returned value appears in the trace
            // output.
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getIntProperty(String)", Integer.valueOf(num));
            return num;
        }
        
        /// <summary>
        /// Same flow as getIntProperty, but parseLong does the conversion, so the result can hold
        /// values beyond the int range.
        /// </summary>
        [LineNumberTable(new byte[] 
        {
            165, 11, 103, 250, 72, 136, 255, 12, 
            77, 226, 53, 98, 103, 146, 136, 98, 103, 
            146, 200, 103, 182
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long getLongProperty(string name)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getLongProperty(String)", new object[1] {
                  name
                });
            object obj;
            long num;
            try
            {
                // The raw lookup sits inside the try so that a failure to fetch the property is
                // traced the same way as a failure to parse it.
                obj = this.getObjectProperty(name);
                num = JmsReadablePropertyContextImpl.parseLong(obj, name, ClassLiteral<MessageFormatException>.Value);
            }
            catch (JMSException ex)
            {
                JMSException e = ByteCodeHelper.MapException<JMSException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getLongProperty(String)", e);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(e);
            }
            catch (NumberFormatException ex)
            {
                NumberFormatException nfe = ByteCodeHelper.MapException<NumberFormatException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getLongProperty(String)", nfe);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(nfe);
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getLongProperty(String)", Long.valueOf(num));
            return num;
        }
        
        /// <summary>
        /// Same flow as getIntProperty, using parseFloat to convert the raw property value to a
        /// float.
        /// </summary>
        [LineNumberTable(new byte[] 
        {
            165, 49, 103, 250, 72, 136, 255, 12, 
            77, 226, 53, 98, 103, 146, 136, 98, 103, 
            146, 200, 103, 182
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override float getFloatProperty(string name)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getFloatProperty(String)", new object[1] {
                  name
                });
            object obj;
            float num;
            try
            {
                obj = this.getObjectProperty(name);
                num = JmsReadablePropertyContextImpl.parseFloat(obj, name, ClassLiteral<MessageFormatException>.Value);
            }
            catch (JMSException ex)
            {
                JMSException e = ByteCodeHelper.MapException<JMSException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getFloatProperty(String)", e);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(e);
            }
            catch (NumberFormatException ex)
            {
                NumberFormatException nfe = ByteCodeHelper.MapException<NumberFormatException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getFloatProperty(String)", nfe);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(nfe);
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getFloatProperty(String)", Float.valueOf(num));
            return num;
        }
        
        /// <summary>
        /// Same flow as getIntProperty, using parseDouble; the parsed value is cast to double
        /// before it is returned and traced.
        /// </summary>
        [LineNumberTable(new byte[] 
        {
            165, 87, 103, 250, 72, 136, 255, 13, 
            77, 226, 53, 98, 103, 146, 136, 98, 103, 
            146, 200, 103, 182
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double getDoubleProperty(string name)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getDoubleProperty(String)", new object[1]
                {
                    name
                });
            object obj;
            double num;
            try
            {
                obj = this.getObjectProperty(name);
                // The (double) cast sits on the parse call so that num holds a double for both the
                // return and Double.valueOf in the exit trace.
                num = (double) JmsReadablePropertyContextImpl.parseDouble(obj, name, ClassLiteral<MessageFormatException>.Value);
            }
            catch (JMSException ex)
            {
                JMSException e = ByteCodeHelper.MapException<JMSException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getDoubleProperty(String)", e);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(e);
            }
            catch (NumberFormatException x)
            {
                NumberFormatException nfe = ByteCodeHelper.MapException<NumberFormatException>(x, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getDoubleProperty(String)", nfe);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(nfe);
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getDoubleProperty(String)", Double.valueOf(num));
            return num;
        }

        /// <summary>
        /// Returns the property as text. A null stored value gives null, a string is returned as
        /// is, and any other object is converted with its ToString. Unlike the numeric getters, no
        /// parse helper is used, so this method raises no format error; it catches only a
        /// JMSException from the lookup.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            165, 125, 103, 250, 69, 194, 112, 108, 162, 250, 
            72, 226, 59, 97, 103, 145, 199, 130, 107, 
            103, 162, 167, 103, 177
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getStringProperty(string name)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getStringProperty(String)", new object[1] {
                   name
                });
            object obj;
            try
            {
                // The name JMS_TOG_ARM_Correlator is read from JMS_IBM_ArmCorrelator instead. The
                // null check comes before Equals so that a null name skips the alias and goes
                // straight to getObjectProperty.
                if (name != null && name.Equals((object) "JMS_TOG_ARM_Correlator"))
                    obj = this.getObjectProperty("JMS_IBM_ArmCorrelator");
                else
                    obj = this.getObjectProperty(name);
            }
            catch (JMSException ex)
            {
                JMSException e = ByteCodeHelper.MapException<JMSException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getStringProperty(String)", e);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(e);
            }
            string str;
            // For example, a stored Integer 5 comes back as "5", and a missing property (null)
            // comes back as null rather than as the text "null".
            if (obj is string || obj == null)
                str = (string) obj;
            else
                str = obj.ToString();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getStringProperty(String)", str);
            return str;
        }
        
        /// <summary>
        /// Stores a boolean property once the message properties are writable, the name is valid
        /// and the name may hold a Boolean.
        /// </summary>
        [LineNumberTable(new byte[] 
        {
            157, 252, 66, 103, 223, 4, 107, 108,
            140, 146, 102, 103, 178
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setBooleanProperty(string name, bool val)
        {
            // The bool is carried as 1 or 0 and turned back into a boolean with num != 0, so true
            // stays true and false stays false.
            int num = val ? 1 : 0;
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setBooleanProperty(String,boolean)", new object[2]
                {
                    name,
                    java.lang.Boolean.valueOf(num != 0)
                });
            // All three checks run before providerMessage is touched, so if any check throws, the
            // stored properties stay as they were.
            this.checkPropertiesWriteable("setBooleanProperty");
            this.checkPropName(name, "setBooleanProperty");
            this.checkSettablePropertyName(name, ClassLiteral<Boolean>.Value);
            // The value is stored as a java.lang.Boolean so that later getObjectProperty calls see
            // a Java boxed type.
            this.providerMessage.setObjectProperty(name, java.lang.Boolean.valueOf(num != 0));
            // The cached string form of the message would show old property values after a write,
            // so it is invalidated straight after the store.
            this.invalidateToStringCache();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setBooleanProperty(String,boolean)");
        }

        /// <summary>
        /// Stores a byte property with the same check, store and invalidate order as
        /// setBooleanProperty.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            157, 247, 163, 103, 223, 4, 107, 108,
            140, 146, 102, 103, 178
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setByteProperty(string name, byte val)
        {
            // Casting to sbyte and then back to byte keeps the same eight bits. For example, 200
            // becomes -56 in num and 200 again in (byte)num, so the value passed to Byte.valueOf
            // matches the argument.
            int num = (sbyte)val;
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setByteProperty(String,byte)", new object[2]
                {
                     name,
                     java.lang.Byte.valueOf((byte) num)
                });
            this.checkPropertiesWriteable("setByteProperty");
            this.checkPropName(name, "setByteProperty");
            this.checkSettablePropertyName(name, ClassLiteral<Byte>.Value);
            this.providerMessage.setObjectProperty(name, java.lang.Byte.valueOf((byte) num));
            this.invalidateToStringCache();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setByteProperty(String,byte)");
        }

        /// <summary>
        /// Stores a short property with the same check, store and invalidate order as
        /// setBooleanProperty; the short is widened to int and narrowed back without any change in
        /// value.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            157, 241, 130, 103, 223, 4, 107, 108,
            140, 146, 102, 103, 178
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setShortProperty(string name, short val)
        {
            int num = val;
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setShortProperty(String,short)", new object[2]
                {
                     name,
                     java.lang.Short.valueOf((short) num)
                });
            this.checkPropertiesWriteable("setShortProperty");
            this.checkPropName(name, "setShortProperty");
            this.checkSettablePropertyName(name, ClassLiteral<Short>.Value);
            this.providerMessage.setObjectProperty(name, java.lang.Short.valueOf((short) num));
            this.invalidateToStringCache();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setShortProperty(String,short)");
        }

        /// <summary>
        /// Stores an int property, except that JMS_IBM_Character_Set is stored as text and not as
        /// an Integer.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            166, 27, 103, 223, 4, 107, 204, 109,
            109, 103, 179, 193, 140, 146, 134, 103,
            179
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setIntProperty(string name, int val)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setIntProperty(String,int)", new object[2]
                {
                     name,
                     Integer.valueOf(val)
                });
            this.checkPropertiesWriteable("setIntProperty");
            this.checkPropName(name, "setIntProperty");
            // name.Equals is called directly, so this line relies on checkPropName having already
            // dealt with the name; a null name reaching this point would fail here.
            if (name.Equals((object) "JMS_IBM_Character_Set"))
            {
                // The character-set value is stored as its decimal text, for example 1208 becomes
                // "1208". This branch skips the Integer type check and the cache invalidation here
                // and leaves them to setStringProperty.
                this.setStringProperty(name, Integer.toString(val));
                if (!Trace.isOn)
                    return;
                // Exit codes 1 and 2 in the trace tell the character-set branch apart from the
                // ordinary Integer branch.
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setIntProperty(String,int)", 1);
            }
            else
            {
                // For every other name, the usual order applies: check that the name may hold an
                // Integer, store the boxed value, then invalidate the cached string.
                this.checkSettablePropertyName(name, ClassLiteral<Integer>.Value);
                this.providerMessage.setObjectProperty(name, Integer.valueOf(val));
                this.invalidateToStringCache();
                if (!Trace.isOn)
                    return;
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setIntProperty(String,int)", 2);
            }
        }
        
        /// <summary>
        /// Stores a long property with the same check, store and invalidate order as
        /// setBooleanProperty, boxing the value as java.lang.Long.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            166, 64, 103, 223, 4, 107, 108, 140,
            146, 134, 103, 178
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setLongProperty(string name, long val)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setLongProperty(String,long)", new object[2]
                {
                     name,
                     Long.valueOf(val)
                });
            this.checkPropertiesWriteable("setLongProperty");
            this.checkPropName(name, "setLongProperty");
            this.checkSettablePropertyName(name, ClassLiteral<Long>.Value);
            this.providerMessage.setObjectProperty(name, Long.valueOf(val));
            this.invalidateToStringCache();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setLongProperty(String,long)");
        }

        /// <summary>
        /// Stores a float property with the same order as the other setters. The value is boxed
        /// with new Float, so the stored object is a java.lang.Float.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            166, 88, 103, 223, 5, 107, 108, 140,
            147, 102, 103, 178
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setFloatProperty(string name, float val)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setFloatProperty(String,float)", new object[2]
                {
                     name,
                     Float.valueOf(val)
                });
            this.checkPropertiesWriteable("setFloatProperty");
            this.checkPropName(name, "setFloatProperty");
            this.checkSettablePropertyName(name, ClassLiteral<Float>.Value);
            this.providerMessage.setObjectProperty(name, new Float(val));
            this.invalidateToStringCache();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setFloatProperty(String,float)");
        }

        /// <summary>
        /// Stores a double property with the same order as the other setters, boxing the value with
        /// new Double.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            166, 111, 103, 223, 5, 107, 108, 140,
            147, 102, 103, 178
        })]
        [ThrowsAttribute(new string[] {
            "javax.jms.JMSException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setDoubleProperty(string name, double val)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setDoubleProperty(String,double)", new object[2]
                {
                     name,
                     Double.valueOf(val)
                });
            this.checkPropertiesWriteable("setDoubleProperty");
            this.checkPropName(name, "setDoubleProperty");
            this.checkSettablePropertyName(name, ClassLiteral<Double>.Value);
            this.providerMessage.setObjectProperty(name, new Double(val));
            this.invalidateToStringCache();
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setDoubleProperty(String,double)");
        }
        
        /// <summary>
        /// Acknowledges the message through the session it belongs to. It does nothing without a
        /// session or inside a transacted session, and commits only in client-acknowledge mode.
        /// Trace exit codes 1, 2 and 3 mark these three outcomes.
        /// </summary>
        [LineNumberTable(new byte[] 
        {
            167, 43, 103, 208, 104, 103, 145, 193,
            171, 240, 71, 109, 103, 145, 193, 108,
            100, 108, 166, 175, 102, 35, 98, 162,
            103, 145
        })]
        [ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void acknowledge()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "acknowledge()");
            // A message with no session has nothing to acknowledge against, so the call returns
            // without any checks.
            if (this.theSession == null)
            {
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "acknowledge()", 1);
            }
            else
            {
                // These checks run before the transacted test, so a closed session or a disallowed
                // calling context raises an error even in the cases where nothing would be
                // committed.
                this.theSession.checkNotClosed();
                this.theSession.checkSynchronousUsage("acknowledge");
                // In a transacted session the call is a no-op; work is settled by the session's
                // own commit, not per message.
                if (this.theSession.getTransacted())
                {
                    if (!Trace.isOn)
                        return;
                    Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "acknowledge()", 2);
                }
                else
                {
                    // 2 is Session.CLIENT_ACKNOWLEDGE in the JMS API. In any other non-transacted
                    // mode the method returns without committing.
                    if (this.theSession.getAcknowledgeMode() == 2)
                    {
                        // commitTransaction is called only while the session sync lock is held,
                        // which serialises it with other work that takes the same lock.
                        ReentrantLock theSessionLock = this.theSession.getSessionSyncLock();
                        theSessionLock.@lock();
                        try
                        {
                            this.theSession.commitTransaction();
                        }
                        finally
                        {
                            // Unlocking in finally releases the lock even when commitTransaction
                            // throws; without it the session lock would stay held after a failed
                            // acknowledge.
                            theSessionLock.unlock();
                        }
                    }
                    if (!Trace.isOn)
                        return;
                    Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "acknowledge()", 3);
                }
            }
        }
        
        /// <summary>
        /// Empties the message body held by providerMessage and makes the body writable again.
        /// </summary>
        [LineNumberTable(new byte[] 
        {
            167, 97, 103, 240, 69, 171, 135, 134,
            103, 146
        })]
        [ThrowsAttribute(new string[] {"javax.jms.JMSException"})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void clearBody()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "clearBody()");
            this.providerMessage.clearBody();
            // Resetting bodyReadOnly allows the body to be written again after clearing, for
            // example on a received message whose body was read-only.
            this.bodyReadOnly = false;
            // The cached string form would still describe the old body, so it is invalidated after
            // the clear.
            this.invalidateToStringCache();
            if (!Trace.isOn)
                return;
            Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "clearBody()");
        }
    }
}
