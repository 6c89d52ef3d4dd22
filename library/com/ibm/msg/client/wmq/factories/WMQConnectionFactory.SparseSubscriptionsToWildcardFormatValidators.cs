/*
 * Validates and normalizes connection-factory property values before they are stored, using one
 * validator class per property. Each constructor records the property's names under the domain
 * keys 1, 2 and 4 in domainNames, and some also install string-to-canonical value maps in
 * valueToCanMappings before calling reverseValueMappings. Every validate override shown first
 * checks the factory passed as context and throws JMSMQ1112 if the property does not apply to that
 * factory kind. It then converts the value to a string or number, returns false when the value
 * cannot be converted, and throws JMSFMQ1006 when a value of the right type is out of range.
 */
using System;



using System.Runtime.Serialization;



using com.ibm.msg.client.commonservices.nls;

using com.ibm.msg.client.commonservices.trace;

using com.ibm.msg.client.jms;

using com.ibm.msg.client.jms.@internal;

using com.ibm.msg.client.provider;

using com.ibm.msg.client.wmq;

using com.ibm.msg.client.wmq.common.@internal;

using com.ibm.msg.client.wmq.common;

using com.ibm.msg.client.wmq.@internal;

using com.ibm.mq.jms;

using com.ibm.mq.jmqi;

using com.ibm.mq.jmqi.system;

using java.lang;

using java.util;

using java.util.regex;

using javax.jms;

namespace com.ibm.msg.client.wmq.factories
{
    public partial class WMQConnectionFactory : WMQPropertyContext
    {
        internal sealed partial class WMQSparseSubscriptionsPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Rejects queue factories, then turns non-Boolean input into a string and maps
            /// "true"/"YES" to TRUE and "false"/"NO" to FALSE, ignoring case. The result is only
            /// whether a Boolean was reached. "Yes" gives true, while "1" stays a string and gives
            /// false.
            /// </summary>
            public override bool validate(object pvalue, object pcontext)
            {
                object value = pvalue;
                // The factory-type check runs before the value is examined, so even a well-formed
                // value throws for a queue connection factory.
                if (pcontext is MQQueueConnectionFactory)
                {
                    // The exception inserts name the setter being refused and the runtime class
                    // name of the context object.
                    HashMap hashMap = new HashMap();
                    hashMap.put("XMSC_INSERT_METHOD", "setSparseSubscriptions()");
                    hashMap.put("XMSC_INSERT_TYPE", ikvm.runtime.Util.getClassFromObject(pcontext).getName());
                    JMSException ex = (JMSException)NLSServices.createException("JMSMQ1112", hashMap);
                    throw ex;
                }
                // If convertToString yields null, neither string branch matches and the method
                // returns false.
                if (!(value is java.lang.Boolean))
                {
                    value = convertToString(value);
                }
                if (value is string && (string.Equals((string)value, "true", StringComparison.OrdinalIgnoreCase) || string.Equals((string)value, "YES", StringComparison.OrdinalIgnoreCase)))
                {
                    value = java.lang.Boolean.valueOf(true);
                }
                else if (value is string && (string.Equals((string)value, "false", StringComparison.OrdinalIgnoreCase) || string.Equals((string)value, "NO", StringComparison.OrdinalIgnoreCase)))
                {
                    value = java.lang.Boolean.valueOf(false);
                }
                return value is java.lang.Boolean;
            }

            /// <summary>
            /// Serialization constructor; it only forwards to the base so the inherited state is
            /// restored.
            /// </summary>
            protected WMQSparseSubscriptionsPropertyValidator(SerializationInfo A_1, StreamingContext A_2) : base(A_1, A_2)
            {
                
            }
        }

        /// <summary>
        /// Validator for the status refresh interval, an integer that must be -1 or non-negative
        /// and is refused for queue factories.
        /// </summary>
        [Serializable]
        internal sealed class WMQStatusRefreshIntervalPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Java-style serialization identifier; changing it makes previously serialized
            /// instances of this validator incompatible.
            /// </summary>
            private const long serialVersionUID = -7976792455381322958L;

            public override bool validate(object pvalue, object pcontext)
            {
                object value = pvalue;
                if (pcontext is MQQueueConnectionFactory)
                {
                    HashMap hashMap = new HashMap();
                    hashMap.put("XMSC_INSERT_METHOD", "setStatusRefreshInterval()");
                    hashMap.put("XMSC_INSERT_TYPE", ikvm.runtime.Util.getClassFromObject(pcontext).getName());
                    JMSException ex = (JMSException)NLSServices.createException("JMSMQ1112", hashMap);
                    throw ex;
                }
                // An Integer passes through unchanged, and any other input is turned into a string
                // so it can be parsed below.
                if (!(value is Integer))
                {
                    value = convertToString(value);
                }
                if (value is string)
                {
                    try
                    {
                        // Parsing failure is reported by returning false rather than throwing. For
                        // example, "abc" gives false, while "30" becomes 30 and is range-checked.
                        value = Integer.valueOf((string)value);
                    }
                    catch (NumberFormatException)
                    {
                        return false;
                    }
                }
                if (value is Integer)
                {
                    int num = ((Integer)value).intValue();
                    // This condition equals num < -1, so -1 and every value from 0 upward are
                    // accepted. An input of -2 throws JMSFMQ1006 with the insert value "-2".
                    if (num != -1 && num < 0)
                    {
                        HashMap hashMap2 = new HashMap();
                        hashMap2.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
                        hashMap2.put("XMSC_INSERT_NAME", "StatusRefreshInterval");
                        JMSException ex3 = (JMSException)NLSServices.createException("JMSFMQ1006", hashMap2);
                        throw ex3;
                    }
                    return true;
                }
                // Reached only when the value is neither an Integer nor a parseable string, for
                // example when convertToString returned null.
                return false;
            }

            /// <summary>
            /// Registers the three names this property is known by, one per domain key.
            /// </summary>
            public WMQStatusRefreshIntervalPropertyValidator(int validDomains) : base(validDomains)
            {
                this.domainNames.put(Integer.valueOf(1), "STATREFRESHINT");
                this.domainNames.put(Integer.valueOf(2), "SRI");
                this.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_STATUS_REFRESH_INTERVAL");
            }

            protected WMQStatusRefreshIntervalPropertyValidator(SerializationInfo A_1, StreamingContext A_2) : base(A_1, A_2)
            {
                
            }
        }

        /// <summary>
        /// Validator for the subscription store setting, whose canonical values are the integers 0,
        /// 1 and 2, with symbolic names accepted in domains 1 and 2.
        /// </summary>
        [Serializable]
        internal sealed class WMQSubscriptionStorePropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = -3149709136733446051L;

            public WMQSubscriptionStorePropertyValidator(int validDomains) : base(validDomains)
            {
                this.domainNames.put(Integer.valueOf(1), "SUBSTORE");
                this.domainNames.put(Integer.valueOf(2), "SS");
                this.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_SUBSCRIPTION_STORE");
                // A single map instance is shared by domains 1 and 2, so MIGRATE, QUEUE and BROKER
                // resolve identically in both. reverseValueMappings runs only after both entries
                // are in place.
                HashMap hashMap = new HashMap();
                hashMap.put("MIGRATE", Integer.valueOf(2));
                hashMap.put("QUEUE", Integer.valueOf(0));
                hashMap.put("BROKER", Integer.valueOf(1));
                this.valueToCanMappings.put(Integer.valueOf(1), hashMap);
                this.valueToCanMappings.put(Integer.valueOf(2), hashMap);
                reverseValueMappings();
            }

            public override bool validate(object pvalue, object pcontext)
            {
                object value = pvalue;
                if (pcontext is MQQueueConnectionFactory)
                {
                    HashMap hashMap = new HashMap();
                    hashMap.put("XMSC_INSERT_METHOD", "setSubscriptionStore()");
                    hashMap.put("XMSC_INSERT_TYPE", ikvm.runtime.Util.getClassFromObject(pcontext).getName());
                    JMSException ex = (JMSException)NLSServices.createException("JMSMQ1112", hashMap);
                    throw ex;
                }
                if (!(value is Integer))
                {
                    value = convertToString(value);
                }
                if (value is string)
                {
                    // In domains other than 1 and 2, a string must be numeric. In domains 1 and 2,
                    // only the exact symbolic names are accepted, so "0" or "queue" there returns
                    // false, because containsKey is case-sensitive.
                    if (this.mapperDomain != 1 && this.mapperDomain != 2)
                    {
                        try
                        {
                            value = Integer.valueOf((string)value);
                        }
                        catch (NumberFormatException)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Domain 1's map is used for domain 2 too; both keys hold the same map, so
                        // the lookup result is the same.
                        HashMap hashMap2 = (HashMap)this.valueToCanMappings.get(Integer.valueOf(1));
                        if (hashMap2.containsKey(value))
                        {
                            value = hashMap2.get(value);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                if (value is Integer)
                {
                    int num = ((Integer)value).intValue();
                    // Only 0, 1 and 2 are valid. "BROKER" in domain 1 becomes 1 and returns true,
                    // while "5" in domain 4 becomes 5 and throws JMSFMQ1006 naming
                    // subscriptionStore.
                    switch (num)
                    {
                        case 0:
                        case 1:
                        case 2:
                            return true;
                        default:
                            HashMap hashMap3 = new HashMap();
                            hashMap3.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(num));
                            hashMap3.put("XMSC_INSERT_NAME", "subscriptionStore");
                            JMSException ex3 = (JMSException)NLSServices.createException("JMSFMQ1006", hashMap3);
                            throw ex3;
                    }
                }
                return false;
            }

            protected WMQSubscriptionStorePropertyValidator(SerializationInfo A_1, StreamingContext A_2) : base(A_1, A_2)
            {
                
            }
        }

        /// <summary>
        /// Boolean property with no validate override; checking comes from
        /// WMQBooleanPropertyValidator, and this class only adds names and the YES/NO mapping.
        /// </summary>
        [Serializable]
        internal sealed class WMQSyncpointAllGetsPropertyValidator : WMQStandardValidators.WMQBooleanPropertyValidator
        {
            private const long serialVersionUID = 6573805368499716518L;

            public WMQSyncpointAllGetsPropertyValidator(int validDomains) : base(validDomains)
            {
                this.domainNames.put(Integer.valueOf(1), "SYNCPOINTALLGETS");
                this.domainNames.put(Integer.valueOf(2), "SPAG");
                this.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_SYNCPOINT_ALL_GETS");
                // YES and NO map to the Boolean constants in domains 1 and 2 through one shared
                // map; domain 4 gets no symbolic mapping here.
                HashMap hashMap = new HashMap();
                hashMap.put("YES", java.lang.Boolean.TRUE);
                hashMap.put("NO", java.lang.Boolean.FALSE);
                this.valueToCanMappings.put(Integer.valueOf(1), hashMap);
                this.valueToCanMappings.put(Integer.valueOf(2), hashMap);
                reverseValueMappings();
            }

            protected WMQSyncpointAllGetsPropertyValidator(SerializationInfo A_1, StreamingContext A_2) : base(A_1, A_2)
            {
                
            }
        }

        /// <summary>
        /// Same structure as the syncpoint validator: a Boolean property with YES/NO names in
        /// domains 1 and 2 and base-class validation.
        /// </summary>
        [Serializable]
        internal sealed class WMQTargetClientMatchingPropertyValidator : WMQStandardValidators.WMQBooleanPropertyValidator
        {
            private const long serialVersionUID = 5614110823978901569L;

            public WMQTargetClientMatchingPropertyValidator(int validDomains) : base(validDomains)
            {
                this.domainNames.put(Integer.valueOf(1), "TARGCLIENTMATCHING");
                this.domainNames.put(Integer.valueOf(2), "TCM");
                this.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_TARGET_CLIENT_MATCHING");
                HashMap hashMap = new HashMap();
                hashMap.put("YES", java.lang.Boolean.TRUE);
                hashMap.put("NO", java.lang.Boolean.FALSE);
                this.valueToCanMappings.put(Integer.valueOf(1), hashMap);
                this.valueToCanMappings.put(Integer.valueOf(2), hashMap);
                reverseValueMappings();
            }

            protected WMQTargetClientMatchingPropertyValidator(SerializationInfo A_1, StreamingContext A_2) : base(A_1, A_2)
            {
                
            }
        }

        /// <summary>
        /// Validator for the temporary queue prefix. Unlike most validators here, it refuses topic
        /// factories rather than queue factories.
        /// </summary>
        [Serializable]
        internal sealed class WMQTempQPrefixPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = 2717973061599556214L;

            public WMQTempQPrefixPropertyValidator(int validDomains) : base(validDomains)
            {
                this.domainNames.put(Integer.valueOf(1), "TEMPQPREFIX");
                this.domainNames.put(Integer.valueOf(2), "TQP");
                this.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_TEMP_Q_PREFIX");
            }

            public override bool validate(object pvalue, object pcontext)
            {
                object value = pvalue;
                if (pcontext is MQTopicConnectionFactory)
                {
                    HashMap hashMap = new HashMap();
                    hashMap.put("XMSC_INSERT_METHOD", "setTempQPrefix()");
                    hashMap.put("XMSC_INSERT_TYPE", ikvm.runtime.Util.getClassFromObject(pcontext).getName());
                    JMSException ex = (JMSException)NLSServices.createException("JMSMQ1112", hashMap);
                    throw ex;
                }
                // A null value is treated as an empty string, and an empty prefix is accepted as
                // valid.
                if (value == null)
                {
                    value = "";
                }
                string instance = convertToString(value);
                if (instance == null || instance == "")
                {
                    return true;
                }
                int num = instance.Length;
                // A non-empty prefix must be 2 to 33 characters long and end with "*". "AMQ.*"
                // (length 5) passes; "*" (length 1) and "ABC" (no trailing star) both throw
                // JMSFMQ1006.
                if (num < 2 || num > 33 || instance.Substring(instance.Length - 1, 1) != "*")
                {
                    string str = (instance != null) ? instance
                        : "<null>";
                    HashMap hashMap2 = new HashMap();
                    hashMap2.put("XMSC_INSERT_VALUE", str);
                    hashMap2.put("XMSC_INSERT_NAME", "tempQPrefix");
                    JMSException ex2 = (JMSException)NLSServices.createException("JMSFMQ1006", hashMap2);
                    throw ex2;
                }
                return true;
            }

            protected WMQTempQPrefixPropertyValidator(SerializationInfo A_1, StreamingContext A_2) : base(A_1, A_2)
            {
                
            }
        }

        /// <summary>
        /// Validator for the temporary topic prefix, which must not contain topic wildcard or
        /// separator characters and is refused for queue factories.
        /// </summary>
        [Serializable]
        internal sealed class WMQTempTopicPrefixPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            private const long serialVersionUID = 5325130931042923132L;

            public WMQTempTopicPrefixPropertyValidator(int validDomains) : base(validDomains)
            {
                this.domainNames.put(Integer.valueOf(1), "TEMPTOPICPREFIX");
                this.domainNames.put(Integer.valueOf(2), "TTP");
                this.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_TEMP_TOPIC_PREFIX");
            }

            public override bool validate(object pvalue, object pcontext)
            {
                object value = pvalue;
                if (pcontext is MQQueueConnectionFactory)
                {
                    HashMap hashMap = new HashMap();
                    hashMap.put("XMSC_INSERT_METHOD", "setTempTopicPrefix()");
                    hashMap.put("XMSC_INSERT_TYPE", ikvm.runtime.Util.getClassFromObject(pcontext).getName());
                    JMSException ex = (JMSException)NLSServices.createException("JMSMQ1112", hashMap);
                    throw ex;
                }
                // Null is accepted as-is, with no conversion or pattern check.
                if (value == null)
                {
                    return true;
                }
                string text = convertToString(value);
                // matches() tests the whole string, and the leading and trailing ".*" let any
                // single #, +, /, * or ? anywhere trigger the error. "APP.TEMP" passes and
                // "APP/TEMP" throws. An empty string cannot match, because the group needs at
                // least one character, so it passes.
                if (WMQConnectionFactory.WMQTempTopicPrefixPropertyValidator.badPattern.matcher(CharSequence.Cast(text)).matches())
                {
                    HashMap hashMap2 = new HashMap();
                    hashMap2.put("XMSC_INSERT_VALUE", java.lang.String.valueOf(text));
                    hashMap2.put("XMSC_INSERT_NAME", "tempTopicPrefix");
                    JMSException ex2 = (JMSException)NLSServices.createException("JMSFMQ1006", hashMap2);
                    throw ex2;
                }
                return true;
            }

            /// <summary>
            /// Compiles the rejection pattern once, shared by all instances, before any validate
            /// call can use it.
            /// </summary>
            static WMQTempTopicPrefixPropertyValidator()
            {
                WMQConnectionFactory.WMQTempTopicPrefixPropertyValidator.badPattern = Pattern.compile(".*((#+)|(\\++)|(/+)|(\\*+)|(\\?+)).*");
            }

            protected WMQTempTopicPrefixPropertyValidator(SerializationInfo A_1, StreamingContext A_2) : base(A_1, A_2)
            {
                
            }

            private static Pattern badPattern;
        }

        /// <summary>
        /// Validator for the temporary model queue name. It refuses topic factories and otherwise
        /// applies the inherited queue-name rules.
        /// </summary>
        [Serializable]
        internal sealed class WMQTemporaryModelPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
        {
            private const long serialVersionUID = 5032845991021006372L;

            public WMQTemporaryModelPropertyValidator(int validDomains) : base(validDomains)
            {
                this.domainNames.put(Integer.valueOf(1), "TEMPMODEL");
                this.domainNames.put(Integer.valueOf(2), "TM");
                this.domainNames.put(Integer.valueOf(4), "XMSC_WMQ_TEMPORARY_MODEL");
            }

            public override bool validate(object pvalue, object pcontext)
            {
                object value = pvalue;
                if (pcontext is MQTopicConnectionFactory)
                {
                    HashMap hashMap = new HashMap();
                    hashMap.put("XMSC_INSERT_METHOD", "setTemporaryModel()");
                    hashMap.put("XMSC_INSERT_TYPE", ikvm.runtime.Util.getClassFromObject(pcontext).getName());
                    JMSException ex = (JMSException)NLSServices.createException("JMSMQ1112", hashMap);
                    throw ex;
                }
                // Only non-topic contexts reach here; the value is passed unchanged so that the
                // queue-name validator decides the result.
                return base.validate(value, pcontext);
            }

            protected WMQTemporaryModelPropertyValidator(SerializationInfo A_1, StreamingContext A_2) : base(A_1, A_2)
            {
            }
        }

        /// <summary>
        /// User ID validator; validation comes from WMQStringPropertyValidator, and only the
        /// domain-4 name is registered, so no name is set for keys 1 or 2.
        /// </summary>
        [Serializable]
        internal sealed class WMQUserIDPropertyValidator : WMQStandardValidators.WMQStringPropertyValidator
        {
            private const long serialVersionUID = -6338751396776206443L;

            public WMQUserIDPropertyValidator(int validDomains) : base(validDomains)
            {
                this.domainNames.put(Integer.valueOf(4), "XMSC_USERID");
            }

            protected WMQUserIDPropertyValidator(SerializationInfo A_1, StreamingContext A_2) : base(A_1, A_2)
            {
                
            }
        }

        [Serializable]
        internal sealed partial class WMQWildcardFormatPropertyValidator : WMQStandardValidators.WMQPropertyValidator
        {
            /// <summary>
            /// Serialization identifier for the wildcard format validator; keep it fixed so
            /// serialized instances stay compatible.
            /// </summary>
            private const long serialVersionUID = 6686620470291229589L;
        }
    }
}
