namespace com.ibm.msg.client.jms
{
	using global::java.util;
	using global::IKVM.Attributes;
	using global::javax.jms;

	public interface JmsValidationInterface
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsValidationInterface.java";

		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Takes two objects and returns a pass or fail result. Only this member declares
		/// JMSException; the mapping members carry no Throws attribute.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		bool validate(object obj1, object obj2);

		/// <summary>
		/// Takes no arguments and returns a string, so it works on state the implementation already
		/// holds.
		/// </summary>
		string crossPropertyValidate();

		/// <summary>
		/// The Signature attribute types the result as Vector&lt;Object&gt;. The raw C# Vector
		/// leaves its element types unchecked.
		/// </summary>
		[Signature("(Ljava/lang/String;Ljava/lang/Object;)Ljava/util/Vector<Ljava/lang/Object;>;")]
		Vector mapToCanonical(string str, object obj);

		string getCanonicalKey(string str);

		object mapFromCanonical(string str, object obj);

		/// <summary>
		/// Overloads the two-argument form by taking a JmsPropertyContext first, so the context is
		/// passed along with the name and value. The result is again an untyped Vector.
		/// </summary>
		[Signature("(Lcom/ibm/msg/client/jms/JmsPropertyContext;Ljava/lang/String;Ljava/lang/Object;)Ljava/util/Vector<Ljava/lang/Object;>;")]
		Vector mapToCanonical(JmsPropertyContext jpc, string str, object obj);

		/// <summary>
		/// Context-taking counterpart of the two-argument mapFromCanonical above.
		/// </summary>
		object mapFromCanonical(JmsPropertyContext jpc, string str, object obj);

		/// <summary>
		/// Second copies of both constants, hidden from Java and kept in the same order as above.
		/// </summary>
		[HideFromJava]
		public static class __Fields
		{
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsValidationInterface.java";

			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}
	}
}
