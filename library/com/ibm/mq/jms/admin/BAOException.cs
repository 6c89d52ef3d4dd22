using System;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Administration error that carries an error kind (one of BAO's ERROR_ constants) and two
	/// detail strings.
	/// </summary>
	[Serializable]
	public class BAOException:java.lang.Exception
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void qc()
		{
		}

		/// <summary>
		/// Traces the identifier string once per load, only when tracing is on.
		/// </summary>
		static BAOException()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.BAOException", "static", "SCCS id", sccsid);
		}
		
		//---------------------------------------------------------------------------
		// Exception has 1 or 2 strings attached for additional diagnostics.
		//
		// @param flag An int flag describing the type of exception
		// @param a1 A string to represent extra detail
		// @param value An object whose string form represents extra detail
		// 
		//---------------------------------------------------------------------------
		public BAOException(int flag, System.String a1, System.Object value):base()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.BAOException", "<init>(int,String,String)", new System.Object[] { flag, a1, value });
			
			// The caller chooses the flag; no check is made that it is one of the defined kinds.
			errorFlag = flag;
			s1 = a1;
			// value must not be null, because ToString is called on it here. Its text is fixed at
			// construction, so later changes to the object do not appear in the message.
			s2 = value?.ToString();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.BAOException", "<init>(int,String,String)");
		}
		
		// End BAOException()
		//---------------------------------------------------------------------------
		// Return the error flag.
		//
		// @return The error flag.
		// 
		//---------------------------------------------------------------------------
		public virtual int getErrorFlag()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.BAOException", "getErrorFlag()", "getter", errorFlag);
			return errorFlag;
		}
		// End getErrorFlag()
		//---------------------------------------------------------------------------
		// Return the first string.
		//
		// @return The first string associated with this exception.
		// 
		//---------------------------------------------------------------------------
		public virtual System.String getString1()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.BAOException", "getString1()", "getter", s1);
			return s1;
		}
		// End getString1()
		//---------------------------------------------------------------------------
		// Return the second string.
		//
		// @return The second string associated with this exception.
		// 
		//---------------------------------------------------------------------------
		public virtual System.String getString2()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.BAOException", "getString2()", "getter", s2);
			return s2;
		}
		// End getString2()
		//---------------------------------------------------------------------------
		// Convert the object to a String
		//
		// @return The converted object as a String.
		// 
		//---------------------------------------------------------------------------
		public override System.String toString()
		{
			// The format is the flag, then " s1=" and " s2=" only for strings that are not null.
			// For example, flag 1, s1 "Q1" and s2 "FOO" give "1 s1=Q1 s2=FOO".
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append(errorFlag);
			if (s1 != null)
				str.Append(" s1=" + s1);
			if (s2 != null)
				str.Append(" s2=" + s2);
			return str.ToString();
		}
		//---------------------------------------------------------------------------
		// Private variables.
		//---------------------------------------------------------------------------
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/BAOException.java";
		private const long serialVersionUID = - 8689370277673632394L;
		private int errorFlag;
		private System.String s1;
		private System.String s2;
		
		/// <summary>
		/// Used by .NET deserialization. The body sets no fields itself.
		/// </summary>
		protected BAOException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
	}
}
