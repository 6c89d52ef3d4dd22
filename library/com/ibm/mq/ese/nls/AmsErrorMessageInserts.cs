/*
 * Defines a fixed set of named string keys, one for each kind of value that can be inserted into
 * an error message, such as names, codes, CCSIDs and algorithm details. The interface has no
 * methods; every key is a constant in the nested __Fields class. Each key's value is the same text
 * as its identifier, so a key string seen at runtime maps directly back to the constant that
 * produced it.
 */
using java.io;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.ese.nls
{
    public interface AmsErrorMessageInserts
    {
        [global::IKVM.Attributes.HideFromJava]
        public static class __Fields
        {
            /// <summary>
            /// This is a plain notice string, not one of the insert keys, and it does not follow
            /// the rule that a value repeats its identifier.
            /// </summary>
            public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

            /// <summary>
            /// After this first key, the rest follow the alphabetical order of their identifiers.
            /// Adding a key means adding a constant whose value repeats its own name.
            /// </summary>
            public const string AMS_INSERT_STRINGIFIABLE_OBJECT = "AMS_INSERT_STRINGIFIABLE_OBJECT";

            public const string AMS_INSERT_ACTION = "AMS_INSERT_ACTION";

            public const string AMS_INSERT_ACTION_OPTION = "AMS_INSERT_ACTION_OPTION";

            public const string AMS_INSERT_AMBI_MESSAGE_CODE = "AMS_INSERT_AMBI_MESSAGE_CODE";

            /// <summary>
            /// BUILD_DATE and BUILD_TIME are separate keys, distinct from the general DATE and
            /// TIMESTAMP keys further down.
            /// </summary>
            public const string AMS_INSERT_BUILD_DATE = "AMS_INSERT_BUILD_DATE";

            public const string AMS_INSERT_BUILD_TIME = "AMS_INSERT_BUILD_TIME";

            /// <summary>
            /// Five keys carry a CCSID: this one and the DESTINATION, REQUESTED, SOURCE and TARGET
            /// variants. CHARACTER_ENCODING is a separate key.
            /// </summary>
            public const string AMS_INSERT_CCSID = "AMS_INSERT_CCSID";

            public const string AMS_INSERT_CERTIFICATE_LABEL = "AMS_INSERT_CERTIFICATE_LABEL";

            public const string AMS_INSERT_CERTIFICATE_SUBJECT = "AMS_INSERT_CERTIFICATE_SUBJECT";

            public const string AMS_INSERT_CHARACTER_ENCODING = "AMS_INSERT_CHARACTER_ENCODING";

            public const string AMS_INSERT_CONFIG_KEY = "AMS_INSERT_CONFIG_KEY";

            public const string AMS_INSERT_CREDENTIAL_ALIAS = "AMS_INSERT_CREDENTIAL_ALIAS";

            public const string AMS_INSERT_CRL_NAME = "AMS_INSERT_CRL_NAME";

            public const string AMS_INSERT_DATE = "AMS_INSERT_DATE";

            public const string AMS_INSERT_DESTINATION_CCSID = "AMS_INSERT_DESTINATION_CCSID";

            public const string AMS_INSERT_DISTINGUISHED_NAME = "AMS_INSERT_DISTINGUISHED_NAME";

            /// <summary>
            /// ENCRYPTION_ALGORITHM and its _ID variant are separate keys, as are
            /// SIGNATURE_ALGORITHM and SIGNATURE_ALGORITHM_ID, so a message can carry a name, an
            /// identifier or both.
            /// </summary>
            public const string AMS_INSERT_ENCRYPTION_ALGORITHM = "AMS_INSERT_ENCRYPTION_ALGORITHM";

            public const string AMS_INSERT_ENCRYPTION_ALGORITHM_ID = "AMS_INSERT_ENCRYPTION_ALGORITHM_ID";

            public const string AMS_INSERT_ENCRYPTION_STRENGTH = "AMS_INSERT_ENCRYPTION_STRENGTH";

            public const string AMS_INSERT_ERROR_CODE = "AMS_INSERT_ERROR_CODE";

            public const string AMS_INSERT_ERROR_MESSAGE = "AMS_INSERT_ERROR_MESSAGE";

            /// <summary>
            /// Each EXPECTED_ key has an unprefixed partner (ENCRYPTION_STRENGTH, KEY_VALUE_LIST,
            /// PROTECTION_ALGORITHM, QUALITY_OF_PROTECTION, USAGE_BIT_VALUE). This lets one message
            /// report the required value beside the value found.
            /// </summary>
            public const string AMS_INSERT_EXPECTED_ENCRYPTION_STRENGTH = "AMS_INSERT_EXPECTED_ENCRYPTION_STRENGTH";

            public const string AMS_INSERT_EXPECTED_KEY_VALUE_LIST = "AMS_INSERT_EXPECTED_KEY_VALUE_LIST";

            public const string AMS_INSERT_EXPECTED_PROTECTION_ALGORITHM = "AMS_INSERT_EXPECTED_PROTECTION_ALGORITHM";

            public const string AMS_INSERT_EXPECTED_QUALITY_OF_PROTECTION = "AMS_INSERT_EXPECTED_QUALITY_OF_PROTECTION";

            public const string AMS_INSERT_EXPECTED_USAGE_BIT_VALUE = "AMS_INSERT_EXPECTED_USAGE_BIT_VALUE";

            /// <summary>
            /// FILENAME, FILE_EXTENSION and FILE_EXTENSION_WITH_DOT are three distinct keys. The
            /// last two differ only by the WITH_DOT suffix.
            /// </summary>
            public const string AMS_INSERT_FILENAME = "AMS_INSERT_FILENAME";

            public const string AMS_INSERT_FILE_EXTENSION = "AMS_INSERT_FILE_EXTENSION";

            public const string AMS_INSERT_FILE_EXTENSION_WITH_DOT = "AMS_INSERT_FILE_EXTENSION_WITH_DOT";

            /// <summary>
            /// Six keys share the GSKIT_ prefix, and they are kept apart from the general
            /// ERROR_CODE and INTERNAL_ERROR_CODE keys.
            /// </summary>
            public const string AMS_INSERT_GSKIT_ACME_GSS_REASON_CODE = "AMS_INSERT_GSKIT_ACME_GSS_REASON_CODE";

            public const string AMS_INSERT_GSKIT_ATTRIBUTE_NAME = "AMS_INSERT_GSKIT_ATTRIBUTE_NAME";

            public const string AMS_INSERT_GSKIT_BUFFER_LOG = "AMS_INSERT_GSKIT_BUFFER_LOG";

            public const string AMS_INSERT_GSKIT_DATA_STRUCTURE = "AMS_INSERT_GSKIT_DATA_STRUCTURE";

            public const string AMS_INSERT_GSKIT_ERROR_CODE = "AMS_INSERT_GSKIT_ERROR_CODE";

            public const string AMS_INSERT_GSKIT_REASON_CODE = "AMS_INSERT_GSKIT_REASON_CODE";

            public const string AMS_INSERT_INTERNAL_ERROR_CODE = "AMS_INSERT_INTERNAL_ERROR_CODE";

            public const string AMS_INSERT_ISSUER_NAME = "AMS_INSERT_ISSUER_NAME";

            public const string AMS_INSERT_KEY_VALUE_LIST = "AMS_INSERT_KEY_VALUE_LIST";

            public const string AMS_INSERT_MESSAGE_ID = "AMS_INSERT_MESSAGE_ID";

            public const string AMS_INSERT_MESSAGE_SIZE = "AMS_INSERT_MESSAGE_SIZE";

            /// <summary>
            /// Five keys with the MQ_ prefix follow: completion, error and reason codes, a header
            /// field and a message format.
            /// </summary>
            public const string AMS_INSERT_MQ_COMPLETION_CODE = "AMS_INSERT_MQ_COMPLETION_CODE";

            public const string AMS_INSERT_MQ_ERROR_CODE = "AMS_INSERT_MQ_ERROR_CODE";

            public const string AMS_INSERT_MQ_HEADER_FIELD = "AMS_INSERT_MQ_HEADER_FIELD";

            public const string AMS_INSERT_MQ_MESSAGE_FORMAT = "AMS_INSERT_MQ_MESSAGE_FORMAT";

            public const string AMS_INSERT_MQ_REASON_CODE = "AMS_INSERT_MQ_REASON_CODE";

            public const string AMS_INSERT_NUMBER_DAYS = "AMS_INSERT_NUMBER_DAYS";

            public const string AMS_INSERT_ORIGINAL_MESSAGE_SIZE = "AMS_INSERT_ORIGINAL_MESSAGE_SIZE";

            public const string AMS_INSERT_PKCS11_PROVIDER_INFORMATION = "AMS_INSERT_PKCS11_PROVIDER_INFORMATION";

            public const string AMS_INSERT_PROPERTY_KEY = "AMS_INSERT_PROPERTY_KEY";

            public const string AMS_INSERT_PROTECTION_ALGORITHM = "AMS_INSERT_PROTECTION_ALGORITHM";

            public const string AMS_INSERT_QM_NAME = "AMS_INSERT_QM_NAME";

            /// <summary>
            /// QUALITY_OF_PROTECTION_NO is a key of its own, not an alias of QUALITY_OF_PROTECTION.
            /// </summary>
            public const string AMS_INSERT_QUALITY_OF_PROTECTION = "AMS_INSERT_QUALITY_OF_PROTECTION";

            public const string AMS_INSERT_QUALITY_OF_PROTECTION_NO = "AMS_INSERT_QUALITY_OF_PROTECTION_NO";

            public const string AMS_INSERT_Q_NAME = "AMS_INSERT_Q_NAME";

            public const string AMS_INSERT_RECIPIENTS_NAMES = "AMS_INSERT_RECIPIENTS_NAMES";

            public const string AMS_INSERT_REQUESTED_CCSID = "AMS_INSERT_REQUESTED_CCSID";

            public const string AMS_INSERT_SIGNATURE_ALGORITHM = "AMS_INSERT_SIGNATURE_ALGORITHM";

            public const string AMS_INSERT_SIGNATURE_ALGORITHM_ID = "AMS_INSERT_SIGNATURE_ALGORITHM_ID";

            public const string AMS_INSERT_SOURCE_CCSID = "AMS_INSERT_SOURCE_CCSID";

            public const string AMS_INSERT_SUBJECT_NAME = "AMS_INSERT_SUBJECT_NAME";

            public const string AMS_INSERT_TARGET_CCSID = "AMS_INSERT_TARGET_CCSID";

            public const string AMS_INSERT_TIMESTAMP = "AMS_INSERT_TIMESTAMP";

            public const string AMS_INSERT_USAGE_BIT_NAME = "AMS_INSERT_USAGE_BIT_NAME";

            public const string AMS_INSERT_USAGE_BIT_VALUE = "AMS_INSERT_USAGE_BIT_VALUE";

            public const string AMS_INSERT_USER_NAME = "AMS_INSERT_USER_NAME";

            /// <summary>
            /// VARIABLE_NAME and VARIABLE_VALUE form a name/value pair, as do USAGE_BIT_NAME and
            /// USAGE_BIT_VALUE.
            /// </summary>
            public const string AMS_INSERT_VARIABLE_NAME = "AMS_INSERT_VARIABLE_NAME";

            public const string AMS_INSERT_VARIABLE_VALUE = "AMS_INSERT_VARIABLE_VALUE";
        }
    }
}
