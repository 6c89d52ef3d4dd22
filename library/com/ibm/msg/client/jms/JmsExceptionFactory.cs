/*
 * Turns a JMS exception and its chain of causes into a serializable form, and rebuilds an
 * equivalent exception when that form is read back. The constructor flattens the top exception
 * into one delimited string. That string holds the class name, error code, message and serialized
 * stack trace, plus reason, explanation, user action and insert map for the Detailed types. The
 * constructor also serializes each cause separately into a list of byte arrays. On deserialization
 * GetRealObject calls readResolve, which calls createException, so the reader receives the rebuilt
 * exception and not the factory. removeInvalidChars and replaceInvalidChars escape and unescape
 * the delimiters so text fields cannot break the parse.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;

namespace com.ibm.msg.client.jms
{
	/// <summary>
	/// The instance fields version, exceptionData and linkedExceptions are the serialized state.
	/// GetObjectData and the protected constructor route .NET serialization through the Java
	/// serialization helpers.
	/// </summary>
	[Implements(new string[] { "java.io.Serializable" }), Serializable]
	public class JmsExceptionFactory : global::java.lang.Object, java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable, global::System.Runtime.Serialization.IObjectReference
	{
		// Lets the factory be passed where the Java Serializable interface type is expected, by
		// wrapping the reference in that type's value.
		[HideFromJava]
		public static implicit operator global::java.io.Serializable(JmsExceptionFactory obj)
		{
			global::java.io.Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = obj;
			return result;
		}

		// Writes the serializable fields into info through the Java serialization helper. The
		// explicit ISerializable implementation below forwards here, so a subclass override is
		// honoured.
		[global::System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)
		{
			this.GetObjectData(p0, p1);
		}

		// Deserialization counterpart of GetObjectData: it refills the fields from info.
		// GetRealObject then replaces the instance.
		[HideFromJava]
		protected JmsExceptionFactory(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}

		// Only an object whose runtime type is exactly JmsExceptionFactory is swapped for the
		// rebuilt exception. A subclass instance is returned as itself.
		[global::System.Security.SecurityCritical]
		[HideFromJava]
		object global::System.Runtime.Serialization.IObjectReference.GetRealObject(global::System.Runtime.Serialization.StreamingContext context)
		{
			JmsExceptionFactory _this = this;
			if (_this.GetType() != typeof(global::com.ibm.msg.client.jms.JmsExceptionFactory))	return this;
			return readResolve();
		}

		// Stream identity checked by Java serialization; changing it makes previously written
		// factories unreadable.
		private const long serialVersionUID = 8593377892654124834L;

		// Captures e as a string plus one byte array per cause. Example: for e caused by A, which
		// is caused by B, linkedExceptions ends as [bytes of A, bytes of B], in cause order.
		[LineNumberTable(new byte[] {
			48, 232, 58, 235, 71, 103, 218, 231, 71, 205, 103, 166, 102, 103, 103, 166, 
			104, 166, 174, 251, 75, 229, 55, 98, 103, 242, 69, 102, 135, 101, 103, 144
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public JmsExceptionFactory(global::System.Exception e)
		{
			this.linkedExceptions = new global::java.util.ArrayList();
			// Tracing here and in every method is guarded by Trace.isOn.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "<init>(Throwable)", new object[] { e });
			}
			// Must be set before collapseToString, which writes this value into the leading "!V"
			// field.
			this.version = 7;
			this.exceptionData = this.collapseToString(e);
			global::System.Exception ex = global::java.lang.Throwable.instancehelper_getCause(e);
			// Each cause is serialized on its own, so createException can rebuild the chain one
			// link at a time.
			while (ex != null)
			{
				try
				{
					global::java.io.ByteArrayOutputStream byteArrayOutputStream = new global::java.io.ByteArrayOutputStream();
					global::java.io.ObjectOutputStream objectOutputStream = new global::java.io.ObjectOutputStream(byteArrayOutputStream);
					objectOutputStream.writeObject(ex);
					objectOutputStream.close();
					byte[] array = byteArrayOutputStream.toByteArray();
					byteArrayOutputStream.close();
					this.linkedExceptions.add(array);
					ex = global::java.lang.Throwable.instancehelper_getCause(ex);
				}
				catch (global::java.io.IOException ex2)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "<init>(Throwable)", ex2);
					}
					// On the first cause that cannot be serialized, both stack traces are printed
					// and the walk stops. Causes already captured are kept; later ones are
					// dropped.
					global::java.lang.Throwable.instancehelper_printStackTrace(ex);
					global::java.lang.Throwable.instancehelper_printStackTrace(ex2);
					break;
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "<init>(Throwable)");
			}
		}

		// Layout: !V7!JMS_EXCEPTION!class!errorCode!message!stackBytes!EXCEPTION_DETAILS!details.
		// The leading '!' makes the first split field empty, so inflateFromString finds the class
		// at index 3, the stack bytes at 6 and the details at 8. The casts to JMSException mean t
		// is expected to be one.
		[LineNumberTable(new byte[] {
			160, 109, 103, 250, 81, 166, 127, 7, 108, 191, 18, 127, 18, byte.MaxValue, 18, 69, 
			103, 166, 102, 104, 104, 167, 104, 166, 106, 113, 12, 250, 76, 226, 57, 98, 
			103, 243, 71, 191, 2, 236, 85, byte.MaxValue, 68, 77, 136, 125, 127, 4, 126, 190, 
			103, 201, 100, 105, 110, 115, 194, 167, 103, 105, 105, 167, 105, 167, 106, 114, 
			13, 250, 76, 226, 57, 98, 103, 243, 71, 179, 104, 103, 178
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private string collapseToString(global::System.Exception t)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "collapseToString(Throwable)", new object[] { t });
			}
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			stringBuffer.append("!V" + this.version);
			stringBuffer.append("!JMS_EXCEPTION");
			stringBuffer.append("!" + this.removeInvalidChars(global::java.lang.Object.instancehelper_getClass(t).getName()));
			// A null error code or message gives an empty field, because removeInvalidChars
			// returns null and C# concatenation treats null as empty.
			stringBuffer.append("!" + this.removeInvalidChars(((global::javax.jms.JMSException)t).getErrorCode()));
			stringBuffer.append("!" + this.removeInvalidChars(global::java.lang.Throwable.instancehelper_getMessage(t)));
			global::java.lang.StackTraceElement[] stackTrace = global::java.lang.Throwable.instancehelper_getStackTrace(t);
			global::java.lang.StringBuffer stringBuffer2 = new global::java.lang.StringBuffer();
			try
			{
				global::java.io.ByteArrayOutputStream byteArrayOutputStream = new global::java.io.ByteArrayOutputStream();
				global::java.io.ObjectOutputStream objectOutputStream = new global::java.io.ObjectOutputStream(byteArrayOutputStream);
				objectOutputStream.writeObject(stackTrace);
				objectOutputStream.close();
				byte[] array = byteArrayOutputStream.toByteArray();
				byteArrayOutputStream.close();
				// Each byte of the serialized stack trace becomes decimal text followed by a
				// comma, e.g. bytes 5 and 12 give "5,12,". Numbers and commas contain no '!', so
				// this field needs no escaping.
				int i = 0;
				while (i < array.Length)
				{
					stringBuffer2.append(global::java.lang.Byte.toString(array[i]));
					stringBuffer2.append(",");
					i++;
				}
			}
			catch (global::java.io.IOException ex)
			{
				// A failure is only traced. Nothing was appended before writeObject could fail, so
				// the stack field is then written empty.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "collapseToString(Throwable)", ex, 1);
				}
			}
			stringBuffer.append("!" + stringBuffer2.toString());
			// The marker is written for every exception; the details after it are added only for
			// the Detailed types below.
			stringBuffer.append("!EXCEPTION_DETAILS!");
			// Only these twelve Detailed types carry explanation, user action and inserts. For any
			// other exception the string ends right after the marker.
			if (t is global::com.ibm.msg.client.jms.DetailedIllegalStateException || t is global::com.ibm.msg.client.jms.DetailedInvalidDestinationException || t is global::com.ibm.msg.client.jms.DetailedInvalidSelectorException || t is global::com.ibm.msg.client.jms.DetailedJMSException || t is global::com.ibm.msg.client.jms.DetailedJMSSecurityException || t is global::com.ibm.msg.client.jms.DetailedMessageEOFException || t is global::com.ibm.msg.client.jms.DetailedMessageFormatException || t is global::com.ibm.msg.client.jms.DetailedMessageNotReadableException || t is global::com.ibm.msg.client.jms.DetailedMessageNotWriteableException || t is global::com.ibm.msg.client.jms.DetailedResourceAllocationException || t is global::com.ibm.msg.client.jms.DetailedTransactionInProgressException || t is global::com.ibm.msg.client.jms.DetailedTransactionRolledBackException)
			{
				global::com.ibm.msg.client.jms.JmsExceptionDetail jmsExceptionDetail = (global::com.ibm.msg.client.jms.JmsExceptionDetail)t;
				// Details are key=value pairs joined by '&' in a fixed order that
				// inflateFromString reads by position. Values are escaped so an '&' or '=' inside
				// them is not taken as a separator, e.g. reason "a=b" is written as
				// reason=a</equals/>b.
				stringBuffer.append("reason=").append(this.removeInvalidChars(global::java.lang.Throwable.instancehelper_getMessage(t)));
				stringBuffer.append("&errorCode=").append(this.removeInvalidChars(((global::javax.jms.JMSException)t).getErrorCode()));
				stringBuffer.append("&explanation=").append(this.removeInvalidChars(jmsExceptionDetail.getExplanation()));
				stringBuffer.append("&useraction=").append(this.removeInvalidChars(jmsExceptionDetail.getUserAction()));
				// Copies the inserts into a HashMap so they can be serialized as one object. A
				// null key iterator gives an empty map.
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				global::java.util.Iterator keys = jmsExceptionDetail.getKeys();
				if (keys != null)
				{
					while (keys.hasNext())
					{
						string text = (string)keys.next();
						hashMap.put(text, jmsExceptionDetail.getValue(text));
					}
				}
				global::java.lang.StringBuffer stringBuffer3 = new global::java.lang.StringBuffer();
				try
				{
					global::java.io.ByteArrayOutputStream byteArrayOutputStream2 = new global::java.io.ByteArrayOutputStream();
					global::java.io.ObjectOutputStream objectOutputStream2 = new global::java.io.ObjectOutputStream(byteArrayOutputStream2);
					objectOutputStream2.writeObject(hashMap);
					objectOutputStream2.close();
					byte[] array2 = byteArrayOutputStream2.toByteArray();
					byteArrayOutputStream2.close();
					// Encoded exactly like the stack trace bytes. If serialization fails,
					// "inserts=" is left with an empty value.
					int j = 0;
					while (j < array2.Length)
					{
						stringBuffer3.append(global::java.lang.Byte.toString(array2[j]));
						stringBuffer3.append(",");
						j++;
					}
				}
				catch (global::java.io.IOException ex2)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "collapseToString(Throwable)", ex2, 2);
					}
				}
				stringBuffer.append("&inserts=").append(stringBuffer3);
			}
			string result = stringBuffer.toString();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "collapseToString(Throwable)", result);
			}
			return result;
		}

		// Rebuilds the top exception from exceptionData, then deserializes the stored causes in
		// order, linking each to the previous one; ex2 is the current tail. A cause that fails to
		// read is skipped, so the next one links to the last one that succeeded. The head is
		// returned, and it is null when inflateFromString recognised no class.
		[LineNumberTable(new byte[] {
			116, 103, 208, 173, 130, 147, 210, 104, 105, 110, 103, 167, 104, 242, 69, byte.MaxValue, 
			6, 80, 226, 50, 98, 103, 243, 76, 226, 58, 98, 103, 243, 33, 233, 104, 103, 145
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.lang.Exception createException()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "createException()");
			}
			global::java.lang.Exception ex = this.inflateFromString(this.exceptionData);
			global::System.Exception ex2 = ex;
			for (int i = 0; i < this.linkedExceptions.size(); i++)
			{
				byte[] array = (byte[])this.linkedExceptions.get(i);
				try
				{
					global::java.io.ByteArrayInputStream byteArrayInputStream = new global::java.io.ByteArrayInputStream(array);
					global::java.io.ObjectInputStream objectInputStream = new global::com.ibm.mq.jmqi.JmqiExceptionFactory.RestrictedObjectInputStream(byteArrayInputStream, true);
					global::System.Exception ex3 = (global::System.Exception)objectInputStream.readObject();
					objectInputStream.close();
					byteArrayInputStream.close();
					// Linking happens only while the tail is a JMSException, but the tail still
					// advances to the new cause either way.
					if (ex2 is global::javax.jms.JMSException)
					{
						((global::javax.jms.JMSException)ex2).setLinkedException((global::java.lang.Exception)ex3);
					}
					ex2 = ex3;
				}
				catch (global::java.io.IOException ex4)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "createException()", ex4, 1);
					}
				}
				catch (global::java.lang.ClassNotFoundException ex5)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "createException()", ex5, 2);
					}
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "createException()", ex);
			}
			return ex;
		}

		// Parses the layout written by collapseToString. Splitting on '!' gives the class at index
		// 3, the stack bytes at 6 and the details at 8. The details split on '&' into reason,
		// errorCode, explanation, useraction and inserts, in that order. Escaped text fields are
		// unescaped; the numeric stack and insert fields are not.
		[LineNumberTable(new byte[]
		{
			161, 11, 103, 218, 98, 236, 73, 234, 71, 100, 131, 141, 106, 106, 48, 200, 
			105, 105, 115, 103, 255, 10, 82, 226, 48, 98, 103, 243, 69, 231, 73, 226, 
			57, 98, 103, 243, 74, 143, 102, 126, 138, 102, 126, 138, 102, 126, 138, 102, 
			126, 138, 102, 158, 131, 142, 106, 106, 48, 200, 105, 105, 110, 103, 255, 10, 
			81, 226, 49, 98, 103, 243, 77, 226, 57, 98, 103, 243, 72, 114, 112, 141, 
			114, 112, 141, 114, 112, 141, 114, 112, 141, 114, 112, 141, 114, 112, 141, 114, 
			112, 141, 114, 112, 141, 114, 112, 141, 114, 112, 141, 114, 112, 141, 114, 144, 
			141, 114, 144, 173, 103, 177
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private global::java.lang.Exception inflateFromString(string data)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "inflateFromString(String)", new object[] { data });
			}
			global::javax.jms.JMSException ex = null;
			// Splitting on '!' works because removeInvalidChars replaced every '!' inside the
			// fields.
			string[] array2 = global::java.lang.String.instancehelper_split(data, "!");
			string exceptionClass = this.replaceInvalidChars(array2[3]);
			string text = array2[6];
			global::java.lang.StackTraceElement[] array = null;
			try
			{
				// Reverses the byte encoding: "5,12," splits to ["5","12"], because Java's split
				// drops the trailing empty string, giving bytes 5 and 12 again.
				string[] array3 = global::java.lang.String.instancehelper_split(text, ",");
				byte[] array4 = new byte[array3.Length];
				for (int i = 0; i < array4.Length; i++)
				{
					array4[i] = global::java.lang.Byte.parseByte(array3[i]);
				}
				global::java.io.ByteArrayInputStream byteArrayInputStream = new global::java.io.ByteArrayInputStream(array4);
				global::java.io.ObjectInputStream objectInputStream = new global::com.ibm.mq.jmqi.JmqiExceptionFactory.RestrictedObjectInputStream(byteArrayInputStream, false);
				array = (global::java.lang.StackTraceElement[])objectInputStream.readObject();
				objectInputStream.close();
				byteArrayInputStream.close();
			}
			catch (global::java.io.IOException ex2)
			{
				// Failures are traced, and IO errors are also printed; the decoded stack trace
				// then stays null.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "inflateFromString(String)", ex2, 1);
				}
				global::java.lang.Throwable.instancehelper_printStackTrace(ex2);
			}
			catch (global::java.lang.ClassNotFoundException ex3)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "inflateFromString(String)", ex3, 2);
				}
			}
			string[] array5 = global::java.lang.String.instancehelper_split(array2[8], "&");
			string text2 = array5[0];
			// Everything after the first '=' is the value; any '=' in the value was escaped when
			// written. Example: "reason=a</equals/>b" gives "a</equals/>b", which unescapes to
			// "a=b".
			int num = global::java.lang.String.instancehelper_indexOf(text2, "=");
			text2 = global::java.lang.String.instancehelper_substring(text2, num + 1, global::java.lang.String.instancehelper_length(text2));
			text2 = this.replaceInvalidChars(text2);
			string s = array5[1];
			int num2 = global::java.lang.String.instancehelper_indexOf(s, "=");
			s = global::java.lang.String.instancehelper_substring(s, num2 + 1, global::java.lang.String.instancehelper_length(s));
			s = this.replaceInvalidChars(s);
			string s2 = array5[2];
			int num3 = global::java.lang.String.instancehelper_indexOf(s2, "=");
			s2 = global::java.lang.String.instancehelper_substring(s2, num3 + 1, global::java.lang.String.instancehelper_length(s2));
			s2 = this.replaceInvalidChars(s2);
			string s3 = array5[3];
			int num4 = global::java.lang.String.instancehelper_indexOf(s3, "=");
			s3 = global::java.lang.String.instancehelper_substring(s3, num4 + 1, global::java.lang.String.instancehelper_length(s3));
			s3 = this.replaceInvalidChars(s3);
			// The inserts value is a list of numbers, so it is decoded as bytes and not unescaped.
			string text3 = array5[4];
			int num5 = global::java.lang.String.instancehelper_indexOf(text3, "=");
			text3 = global::java.lang.String.instancehelper_substring(text3, num5 + 1, global::java.lang.String.instancehelper_length(text3));
			// Stays null if the inserts cannot be decoded, and is then passed as null to the
			// constructor below.
			global::java.util.HashMap hashMap = null;
			try
			{
				string[] array6 = global::java.lang.String.instancehelper_split(text3, ",");
				byte[] array7 = new byte[array6.Length];
				for (int j = 0; j < array7.Length; j++)
				{
					array7[j] = global::java.lang.Byte.parseByte(array6[j]);
				}
				global::java.io.ByteArrayInputStream byteArrayInputStream2 = new global::java.io.ByteArrayInputStream(array7);
				global::java.io.ObjectInputStream objectInputStream2 = new global::com.ibm.mq.jmqi.JmqiExceptionFactory.RestrictedObjectInputStream(byteArrayInputStream2, false);
				hashMap = (global::java.util.HashMap)objectInputStream2.readObject();
				objectInputStream2.close();
				byteArrayInputStream2.close();
			}
			catch (global::java.io.IOException ex4)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "inflateFromString(String)", ex4, 3);
				}
			}
			catch (global::java.lang.ClassNotFoundException ex5)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "inflateFromString(String)", ex5, 4);
				}
			}
			// Independent checks against each Detailed class name; the names differ, so at most
			// one matches. The match is built from reason, errorCode, explanation, useraction and
			// inserts and given the decoded stack trace. If none matches, ex stays null.
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedIllegalStateException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedIllegalStateException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedInvalidDestinationException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedInvalidDestinationException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedInvalidSelectorException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedInvalidSelectorException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedJMSException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedJMSException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedJMSSecurityException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedJMSSecurityException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedMessageEOFException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedMessageEOFException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedMessageFormatException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedMessageFormatException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedMessageNotReadableException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedMessageNotReadableException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedMessageNotWriteableException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedMessageNotWriteableException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedResourceAllocationException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedResourceAllocationException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedTransactionInProgressException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedTransactionInProgressException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::java.lang.String.instancehelper_equals(exceptionClass, ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.jms.DetailedTransactionRolledBackException>.Value.getName()))
			{
				ex = new global::com.ibm.msg.client.jms.DetailedTransactionRolledBackException(text2, s, s2, s3, hashMap);
				global::java.lang.Throwable.instancehelper_setStackTrace(ex, array);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "inflateFromString(String)", ex);
			}
			return ex;
		}

		// Escapes the three delimiter characters as tokens, e.g. "x!y&z=1" becomes
		// "x</exclam/>y</ampersand/>z</equals/>1". A null input returns null. replaceAll takes a
		// regular expression, but '!', '&' and '=' are literal there.
		[LineNumberTable(new byte[] { 161, 183, 103, 250, 76, 99, 103, 178, 162, 98, 113, 113, 145, 103, 178 }), MethodImpl(MethodImplOptions.NoInlining)]
		private string removeInvalidChars(string s)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "removeInvalidChars(String)", new object[] { s });
			}
			bool flag2 = s == null;
			string result;
			if (flag2)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "removeInvalidChars(String)", null, 1);
				}
				result = null;
			}
			else
			{
				string text = s;
				text = global::java.lang.String.instancehelper_replaceAll(text, "!", EXCLAMATION_POINT);
				text = global::java.lang.String.instancehelper_replaceAll(text, "&", AMPERSAND);
				text = global::java.lang.String.instancehelper_replaceAll(text, "=", EQUALS);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "removeInvalidChars(String)", text, 2);
				}
				result = text;
			}
			return result;
		}

		// Reverses removeInvalidChars token by token. The tokens hold no regular-expression
		// metacharacters, so each matches literally.
		[LineNumberTable(new byte[] { 161, 217, 103, 250, 71, 98, 113, 113, 145, 103, 177 }), MethodImpl(MethodImplOptions.NoInlining)]
		private string replaceInvalidChars(string s)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "replaceInvalidChars(String)", new object[] { s });
			}
			string text = s;
			text = global::java.lang.String.instancehelper_replaceAll(text, EXCLAMATION_POINT, "!");
			text = global::java.lang.String.instancehelper_replaceAll(text, AMPERSAND, "&");
			text = global::java.lang.String.instancehelper_replaceAll(text, EQUALS, "=");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "replaceInvalidChars(String)", text);
			}
			return text;
		}

		// Java serialization's replacement hook, also called from GetRealObject. Reading a factory
		// back yields the exception built by createException.
		[Throws(new string[] { "java.io.ObjectStreamException" }), LineNumberTable(new byte[] { 102, 103, 208, 103, 103, 145 }), MethodImpl(MethodImplOptions.NoInlining)]
		private object readResolve()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "readResolve()");
			}
			global::java.lang.Exception ex = this.createException();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.JmsExceptionFactory", "readResolve()", ex);
			}
			return ex;
		}

		// Writes an identifying string to the trace when the class loads, if tracing is on; no
		// state is set.
		[LineNumberTable(new byte[] { 21, 103, 187 })]
		static JmsExceptionFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.JmsExceptionFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsExceptionFactory.java");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void ro()
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Written as the "V" field by collapseToString; inflateFromString does not read it.
		internal int version;

		// The delimited string built by collapseToString, which createException parses.
		internal string exceptionData;

		// One serialized cause per entry, starting with the immediate cause of the captured
		// exception.
		[Signature("Ljava/util/ArrayList<[B>;")]
		internal global::java.util.ArrayList linkedExceptions;

		// Escape tokens; none of them contains '!', '&' or '=', so escaped fields never split on
		// the delimiters.
		internal const string EXCLAMATION_POINT = "</exclam/>";

		internal const string EQUALS = "</equals/>";

		internal const string AMPERSAND = "</ampersand/>";
	}
}
