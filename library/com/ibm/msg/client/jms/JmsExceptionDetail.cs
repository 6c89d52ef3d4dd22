/*
 * Exposes structured detail about an exception. It offers an explanation text, a suggested user
 * action, and a set of named string values read by key. It extends nothing, so it carries no
 * property setters, no Map behaviour and no serialization contract.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	public interface JmsExceptionDetail
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsExceptionDetail.java";
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsExceptionDetail.java";
		}
		string getExplanation();
		string getUserAction();
		/// <summary>
		/// The Signature attribute types the keys as String, although C# sees only a raw Iterator.
		/// Each element must be cast to string, and that string matches the parameter type of
		/// getValue.
		/// </summary>
		[Signature("()Ljava/util/Iterator<Ljava/lang/String;>;")]
		java.util.Iterator getKeys();
		string getValue(string str);
	}
}
