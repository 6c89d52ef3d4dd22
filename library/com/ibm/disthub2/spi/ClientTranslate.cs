/*
 * Base for pluggable translators of reason codes and arguments into text, which
 * ExceptionBuilder.buildReasonString calls once one is installed.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.disthub2.spi
{
	
	public abstract class ClientTranslate : java.lang.Object
	{
		[LineNumberTable(39)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ClientTranslate()
		{
		}
		
		
		/// <summary>
		/// Returns null unless overridden, so an installed subclass without an override makes
		/// buildReasonString return null.
		/// </summary>
		public virtual string translateReasonString(int i, object[] objarr)
		{
			return null;
		}
		
		
		/// <summary>
		/// Lets a subclass fall back to the default {type|args|} form for codes it does not
		/// translate.
		/// </summary>
		[LineNumberTable(70)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string regularTranslate(int i, object[] objarr)
		{
			return ExceptionBuilder.defaultBuild(i, objarr);
		}
	}
}
