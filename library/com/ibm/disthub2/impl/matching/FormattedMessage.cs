/*
 * Gives the matcher read access to a message: field values by tag, header values in plain, string
 * and number form with a validity check, and the properties topic. Every lookup is declared to
 * throw BadMessageFormatMatchingException. All but getPropertiesTopic also declare
 * NoSuchFieldNameException, so callers must handle an unknown name as well as a malformed message.
 */
namespace com.ibm.disthub2.impl.matching
{
    public interface FormattedMessage
    {
        /// <summary>
        /// A fixed notice text, repeated unchanged in __Fields below.
        /// </summary>
        public const string copyright = "Licensed Material - Property of IBM \nIBM MQSeries Integrator Version 2.0 - 5648-C63 \n(C) Copyright IBM Corp. 2000 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException", "com.ibm.disthub2.impl.matching.NoSuchFieldNameException" })]
        object getFieldValue(string tag);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException", "com.ibm.disthub2.impl.matching.NoSuchFieldNameException" })]
        bool isValidHeaderValue(string headerName);
        /// <summary>
        /// The header getters all take a name and return object, so callers cast the result
        /// themselves.
        /// </summary>
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException", "com.ibm.disthub2.impl.matching.NoSuchFieldNameException" })]
        object getHeaderValue(string headerName);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException", "com.ibm.disthub2.impl.matching.NoSuchFieldNameException" })]
        object getHeaderStringValue(string header);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException", "com.ibm.disthub2.impl.matching.NoSuchFieldNameException" })]
        object getHeaderNumberValue(string header);
        /// <summary>
        /// Declared with only the format exception: it takes no name argument.
        /// </summary>
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException" })]
        string getPropertiesTopic();

        [IKVM.Attributes.HideFromJavaAttribute]
        public static class __Fields
        {
            public const string copyright = "Licensed Material - Property of IBM \nIBM MQSeries Integrator Version 2.0 - 5648-C63 \n(C) Copyright IBM Corp. 2000 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        }
    }
}
