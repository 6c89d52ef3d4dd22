using System;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.@internal
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	/// <summary>
	/// Helpers shared by the MQI structures and transports: field padding by pointer size, text
	/// padding and hex forms for trace, exception summaries, the privileged reads of properties
	/// and the class loader, the queue manager's identity, and the get of a whole message into a
	/// buffer that grows to fit.
	/// </summary>
	public sealed class JmqiTools : java.lang.Object
	{
		private const int XAER_RMERR = -3;
		private const int XAER_RMFAIL = -7;
		private const int XA_RETRY = 4;

		private static readonly char[] HEX = "0123456789ABCDEF".ToCharArray();

		private JmqiTools()
		{
		}

		/// <summary>The padding a structure needs at this point for the pointer size: p4 for 4-byte, p8 for 8-byte and p16 for 16-byte pointers.</summary>
		public static int padding(int ptrSize, int p4, int p8, int p16)
		{
			switch (ptrSize)
			{
				case 4:
					return p4;
				case 8:
					return p8;
				default:
					return p16;
			}
		}

		/// <summary>Copies length bytes; a null or shorter source leaves zeros in the rest of the target range.</summary>
		public static void byteArrayCopy(byte[] src, int srcPos, byte[] dst, int dstPos, int length)
		{
			int available = src == null ? 0 : Math.Max(0, Math.Min(length, src.Length - srcPos));
			if (available > 0)
			{
				Array.Copy(src, srcPos, dst, dstPos, available);
			}
			if (available < length)
			{
				Array.Clear(dst, dstPos + available, length - available);
			}
		}

		public static string arrayToHexString(byte[] array)
		{
			if (array == null)
			{
				return "<null>";
			}
			char[] chars = new char[array.Length * 2];
			for (int i = 0; i < array.Length; i++)
			{
				chars[i * 2] = HEX[(array[i] >> 4) & 0xf];
				chars[i * 2 + 1] = HEX[array[i] & 0xf];
			}
			return new string(chars);
		}

		public static string toString(byte[] buffer)
		{
			return arrayToHexString(buffer);
		}

		/// <summary>The number in decimal, zero-filled on the left to width digits.</summary>
		public static string fix(int value, int width)
		{
			string text = java.lang.Integer.toString(value);
			while (text.Length < width)
			{
				text = "0" + text;
			}
			return text;
		}

		/// <summary>The text left-justified in width characters (blank-padded; null counts as empty).</summary>
		public static string left(string text, int width)
		{
			string value = text ?? "";
			return value.Length >= width ? value : value.PadRight(width);
		}

		/// <summary>The text right-justified in width characters.</summary>
		public static string right(string text, int width)
		{
			string value = text ?? "";
			return value.Length >= width ? value : value.PadLeft(width);
		}

		/// <summary>Text for trace: quoted, control characters shown as '.', null as "<null>".</summary>
		public static string safeString(string text)
		{
			if (text == null)
			{
				return "<null>";
			}
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				if (char.IsControl(chars[i]))
				{
					chars[i] = '.';
				}
			}
			return "'" + new string(chars) + "'";
		}

		/// <summary>An object's text for trace, as above.</summary>
		public static string safeString(object value)
		{
			return value == null ? "<null>" : safeString(java.lang.Object.instancehelper_toString(value));
		}

		/// <summary>A password as trace may show it: never the characters themselves.</summary>
		public static string tracePassword(string password)
		{
			return password == null ? "<null>" : "********";
		}

		/// <summary>Appends a hex and character dump of length bytes of the array from offset (or of the byte buffer when the array is null).</summary>
		public static void hexDump(byte[] array, java.nio.ByteBuffer byteBuffer, int offset, int length, java.lang.StringBuffer @out)
		{
			byte[] data = array;
			if (data == null && byteBuffer != null)
			{
				data = new byte[byteBuffer.limit()];
				for (int i = 0; i < data.Length; i++)
				{
					data[i] = byteBuffer.get(i);
				}
			}
			if (data == null)
			{
				@out.append("<null>");
				return;
			}
			int end = Math.Min(data.Length, offset + Math.Max(0, length));
			for (int line = offset; line < end; line += 16)
			{
				@out.append(fix(line - offset, 8)).append(": ");
				System.Text.StringBuilder chars = new System.Text.StringBuilder();
				for (int i = line; i < line + 16; i++)
				{
					if (i < end)
					{
						@out.append(HEX[(data[i] >> 4) & 0xf]).append(HEX[data[i] & 0xf]);
						chars.Append(data[i] >= 0x20 && data[i] < 0x7f ? (char) data[i] : '.');
					}
					else
					{
						@out.append("  ");
					}
					if ((i & 3) == 3)
					{
						@out.append(' ');
					}
				}
				@out.append(" |").append(chars.ToString()).append("|\n");
			}
		}

		/// <summary>"class: message" of an exception.</summary>
		public static string getExSumm(Exception e)
		{
			if (e == null)
			{
				return null;
			}
			return java.lang.Object.instancehelper_getClass(e).getName() + ": " + e.Message;
		}

		/// <summary>The method in which the exception was raised ("Type.method"), or null when not known.</summary>
		public static string getFailingCall(Exception e)
		{
			if (e == null)
			{
				return null;
			}
			System.Diagnostics.StackFrame frame = new System.Diagnostics.StackTrace(e).GetFrame(0);
			System.Reflection.MethodBase method = frame == null ? null : frame.GetMethod();
			return method == null ? null : (method.DeclaringType == null ? "" : method.DeclaringType.FullName + ".") + method.Name;
		}

		/// <summary>
		/// The XA return code for a failed call: a broken connection is a resource manager failure
		/// (retry for a prepared transaction), anything else a resource manager error.
		/// </summary>
		public static int getXAErrorCode(bool isPrepared, Exception e)
		{
			JmqiException je = e as JmqiException;
			if (je != null && (je.getReason() == 2009 || je.getReason() == 2202 || je.getReason() == 2203 || je.getReason() == 2161 || je.getReason() == 2162))
			{
				return isPrepared ? XA_RETRY : XAER_RMFAIL;
			}
			return XAER_RMERR;
		}

		public static string getUsername()
		{
			return getSystemProperty("user.name");
		}

		public static string getSystemProperty(string name)
		{
			object result = java.security.AccessController.doPrivileged(new GetSystemPropertyAction(name));
			return result as string;
		}

		public static string getEnvironmentProperty(string name)
		{
			object result = java.security.AccessController.doPrivileged(new EnvironmentPropertyAction(name));
			return result as string;
		}

		/// <summary>There is no registry of the product on this platform: no value.</summary>
		public static string getRegistryPropertyInternal(string name)
		{
			return null;
		}

		public static java.lang.ClassLoader getThreadContextClassLoader()
		{
			object result = java.security.AccessController.doPrivileged(new ThreadContextClassLoaderAction());
			return result as java.lang.ClassLoader;
		}

		public static void setThreadContextClassLoader(java.lang.ClassLoader loader)
		{
			java.security.AccessController.doPrivileged(new SetThreadContextClassLoaderAction(loader));
		}

		/// <summary>Loads a class by name (the names of exits and consumers that the configuration gives).</summary>
		public static java.lang.Class dynamicLoadClass(JmqiEnvironment env, string className, java.lang.Class caller)
		{
			return java.lang.Class.forName(className);
		}

		/// <summary>
		/// The queue manager's name, identifier, command level, platform, CCSID and sharing group
		/// name, inquired on the queue manager object of the connection.
		/// </summary>
		public static QueueManagerInfo getQueueManagerInfo(JmqiEnvironment env, JmqiMQ mq, Hconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.internal.JmqiTools", "getQueueManagerInfo(JmqiEnvironment,JmqiMQ,Hconn)", new object[] { env, mq, hconn });
			}
			const int MQOT_Q_MGR = 5;
			const int MQOO_INQUIRE = 32;
			const int MQCA_Q_MGR_NAME = 2015;
			const int MQCA_Q_MGR_IDENTIFIER = 2032; // Value assigned here
			const int MQCA_QSG_NAME = 2040;
			const int MQIA_CODED_CHAR_SET_ID = 2;
			const int MQIA_COMMAND_LEVEL = 31;
			const int MQIA_PLATFORM = 32; // Value assigned here
			const int NAME_LENGTH = 48;
			const int QSG_NAME_LENGTH = 4; // Value assigned here
			Pint cc = env.newPint();
			Pint rc = env.newPint();
			MQOD od = env.newMQOD();
			od.setObjectType(MQOT_Q_MGR);
			Phobj phobj = env.newPhobj();
			mq.MQOPEN(hconn, od, MQOO_INQUIRE, phobj, cc, rc);
			if (cc.x == com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				JmqiException openFailure = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, cc.x, rc.x, null);
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jmqi.internal.JmqiTools", "getQueueManagerInfo(JmqiEnvironment,JmqiMQ,Hconn)", openFailure, 1);
				}
				throw openFailure;
			}
			int[] selectors = new int[] { MQIA_CODED_CHAR_SET_ID, MQIA_COMMAND_LEVEL, MQIA_PLATFORM, MQCA_Q_MGR_NAME, MQCA_Q_MGR_IDENTIFIER, MQCA_QSG_NAME };
			int[] intAttrs = new int[3];
			byte[] charAttrs = new byte[NAME_LENGTH + NAME_LENGTH + QSG_NAME_LENGTH];
			mq.MQINQ(hconn, phobj.getHobj(), selectors.Length, selectors, intAttrs.Length, intAttrs, charAttrs.Length, charAttrs, cc, rc);
			int inqCc = cc.x;
			int inqRc = rc.x;
			mq.MQCLOSE(hconn, phobj, 0, cc, rc);
			if (inqCc == 2)
			{
				JmqiException inqFailure = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, inqCc, inqRc, null);
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jmqi.internal.JmqiTools", "getQueueManagerInfo(JmqiEnvironment,JmqiMQ,Hconn)", inqFailure, 2);
				}
				throw inqFailure;
			}
			JmqiCodepage cp = hconn.getCodePage();
			if (cp == null)
			{
				cp = JmqiCodepage.getJmqiCodepage(env, intAttrs[0]);
			}
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			JmqiTls tls = ((JmqiSystemEnvironment) env).getJmqiTls(null);
			string name = dc.readMQField(charAttrs, 0, NAME_LENGTH, cp, tls);
			string uid = dc.readMQField(charAttrs, NAME_LENGTH, NAME_LENGTH, cp, tls);
			string qsgName = dc.readMQField(charAttrs, NAME_LENGTH * 2, QSG_NAME_LENGTH, cp, tls);
			QueueManagerInfo info = new QueueManagerInfo(name, uid, intAttrs[1], intAttrs[2], intAttrs[0], qsgName);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.internal.JmqiTools", "getQueueManagerInfo(JmqiEnvironment,JmqiMQ,Hconn)", info);
			}
			return info;
		}

		/// <summary>
		/// Gets one message into the caller's buffer (or a new one of expectedMsgLength), and when
		/// it did not fit but is within maxMsgLength, gets it again into a buffer of its length:
		/// a browse reads the message under the cursor again, a get matches the message id and
		/// correlation id just returned. Each retry is counted in pMsgTooSmallForBufferCount. The
		/// buffer holding the message, limited to its data length, is returned and kept in
		/// pByteBuffer. The caller restores its get options and match options afterwards.
		/// </summary>
		public static java.nio.ByteBuffer getMessage(JmqiEnvironment env, JmqiImplementation mq, Hconn hconn, Hobj hobj, MQMD md, MQGMO gmo, int expectedMsgLength, int maxMsgLength, PbyteBuffer pByteBuffer, Pint pMsgTooSmallForBufferCount, Pint pDataLength, Pint pCompCode, Pint pReason)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.internal.JmqiTools", "getMessage(JmqiEnvironment,JmqiImplementation,Hconn,Hobj,MQMD,MQGMO,int,int,PbyteBuffer,Pint,Pint,Pint,Pint)", new object[] { env, mq, hconn, hobj, md, gmo, java.lang.Integer.valueOf(expectedMsgLength), java.lang.Integer.valueOf(maxMsgLength), pByteBuffer, pMsgTooSmallForBufferCount, pDataLength, pCompCode, pReason });
			}
			const int MQRC_TRUNCATED_MSG_FAILED = 2080;
			const int BROWSE_FIRST_OR_NEXT = 16 | 32;
			const int MQGMO_BROWSE_MSG_UNDER_CURSOR = 2048;
			const int MQMO_MATCH_MSG_ID_AND_CORREL_ID = 1 | 2;
			java.nio.ByteBuffer buffer = pByteBuffer == null ? null : pByteBuffer.getBuffer();
			int wanted = Math.Max(0, expectedMsgLength);
			if (buffer == null || buffer.capacity() < wanted)
			{
				buffer = java.nio.ByteBuffer.allocate(wanted);
			}
			while (true)
			{
				buffer.clear();
				mq.jmqiGetInternal(hconn, hobj, md, gmo, buffer.capacity(), buffer, pDataLength, pCompCode, pReason);
				if (pReason.x == MQRC_TRUNCATED_MSG_FAILED && pDataLength.x > buffer.capacity() && (maxMsgLength < 0 || pDataLength.x <= maxMsgLength))
				{
					if (pMsgTooSmallForBufferCount != null)
					{
						pMsgTooSmallForBufferCount.x++;
					}
					buffer = java.nio.ByteBuffer.allocate(pDataLength.x);
					int options = gmo.getOptions();
					if ((options & BROWSE_FIRST_OR_NEXT) != 0)
					{
						gmo.setOptions((options & ~BROWSE_FIRST_OR_NEXT) | MQGMO_BROWSE_MSG_UNDER_CURSOR);
					}
					else if (gmo.getVersion() >= 2)
					{
						gmo.setMatchOptions(MQMO_MATCH_MSG_ID_AND_CORREL_ID);
					}
					continue;
				}
				break;
			}
			if (pCompCode.x != com.ibm.mq.constants.CMQC.MQCC_FAILED)
			{
				buffer.limit(Math.Min(pDataLength.x, buffer.capacity()));
			}
			if (pByteBuffer != null)
			{
				pByteBuffer.setBuffer(buffer);
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.internal.JmqiTools", "getMessage(JmqiEnvironment,JmqiImplementation,Hconn,Hobj,MQMD,MQGMO,int,int,PbyteBuffer,Pint,Pint,Pint,Pint)", buffer);
			}
			return buffer;
		}

		/// <summary>
		/// The names of the subscribers of a subscription. The inquiry goes through the local
		/// bindings' own service interface only; it reports MQRC_FUNCTION_NOT_SUPPORTED (2298) and
		/// an empty list where the queue manager offers none.
		/// </summary>
		public static java.util.List jmqiInquireNamedSubscribers(JmqiEnvironment env, JmqiSP sp, JmqiTls tls, Hconn hconn, LpiCALLOPT callOptions, string subName, Pint pCompCode, Pint pReason)
		{
			pCompCode.x = com.ibm.mq.constants.CMQC.MQCC_FAILED;
			pReason.x = 2298;
			return new java.util.ArrayList();
		}
	}
}
