/*
 * Validates and converts connection-factory properties for the port, process duration, provider
 * version, proxy hostname and proxy port settings, each in its own nested validator built on the
 * shared WMQ property validator bases. The process duration, provider version and proxy
 * constructors register the property's name under naming domains 1, 2 and 4 in domainNames, and
 * process duration also fills a word-to-number table in valueToCanMappings. validate checks one
 * value, first turning it into an Integer or string. It returns false for an unusable form, or
 * throws a JMSException built by NLSServices for a value it refuses. crossPropertyValidate then
 * compares a stored value with the connection mode in the same JmsPropertyContext and returns
 * false when the two conflict. The port validator keeps its value inside the first entry of the
 * internal connection name list and reads it back from the text form of that list.
 */
namespace com.ibm.msg.client.wmq.factories
{
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.CompilerServices;
    using global::IKVM.Attributes;
    using global::IKVM.Runtime;
    
    
    public partial class WMQConnectionFactory
    {
        #region Nested Types
        
        internal sealed partial class WMQPortPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
        {
            
            /// <summary>
            /// Runs a PortFlagUpdateAction, built from this validator and the properties object,
            /// through AccessController.doPrivileged with this class's CallerIdentity as the
            /// caller. For an object that is not an MQConnectionFactory it does nothing beyond
            /// tracing. validate calls it only after a port value has passed its checks.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 170, 143, 103, 250, 70, 104, 242, 96, 103, 178 })]
            private void  updatePortFlag(object properties){
                // Entry and exit tracing is guarded by Trace.isOn, so the argument array is
                // allocated only when tracing is enabled; the traced methods below follow the same
                // pattern.
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                        "updatePortFlag(final Object)", new object[] {
                            properties});
                }
                // The privileged action runs only for MQConnectionFactory instances, so any other
                // object passed in as the connection is left untouched.
                if ((properties is global::com.ibm.mq.jms.MQConnectionFactory)){
                    global::java.security.AccessController.doPrivileged(new PortFlagUpdateAction(this, properties), WMQPortPropertyValidator.GetCallerID());
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                        "updatePortFlag(final Object)");
                }
            }
            
            /// <summary>
            /// Produces the external form of the port by reading the text connection name list and
            /// taking the characters between the first '(' and the first ')', then passing that
            /// substring to the base conversion. For example, a list of 'hostA(1415),hostB(1416)'
            /// yields '1415', the port of the first entry. The value argument is not used; the port
            /// comes from the list.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 169, 250, 103, 255, 3, 69, 134, 254, 72, 226, 58, 97, 103, 
                177, 194, 105, 138, 141, 108, 103, 178 })]
            public override global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype  fromCanonical(global::com.ibm.msg.client.jms.JmsPropertyContext connection, string propName, object value){
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                        "fromCanonical(JmsPropertyContext,String,Object)", new object[] {
                            connection,
                            propName,
                            value});
                }
                string connListStr = default(string);
                try{
                    // A JMSException while reading the list ends the conversion with null instead
                    // of a datatype, so callers must accept a null result.
                    connListStr = connection.getStringProperty("XMSC_WMQ_CONNECTION_NAME_LIST");
                }catch (global::javax.jms.JMSException jmse){
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                            "fromCanonical(JmsPropertyContext,String,Object)", jmse);
                    }
                    return null;
                }
                // 40 and 41 are the character codes of '(' and ')'. indexOf finds only the first
                // occurrence of each, so later entries in a multi-entry list play no part.
                int portStart = global::java.lang.String.instancehelper_indexOf(connListStr, 40);
                int portEnd = global::java.lang.String.instancehelper_indexOf(connListStr, 41);
                string port = global::java.lang.String.instancehelper_substring(connListStr, portStart + 1, portEnd);
                // The extracted text is passed as the value, so the base conversion sees a string
                // such as '1415' rather than the whole list.
                global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype vData = base.fromCanonical(connection, propName, port);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                        "fromCanonical(JmsPropertyContext,String,Object)", vData);
                }
                return vData;
            }
            
            /// <summary>
            /// Stores a port by writing it into the first entry of the internal connection name
            /// list and returning the whole list under XMSC_WMQ_CONNECTION_NAME_LIST_INT, so the
            /// canonical form of the port setting is the list property. For example, with entries
            /// hostA on 1414 and hostB on 1415 and a value of '1420', the result holds hostA on
            /// 1420 and hostB on 1415.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 170, 28, 103, 255, 3, 69, 130, 113, 99, 102, 155, 109, 104, 
                113, 98, 104, 255, 4, 74, 226, 58, 97, 103, 177, 162, 141, 
                103, 178 })]
            public override global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype  toCanonical(global::com.ibm.msg.client.jms.JmsPropertyContext connection, string propName, object value){
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                        "toCanonical(JmsPropertyContext,String,Object)", new object[] {
                            connection,
                            propName,
                            value});
                }
                global::java.util.ArrayList hostport = default(global::java.util.ArrayList);
                global::com.ibm.msg.client.wmq.common.WMQConnectionName hootPortPair = default(global::com.ibm.msg.client.wmq.common.WMQConnectionName);
                try{
                    hostport = (global::java.util.ArrayList)connection.getObjectProperty("XMSC_WMQ_CONNECTION_NAME_LIST_INT");
                    // When no list exists yet, a one-entry list for localhost on 1414 is created
                    // so there is always a first entry to change. Setting only the port then
                    // produces localhost with the given port.
                    if ((hostport == null)){
                        hostport = new global::com.ibm.msg.client.wmq.common.WMQConnectionNameList();
                        ((global::com.ibm.msg.client.wmq.common.WMQConnectionNameList)hostport).add(new global::com.ibm.msg.client.wmq.common.WMQConnectionName("localhost", 1414));
                    }
                    // Only index 0 is updated; the remaining entries keep their own ports.
                    hootPortPair = (global::com.ibm.msg.client.wmq.common.WMQConnectionName)hostport.get(0);
                    // A String is parsed and an Integer is unboxed. Any other value type leaves
                    // the first entry's port unchanged. A NumberFormatException from parseInt is
                    // not a JMSException, so the handler below does not catch it and it propagates
                    // out of the method.
                    if ((value is string)){
                        hootPortPair.setPort(global::java.lang.Integer.parseInt((string)value));
                    }else {
                        if ((value is global::java.lang.Integer)){
                            hootPortPair.setPort(((global::java.lang.Integer)value).intValue());
                        }
                    }
                }catch (global::javax.jms.JMSException jmse){
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                        global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                            "toCanonical(JmsPropertyContext,String,Object)", jmse);
                    }
                    // A JMSException from reading the property ends the conversion with null.
                    return null;
                }
                global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype returnData = new global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype("XMSC_WMQ_CONNECTION_NAME_LIST_INT", hostport);
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                        "toCanonical(JmsPropertyContext,String,Object)", returnData);
                }
                return returnData;
            }
            
            /// <summary>
            /// Accepts a port given as an Integer or as text, running anything that is not an
            /// Integer through convertToString first. Text that does not parse as an int returns
            /// false. A negative number throws a JMSException with code JMSFMQ1006. Zero and any
            /// positive int are accepted, with no upper bound. For example '1415' returns true,
            /// 'abc' returns false and -5 throws. A conversion result that is neither Integer nor
            /// string returns false.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 170, 85, 98, 104, 168, 147, 104, 108, 162, 215, 2, 97, 194, 
                100, 102, 114, 113, 145, 167, 135, 130 })]
            [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                    "javax.jms.JMSException"})]
            public override bool  validate(object value, object connection){
                object instance = value;
                if ((!(instance is global::java.lang.Integer)))                {
                    instance = base.convertToString(instance);
                }
                if ((instance is global::java.lang.Integer) || (instance is string)){
                    int theInt = 0;
                    if ((instance is global::java.lang.Integer)){
                        theInt = ((global::java.lang.Integer)instance).intValue();
                    }else {
                        try{
                            theInt = global::java.lang.Integer.parseInt((string)instance);
                        }catch (global::java.lang.NumberFormatException){
                            return false;
                        }
                    }
                    // Negative values raise an exception rather than returning false; the inserts
                    // carry the value as text and the name 'port'.
                    if ((theInt < 0)){
                        global::java.util.HashMap insertMap = new global::java.util.HashMap();
                        insertMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(theInt));
                        insertMap.put("XMSC_INSERT_NAME", "port");
                        global::javax.jms.JMSException jmse = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", insertMap);
                        throw jmse;
                    }
                    // The port flag is updated only after the value has passed every check, so a
                    // rejected value never reaches updatePortFlag.
                    this.updatePortFlag(connection);
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Returns false when connection mode 0 is combined with a port other than 1414 or
            /// 1506; any other mode, or either of those two ports, returns true. For example, port
            /// 1415 with mode 0 gives false, port 1415 with mode 1 gives true and port 1414 with
            /// mode 0 gives true. properties must be a JmsPropertyContext, or the cast throws
            /// InvalidCastException.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 170, 122, 103, 186, 127, 15, 114, 103, 183, 162, 103, 183 })]
            [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                    "javax.jms.JMSException"})]
            public override bool  crossPropertyValidate(object properties){
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                        "crossPropertyValidate(Object)", new object[] {
                            properties});
                }
                // Both port comparisons must be unequal and the mode must be 0 for the failure
                // branch; the port is read from the context once for each comparison.
                if (((((global::com.ibm.msg.client.jms.JmsPropertyContext)properties).getIntProperty("XMSC_WMQ_PORT") != 1414) && 
                        (((global::com.ibm.msg.client.jms.JmsPropertyContext)properties).getIntProperty("XMSC_WMQ_PORT") != 1506)) && 
                        (((global::com.ibm.msg.client.jms.JmsPropertyContext)properties).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 0)){
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                        // The trailing 1 and 2 passed to Trace.exit tell this method's two exit
                        // points apart in the trace.
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                            "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(false), 1);
                    }
                    return false;
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQPortPropertyValidator", 
                        "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(true), 2);
                }
                return true;
            }
            
            /// <summary>
            /// Creates the CallerIdentity on the first call and returns that same instance on later
            /// calls, giving doPrivileged a caller identity tied to this nested class.
            /// </summary>
            private static global::ikvm.@internal.CallerID GetCallerID(){
                if ((callerID == null)){
                    callerID = new global::com.ibm.msg.client.wmq.factories.WMQConnectionFactory.WMQPortPropertyValidator.CallerIdentity();
                }
                return callerID;
            }
            
            /// <summary>
            /// Deserialization constructor that passes the serialized state straight to the base
            /// validator and adds nothing of its own.
            /// </summary>
            [global::IKVM.Attributes.HideFromJavaAttribute()]
            protected WMQPortPropertyValidator(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context)
            {
            }
            
            /// <summary>
            /// Empty CallerID subclass whose one role is to mark this validator as the caller in
            /// updatePortFlag's doPrivileged call; GetCallerID holds the instance.
            /// </summary>
            internal sealed class CallerIdentity : global::ikvm.@internal.CallerID
            {
                internal CallerIdentity()
                {
                }
            }
        }
        
        /// <summary>
        /// Validates the process duration property, which accepts only the numbers 0 and 1, or, in
        /// domains 1 and 2, the words UNKNOWN, DEFAULT and SHORT that map to them.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
        [global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
        [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
        [global::System.Serializable()]
        internal sealed class WMQProcessDurationPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
        {
            
            private const long serialVersionUID = -4268937941756073078L;
            
            /// <summary>
            /// Registers PROCESSDURATION, PROCDUR and XMSC_WMQ_PROCESS_DURATION under domains 1, 2
            /// and 4. It also registers one word-to-number table for domains 1 and 2; domain 4 gets
            /// no table, so there a value must be numeric. UNKNOWN and DEFAULT both map to 0 and
            /// SHORT maps to 1. reverseValueMappings is called last, once both table entries are in
            /// place.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 170, 203, 105, 119, 119, 183, 102, 114, 114, 146, 115, 179, 
                136 })]
            public WMQProcessDurationPropertyValidator(int validatorType) : 
                    base(validatorType){
                domainNames.put(global::java.lang.Integer.valueOf(1), "PROCESSDURATION");
                domainNames.put(global::java.lang.Integer.valueOf(2), "PROCDUR");
                domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_PROCESS_DURATION");
                global::java.util.HashMap canMap = new global::java.util.HashMap();
                canMap.put("UNKNOWN", global::java.lang.Integer.valueOf(0));
                canMap.put("SHORT", global::java.lang.Integer.valueOf(1));
                canMap.put("DEFAULT", global::java.lang.Integer.valueOf(0));
                // The same HashMap instance is stored under both keys, so domains 1 and 2 share
                // one table.
                valueToCanMappings.put(global::java.lang.Integer.valueOf(1), canMap);
                valueToCanMappings.put(global::java.lang.Integer.valueOf(2), canMap);
                this.reverseValueMappings();
            }
            
            /// <summary>
            /// Normalises the value to an Integer, then accepts only 0 or 1. In domains 1 and 2 a
            /// string must be a key of the word table: 'SHORT' becomes 1 and passes, while '1' or
            /// 'LONG' returns false. In other domains a string must parse as an int: '1' passes and
            /// 'SHORT' returns false. An Integer outside 0 and 1, for example 2, throws a
            /// JMSException with code JMSFMQ1006 and the name 'processDuration', after a trace
            /// line.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 170, 224, 98, 104, 200, 139, 146, 119, 105, 104, 130, 162, 
                194, 247, 69, 226, 61, 129, 194, 107, 108, 210, 194, 103, 172, 
                102, 114, 113, 146, 168 })]
            [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                    "javax.jms.JMSException"})]
            public override bool  validate(object value, object connection){
                object instance = value;
                if ((!(instance is global::java.lang.Integer)))                {
                    instance = base.convertToString(instance);
                }
                if ((instance is string)){
                    if (((this.mapperDomain == 1) || 
                            (this.mapperDomain == 2))){
                        // Both domains read the table stored under key 1, which is the same map
                        // registered for key 2. The HashMap lookup matches the key text exactly as
                        // convertToString produced it.
                        global::java.util.HashMap mapping = (global::java.util.HashMap)this.valueToCanMappings.get(global::java.lang.Integer.valueOf(1));
                        if (mapping.containsKey(instance)){
                            instance = mapping.get(instance);
                        }else {
                            return false;
                        }
                    }else {
                        try{
                            // Integer.valueOf yields an Integer, so the range check below treats
                            // parsed text and Integer input alike.
                            instance = global::java.lang.Integer.valueOf((string)instance);
                        }catch (global::java.lang.NumberFormatException){
                            return false;
                        }
                    }
                }
                // Anything that is still not an Integer at this point returns false rather than
                // throwing.
                if ((instance is global::java.lang.Integer)){
                    int theInt = ((global::java.lang.Integer)instance).intValue();
                    switch (theInt){
                        // 0 and 1 are the only accepted values; every other int falls through to
                        // the exception.
                        case 0:
                        case 1:
                        {
                            return true;
                        }
                    }
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "invalid parameter specified. Not setting", null);
                    }
                    global::java.util.HashMap insertMap = new global::java.util.HashMap();
                    insertMap.put("XMSC_INSERT_VALUE", global::java.lang.String.valueOf(theInt));
                    insertMap.put("XMSC_INSERT_NAME", "processDuration");
                    global::javax.jms.JMSException jmse = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", insertMap);
                    throw jmse;
                }else {
                    return false;
                }
            }
            
            /// <summary>
            /// Deserialization constructor that only forwards to the base validator.
            /// </summary>
            [global::IKVM.Attributes.HideFromJavaAttribute()]
            protected WMQProcessDurationPropertyValidator(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context)
            {
            }
        }
        
        /// <summary>
        /// Validates the provider version property: either the word unspecified, in any letter
        /// case, or one to four dot-separated groups of decimal digits, each of which fits in an
        /// int.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
        [global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
        [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
        [global::System.Serializable()]
        internal sealed class WMQProviderVersionPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
        {
            
            private const long serialVersionUID = 3796689812129943870L;
            
            /// <summary>
            /// Compiled once in the static constructor and shared by all instances; validate uses
            /// matches(), which needs the whole string to match.
            /// </summary>
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static |
                global::IKVM.Attributes.Modifiers.Private |
                global::IKVM.Attributes.Modifiers.Final)]
            private static global::java.util.regex.Pattern providerVersionPattern;

            /// <summary>
            /// Registers PROVIDERVERSION, PVER and XMSC_WMQ_PROVIDER_VERSION under domains 1, 2 and
            /// 4; no word table is registered for this property.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 171, 188, 105, 119, 119, 119 })]
            public WMQProviderVersionPropertyValidator(int validatorType) : 
                    base(validatorType){
                domainNames.put(global::java.lang.Integer.valueOf(1), "PROVIDERVERSION");
                domainNames.put(global::java.lang.Integer.valueOf(2), "PVER");
                domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_WMQ_PROVIDER_VERSION");
            }
            
            /// <summary>
            /// Returns false for null without throwing. Otherwise it converts the value to a string
            /// and checks it in two stages: first the pattern, then parsing each dot-separated
            /// group as an int. For example, '7.5' and 'Unspecified' return true. '7.5.0.1.2' fails
            /// the pattern because it has five groups, and '99999999999' passes the pattern but
            /// fails parseInt. Both failures throw a JMSException with code JMSFMQ1006 carrying the
            /// text and the name 'ProviderVersion'.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 171, 196, 98, 131, 162, 136, 127, 8, 103, 110, 114, 147, 
                200, 149, 114, 133, 103, 110, 114, 147, 168, 173, 246, 75, 
                226, 55, 161, 103, 110, 114, 147, 232, 51, 235, 83 })]
            [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                    "javax.jms.JMSException"})]
            public override bool  validate(object value, object connection){
                object versionObj = value;
                if ((versionObj == null))                {
                    return false;
                }
                string providerVersion = base.convertToString(versionObj);
                if ((!providerVersionPattern.matcher(global::java.lang.CharSequence.Cast(providerVersion)).matches())){
                    global::java.util.HashMap insertMap = new global::java.util.HashMap();
                    insertMap.put("XMSC_INSERT_VALUE", providerVersion);
                    insertMap.put("XMSC_INSERT_NAME", "ProviderVersion");
                    global::javax.jms.JMSException jmse = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", insertMap);
                    throw jmse;
                }
                // The word unspecified, in any letter case, skips the numeric checks.
                if ((!global::java.lang.String.instancehelper_equalsIgnoreCase(providerVersion, "unspecified"))){
                    // split takes a regular expression, so the dot is escaped to split on literal
                    // dots; '7.5.1' gives three groups.
                    string[] _version = global::java.lang.String.instancehelper_split(providerVersion, "\\.");
                    if ((_version.Length == 0)){
                        global::java.util.HashMap insertMap = new global::java.util.HashMap();
                        insertMap.put("XMSC_INSERT_VALUE", providerVersion);
                        insertMap.put("XMSC_INSERT_NAME", "ProviderVersion");
                        global::javax.jms.JMSException jmse = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", insertMap);
                        throw jmse;
                    }
                    // The pattern already allows only digits in each group, so parseInt here
                    // rejects groups whose value does not fit in an int.
                    for (int idx = 0; (idx < _version.Length); idx++){
                        try{
                            global::java.lang.Integer.parseInt(_version[idx]);
                        }catch (global::java.lang.NumberFormatException){
                            global::java.util.HashMap insertMap = new global::java.util.HashMap();
                            insertMap.put("XMSC_INSERT_VALUE", providerVersion);
                            insertMap.put("XMSC_INSERT_NAME", "ProviderVersion");
                            global::javax.jms.JMSException jmse = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSFMQ1006", insertMap);
                            throw jmse;
                        }
                    }
                }
                return true;
            }
            
            /// <summary>
            /// Returns false when a provider version other than exactly 'unspecified' is stored
            /// together with connection mode 0, and true otherwise. The comparison uses equals, so
            /// letter case matters: a stored 'UNSPECIFIED' with mode 0 returns false, while any
            /// version with a mode other than 0 returns true.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 171, 251, 103, 186, 124, 114, 103, 215, 162, 103, 183 })]
            [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                    "javax.jms.JMSException"})]
            public override bool  crossPropertyValidate(object properties){
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQProviderVersionPropertyValidator", 
                        "crossPropertyValidate(Object)", new object[] {
                            properties});
                }
                if ((!global::java.lang.String.instancehelper_equals(((global::com.ibm.msg.client.jms.JmsPropertyContext)properties).getStringProperty("XMSC_WMQ_PROVIDER_VERSION"), "unspecified")) && 
                        (((global::com.ibm.msg.client.jms.JmsPropertyContext)properties).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 0)){
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQProviderVersionPropertyValidator", 
                            "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(false), 1);
                    }
                    return false;
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQProviderVersionPropertyValidator", 
                        "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(true), 2);
                }
                return true;
            }

            /// <summary>
            /// Compiles the version pattern once for the class. It matches up to four numeric
            /// groups or the word unspecified, and CASE_INSENSITIVE lets the word appear in any
            /// letter case.
            /// </summary>
            [global::IKVM.Attributes.LineNumberTableAttribute(3111)]
            static WMQProviderVersionPropertyValidator()
            {
                providerVersionPattern = global::java.util.regex.Pattern.compile("\\d+(\\.\\d+){0,3}|unspecified", global::java.util.regex.Pattern.CASE_INSENSITIVE);
            }
            
            /// <summary>
            /// Deserialization constructor that only forwards to the base validator.
            /// </summary>
            [global::IKVM.Attributes.HideFromJavaAttribute()]
            protected WMQProviderVersionPropertyValidator(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context)
            {
            }
        }
        
        /// <summary>
        /// Validates the proxy hostname as a string property with two further rules: it cannot be
        /// set on an MQQueueConnectionFactory, and it cannot be combined with connection mode 0.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
        [global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
        [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
        [global::System.Serializable()]
        internal sealed class WMQProxyHostnamePropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQStringPropertyValidator
        {
            
            private const long serialVersionUID = -363121133060093907L;
            
            /// <summary>
            /// Registers PROXYHOSTNAME, PHOST and XMSC_RTT_PROXY_HOSTNAME under domains 1, 2 and 4.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 171, 36, 105, 119, 119, 119 })]
            public WMQProxyHostnamePropertyValidator(int validatorType) : 
                    base(validatorType){
                domainNames.put(global::java.lang.Integer.valueOf(1), "PROXYHOSTNAME");
                domainNames.put(global::java.lang.Integer.valueOf(2), "PHOST");
                domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_RTT_PROXY_HOSTNAME");
            }
            
            /// <summary>
            /// Throws a JMSException with code JMSMQ1112 when the target is an
            /// MQQueueConnectionFactory, with setProxyHostname() and the runtime class name as
            /// inserts. For any other target it returns the result of the base string validation.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 171, 52, 104, 102, 113, 119, 113, 167, 105 })]
            [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                    "javax.jms.JMSException"})]
            public override bool  validate(object value, object connection){
                if ((connection is global::com.ibm.mq.jms.MQQueueConnectionFactory)){
                    global::java.util.HashMap insertMap = new global::java.util.HashMap();
                    insertMap.put("XMSC_INSERT_METHOD", "setProxyHostname()");
                    // getName on the runtime class records the actual class of the connection
                    // object, which may be a subclass of MQQueueConnectionFactory.
                    insertMap.put("XMSC_INSERT_TYPE", global::java.lang.Object.instancehelper_getClass(connection).getName());
                    global::javax.jms.JMSException jmse = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSMQ1112", insertMap);
                    throw jmse;
                }
                return base.validate(value, connection);
            }
            
            /// <summary>
            /// Returns false when a hostname is stored and the connection mode is 0. When no
            /// hostname is set, every mode gives true.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 171, 66, 103, 186, 114, 114, 103, 183, 162, 103, 183 })]
            [global::IKVM.Attributes.ThrowsAttribute(new string[] {
                    "javax.jms.JMSException"})]
            public override bool  crossPropertyValidate(object properties){
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQProxyHostnamePropertyValidator", 
                        "crossPropertyValidate(Object)", new object[] {
                            properties});
                }
                // getObjectProperty is compared with null, so only the presence of a hostname is
                // tested, not its text.
                if ((((global::com.ibm.msg.client.jms.JmsPropertyContext)properties).getObjectProperty("XMSC_RTT_PROXY_HOSTNAME") != null) && 
                        (((global::com.ibm.msg.client.jms.JmsPropertyContext)properties).getIntProperty("XMSC_WMQ_CONNECTION_MODE") == 0)){
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQProxyHostnamePropertyValidator", 
                            "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(false), 1);
                    }
                    return false;
                }
                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQProxyHostnamePropertyValidator", 
                        "crossPropertyValidate(Object)", global::java.lang.Boolean.valueOf(true), 2);
                }
                return true;
            }
            
            /// <summary>
            /// Deserialization constructor that only forwards to the base validator.
            /// </summary>
            [global::IKVM.Attributes.HideFromJavaAttribute()]
            protected WMQProxyHostnamePropertyValidator(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context)
            {
            }
        }
        
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
        [global::IKVM.Attributes.SourceFileAttribute("WMQConnectionFactory.java")]
        [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
        [global::System.Serializable()]
        internal sealed partial class WMQProxyPortPropertyValidator : global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator
        {
            
            private const long serialVersionUID = -3105241323784579916L;
            
            /// <summary>
            /// Registers PROXYPORT, PPORT and XMSC_RTT_PROXY_PORT under domains 1, 2 and 4 in
            /// domainNames.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 171, 99, 105, 119, 119, 119 })]
            public WMQProxyPortPropertyValidator(int validatorType) : 
                    base(validatorType){
                domainNames.put(global::java.lang.Integer.valueOf(1), "PROXYPORT");
                domainNames.put(global::java.lang.Integer.valueOf(2), "PPORT");
                domainNames.put(global::java.lang.Integer.valueOf(4), "XMSC_RTT_PROXY_PORT");
            }
        }
        #endregion
    }
}
