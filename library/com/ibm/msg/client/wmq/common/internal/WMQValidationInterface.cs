/*
 * Declares the contract for property validators. It defines integer codes for property domains, a
 * mutable name/value pair, and methods that check a value, convert a property to or from canonical
 * form, and check one property against others. Each conversion returns the name and value together
 * in one pair.
 */
using System;

using ikvm.@internal;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.common.@internal
{
	[Implements(new string[] { "java.io.Serializable" })]
	public interface WMQValidationInterface : java.io.Serializable.__Interface
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQValidationInterface.java";

		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// The domain codes are distinct integers from 1 to 5, but they are not declared in numeric
		// order: SHORTADMIN is 2, URI is 3, CANONICAL is 4 and CAN_EXT is 5.
		public const int MQJMS_PROPERTY_DOMAIN_ADMIN = 1;

		public const int MQJMS_PROPERTY_DOMAIN_CANONICAL = 4;

		public const int MQJMS_PROPERTY_DOMAIN_SHORTADMIN = 2;

		public const int MQJMS_PROPERTY_DOMAIN_URI = 3;

		public const int MQJMS_PROPERTY_DOMAIN_CAN_EXT = 5;

		// Plain mutable holder that does no checking or copying: getValue returns the same
		// reference last passed in, and either field may be null.
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[SourceFile("WMQValidationInterface.java")]
		public class WMQPropertyValidatorDatatype : java.lang.Object
		{
			[LineNumberTable(new byte[]
			{
				2,
				104,
				103,
				103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WMQPropertyValidatorDatatype(string name, object value)
			{
				this.name = name;
				this.value = value;
			}

			public virtual object getValue()
			{
				return this.value;
			}

			public virtual string getName()
			{
				return this.name;
			}

			public virtual void setName(string name)
			{
				this.name = name;
			}

			public virtual void setValue(object value)
			{
				this.value = value;
			}

			/// <summary>
			/// These fields are internal, so code in the same assembly can change the pair without
			/// calling the setters.
			/// </summary>
			internal string name;

			internal object value;
		}

		// Declared as throwing JMSException, so a check can end with an exception rather than a
		// false result.
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		bool validate(object obj1, object obj2);

		WMQValidationInterface.WMQPropertyValidatorDatatype fromCanonical(com.ibm.msg.client.jms.JmsPropertyContext jpc, string str, object obj);


		WMQValidationInterface.WMQPropertyValidatorDatatype fromCanonical(string str, object obj);

		string getDomainName(int i);

		// Each conversion direction has two overloads, one of which also receives a
		// JmsPropertyContext.
		WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(com.ibm.msg.client.jms.JmsPropertyContext jpc, string str, object obj);

		WMQValidationInterface.WMQPropertyValidatorDatatype toCanonical(string str, object obj);

		// Repeats every constant of the interface with identical values, so a change to one set
		// must be mirrored in the other.
		[HideFromJava]
		public static class __Fields
		{
			public const int MQJMS_PROPERTY_DOMAIN_ADMIN = 1;

			public const int MQJMS_PROPERTY_DOMAIN_CANONICAL = 4;

			public const int MQJMS_PROPERTY_DOMAIN_SHORTADMIN = 2;

			public const int MQJMS_PROPERTY_DOMAIN_URI = 3;

			public const int MQJMS_PROPERTY_DOMAIN_CAN_EXT = 5;

			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQValidationInterface.java";

			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}

		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		bool crossPropertyValidate(object obj);
	}
}
