/*
 * Turns an exception into a serializable carrier and rebuilds the exception when that carrier is
 * deserialized. The constructor stores a '!'-delimited text form of the exception in
 * exceptionData, and the serialized bytes of its cause in linkedExceptions. Deserialization runs
 * GetRealObject, then readResolve, then createException. createException reads the cause back
 * through RestrictedObjectInputStream and passes it to inflateFromString, which parses the text
 * fields by position. Escaping by removeInvalidChars and unescaping by replaceInvalidChars keep
 * '!', '&' and '=' inside values from breaking that positional parsing.
 */
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi
{
	[System.Serializable]
	public class JmqiExceptionFactory : java.io.Serializable.__Interface, ISerializable, IObjectReference
	{
		/// <summary>
		/// Java serialization checks this value on read, so changing it makes previously written
		/// streams fail to deserialize.
		/// </summary>
		private const long serialVersionUID = 8593377892654124834L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiExceptionFactory.java";

		private const string CLASS_NAME = "com.ibm.mq.jmqi.JmqiExceptionFactory";

		/// <summary>
		/// Must be set before collapseToString runs, because that method writes it into the "!V"
		/// prefix; inflateFromString never reads it back.
		/// </summary>
		internal int version;

		/// <summary>
		/// Fields by '!' index: 3 class name, 4 message, 5 completion code, 6 reason, 7 stack
		/// bytes, 8 the EXCEPTION_DETAILS marker, 9 '&amp;'-separated details.
		/// </summary>
		internal string exceptionData;

		// Serialized forms (byte arrays) of the linked exceptions
		internal java.util.ArrayList linkedExceptions;

		/// <summary>
		/// The escape markers contain none of '!', '&amp;' or '=', so escaped text never adds
		/// delimiters.
		/// </summary>
		internal const string EXCLAMATION_POINT = "</exclam/>";

		internal const string EQUALS = "</equals/>";

		internal const string AMPERSAND = "</ampersand/>";

		public JmqiExceptionFactory(JmqiEnvironment env, System.Exception e)
		{
			linkedExceptions = new java.util.ArrayList();
			if (Trace.isOn)
			{
				Trace.entry(CLASS_NAME, "<init>(JmqiEnvironment,Throwable)", new object[] { env, e });
			}
			version = 7;
			exceptionData = collapseToString(e);
			// If the cause cannot be written, the IOException is only traced, the list stays
			// empty, and createException later rebuilds with a null cause.
			System.Exception cause = java.lang.Throwable.instancehelper_getCause(e);
			if (cause != null)
			{
				try
				{
					java.io.ByteArrayOutputStream bytesOut = new java.io.ByteArrayOutputStream();
					java.io.ObjectOutputStream objectOut = new java.io.ObjectOutputStream(bytesOut);
					objectOut.writeObject(cause);
					objectOut.close();
					byte[] bytes = bytesOut.toByteArray();
					bytesOut.close();
					linkedExceptions.add(bytes);
				}
				catch (java.io.IOException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, CLASS_NAME, "<init>(JmqiEnvironment,Throwable)", ex);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(CLASS_NAME, "<init>(JmqiEnvironment,Throwable)");
			}
		}

		protected JmqiExceptionFactory(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}

		/// <summary>
		/// Splitting on '!' yields an empty string at index 0, "V7" at index 1 and the marker at
		/// index 2, which is why inflateFromString starts reading at index 3.
		/// </summary>
		private string collapseToString(System.Exception throwable)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, "collapseToString(Throwable)", new object[] { throwable });
			}
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("!V").append(version);
			buffer.append("!JMQI_EXCEPTION");
			buffer.append("!").append(removeInvalidChars(java.lang.Object.instancehelper_getClass(throwable).getName()));
			JmqiException jmqiException = throwable as JmqiException;
			if (jmqiException != null)
			{
				buffer.append("!").append(removeInvalidChars(jmqiException.getMessage()));
				buffer.append("!").append(jmqiException.getCompCode());
				buffer.append("!").append(jmqiException.getReason());
			}
			else
			{
				buffer.append("!").append(removeInvalidChars(java.lang.Throwable.instancehelper_getMessage(throwable)));
				// A non-JmqiException gets two empty fields, so every record keeps the same field
				// positions.
				buffer.append("!");
				buffer.append("!");
			}
			java.lang.StackTraceElement[] stackTrace = java.lang.Throwable.instancehelper_getStackTrace(throwable);
			// The byte list holds only digits, '-' and ',', so it needs no escaping.
			buffer.append("!").append(writeByteList(stackTrace, 1));
			buffer.append("!EXCEPTION_DETAILS!");
			if (throwable is JmqiException)
			{
				// jmqiException is non-null here because the same type test passed above. The
				// fields are written in a fixed order that inflateFromString reads by index:
				// amqXXXX is details[5] and inserts is details[6].
				buffer.append("wmqLogMessage=").append(removeInvalidChars(jmqiException.getWmqLogMessage()));
				buffer.append("&wmqMessageExplanation=").append(removeInvalidChars(jmqiException.getWmqMsgExplanation()));
				buffer.append("&wmqMessageSeverity=").append(jmqiException.getWmqMsgSeverity());
				buffer.append("&wmqMessageSummary=").append(removeInvalidChars(jmqiException.getWmqMsgSummary()));
				buffer.append("&wmqMsgUserResponse=").append(removeInvalidChars(jmqiException.getWmqMsgUserResponse()));
				buffer.append("&amqXXXX=").append(jmqiException.getAMQXXXX());
				string[] inserts = jmqiException.getInserts();
				buffer.append("&inserts=").append(writeByteList(inserts, 2));
			}
			string result = buffer.toString();
			if (Trace.isOn)
			{
				Trace.exit(this, "collapseToString(Throwable)", result);
			}
			return result;
		}

		// Serializes the value and lists its bytes as comma separated numbers
		private string writeByteList(object value, int probeId)
		{
			java.lang.StringBuffer list = new java.lang.StringBuffer();
			try
			{
				java.io.ByteArrayOutputStream bytesOut = new java.io.ByteArrayOutputStream();
				java.io.ObjectOutputStream objectOut = new java.io.ObjectOutputStream(bytesOut);
				objectOut.writeObject(value);
				objectOut.close();
				byte[] bytes = bytesOut.toByteArray();
				bytesOut.close();
				// Each byte is written as a signed decimal followed by a comma, so bytes {5, -3}
				// become "5,-3,". On an IOException, whatever was appended so far is returned,
				// which may be empty.
				for (int i = 0; i < bytes.Length; i++)
				{
					list.append(java.lang.Byte.toString(bytes[i]));
					list.append(",");
				}
			}
			catch (java.io.IOException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, CLASS_NAME, "collapseToString(Throwable)", ex, probeId);
				}
			}
			return list.toString();
		}

		/// <summary>
		/// Deserializes each stored cause, and the last one read successfully becomes the cause. A
		/// failed entry, including a class refused by RestrictedObjectInputStream (an
		/// InvalidClassException is an IOException), is printed and leaves the previous cause in
		/// place.
		/// </summary>
		public virtual java.lang.Exception createException()
		{
			System.Exception cause = null;
			for (int i = 0; i < linkedExceptions.size(); i++)
			{
				byte[] data = (byte[]) linkedExceptions.get(i);
				try
				{
					java.io.ByteArrayInputStream bytesIn = new java.io.ByteArrayInputStream(data);
					java.io.ObjectInputStream objectIn = new RestrictedObjectInputStream(bytesIn, true);
					System.Exception linked = (System.Exception) objectIn.readObject();
					objectIn.close();
					bytesIn.close();
					cause = linked;
				}
				catch (java.io.IOException ex)
				{
					java.lang.Throwable.instancehelper_printStackTrace(ex);
				}
				catch (java.lang.ClassNotFoundException ex)
				{
					java.lang.Throwable.instancehelper_printStackTrace(ex);
				}
			}
			return inflateFromString(exceptionData, cause);
		}

		/// <summary>
		/// Rebuilds only a JmqiException; for any other class name it returns null. The message
		/// field at index 4 is not read, and the new exception gets a null environment.
		/// </summary>
		private java.lang.Exception inflateFromString(string data, System.Exception cause)
		{
			JmqiException exception = null;
			string[] parts = java.lang.String.instancehelper_split(data, "!");
			string className = replaceInvalidChars(parts[3]);
			string compCode = replaceInvalidChars(parts[5]);
			string reason = replaceInvalidChars(parts[6]);
			java.lang.StackTraceElement[] stackTrace = (java.lang.StackTraceElement[]) readByteList(parts[7]);

			if (className == ikvm.@internal.ClassLiteral<JmqiException>.Value.getName())
			{
				// The indexes match the order of fields written in collapseToString. Escaping
				// keeps a raw '&' out of these values.
				string[] details = java.lang.String.instancehelper_split(parts[9], "&");
				string amqXXXX = replaceInvalidChars(valueOfEntry(details[5]));
				string[] inserts = (string[]) readByteList(valueOfEntry(details[6]));
				exception = new JmqiException(null, java.lang.Integer.parseInt(amqXXXX), inserts, java.lang.Integer.parseInt(compCode), java.lang.Integer.parseInt(reason), cause);
				java.lang.Throwable.instancehelper_setStackTrace(exception, stackTrace);
			}
			return exception;
		}

		// Returns the part of a "name=value" entry after the first '='
		private static string valueOfEntry(string entry)
		{
			// For "amqXXXX=2035" this returns "2035". For "a=b=c" it returns "b=c". With no '=',
			// IndexOf gives -1, so the whole entry is returned.
			return entry.Substring(entry.IndexOf('=') + 1);
		}

		// Rebuilds an object from a comma separated list of its serialized bytes
		private static object readByteList(string byteList)
		{
			object result = null;
			try
			{
				// Java split drops trailing empty strings, so the trailing comma of "5,-3," yields
				// just ["5","-3"].
				string[] values = java.lang.String.instancehelper_split(byteList, ",");
				byte[] bytes = new byte[values.Length];
				for (int i = 0; i < bytes.Length; i++)
				{
					bytes[i] = java.lang.Byte.parseByte(values[i]);
				}
				java.io.ByteArrayInputStream bytesIn = new java.io.ByteArrayInputStream(bytes);
				// Passing false refuses throwables, so only stack trace elements, strings and
				// java.util classes can be read here.
				java.io.ObjectInputStream objectIn = new RestrictedObjectInputStream(bytesIn, false);
				result = objectIn.readObject();
				objectIn.close();
				bytesIn.close();
			}
			catch (java.io.IOException ex)
			{
				java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
			catch (java.lang.ClassNotFoundException ex)
			{
				java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
			return result;
		}

		/// <summary>
		/// '!' is replaced first, and the markers contain no '&amp;' or '=', so the later
		/// replacements never alter an earlier marker. A null input returns null, which
		/// StringBuffer.append writes as "null".
		/// </summary>
		private string removeInvalidChars(string text)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS_NAME, "removeInvalidChars(String)", new object[] { text });
			}
			if (text == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, CLASS_NAME, "removeInvalidChars(String)", null, 1);
				}
				return null;
			}
			string result = text;
			result = java.lang.String.instancehelper_replaceAll(result, "!", EXCLAMATION_POINT);
			result = java.lang.String.instancehelper_replaceAll(result, "&", AMPERSAND);
			result = java.lang.String.instancehelper_replaceAll(result, "=", EQUALS);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS_NAME, "removeInvalidChars(String)", result, 2);
			}
			return result;
		}

		/// <summary>
		/// Reverses removeInvalidChars. replaceAll treats each marker as a regular expression, and
		/// these markers hold no special regex characters.
		/// </summary>
		private string replaceInvalidChars(string text)
		{
			string result = text;
			result = java.lang.String.instancehelper_replaceAll(result, EXCLAMATION_POINT, "!");
			result = java.lang.String.instancehelper_replaceAll(result, AMPERSAND, "&");
			result = java.lang.String.instancehelper_replaceAll(result, EQUALS, "=");
			return result;
		}

		/// <summary>
		/// The name matches Java's serialization hook, so the deserialized exception is returned in
		/// place of the factory.
		/// </summary>
		private object readResolve()
		{
			return createException();
		}

		static JmqiExceptionFactory()
		{
			if (Trace.isOn)
			{
				Trace.data(CLASS_NAME, "static", "SCCS id", sccsid);
			}
		}

		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		[System.Security.SecurityCritical]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		[System.Security.SecurityCritical]
		object IObjectReference.GetRealObject(StreamingContext context)
		{
			// A subclass is returned as itself; only an exact JmqiExceptionFactory is swapped for
			// the rebuilt exception.
			if (this.GetType() != typeof(JmqiExceptionFactory))
			{
				return this;
			}
			return readResolve();
		}

		// Only lets the stack trace and insert types (an insert map: java.util) through when rebuilding them, and throwables too when
		// rebuilding a linked exception; JmsExceptionFactory reads its data through it too
		internal sealed class RestrictedObjectInputStream : java.io.ObjectInputStream
		{
			/// <summary>
			/// When true, any class whose resolved type derives from System.Exception is accepted
			/// in addition to the fixed list.
			/// </summary>
			private readonly bool throwables;

			internal RestrictedObjectInputStream(java.io.InputStream input, bool throwables) : base(input)
			{
				this.throwables = throwables;
			}

			/// <summary>
			/// The package test compares everything before the last '.', so "java.util.ArrayList"
			/// passes but "java.util.concurrent.X" and array names such as "[Ljava.util.ArrayList;"
			/// do not. The name checks short-circuit, so the class is loaded for the throwable test
			/// only after they fail. Any refused class raises InvalidClassException.
			/// </summary>
			protected override java.lang.Class resolveClass(java.io.ObjectStreamClass desc)
			{
				string name = desc.getName();
				if (name == "java.lang.StackTraceElement" || name == "[Ljava.lang.StackTraceElement;" || name == "java.lang.String" || name == "[Ljava.lang.String;"
					|| name.Substring(0, name.LastIndexOf('.') + 1) == "java.util." || (throwables && typeof(System.Exception).IsAssignableFrom(base.resolveClass(desc).getType())))
				{
					return base.resolveClass(desc);
				}
				throw new java.io.InvalidClassException(name, "Class not allowed in exception data");
			}
		}
	}
}
