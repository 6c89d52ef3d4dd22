/*
 * Declares an internal sealed class that holds only a private version-identification string
 * constant and an empty parameterless constructor.
 */
#pragma warning disable 1591

namespace com.ibm.msg.client.jms.@internal
{
	using System;
	
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super), global::IKVM.Attributes.SourceFile("JMSMessagePropertyValueConverter.java")]
	internal sealed class JMSMessagePropertyValueConverter_dummy : java.lang.Object
	{
		[IKVM.Attributes.LineNumberTable(60)]
		internal JMSMessagePropertyValueConverter_dummy()
		{
		}

		/// <summary>
		/// Version identification text; the class declares no member that reads it.
		/// </summary>
		private const string tail = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JMSMessagePropertyValueConverter.java";
	}
}
#pragma warning restore 1591
