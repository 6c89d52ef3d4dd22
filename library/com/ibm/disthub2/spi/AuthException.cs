/*
 * Exception for authentication failures that carries a numeric code, an optional underlying
 * exception and the peer principal involved. When an underlying exception is present, each
 * printStackTrace overload prints that exception's trace instead of its own.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;


namespace com.ibm.disthub2.spi
{
	
	[Serializable]
	public class AuthException : java.lang.Exception
	{
		/// <summary>
		/// Values meant for code; the constructor stores whatever int it is given and does not
		/// check it against these.
		/// </summary>
		public const int AUTH_PROTOCOL_ERROR = 1;
		
		public const int AUTH_IOEXCEPTION = 2;
		
		public const int AUTH_INAUTHENTIC_PEER = 3;
		
		public const int AUTH_INAUTHENTIC_LOCAL = 4;
		
		public const int AUTH_OUT_OF_BAND = 5;
		
		public int code;
		
		public global::java.lang.Exception wrapped;
		
		public Principal peer;
		
		/// <summary>
		/// Stores the three arguments as given, and either e or p may be null; no message is passed
		/// to the base exception.
		/// </summary>
		[LineNumberTable(new byte[]
							 {
								 50, 104, 103, 103, 103
							 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthException(int i, global::java.lang.Exception e, Principal p)
		{
			this.code = i;
			this.wrapped = e;
			this.peer = p;
		}
		
		
		[LineNumberTable(new byte[]
							 {
								 58, 117, 104
							 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void printStackTrace()
		{
			// Printing the wrapped trace shows where the underlying failure started, and this
			// exception's own trace is then skipped; the same pattern repeats for the stream and
			// writer overloads below.
			if (this.wrapped != null)
			{
				java.lang.Throwable.instancehelper_printStackTrace(wrapped);
				return;
			}
			base.printStackTrace();
		}

		[LineNumberTable(new byte[]
							 {
								 63, 118, 105
							 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void printStackTrace(global::java.io.PrintStream ps)
		{
			if (this.wrapped != null)
			{
				java.lang.Throwable.instancehelper_printStackTrace(wrapped, ps);
				return;
			}
			base.printStackTrace(ps);
		}


		[LineNumberTable(new byte[]
							 {
								 68, 118, 105
							 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void printStackTrace(global::java.io.PrintWriter pw)
		{
			if (this.wrapped != null)
			{
				java.lang.Throwable.instancehelper_printStackTrace(wrapped, pw);
				return;
			}
			base.printStackTrace(pw);
		}

		/// <summary>
		/// Used by .NET serialization to rebuild the exception; only base state is restored,
		/// because the public fields are not read from info here.
		/// </summary>
		[HideFromJava]
		protected AuthException(global::System.Runtime.Serialization.SerializationInfo info,
		               global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)

		{
		}
	}
}
