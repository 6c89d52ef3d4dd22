/*
 * Exception that can carry a second exception in the public wrappedException field and appends
 * that exception's text to its own string form, so a single log line shows both.
 */
namespace com.ibm.disthub2.spi
{
	using global::System;
	using global::System.IO;

	[global::System.Serializable]
	public class ServiceStartupException : global::java.lang.Exception
	{
		/// <summary>
		/// Leaves both the message and wrappedException null.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 185, 232, 61, 199 })]
		public ServiceStartupException()
		{
			

			this.wrappedException = null;
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 189, 233, 57, 231, 72 })]
		public ServiceStartupException(string str)
		 : base(str)
		{
			

			this.wrappedException = null;
		}

		/// <summary>
		/// The field is first cleared and then set to t. A null t behaves exactly as in the other
		/// constructors. t is kept only in this field and is not given to the base as a cause, so
		/// getCause does not return it.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 1, 233, 53, 231, 76, 103 })]
		public ServiceStartupException(string str, global::System.Exception t)
		 : base(str)
		{
			

			this.wrappedException = null;
			this.wrappedException = t;
		}

		/// <summary>
		/// Always appends the suffix " wrapped exception: ", followed by the wrapped exception's
		/// own toString text or the word null when none is set.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 6, 104, 159, 19 })]
		public override string toString()
		{
			if (this.wrappedException != null)
			{
				return base.toString() + " wrapped exception: " + global::java.lang.Throwable.instancehelper_toString(wrappedException);
			}
			return base.toString() + " wrapped exception: null";
		}

		[global::IKVM.Attributes.HideFromJava]
		protected ServiceStartupException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		 : base(info, context)
		{
		}

		private const string copyright = "Licensed Material - Property of Example Corp. All Rights Reserved.";
		/// <summary>
		/// Public and writable, so a caller may replace it after construction, and the next
		/// toString reflects the new value.
		/// </summary>
		public global::System.Exception wrappedException;
	}
}
