/*
 * Turns an integer reason code plus arguments into text. It uses a MsgTranslator over the
 * ClientMsgs bundle, falls back to a MsgTranslator over MinMsgs if that fails, and uses the base
 * class's regularTranslate when neither could be built.
 */
using System;

namespace com.ibm.disthub2.impl.client
{
	public sealed class DefaultClientTranslate : global::com.ibm.disthub2.spi.ClientTranslate
	{
		private global::com.ibm.disthub2.impl.client.MsgTranslator msgTranslator;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 11, 232, 45, 231, 87, 255, 7, 74, 226, 55, 225, 69, 191, 7, 2, 193 })]
		public DefaultClientTranslate(string locale)
		{
			this.msgTranslator = null;
			try
			{
				this.msgTranslator = new com.ibm.disthub2.impl.client.MsgTranslator("com.ibm.disthub2.impl.client.ClientMsgs", locale);
			}
			catch (global::System.Exception ex)
			{
				// Exceptions that do not map to java.lang.Exception are rethrown. Only mapped
				// exceptions lead to the MinMsgs fallback.
				java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused);
				if (e == null)
					throw;
				try
				{
					this.msgTranslator = new com.ibm.disthub2.impl.client.MsgTranslator("com.ibm.disthub2.impl.client.MinMsgs", locale);
				}
				catch (global::System.Exception ex2)
				{
					java.lang.Exception e2 = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex2, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused);
					// A second mapped failure is swallowed, which leaves msgTranslator null. In
					// that case translateReasonString takes the regularTranslate path.
					if (e2 == null)
						throw;
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 1, 105 })]
		public DefaultClientTranslate()
			: this(null)
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 43, 136, 102, 112, 233, 69 })]
		public override string translateReasonString(int reasonCode, object[] args)
		{
			// The check happens on every call, because a null translator here is the normal result
			// when the constructor could load neither bundle.
			if (this.msgTranslator != null)
			{
				java.lang.StringBuffer buffer = new java.lang.StringBuffer();
				this.msgTranslator.format(reasonCode, args, buffer, null);
				return buffer.toString();
			}
			else
			{
				return base.regularTranslate(reasonCode, args);
			}
		}
	}
}
