/*
 * Defines a tracing contract. Its constants rank severity from 1, the finest, to 7, the most
 * severe, and tie each kind of trace event to one of those ranks. Its methods report method entry
 * and exit, data, caught and thrown exceptions, finally blocks and ffst records. The interface and
 * every one of its methods carry both System.Obsolete and the Java @Deprecated annotation, so
 * callers on either side get deprecation warnings. Most event kinds come as overload sets that
 * differ only in whether an Object comes before the two ints and in what trailing int, Object or
 * array follows.
 */
namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// SourceFileAttribute records the Java source file name. System.Obsolete marks the type for
	/// .NET callers, and DeprecatedAttribute carries the Java annotation by its JVM type
	/// descriptor, so add or remove the two together.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("JmqiTraceHandler.java")]
	[global::System.Obsolete]
	[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
	public interface JmqiTraceHandler
	{
		// A C# const is copied into each caller when that caller is compiled, so an edit here
		// reaches already-built callers only after they are recompiled; its twin in __Fields must
		// stay identical.
		public const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."
			;
		
		public const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiTraceHandler.java"
			;
		
		// Each step from FINEST_TRACE_LEVEL (1) up to SEVERE_TRACE_LEVEL (7) is one higher, so a
		// comparison such as level >= 5 takes in INFO, WARNING and SEVERE.
		public const int SEVERE_TRACE_LEVEL = 7;
		
		public const int WARNING_TRACE_LEVEL = 6;
		
		public const int INFO_TRACE_LEVEL = 5;
		
		public const int CONFIG_TRACE_LEVEL = 4;
		
		public const int FINE_TRACE_LEVEL = 3;
		
		public const int FINER_TRACE_LEVEL = 2;
		
		public const int FINEST_TRACE_LEVEL = 1;
		
		// TRACE_USAGE values reuse the severity scale: entry, exit, finally and info sit at 5
		// (INFO_TRACE_LEVEL), warning and data at 6 (WARNING_TRACE_LEVEL), and throw and catch at
		// 7 (SEVERE_TRACE_LEVEL).
		public const int TRACE_USAGE_ENTRY = 5;
		
		public const int TRACE_USAGE_EXIT = 5;
		
		// Thrown and caught exceptions share the top rank, 7, above every other event kind here.
		public const int TRACE_USAGE_THROW = 7;
		
		public const int TRACE_USAGE_CATCH = 7;
		
		public const int TRACE_USAGE_FINALLY = 5;
		
		public const int TRACE_USAGE_WARNING = 6;
		
		public const int TRACE_USAGE_INFO = 5;
		
		public const int TRACE_USAGE_DATA = 6;
		
		// Both dataFmt overloads start with a JmqiEnvironment and end with a String and an Object;
		// the longer one adds an Object before the two ints.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  dataFmt(com.ibm.mq.jmqi.JmqiEnvironment je, global::System.Object obj1, int i1, int i2, global::System.String str, global::System.Object obj2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  dataFmt(com.ibm.mq.jmqi.JmqiEnvironment je, int i1, int i2, global::System.String str, global::System.Object obj);
		// The four entry overloads come with or without a leading Object and with or without a
		// trailing Object[]; the two ints follow the optional Object in each.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  entry(int i1, int i2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  entry(int i1, int i2, global::System.Object[] objarr);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  entry(global::System.Object obj, int i1, int i2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  entry(global::System.Object obj, int i1, int i2, global::System.Object[] objarr);
		
		// entry_OO repeats the four entry shapes exactly but returns an int instead of void.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		int entry_OO(int i1, int i2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		int entry_OO(int i1, int i2, global::System.Object[] objarr);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		int entry_OO(global::System.Object obj, int i1, int i2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		int entry_OO(global::System.Object obj, int i1, int i2, global::System.Object[] objarr);
		
		// After the (int, int) base, exit adds a trailing int, a trailing Object, or an Object
		// followed by an int; the next four declarations repeat those shapes with a leading
		// Object.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, int i2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, int i2, int i3);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, int i2, global::System.Object obj);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, int i2, global::System.Object obj, int i3);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(global::System.Object obj, int i1, int i2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(global::System.Object obj, int i1, int i2, int i3);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(global::System.Object obj1, int i1, int i2, global::System.Object obj2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(global::System.Object obj1, int i1, int i2, global::System.Object obj2, int i3);
		
		// exit_OO has the same three-int shape as exit(int, int, int), but because its name
		// differs callers must choose it by name, not through overload resolution.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit_OO(int i1, int i2, int i3);
		
		// These exit overloads start with three ints, or with an int, an Object and two ints; each
		// again allows a trailing Object, a trailing int, or both.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, int i2, int i3, int i4);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, int i2, int i3, global::System.Object obj);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, int i2, int i3, global::System.Object obj, int i4);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, global::System.Object obj, int i2, int i3);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, global::System.Object obj, int i2, int i3, int i4);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, global::System.Object obj1, int i2, int i3, global::System.Object obj2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  exit(int i1, global::System.Object obj1, int i2, int i3, global::System.Object obj2, int i4);
		
		// Every data overload ends with a String and an Object; they differ in whether an int, an
		// Object, or both come before the two ints.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  data(int i1, global::System.Object obj1, int i2, int i3, global::System.String str, global::System.Object obj2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  data(global::System.Object obj1, int i1, int i2, global::System.String str, global::System.Object obj2);
		
		// trace ends with a String and has no trailing Object, unlike the data overloads around
		// it.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  trace(global::System.Object obj, int i1, int i2, global::System.String str);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  data(int i1, int i2, global::System.String str, global::System.Object obj);
		
		// catchBlock takes the exception after the two ints, with an optional leading Object and
		// an optional trailing int; throwing uses the same four shapes.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  catchBlock(int i1, int i2, global::System.Exception t);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  catchBlock(int i1, int i2, global::System.Exception t, int i3);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  catchBlock(global::System.Object obj, int i1, int i2, global::System.Exception t);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  catchBlock(global::System.Object obj, int i1, int i2, global::System.Exception t, int i3);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  throwing(int i1, int i2, global::System.Exception t);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  throwing(int i1, int i2, global::System.Exception t, int i3);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  throwing(global::System.Object obj, int i1, int i2, global::System.Exception t);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  throwing(global::System.Object obj, int i1, int i2, global::System.Exception t, int i3);
		
		// finallyBlock has no exception argument: two ints, an optional leading Object and an
		// optional trailing int.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  finallyBlock(int i1, int i2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  finallyBlock(int i1, int i2, int i3);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  finallyBlock(global::System.Object obj, int i1, int i2);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  finallyBlock(global::System.Object obj, int i1, int i2, int i3);
		
		// The three ffst overloads share six ints and three Strings; the second adds a leading
		// Object, and the third also adds a trailing System.Exception.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  ffst(int i1, int i2, int i3, int i4, int i5, int i6, global::System.String str1, global::System.String str2, 
			global::System.String str3);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  ffst(global::System.Object obj, int i1, int i2, int i3, int i4, int i5, int i6, global::System.String str1, 
			global::System.String str2, global::System.String str3);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  ffst(global::System.Object obj, int i1, int i2, int i3, int i4, int i5, int i6, global::System.String str1, 
			global::System.String str2, global::System.String str3, global::System.Exception t);
		
		// setOn is the only member here that takes no int, only a single bool.
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[]{(byte)64, "Ljava/lang/Deprecated;"})]
		void  setOn(bool b);
		// __Fields repeats each interface constant in a static class, and HideFromJavaAttribute
		// keeps that class out of the Java view; a value changed in one place must change in the
		// other, or .NET and Java code will read different numbers.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static class __Fields
		{
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiTraceHandler.java";
			public const int SEVERE_TRACE_LEVEL = 7;
			public const int WARNING_TRACE_LEVEL = 6;
			public const int INFO_TRACE_LEVEL = 5;
			public const int CONFIG_TRACE_LEVEL = 4;
			public const int FINE_TRACE_LEVEL = 3;
			public const int FINER_TRACE_LEVEL = 2;
			public const int FINEST_TRACE_LEVEL = 1;
			public const int TRACE_USAGE_ENTRY = 5;
			public const int TRACE_USAGE_EXIT = 5;
			public const int TRACE_USAGE_THROW = 7;
			public const int TRACE_USAGE_CATCH = 7;
			public const int TRACE_USAGE_FINALLY = 5;
			public const int TRACE_USAGE_WARNING = 6;
			public const int TRACE_USAGE_INFO = 5;
			public const int TRACE_USAGE_DATA = 6;
		}
	}
}
