using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common.@internal;

namespace com.ibm.msg.client.wmq.factories
{
	/// <summary> A JMS connection factory.<br>
	/// <br>
	/// This implementation of ConnectionFactory uses factory-associated properties<br>
	/// to hold the configuration information required by the factory.<br>
	/// </summary> 
    public partial class WMQConnectionFactory : WMQPropertyContext, com.ibm.msg.client.provider.ProviderConnectionFactory, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, com.ibm.mq.jmqi.system.JmqiComponent
    {
        /// <summary> Maps an external property value to its canonical key and value.<br>
        /// <br>
        /// The canonical name is used to lookup the validator for this property from a<br>
        /// hashMap of validators. On finding the validator (for example, the host name<br>
        /// validator) the process method of the validator is then called to process the<br>
        /// external value and return the canonical key and value to the caller.<br>
        /// <br>
        /// On method exit the returned vector contains the canonical key and canonical<br>
        /// value to use when working with the associated descriptor.<br>
        /// </summary>
        /// <param name="keyIn">           is the property name to map to the canonical name<br>
        /// </param>
        /// <param name="valueIn">         is the property value to map to the canonical value<br>
        /// </param>
        /// <returns> Vector of canonical key and value in that order
        /// </returns>
        /// <since> 5.1
        /// </since>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override java.util.Vector mapToCanonical(string keyIn, System.Object valueIn)
        {        
            // The trace exit index (1, 2 or 3) tells which return path was taken.
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "mapToCanonical(String,Object)",
                                    new System.Object[] { keyIn, valueIn });

            // This method always returns a two-element vector on every path, never null.
            java.util.Vector returnVector = new java.util.Vector();

            if (propertyValidators.size() > 0)
            {
                // Value must be a string so get the associated validator (or the
                // default validator) and call the process method
                WMQStandardValidators.WMQPropertyValidator validator =
                   		(WMQStandardValidators.WMQPropertyValidator)(propertyValidators.get(keyIn));

                // An exact-case match is always tried first. The uppercase key is only a fallback,
                // so a key stored in mixed case is found only by its exact spelling.
                if (validator == null)
                {
                    // if can't find validator see if the uppercase version of the
                    // property key is in the validator map, if it is the user has
                    // set a wrong case property
                    validator =
                   	    (WMQStandardValidators.WMQPropertyValidator)(propertyValidators.get((keyIn).ToUpper()));
                }

                if (validator != null)
                {
                    // Have a validator for this property, add the canonical pair
                    WMQValidationInterface.WMQPropertyValidatorDatatype keyValuePair =
                        validator.toCanonical(this, keyIn, valueIn);
                    // The canonical name always goes in first and the value second, and callers
                    // read the vector by position in that order.
                    returnVector.add(keyValuePair.getName());
                    returnVector.add(keyValuePair.getValue());
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "mapToCanonical(String,Object)",
                                   returnVector, 1);
                    return returnVector;
                }
                else
                {
                    // Can't find a validator so the property must be invalid. Return the
                    // property as is and let the CC validate it.
                    returnVector.add(keyIn);
                    returnVector.add(valueIn);
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "mapToCanonical(String,Object)",
                                   returnVector, 2);
                    return returnVector;
                }
            }
            else
            { // There are no validators so add the canonical pair
                // An empty validator map means no key can be mapped, so every pair is passed
                // through as given.
                returnVector.add(keyIn);
                returnVector.add(valueIn);
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "mapToCanonical(String,Object)",
                               returnVector, 3);
                return returnVector;
            }
        }

        /// <summary> Invokes the cross property validators</summary>
        /// <returns> List of invalid combinations in case of error else null
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string crossPropertyValidate()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "crossPropertyValidate()");
            int validationResult = 1;
            java.lang.StringBuilder invalidCombinations = new java.lang.StringBuilder("");

            // ** Call crossPropertyvalidators *
            if (propertyValidators.size() > 0)
            {
                // Every registered validator runs against the whole property context, so one call
                // can report several keys. Keys appear in the order the map's iterator gives them.
                java.util.Iterator keys = propertyValidators.keySet().iterator();
                while (keys.hasNext())
                {
                    object keyIn = keys.next();
                    WMQStandardValidators.WMQPropertyValidator validator =
                             (WMQStandardValidators.WMQPropertyValidator)(propertyValidators.get(keyIn));
                    if (validator != null)
                    {
                        int result = 1;
                        try
                        {
                            // A validator that throws a JMSException leaves result at 1, so its
                            // key is traced as a warning but is not reported as an invalid
                            // combination.
                            result =
                          validator.crossPropertyValidate(jmsPropertyContext) ? 1 : 0;
                        }
                        catch (javax.jms.JMSException jmsex)
                        {
                            if (Trace.isOn)
                                Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "crossPropertyValidate()", jmsex);
                            if (Trace.isOn)
                                Trace.traceWarning(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "crossPropertyValidate()", jmsex);
                        }
                        if (result == 0)
                        {
                            // Once any validator fails, the overall result stays failed. Later
                            // passing validators do not reset it.
                            validationResult = 0;
                            invalidCombinations.append(keyIn).append(", ");
                        }
                    }
                } // End While
            }
            // ** End Call crossPropertyvalidators *
            if (validationResult == 1)
            {
                // A null return means every validator passed or none exist. Callers must test for
                // null rather than for an empty string.
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "crossPropertyValidate()", null, 1);
                return null;
            }
            else
            {
                // Each failing key was followed by ", ", so cutting the last two characters drops
                // the trailing separator. For example, "A, B, " becomes "A, B". The builder is
                // never empty here, because the result is 0 only after at least one append.
                string stringCombinations =
                    invalidCombinations.substring(0, invalidCombinations.length() - 2);
                if (Trace.isOn)
                    Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "crossPropertyValidate()", stringCombinations, 2);
                return stringCombinations;
            }
        }

        // Comparison methods below , to check whether the factory obect is same as other

        /// <summary> Overridden method to compare this WMQConnectionFactory
        /// with the argument.
        /// </summary>
        /// <param name="o">ConnectionFactory with which this is compared
        /// </param>
        /// <returns>boolean : true - if same
        /// false - if not
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(System.Object o)
        {
            if (this == o) return true; // memory location same

            // Any object that is not a WMQConnectionFactory, including a subclass of the parent
            // class, is unequal before properties are compared.
            if (null == o || !(o is WMQConnectionFactory)) // wrong object or null
            {
                return false;
            }
            // check in the parent object now property check
            return base.equals(o);// only the property sets are compared now
        }


        /// <summary> Overridden method to generate the hascCode.
        /// </summary>
        /// <returns>The HashCode for the object - int
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // This delegates to the same parent as equals, which keeps the two consistent:
            // factories that are equal by property set give the same hash code.
            return base.hashCode();
        }
    }
}
