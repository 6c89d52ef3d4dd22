/*
 * An Error that keeps an optional underlying exception beside its message and prints that cause's
 * stack trace after its own.
 */
using System;

using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;

namespace com.ibm.disthub2.impl.util
{
	[System.SerializableAttribute()]
	public class AssertFailureError : java.lang.Error
	{
		public AssertFailureError(String str) : base(str)
		{
			m_exception = null;
		}
		public AssertFailureError(String str, System.Exception t) : base(str)
		{
			this.m_exception = t;
		}
		private System.Exception m_exception;
		public override void printStackTrace()
		{
			base.printStackTrace();
			if (m_exception != null)
			{
				java.lang.Throwable.instancehelper_printStackTrace(m_exception);
			}
		}
		/// <summary>
		/// Constructor used by .NET serialization to rebuild the error from stored data.
		/// </summary>
		[IKVM.Attributes.HideFromJavaAttribute]
		protected AssertFailureError(System.Runtime.Serialization.SerializationInfo a, System.Runtime.Serialization.StreamingContext b)
		    : base(a, b)
		{
			
		}
	}
}
