using System;
using com.ibm.mq.jmqi;
using java.lang;

namespace com.ibm.mq.jmqi.samples
{
	/// <summary>This class is an example of a class that implements the JmqiTraceHandler interface. 
	/// It is intended as a starting point for users requiring their own specific tracing/debugging facility. 
	/// You just need to do two steps:
	/// 
	///   1. Implement the JmqiTraceHandler interface. You can extend this class (SampleTraceHandler) to
	///      provide the various types of trace you require.
	///      
	///   2. Register your new class with the JmqiEnvironment.
	///   </summary>
	[System.Obsolete]
	public class SampleTraceHandler:JmqiTraceHandlerAdapter
	{
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/samples/SampleTraceHandler.java";

		/// <summary>
		/// Read once when the class loads, so a later change to the system property does not affect
		/// handlers created afterwards.
		/// </summary>
		private static readonly string tracing;
		
		public SampleTraceHandler():base()
		{
			// Tracing turns on only when the property equals "yes" in any letter case; a missing
			// property gives null, which never matches, so tracing stays off.
			if ("yes".Equals(tracing, System.StringComparison.OrdinalIgnoreCase))
			{
				this.setOn(true);
			}
		}

		static SampleTraceHandler()
		{
			{
				tracing = java.lang.System.getProperty("com.ibm.mq.jmqi.trace");
			}
		}
		/// <summary> Formats a method name into something that can be dumped to trace. Methods
		/// are normally referred to using 2 integer arguments, so we convert those into
		/// a string representation.
		/// </summary>
		private  string getMethodName(int compID, int funcID)
		{
			/* Convert the classID and methodID into something that can be dumped
			*
			* E.g. if the classID was 2, and the methodID was 3 we would return:
			*
			* "(2.3)"
			*/
			return "(" + compID + "." + funcID + ")";
		}// getMethodName
		
		private  string getClassName(int cf, int compID)
		{
			/* Convert the two identifiers into something that can be dumped
			*
			* E.g. if they were 1 and 2, we would return:
			*
			* "(1.2)"
			*/
			return "(" + cf + "." + compID + ")";
		}// getClassName
		
		
		/*
		* PURPOSE: To provide the same trace as the old dataFmt
		*    method from the JmqiTl class.
		*/

		
		// INPUTS  : env - Objects which needs to format the data.
		//           parentClass - Object owning the function.
		//           compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           uniqueDescription - A description to be included in the
		//                               trace, use to distringuish between
		//                               dataFmt calls made by the same
		//                               function.
		//           data - instance of java.nio.ByteBuffer or | byte[]
		//                                                              | to be traced.
		//
		// OUTPUTS : None
		public override void  dataFmt(JmqiEnvironment env, object parentClass, int compID, int funcID, string uniqueDescription, object data)
		{
			// This method provides the behaviour of the old JmqiTl based
			// dataFmt, using the tracing interface provided by the JMQI.
			
			// This code snippet is explicitly about tracing.
			if (traceOn)
			{
				// The header looks like "(2.3): description", with the description left out when
				// it is null.
				java.lang.StringBuffer output = new java.lang.StringBuffer();
				output.append(this.getMethodName(compID, funcID));
				output.append(": ");
				if (uniqueDescription != null)
					output.append(uniqueDescription);
				
				// Null data adds nothing after the description.
				if (data == null)
				{
				}
				else if (data is java.nio.ByteBuffer)
				{
					// Get it in plain array record form so we can dump using
					// our utilities.
					output.append(JmqiUtils.NEWLINE_INDENT);
					// Dumps from index 0 up to the buffer's limit, whatever its current position
					// is.
					java.nio.ByteBuffer byteBuffer = (java.nio.ByteBuffer) data;
					JmqiUtils.hexDump(null, byteBuffer, 0, byteBuffer.limit(), output);
				}
				else if (data is byte[])
				{
					// Get it in plain array record form so we can dump using
					// our utilities.
					output.append(JmqiUtils.NEWLINE_INDENT);
					byte[] dataValue = (byte[]) data;
					// The whole array is dumped, from 0 to its length.
					JmqiUtils.hexDump(dataValue, null, 0, dataValue.Length, output);
				}
				else
				{
					// Any other object is written with a second ": " separator and its ToString
					// text.
					output.append(": ");
					output.append(data.ToString());
				}
				System.Console.Out.WriteLine(output.ToString());
			}
		}
		
		public override void  dataFmt(JmqiEnvironment env, int compID, int funcID, string uniqueDescription, object data)
		{
			// The short form passes a null parent object, which the long form never reads.
			dataFmt(env, null, compID, funcID, uniqueDescription, data);
		}
		
		
		/*
		* PURPOSE: To provide the same trace as the old entry
		*    method from the JmqiTl class.
		*/

		
		// INPUTS  : env - Objects which needs to format the data.
		//           parentClass - Object owning the function.
		//           compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           parameters - Array of parameters to included in trace.
		// OUTPUTS : None
		public override void  entry(object parentClass, int compID, int funcID, object[] parameters)
		{
			// This method provides the behaviour of the old JmqiTl based
			// entry, using the tracing interface provided by the JMQI.
			if (traceOn)
			{
				// Each entry line looks like " --{ (2.3) a b (null)": every parameter is preceded
				// by one space, and null parameters print as "(null)".
				java.lang.StringBuffer output = new java.lang.StringBuffer();
				
				output.append(" --{ ");
				
				output.append(this.getMethodName(compID, funcID));
				
				// A null parameter array prints only the method name, just like an empty one.
				if (parameters != null)
				{
					for (int i = 0; i < parameters.Length; i++)
					{
						object parameter = parameters[i];
						
						output.append(" ");
						if (parameter == null)
						{
							output.append("(null)");
						}
						else
						{
							output.append(parameter);
						}
					}
				}
				
				System.Console.Out.WriteLine(output.ToString());
			}
		}
		
		public override void  entry(int compID, int funcID)
		{
			entry(null, compID, funcID, null);
		}
		
		public override void  entry(object parentClass, int compID, int funcID)
		{
			entry(parentClass, compID, funcID, null);
		}
		
		
		/*
		* PURPOSE: To provide the same trace as the old methodExit
		*    method from the ImqTl class.
		*/

		
		// INPUTS  : env - Objects which needs to format the data.
		//           parentClass - Object owning the function.
		//           compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           returnValue - Return value to be to traced.
		//
		// OUTPUTS : None
		public override void  exit(int ctx, object parentClass, int compID, int funcID, object returnValue, int exitIndex)
		{
			// This method provides the behaviour of the old JmqiTl based
			// exit, using the tracing interface provided by the JMQI.
			if (traceOn)
			{
				// Exit lines look like " --} (2.3)(0.1) --> value": the second pair is the context
				// and the exit index.
				java.lang.StringBuffer output = new java.lang.StringBuffer();
				
				output.append(" --} ");
				
				output.append(this.getMethodName(compID, funcID));
				
				output.append("(");
				output.append(ctx);
				output.append(".");
				output.append(exitIndex);
				output.append(")");
				
				// A null return value leaves out the arrow, so exits with no value and exits
				// returning null look the same.
				if (returnValue != null)
				{
					output.append(" --> ");
					output.append(returnValue);
				}
				
				System.Console.Out.WriteLine(output.ToString());
			}
		}
		
		public override void  exit(int compID, int funcID, int returnCode)
		{
			// The return code is dropped and never appears in the trace.
			exit(0, null, compID, funcID, null, 0);
		}
		
		public override void  exit(object parentClass, int compID, int funcID)
		{
			exit(0, parentClass, compID, funcID, null, 0);
		}
		
		public override void  exit(object parentClass, int compID, int funcID, object returnValue)
		{
			exit(0, parentClass, compID, funcID, returnValue, 0);
		}
		
		public override void  exit(object parentClass, int compID, int funcID, int exitIndex)
		{
			exit(0, parentClass, compID, funcID, null, exitIndex);
		}
		
		
		
		/*
		* PURPOSE: To provide the same trace as the old dataFmt and
		*    traceText methods from the JmqiTl class.
		*/

		
		// INPUTS  : env - Objects which needs to format the data.
		//           parentClass - Object owning the function.
		//           compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           text - Unique string to be output in the trace.
		//           data - instance of MQChar32
		//                   |java.nio.ByteBuffer
		//                   |byte[]
		//                   | to be traced.
		//
		// OUTPUTS : None
		// Another variant of the data() method that adds a text string.
		public  override void  data(object parentClass, int compID, int funcID, string text, object data)
		{
			// Passes a fixed trace level of 6 to the level-aware overload, which prints the same
			// at any level.
			this.data(6, parentClass, compID, funcID, text, data);
		}
		
		public override void  data(int compID, int funcID, string uniqueDescription, object data)
		{
			this.data(null, compID, funcID, uniqueDescription, data);
		}
		
		/// <summary>
		/// Plain text trace is a data call with null data, so only the text follows the method
		/// name.
		/// </summary>
		public override void  trace(object parentClass, int compID, int funcID, string text)
		{
			data(parentClass, compID, funcID, text, null);
		}
		
		/// <summary> Another variant of the data() method that adds a text string. It can be called
		/// by clients that know the trace level required.
		/// </summary>
		public override void data(int traceLevel, object parentClass, int compID, int funcID, string text, object data)
		{
			if (traceOn)
			{
				// Output looks like "data: (2.3): text: value", with each part after the name left
				// out when it is null.
				java.lang.StringBuffer output = new java.lang.StringBuffer("data: " + this.getMethodName(compID, funcID));
				
				if (text != null)
				{
					output.append(": ");
					output.append(text);
				}
				
				if (data != null)
				{
					output.append(": ");
					// Unlike dataFmt, byte arrays and buffers are not hex dumped here; they are
					// appended like any other object.
					output.append(data);
				}
				
				System.Console.Out.WriteLine(output.ToString());
			}
		} // data
		
		
		/*
		* PURPOSE: To provide tracing for a JavaLangThrowable being caught by
		*    the infrastructure.
		*/

		
		// INPUTS  : env - Objects which needs to format the data.
		//           parentClass - Object owning the function.
		//           compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           thrown - Throwable object being caught.
		//
		// OUTPUTS : None
		public override void  catchBlock(object parentClass, int compID, int funcID, System.Exception thrown, int exitIndex)
		{
			// Lines look like "catch: (2.3)(0): exception text", and the text is omitted when the
			// exception is null.
			if (traceOn)
			{
				// This code snippet is explicitly about tracing.
				java.lang.StringBuffer output = new java.lang.StringBuffer("catch: " + this.getMethodName(compID, funcID));
				output.append("(");
				output.append(exitIndex);
				output.append(")");
				if (thrown != null)
				{
					output.append(": ");
					output.append(thrown);
				}
				System.Console.Out.WriteLine(output.ToString());
			}
		}
		
		public override void  catchBlock(object parentClass, int compID, int funcID, System.Exception thrown)
		{
			// Overloads without an exit index record 0.
			catchBlock(parentClass, compID, funcID, thrown, 0);
		}
		
		/*
		* PURPOSE: To provide tracing for a JavaLangThrowable being thrown by
		*    the infrastructure.
		*/

		
		// INPUTS  : env - Objects which needs to format the data.
		//           parentClass - Object owning the function.
		//           compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           thrown - Throwable object being cathrown.
		//
		// OUTPUTS : None
		public override void  throwing(object parentClass, int compID, int funcID, System.Exception thrown, int exitIndex)
		{
			// Same layout as catchBlock, with a "throwing: " prefix.
			if (traceOn)
			{
				// This code snippet is explicitly about tracing.
				java.lang.StringBuffer output = new java.lang.StringBuffer("throwing: " + this.getMethodName(compID, funcID));
				output.append("(");
				output.append(exitIndex);
				output.append(")");
				if (thrown != null)
				{
					output.append(": ");
					output.append(thrown);
				}
				System.Console.Out.WriteLine(output.ToString());
			}
		}
		
		public override void  throwing(object parentClass, int compID, int funcID, System.Exception thrown)
		{
			throwing(parentClass, compID, funcID, thrown, 0);
		}
		
		
		public override void  finallyBlock(object parentClass, int compID, int funcID, int exitIndex)
		{
			if (traceOn)
			{
				// This code snippet is explicitly about tracing.
				java.lang.StringBuffer output = new java.lang.StringBuffer("finally: " + this.getMethodName(compID, funcID));
				output.append("(");
				output.append(exitIndex);
				output.append(")");
				System.Console.Out.WriteLine(output.ToString());
			}
		}
		
		public override void  finallyBlock(object parentClass, int compID, int funcID)
		{
			finallyBlock(parentClass, compID, funcID, 0);
		}
		
		
		
		/*
		* PURPOSE: To provide the same trace as the ffst method
		*    from the JmqiTl class.
		*/

		
		// INPUTS  : parentClass - Object provinding the function.
		//           compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           probe - Probe number (12 for JMQxFFST_xx "12")
		//           rc - Reason Code (or MQRC as an "X" variant)
		//           insert1, insert2 - 0 (or a Comp or something else as an "X")
		//           insert3, insert4, insert5 - A diagnostic message, data
		//           etc.
		//           throwable - A Throwable, if any, that quelled this
		//           event.
		// OUTPUTS : None
		public override void  ffst(object parentClass, int compID, int funcID, int probe, int rc, int insert1, int insert2, string insert3, string insert4, string insert5, System.Exception throwable)
		{
			// This method provides the behaviour of the old JmqiTl based
			// ffst, using the tracing interface provided by the JMQI.
			
			java.lang.StringBuffer output = new java.lang.StringBuffer();
			
			// Unlike the other trace methods, ffst does not check traceOn, so it always prints to
			// the console and prints a stack trace too.
			output.append("ffst: ");
			output.append(this.getMethodName(compID, funcID));
			output.append(", probe: ");
			output.append(probe);
			output.append(", rc: ");
			output.append(rc);
			output.append(", insert1: ");
			output.append(insert1);
			output.append(", insert2: ");
			output.append(insert2);
			output.append(", insert3: ");
			// Null inserts print as "(null)" so the field stays visible in the report.
			if (insert3 == null)
				output.append("(null)");
			else
				output.append(insert3);
			output.append(", insert4: ");
			if (insert4 == null)
				output.append("(null)");
			else
				output.append(insert4);
			output.append(", insert5: ");
			if (insert5 == null)
				output.append("(null)");
			else
				output.append(insert5);
			
			System.Console.Out.WriteLine(output.ToString());
			// The wrapper is created even when throwable is null, so a stack trace of the current
			// call is printed either way; the cause is shown only when it is not null.
			java.lang.Exception myException = new java.lang.Exception(throwable);
			// Records the stack at this point, so the printed trace shows where ffst was called.
			myException.fillInStackTrace();
			myException.printStackTrace();
		}
		
		public override void  ffst(object parentClass, int compID, int funcID, int probe, int rc, int insert1, int insert2, string insert3, string insert4, string insert5)
		{
			ffst(parentClass, compID, funcID, probe, rc, insert1, insert2, insert3, insert4, insert5, null);
		}
		
		
		
		/*
		* PURPOSE: To provide the same trace as the old methodExit
		*    method from the ImqTl class.
		*/

		
		// INPUTS  : env - Objects which needs to format the data.
		//           parentClass - Object owning the function.
		//           compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           returnValue - Return value to be to traced.
		//
		// OUTPUTS : None
		public override void  exit(object parentClass, int compID, int funcID, object returnValue, int exitIndex)
		{
			// For binary compatibility, this old signature must remain.
			exit(0, parentClass, compID, funcID, returnValue, exitIndex);
		}// exit
		
		
		
		/// <summary>
		/// Not an override; prints lines like "set : name = value", leaving out each part when it
		/// is null.
		/// </summary>
		public  virtual void  set(object parentClass, string propertyName, object propertyValue)
		{
			if (traceOn)
			{
				java.lang.StringBuffer output = new java.lang.StringBuffer("set ");
				
				if (propertyName != null)
				{
					output.append(": ");
					output.append(propertyName);
				}
				
				if (propertyValue != null)
				{
					output.append(" = ");
					output.append(propertyValue);
				}
				
				System.Console.Out.WriteLine(output.ToString());
			}
		} // set
		
		/// <summary>
		/// Same layout as set, with a "get " prefix.
		/// </summary>
		public  virtual void  get(object parentClass, string propertyName, object propertyValue)
		{
			if (traceOn)
			{
				java.lang.StringBuffer output = new java.lang.StringBuffer("get ");
				
				if (propertyName != null)
				{
					output.append(": ");
					output.append(propertyName);
				}
				
				if (propertyValue != null)
				{
					output.append(" = ");
					output.append(propertyValue);
				}
				
				System.Console.Out.WriteLine(output.ToString());
			}
		} // get
		
		/*
		* PURPOSE: To provide the old ffst signature required by
		*    the JmqiTraceHandle interface.
		*/
		
		
		// INPUTS  : parentClass - Object owning the function.
		//           compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           probe - Probe number (12 for JMQxFFST_xx "12")
		//           rc - Reason Code (or MQRC as an "X" variant)
		//           insert1, insert2 - 0 (or a Comp or something else as an "X")
		//           insert3, insert4, insert5 - A diagnostic message, data
		//           etc.
		// OUTPUTS : None
		public override void  ffst(int compID, int funcID, int probe, int rc, int insert1, int insert2, string insert3, string insert4, string insert5)
		{
			// Goes through the overload with no exception, which passes null on, so a stack trace
			// is still printed.
			this.ffst(null, compID, funcID, probe, rc, insert1, insert2, insert3, insert4, insert5);
			// (Sets parentClass to null)
		}
		
		
		
		
		public override void  entry(int compID, int funcID, object[] parameters)
		{ entry(null, compID, funcID, parameters); }
		
		/*
		* PURPOSE: To provide the oldest of the old exit method signatures
		*    required by the JmqiTraceHandle interface.
		*/
		
		
		// INPUTS  : compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		// OUTPUTS : None
		public override void  exit(int compID, int funcID)
		{
			// With no context, parent or return value given, context and exit index both show as
			// 0.
			exit(0, null, compID, funcID, null, 0);
		}
		
		
		/*
		* PURPOSE: To provide the original exit signature
		*    required by the JmqiTraceHandle interface, where MQEntry
		*    done a returnCode.
		*/
		
		
		// INPUTS  : compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           returnValue - Return object from method.
		// OUTPUTS : None
		public override void  exit(int compID, int funcID, object returnValue)
		{
			// Goes through the five-argument exit, which uses a context of 0.
			exit(null, compID, funcID, returnValue, 0);
		}
		
		/*
		* PURPOSE: To provide the original exit signature
		*    required by the JmqiTraceHandle interface, where MQEntry
		*    done a returnCode. and is able to pass an exit point.
		*/
		
		
		// INPUTS  : compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           returnValue - Return value from method to be to traced.
		// OUTPUTS : None
		public override void  exit(int compID, int funcID, object returnValue, int exitIndex)
		{
			exit(null, compID, funcID, returnValue, exitIndex);
		}// exit
		
		
		/*
		* PURPOSE: To provide the oldest of the old catchBlock method signatures
		*    required by the JmqiTraceHandle interface.
		*/
		
		
		// INPUTS  : compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           thrown - Object being thrown.
		// OUTPUTS : None
		public override void  catchBlock(int compID, int funcID, System.Exception thrown)
		{
			// An exit index of 0 is recorded when none is given.
			catchBlock(null, compID, funcID, thrown, 0);
		}
		
		public override void  catchBlock(int compID, int funcID, System.Exception thrown, int exitIndex)
		{
			catchBlock(null, compID, funcID, thrown, exitIndex);
		}
		
		/*
		* PURPOSE: To provide the oldest of the old throwing method signatures
		*    required by the JmqiTraceHandle interface.
		*/
		
		
		// INPUTS  : compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		//           thrown - Object being thrown.
		// OUTPUTS : None
		public override void  throwing(int compID, int funcID, System.Exception thrown)
		{
			throwing(null, compID, funcID, thrown, 0);
		}
		
		public override void  throwing(int compID, int funcID, System.Exception thrown, int exitIndex)
		{
			throwing(null, compID, funcID, thrown, exitIndex);
		}
		
		
		public override void  finallyBlock(int compID, int funcID)
		{
			finallyBlock(null, compID, funcID, 0);
		}
		
		public override void  finallyBlock(int compID, int funcID, int exitIndex)
		{
			finallyBlock(null, compID, funcID, exitIndex);
		}
		
		/*
		* PURPOSE: To provide the oldest of the old entren method signatures
		*    required by the JmqiTraceHandle interface, when context
		*    is returned.
		*/
		
		
		// INPUTS  : compID - Component identifier. ("which area of code?")
		//           funcID - Function identifier. ("which function or method?")
		// OUTPUTS : None
		public override int entry_OO(int compID, int funcID)
		{
			// These entry variants always return a context of 0, matching the context the exit
			// overloads use by default.
			entry(null, compID, funcID, null);
			return 0;
		}
		
		public override int entry_OO(int compID, int funcID, object[] parameters)
		{
			entry(null, compID, funcID, parameters);
			return 0;
		}
		
		public override int entry_OO(object parentClass, int compID, int funcID)
		{
			entry(parentClass, compID, funcID, null);
			return 0;
		}
		
		public override int entry_OO(object parentClass, int compID, int funcID, object[] parameters)
		{
			entry(parentClass, compID, funcID, parameters);
			return 0;
		}
		
		/// <summary>
		/// The given context is dropped; the exit line always shows context 0.
		/// </summary>
		public override void  exit(int ctx, int compID, int funcID, int exitIndex)
		{
			exit(null, compID, funcID, null, exitIndex);
		}
		
		public override void  exit(int ctx, int compID, int funcID, object returnValue)
		{
			exit(null, compID, funcID, returnValue, 0);
		}
		
		
		public override void  exit(int ctx, int compID, int funcID, object returnValue, int exitIndex)
		{
			exit(null, compID, funcID, returnValue, exitIndex);
		}
		
		
		
		/// <summary>
		/// Drops both the context and the parent object; neither shows up in the output.
		/// </summary>
		public override void  exit(int ctx, object parentClass, int compID, int funcID)
		{
			exit(null, compID, funcID, null, 0);
		}
	
		/// <summary>
		/// The context is dropped and replaced by 0, but the exit index is kept.
		/// </summary>
		public override void exit(int ctx, object parentClass, int compID, int funcID, int exitIndex)
		{
			exit(parentClass, compID, funcID, null, exitIndex);
		}
		
		
		public override void  exit(int ctx, object parentClass, int compID, int funcID, object returnValue)
		{
			exit(parentClass, compID, funcID, returnValue, 0);
		}
		
		/// <summary>
		/// Writes a plain exit line with context 0 and exit index 0.
		/// </summary>
		public override void  exit_OO(int ctx, int compID, int funcID)
		{
			exit(0, null, compID, funcID, null, 0);
		}
	}
}
