/*
 * Turns each verb into one native call through a shared frame. Every public verb passes runVerb a
 * body lambda. runVerb resolves the LocalHconn, its queue manager name bytes and the RXPB bytes,
 * then runs the body. The body serializes its arguments with writeStructure, writeCharv or
 * writeIntegers, has VerbCall run either a task on the worker thread or the native call directly,
 * and copies results back. A handle made by the call reaches the caller's Phobj or Phmsg only when
 * the completion code is not MQCC_FAILED. VerbCall records whether enterCall was made, so
 * runVerb's finally knows whether to call leaveCall.
 */
using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.msg.client.commonservices.trace;

using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;

using com.ibm.mq.jmqi.local.@internal.@base;
using UnsatisfiedLinkError = java.lang.UnsatisfiedLinkError;

namespace com.ibm.mq.jmqi.local
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;

	/// <summary>
	/// The message and object verbs of the local bindings. Each one writes its structures into
	/// native-layout byte arrays, makes the native call (on the connection's worker thread when the
	/// connection uses one, through the task class that carries that call), reads the structures
	/// back and reports the outcome only through pCompCode and pReason: a missing native library
	/// gives completion code 2 and reason 2298, as in the other verbs of this class.
	/// </summary>
	public abstract partial class LocalMQ : JmqiImplementation, JmqiMQ, JmqiSP, JmqiXA, JmqiComponent
	{
		/// <summary>
		/// The RXPB block is built and passed only on the PLATFORM_ZSERIES platform; every other platform gives
		/// the native call null. The per-thread buffer is reused and only grows.
		/// </summary>
		private byte[] getRxpbBytes(LocalHconn lhconn, LocalTls localTls, JmqiTls jmqiTls)
		{
			// The check is on the running platform, not on the connection, so on any other
			// platform the connection's RXPB is never read here.
			if (CSSystem.currentPlatform() != CSSystem.Platform.PLATFORM_ZSERIES)
			{
				return null;
			}
			RXPB rxpb = lhconn.getRxpb();
			int requiredBufferSize = rxpb.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp);
			// Grow-only reuse. If a 256-byte buffer is held and 200 bytes are needed, the same
			// array is rewritten. If 300 are needed, a new 300-byte array replaces it. The array
			// returned can be longer than the RXPB, and the next verb on this thread writes over
			// it.
			if (localTls.rxpbBuf == null || localTls.rxpbBuf.Length < requiredBufferSize)
			{
				localTls.rxpbBuf = new byte[requiredBufferSize];
			}
			rxpb.writeToBuffer(localTls.rxpbBuf, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
			return localTls.rxpbBuf;
		}

		/// <summary>
		/// A structure in native layout, or null for a null structure (the native call then gets
		/// no structure).
		/// </summary>
		private byte[] writeStructure(AbstractMqiStructure structure, JmqiTls jmqiTls)
		{
			if (structure == null)
			{
				return null;
			}
			// A fresh array sized exactly for this structure at the platform's pointer size and
			// native code page; every verb call allocates its own.
			byte[] buffer = new byte[structure.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp)];
			structure.writeToBuffer(buffer, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
			return buffer;
		}

		/// <summary>
		/// Copies the fields the native call may have updated back into the caller's structure.
		/// </summary>
		private void readStructure(AbstractMqiStructure structure, byte[] buffer, JmqiTls jmqiTls)
		{
			if (structure != null && buffer != null)
			{
				// Reads at offset 0 with the same pointer size, byte order and code page used to
				// write, so the layout matches what writeStructure produced.
				structure.readFromBuffer(buffer, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls);
			}
		}

		/// <summary>
		/// A property name as a stand-alone MQCHARV: its fixed part followed by the string.
		/// </summary>
		private byte[] writeCharv(MQCHARV charv)
		{
			if (charv == null)
			{
				return null;
			}
			int fixedSize = MQCHARV.getSize(LocalMQ.ptrSize);
			// Example: a fixed part of F bytes and a name needing N bytes give an array of F+N
			// bytes, with the fixed part at offset 0 and the string after it.
			byte[] buffer = new byte[fixedSize + charv.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp)];
			charv.writeToBuffer(buffer, 0, 0, fixedSize, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp);
			return buffer;
		}

		/// <summary>
		/// The first count values of an int array as native 32-bit integers.
		/// </summary>
		private byte[] writeIntegers(int[] values, int count)
		{
			JmqiDC dc = this.sysenv.getDC();
			// Four bytes per value: a count of 3 gives 12 bytes. A count of zero or less gives an
			// empty array. If values is null or shorter than count, the remaining slots stay zero,
			// because the loop stops at whichever ends first.
			byte[] buffer = new byte[count > 0 ? count * 4 : 0];
			for (int i = 0; i < count && values != null && i < values.Length; i++)
			{
				dc.writeI32(values[i], buffer, i * 4, LocalMQ.swap);
			}
			return buffer;
		}

		private void readIntegers(byte[] buffer, int[] values, int count)
		{
			JmqiDC dc = this.sysenv.getDC();
			// Mirrors writeIntegers: slot i is read from byte i*4 with the same swap setting. Only
			// as many values as both count and the array length allow are overwritten.
			for (int i = 0; i < count && values != null && i < values.Length; i++)
			{
				values[i] = dc.readI32(buffer, i * 4, LocalMQ.swap);
			}
		}

		/// <summary>
		/// The bytes to send from a buffer: its first length bytes, wherever its position stands
		/// (its backing array, else a copy).
		/// </summary>
		private static byte[] inputBytes(java.nio.ByteBuffer buffer, int length)
		{
			if (buffer == null)
			{
				return null;
			}
			// A buffer with a backing array is passed as that whole array, with no copy, whatever
			// its position and whatever length says. Only a buffer without an accessible array is
			// copied.
			if (buffer.hasArray())
			{
				return buffer.array();
			}
			byte[] copy = new byte[length];
			// duplicate leaves the caller's position and limit untouched while the copy is read
			// starting at index 0.
			buffer.duplicate().position(0).get(copy);
			return copy;
		}

		/// <summary>
		/// Each buffer as its backing array with the start and length of its remaining bytes, so the
		/// message is sent as one without copying the parts together. Returns the number of buffers.
		/// </summary>
		private static int gatherBuffers(java.nio.ByteBuffer[] buffers, out byte[][] arrays, out int[] offsets, out int[] lengths)
		{
			int bufferCount = buffers == null ? 0 : buffers.Length;
			arrays = new byte[bufferCount][];
			offsets = new int[bufferCount];
			lengths = new int[bufferCount];
			for (int i = 0; i < bufferCount; i++)
			{
				// remaining() is limit minus position. Example: a heap buffer with position 5 and
				// limit 20 gives its array, offset 5 and length 15.
				lengths[i] = buffers[i].remaining();
				if (buffers[i].hasArray())
				{
					arrays[i] = buffers[i].array();
					offsets[i] = buffers[i].position();
				}
				else
				{
					// The copy starts at index 0, so this buffer's offset entry keeps the default
					// 0.
					arrays[i] = LocalMQ.inputBytes(buffers[i], lengths[i]);
				}
			}
			return bufferCount;
		}

		/// <summary>
		/// The array a native call writes its output into: the buffer's own backing array, so the
		/// caller reads the result from the buffer it passed.
		/// </summary>
		private static byte[] outputBytes(java.nio.ByteBuffer buffer)
		{
			// The native call writes into the caller's own array, so nothing has to be copied back
			// after the call.
			return buffer == null ? null : buffer.array();
		}

		/// <summary>
		/// Native tracing is asked for only when tracing is on and the Native class is traced.
		/// </summary>
		private static bool traceNative(object caller)
		{
			return Trace.isOn && Trace.isClassTraced(caller, "com.ibm.mq.jmqi.local.LocalMQ.Native");
		}

		/// <summary>
		/// Empty on purpose: LocalClient and LocalServer call it so that LocalMQ's static setup runs
		/// before theirs.
		/// </summary>
		public static void InitialiseStatics()
		{
		}

		// The accessors through which the task classes reach this instance's private members.

		internal static int accessGetJmqiDiscOptions(LocalMQ mq, bool b)
		{
			return mq.getJmqiDiscOptions(b);
		}

		/// <summary>
		/// Forwards every argument unchanged to the private disconnect.
		/// </summary>
		internal static void accessDisconnect(LocalMQ mq, int options, bool traceNative, LocalHconn hconn, byte[] qmName, byte[] rxpb, Pint pCompCode, Pint pReason)
		{
			mq.disconnect(options, traceNative, hconn, qmName, rxpb, pCompCode, pReason);
		}

		internal static bool accessIsPrepared(LocalMQ mq)
		{
			return mq.isPrepared;
		}

		internal static void accessSetPrepared(LocalMQ mq, bool prepared)
		{
			mq.isPrepared = prepared;
		}

		/// <summary>
		/// The caller's access control context, under which the native library is loaded.
		/// </summary>
		private java.security.AccessControlContext getAccessControlContext()
		{
			// AccessController.getContext captures the context of the current thread's call stack.
			return java.security.AccessController.getContext();
		}

		/// <summary>
		/// The part of a verb that differs from the others: it writes its structures, makes its call
		/// through call.run (or call.runHere) and reads the structures back.
		/// </summary>
		private delegate void VerbBody(LocalHconn lhconn, byte[] qmName, byte[] rxpb, JmqiTls jmqiTls, VerbCall call);

		/// <summary>
		/// Where a verb's native call runs, and the connection entered for it (set only after enterCall
		/// succeeds, so that runVerb leaves only a call that was entered).
		/// </summary>
		private sealed class VerbCall
		{
			private readonly LocalMQ mq;
			private readonly Hconn hconn;
			private readonly LocalHconn lhconn;
			private readonly JmqiTls jmqiTls;
			/// <summary>
			/// Written only by runHere. It stays null on the worker-thread path and whenever
			/// enterCall throws, and in both cases runVerb makes no leaveCall.
			/// </summary>
			internal LocalHconn entered;

			internal VerbCall(LocalMQ mq, Hconn hconn, LocalHconn lhconn, JmqiTls jmqiTls)
			{
				this.mq = mq;
				this.hconn = hconn;
				this.lhconn = lhconn;
				this.jmqiTls = jmqiTls;
			}

			/// <summary>
			/// On the connection's worker thread through the task when the connection uses one (and
			/// this is not an asynchronous consume thread), else on this thread.
			/// </summary>
			internal void run(System.Func<JmqiRunnable> task, System.Action native)
			{
				// The task factory is invoked only on this branch, so a task object is built only
				// when it will run. The native action is invoked only on the other branch, so each
				// verb makes exactly one native call.
				if (this.mq.useWorkerThread && !this.jmqiTls.isAsyncConsumeThread(this.hconn))
				{
					// The task was given the same pCompCode and pReason holders that the body
					// reads once run returns, so its outcome arrives through them.
					this.lhconn.syncExec(task());
				}
				else
				{
					this.runHere(native);
				}
			}

			/// <summary>
			/// On this thread, inside enterCall/leaveCall when the adapter is RRS.
			/// </summary>
			internal void runHere(System.Action native)
			{
				if (this.mq.adapterIsRRS)
				{
					// enterCall comes first. If it throws, entered stays null and runVerb's
					// finally skips leaveCall.
					this.lhconn.enterCall();
					this.entered = this.lhconn;
				}
				native();
			}
		}

		/// <summary>
		/// The frame every verb shares: trace entry and exit, the connection with its queue manager
		/// name and RXPB bytes, and the outcome reported only through pCompCode and pReason (a
		/// JmqiException gives its codes, a missing native library 2 and 2298, anything else goes to
		/// castUnexpectedException; a leaveCall failure overwrites the codes of the call itself).
		/// </summary>
		private void runVerb(string fid, object[] args, Hconn hconn, Pint pCompCode, Pint pReason, VerbBody body)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.local.LocalMQ", fid, args);
			}
			// This thread's component TLS supplies both the RXPB buffer (LocalTls) and the JmqiTls
			// that holds lastException.
			LocalTls localTls = (LocalTls)this.sysenv.getComponentTls(this.jmqiCompId);
			JmqiTls jmqiTls = this.sysenv.getJmqiTls(localTls);
			VerbCall call = null;
			try
			{
				// These lookups run inside the try, so an exception from them goes through the
				// same catches. At that point call is still null, so no leaveCall follows.
				LocalHconn lhconn = this.getLocalHconn(hconn);
				byte[] qmName = lhconn.getQMNameBytes();
				byte[] rxpb = this.getRxpbBytes(lhconn, localTls, jmqiTls);
				call = new VerbCall(this, hconn, lhconn, jmqiTls);
				// An exception from the body, including one from the native call on this thread,
				// skips the body's remaining read-back and handle steps.
				body(lhconn, qmName, rxpb, jmqiTls, call);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", fid, ex, 1);
				}
				// Only this path stores lastException; the link-error and unexpected-exception
				// paths leave it as it was.
				jmqiTls.lastException = ex;
				pCompCode.x = ex.getCompCode();
				pReason.x = ex.getReason();
			}
			catch (UnsatisfiedLinkError ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", fid, ex, 2);
				}
				// The native library is missing or lacks this call.
				pCompCode.x = com.ibm.mq.constants.MQConstants.MQCC_FAILED;
				pReason.x = 2298;
			}
			catch (System.Exception ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", fid, ex, 3);
				}
				// Any other exception, caught after the two specific types, is handed to
				// castUnexpectedException with fid and 1.
				this.castUnexpectedException(fid, 1, ex);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", fid);
				}
				// Leaves only a call that runHere entered. The finally runs after the catches, so
				// a failing leaveCall replaces whatever codes the call or a catch set.
				if (call != null && call.entered != null)
				{
					try
					{
						call.entered.leaveCall();
					}
					catch (JmqiException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.jmqi.local.LocalMQ", fid, ex, 4);
						}
						jmqiTls.lastException = ex;
						pCompCode.x = ex.getCompCode();
						pReason.x = ex.getReason();
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.local.LocalMQ", fid);
			}
		}

		public override void MQOPEN(Hconn hconn, MQOD pObjDesc, int options, Phobj pHobj, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQOPEN(Hconn,MQOD,int,Phobj,Pint,Pint)", new object[] { hconn, pObjDesc, options, pHobj, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// The new handle is tied to lhconn before the call, so both the task and the
				// native call get a handle that already belongs to this connection.
				LocalHobj lhobj = new LocalHobj(this.env);
				lhobj.setHconn(lhconn);
				byte[] odBuf = this.writeStructure(pObjDesc, jmqiTls);
				call.run(() => new MqOpenRunnable(this, this.env, lhconn, qmName, rxpb, odBuf, options, lhobj, pCompCode, pReason, jmqiTls),
					() => Native.MQOPEN(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, odBuf, options, lhobj, pCompCode, pReason));
				// The object descriptor is read back whether or not the open failed; only the
				// handle depends on the completion code.
				this.readStructure(pObjDesc, odBuf, jmqiTls);
				// The handle reaches the caller only when the open did not fail.
				if (pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED)
				{
					// A warning is not MQCC_FAILED, so a warned open still hands the handle over.
					lhobj.setHobj(pHobj);
				}
			});
		}


		public override void MQCLOSE(Hconn hconn, Phobj pHobj, int options, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQCLOSE(Hconn,Phobj,int,Pint,Pint)", new object[] { hconn, pHobj, options, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// The handle is looked up from the caller's Phobj, and that same LocalHobj takes
				// the value the close leaves.
				LocalHobj lhobj = LocalHobj.getLocalHobj(this.env, pHobj.getHobj());
				call.run(() => new CloseRunnable(this, this.env, lhconn, qmName, rxpb, lhobj, options, pCompCode, pReason, jmqiTls),
					() => Native.MQCLOSE(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, lhobj, options, pCompCode, pReason));
				// The native call sets the handle's value (-1 once closed), which setHobj maps back to the
				// caller's unusable or none handle.
				if (pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED)
				{
					lhobj.setHobj(pHobj);
				}
			});
		}


		public override void MQGET(Hconn hconn, Hobj hobj, MQMD pMsgDesc, MQGMO pGetMsgOpts, int bufferLength, java.nio.ByteBuffer buffer, Pint pDataLength, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQGET(Hconn,Hobj,MQMD,MQGMO,int,ByteBuffer,Pint,Pint,Pint)", new object[] { hconn, hobj, pMsgDesc, pGetMsgOpts, bufferLength, buffer, pDataLength, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				LocalHobj lhobj = LocalHobj.getLocalHobj(this.env, hobj);
				byte[] mdBuf = this.writeStructure(pMsgDesc, jmqiTls);
				byte[] gmoBuf = this.writeStructure(pGetMsgOpts, jmqiTls);
				// The message lands directly in the caller's buffer array. The call is given
				// bufferLength rather than the array's own length, and pDataLength receives the
				// data length.
				byte[] data = LocalMQ.outputBytes(buffer);
				call.run(() => new MqGetTask(this, this.env, lhconn, qmName, rxpb, lhobj, mdBuf, gmoBuf, bufferLength, data, pDataLength, pCompCode, pReason, jmqiTls),
					() => Native.MQGET(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, lhobj.getValue(), mdBuf, gmoBuf, bufferLength, data, pDataLength, pCompCode, pReason));
				this.readStructure(pMsgDesc, mdBuf, jmqiTls);
				this.readStructure(pGetMsgOpts, gmoBuf, jmqiTls);
			});
		}


		public override void MQPUT(Hconn hconn, Hobj hobj, MQMD pMsgDesc, MQPMO pPutMsgOpts, int bufferLength, java.nio.ByteBuffer buffer, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQPUT(Hconn,Hobj,MQMD,MQPMO,int,ByteBuffer,Pint,Pint)", new object[] { hconn, hobj, pMsgDesc, pPutMsgOpts, bufferLength, buffer, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				LocalHobj lhobj = LocalHobj.getLocalHobj(this.env, hobj);
				byte[] mdBuf = this.writeStructure(pMsgDesc, jmqiTls);
				byte[] pmoBuf = this.writeStructure(pPutMsgOpts, jmqiTls);
				// For a heap buffer the whole backing array goes to the call, together with
				// bufferLength.
				byte[] data = LocalMQ.inputBytes(buffer, bufferLength);
				call.run(() => new MqPutRunnable(this, this.env, lhconn, qmName, rxpb, lhobj, mdBuf, pmoBuf, bufferLength, data, pCompCode, pReason, jmqiTls),
					() => Native.MQPUT(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, lhobj.getValue(), mdBuf, pmoBuf, bufferLength, data, pCompCode, pReason));
				this.readStructure(pMsgDesc, mdBuf, jmqiTls);
				this.readStructure(pPutMsgOpts, pmoBuf, jmqiTls);
			});
		}


		public override void MQPUT1(Hconn hconn, MQOD pObjDesc, MQMD pMsgDesc, MQPMO pPutMsgOpts, int bufferLength, java.nio.ByteBuffer buffer, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQPUT1(Hconn,MQOD,MQMD,MQPMO,int,ByteBuffer,Pint,Pint)", new object[] { hconn, pObjDesc, pMsgDesc, pPutMsgOpts, bufferLength, buffer, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// There is no handle lookup: the object is named by the descriptor. All three
				// structures are written before the call and read back after it.
				byte[] odBuf = this.writeStructure(pObjDesc, jmqiTls);
				byte[] mdBuf = this.writeStructure(pMsgDesc, jmqiTls);
				byte[] pmoBuf = this.writeStructure(pPutMsgOpts, jmqiTls);
				byte[] data = LocalMQ.inputBytes(buffer, bufferLength);
				call.run(() => new Mqput1Runnable(this, this.env, lhconn, qmName, rxpb, odBuf, mdBuf, pmoBuf, bufferLength, data, pCompCode, pReason, jmqiTls),
					() => Native.MQPUT1(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, odBuf, mdBuf, pmoBuf, bufferLength, data, pCompCode, pReason));
				this.readStructure(pObjDesc, odBuf, jmqiTls);
				this.readStructure(pMsgDesc, mdBuf, jmqiTls);
				this.readStructure(pPutMsgOpts, pmoBuf, jmqiTls);
			});
		}


		public override void MQINQ(Hconn hconn, Hobj hobj, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQINQ(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)", new object[] { hconn, hobj, selectorCount, selectors, intAttrCount, intAttrs, charAttrLength, charAttrs, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				LocalHobj lhobj = LocalHobj.getLocalHobj(this.env, hobj);
				// Selectors and integer attributes each travel as count*4 bytes. For example,
				// selectorCount 2 and intAttrCount 1 give 8 and 4 bytes. The character attribute
				// array is passed as it is, so the call writes into the caller's array.
				byte[] selectorBuf = this.writeIntegers(selectors, selectorCount);
				byte[] intAttrBuf = this.writeIntegers(intAttrs, intAttrCount);
				call.run(() => new MqInquireTask(this, this.env, lhconn, qmName, rxpb, lhobj, selectorCount, selectorBuf, intAttrCount, intAttrBuf, charAttrLength, charAttrs, pCompCode, pReason, jmqiTls),
					() => Native.MQINQ(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, lhobj.getValue(), selectorCount, selectorBuf, intAttrCount, intAttrBuf, charAttrLength, charAttrs, pCompCode, pReason));
				// Only the integer attributes are copied back; the selectors are left as given.
				this.readIntegers(intAttrBuf, intAttrs, intAttrCount);
			});
		}


		public override void MQSET(Hconn hconn, Hobj hobj, int selectorCount, int[] selectors, int intAttrCount, int[] intAttrs, int charAttrLength, byte[] charAttrs, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQSET(Hconn,Hobj,int,int [ ],int,int [ ],int,byte [ ],Pint,Pint)", new object[] { hconn, hobj, selectorCount, selectors, intAttrCount, intAttrs, charAttrLength, charAttrs, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				LocalHobj lhobj = LocalHobj.getLocalHobj(this.env, hobj);
				// Packed the same way as in MQINQ, but nothing is copied back into intAttrs after
				// the call, and charAttrs is passed as given.
				byte[] selectorBuf = this.writeIntegers(selectors, selectorCount);
				byte[] intAttrBuf = this.writeIntegers(intAttrs, intAttrCount);
				call.run(() => new MqsetRunnable(this, this.env, lhconn, qmName, rxpb, lhobj, selectorCount, selectorBuf, intAttrCount, intAttrBuf, charAttrLength, charAttrs, pCompCode, pReason, jmqiTls),
					() => Native.MQSET(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, lhobj.getValue(), selectorCount, selectorBuf, intAttrCount, intAttrBuf, charAttrLength, charAttrs, pCompCode, pReason));
			});
		}


		public override void MQCMIT(Hconn hconn, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQCMIT(Hconn,Pint,Pint)", new object[] { hconn, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// There are no structures here: the outcome is only the codes the native call or
				// the task leaves in pCompCode and pReason.
				call.run(() => new CommitRunnable(this, this.env, lhconn, qmName, rxpb, pCompCode, pReason, jmqiTls),
					() => Native.MQCMIT(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, pCompCode, pReason));
			});
		}


		public override void MQBACK(Hconn hconn, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQBACK(Hconn,Pint,Pint)", new object[] { hconn, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				call.run(() => new BackoutRunnable(this, this.env, lhconn, qmName, rxpb, pCompCode, pReason, jmqiTls),
					() => Native.MQBACK(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, pCompCode, pReason));
			});
		}


		public override void MQBEGIN(Hconn hconn, MQBO pBeginOptions, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQBEGIN(Hconn,MQBO,Pint,Pint)", new object[] { hconn, pBeginOptions, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// boBuf is null when pBeginOptions is null, and then readStructure reads nothing
				// back.
				byte[] boBuf = this.writeStructure(pBeginOptions, jmqiTls);
				call.run(() => new MqBeginTask(this, this.env, lhconn, qmName, rxpb, boBuf, pCompCode, pReason, jmqiTls),
					() => Native.MQBEGIN(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, boBuf, pCompCode, pReason));
				this.readStructure(pBeginOptions, boBuf, jmqiTls);
			});
		}


		public override void MQSTAT(Hconn hconn, int type, MQSTS pStatus, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQSTAT(Hconn,int,MQSTS,Pint,Pint)", new object[] { hconn, type, pStatus, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// pStatus is written out before the call and read back after it, so it serves as
				// both input and output.
				byte[] stsBuf = this.writeStructure(pStatus, jmqiTls);
				call.run(() => new MqstatRunnable(this, this.env, lhconn, qmName, rxpb, type, stsBuf, pCompCode, pReason, jmqiTls),
					() => Native.MQSTAT(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, type, stsBuf, pCompCode, pReason));
				this.readStructure(pStatus, stsBuf, jmqiTls);
			});
		}


		public override void MQSUB(Hconn hconn, MQSD pSubDesc, Phobj pHobj, Phobj pHsub, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQSUB(Hconn,MQSD,Phobj,Phobj,Pint,Pint)", new object[] { hconn, pSubDesc, pHobj, pHsub, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// The object handle may name a queue the caller opened already; the subscription handle is
				// always new.
				LocalHobj lhobj = LocalHobj.getLocalHobj(this.env, pHobj.getHobj());
				// setHconn is applied to the looked-up handle too, tying an existing or empty
				// handle to this connection before the call.
				lhobj.setHconn(lhconn);
				LocalHobj lhsub = new LocalHobj(this.env);
				lhsub.setHconn(lhconn);
				byte[] sdBuf = this.writeStructure(pSubDesc, jmqiTls);
				call.run(() => new MqsubRunnable(this, this.env, lhconn, qmName, rxpb, sdBuf, lhobj, lhsub, pCompCode, pReason, jmqiTls),
					() => Native.MQSUB(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, sdBuf, lhobj, lhsub, pCompCode, pReason));
				this.readStructure(pSubDesc, sdBuf, jmqiTls);
				// Both handles are handed over together, and neither is handed over on failure.
				if (pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED)
				{
					lhobj.setHobj(pHobj);
					lhsub.setHobj(pHsub);
				}
			});
		}


		public override void MQSUBRQ(Hconn hconn, Hobj hsub, int action, MQSRO pSubRqOpts, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQSUBRQ(Hconn,Hobj,int,MQSRO,Pint,Pint)", new object[] { hconn, hsub, action, pSubRqOpts, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// The subscription handle comes from hsub, and the request options are read back
				// after the call whatever its outcome.
				LocalHobj lhsub = LocalHobj.getLocalHobj(this.env, hsub);
				byte[] sroBuf = this.writeStructure(pSubRqOpts, jmqiTls);
				call.run(() => new SubscribeRunnable(this, this.env, lhconn, qmName, rxpb, lhsub, action, sroBuf, pCompCode, pReason),
					() => Native.MQSUBRQ(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, lhsub, action, sroBuf, pCompCode, pReason));
				this.readStructure(pSubRqOpts, sroBuf, jmqiTls);
			});
		}


		public override void MQCRTMH(Hconn hconn, MQCMHO pCrtMsgHOpts, Phmsg pHmsg, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQCRTMH(Hconn,MQCMHO,Phmsg,Pint,Pint)", new object[] { hconn, pCrtMsgHOpts, pHmsg, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				byte[] cmhoBuf = this.writeStructure(pCrtMsgHOpts, jmqiTls);
				// The native call stores the new handle's value in this object.
				HmsgImpl hmsg = new HmsgImpl(this.env, 0L);
				call.run(() => new CreateMessageHandleTask(this, this.env, lhconn, qmName, rxpb, cmhoBuf, hmsg, pCompCode, pReason, jmqiTls),
					() => Native.MQCRTMH(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, cmhoBuf, hmsg, pCompCode, pReason));
				if (pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED)
				{
					// On failure the HmsgImpl made here is dropped, and pHmsg keeps what it held.
					pHmsg.setHmsg(hmsg);
				}
			});
		}


		public override void MQDLTMH(Hconn hconn, Phmsg pHmsg, MQDMHO pDltMsgHOpts, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQDLTMH(Hconn,Phmsg,MQDMHO,Pint,Pint)", new object[] { hconn, pHmsg, pDltMsgHOpts, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// The handle object itself goes to the call, which can update it; setHmsg then
				// stores that same object back in pHmsg.
				Hmsg hmsg = pHmsg.getHmsg();
				byte[] dmhoBuf = this.writeStructure(pDltMsgHOpts, jmqiTls);
				call.run(() => new DeleteMessageHandleTask(this, this.env, lhconn, qmName, rxpb, hmsg, dmhoBuf, pCompCode, pReason, jmqiTls),
					() => Native.MQDLTMH(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, hmsg, dmhoBuf, pCompCode, pReason));
				if (pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED)
				{
					pHmsg.setHmsg(hmsg);
				}
			});
		}


		public override void MQSETMP(Hconn hconn, Hmsg hmsg, MQSMPO pSetPropOpts, MQCHARV pName, PropertyDescriptor pPropDesc, int type, int valueLength, java.nio.ByteBuffer value, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQSETMP(Hconn,Hmsg,MQSMPO,MQCHARV,PropertyDescriptor,int,int,ByteBuffer,Pint,Pint)", new object[] { hconn, hmsg, pSetPropOpts, pName, pPropDesc, type, valueLength, value, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				byte[] smpoBuf = this.writeStructure(pSetPropOpts, jmqiTls);
				// The property name is written as a stand-alone MQCHARV and is not read back. The
				// value is passed as in MQPUT: a heap buffer's whole array together with
				// valueLength.
				byte[] nameBuf = this.writeCharv(pName);
				byte[] pdBuf = this.writeStructure(pPropDesc, jmqiTls);
				byte[] data = LocalMQ.inputBytes(value, valueLength);
				// hmsg.getLongHandle runs inside each lambda, when the task is built or when the
				// native call is made.
				call.run(() => new SetMpRunnable(this, this.env, lhconn, qmName, rxpb, hmsg.getLongHandle(), smpoBuf, nameBuf, pdBuf, type, valueLength, data, pCompCode, pReason, jmqiTls),
					() => Native.MQSETMP(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, hmsg.getLongHandle(), smpoBuf, nameBuf, pdBuf, type, valueLength, data, pCompCode, pReason));
				this.readStructure(pSetPropOpts, smpoBuf, jmqiTls);
				this.readStructure(pPropDesc, pdBuf, jmqiTls);
			});
		}


		public override void MQINQMP(Hconn hconn, Hmsg hmsg, MQIMPO pInqPropOpts, MQCHARV pName, PropertyDescriptor pPropDesc, Pint pType, int valueLength, java.nio.ByteBuffer value, Pint pDataLength, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQINQMP(Hconn,Hmsg,MQIMPO,MQCHARV,PropertyDescriptor,Pint,int,ByteBuffer,Pint,Pint,Pint)", new object[] { hconn, hmsg, pInqPropOpts, pName, pPropDesc, pType, valueLength, value, pDataLength, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				byte[] impoBuf = this.writeStructure(pInqPropOpts, jmqiTls);
				byte[] nameBuf = this.writeCharv(pName);
				byte[] pdBuf = this.writeStructure(pPropDesc, jmqiTls);
				// The value is written into the caller's buffer array, the type through pType and
				// the length through pDataLength. In this native call pDataLength comes after
				// pReason.
				byte[] data = LocalMQ.outputBytes(value);
				call.run(() => new InquireMpRunnable(this, this.env, lhconn, qmName, rxpb, hmsg.getLongHandle(), impoBuf, nameBuf, pdBuf, pType, valueLength, data, pCompCode, pReason, pDataLength, jmqiTls),
					() => Native.MQINQMP(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, hmsg.getLongHandle(), impoBuf, nameBuf, pdBuf, pType, valueLength, data, pCompCode, pReason, pDataLength));
				this.readStructure(pInqPropOpts, impoBuf, jmqiTls);
				this.readStructure(pPropDesc, pdBuf, jmqiTls);
			});
		}


		public override void MQDLTMP(Hconn hconn, Hmsg hmsg, MQDMPO pDltPropOpts, MQCHARV pName, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQDLTMP(Hconn,Hmsg,MQDMPO,MQCHARV,Pint,Pint)", new object[] { hconn, hmsg, pDltPropOpts, pName, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				byte[] dmpoBuf = this.writeStructure(pDltPropOpts, jmqiTls);
				// Only the options are read back; the name buffer is not.
				byte[] nameBuf = this.writeCharv(pName);
				call.run(() => new DeleteTempDynamicQueueRunnable(this, this.env, lhconn, qmName, rxpb, hmsg.getLongHandle(), dmpoBuf, nameBuf, pCompCode, pReason, jmqiTls),
					() => Native.MQDLTMP(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, hmsg.getLongHandle(), dmpoBuf, nameBuf, pCompCode, pReason));
				this.readStructure(pDltPropOpts, dmpoBuf, jmqiTls);
			});
		}


		public override void MQMHBUF(Hconn hconn, Hmsg hmsg, MQMHBO pMsgHBufOpts, MQCHARV pName, MQMD pMsgDesc, int bufferLength, java.nio.ByteBuffer buffer, Pint pDataLength, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQMHBUF(Hconn,Hmsg,MQMHBO,MQCHARV,MQMD,int,ByteBuffer,Pint,Pint,Pint)", new object[] { hconn, hmsg, pMsgHBufOpts, pName, pMsgDesc, bufferLength, buffer, pDataLength, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				byte[] mhboBuf = this.writeStructure(pMsgHBufOpts, jmqiTls);
				byte[] nameBuf = this.writeCharv(pName);
				byte[] mdBuf = this.writeStructure(pMsgDesc, jmqiTls);
				// The call writes its output into the caller's buffer array, and the options and
				// message descriptor are read back afterwards.
				byte[] data = LocalMQ.outputBytes(buffer);
				call.run(() => new MessageHandleBufferRunnable(this, this.env, lhconn, qmName, rxpb, hmsg.getLongHandle(), mhboBuf, nameBuf, mdBuf, bufferLength, data, pDataLength, pCompCode, pReason, jmqiTls),
					() => Native.MQMHBUF(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, hmsg.getLongHandle(), mhboBuf, nameBuf, mdBuf, bufferLength, data, pDataLength, pCompCode, pReason));
				this.readStructure(pMsgHBufOpts, mhboBuf, jmqiTls);
				this.readStructure(pMsgDesc, mdBuf, jmqiTls);
			});
		}


		public override void MQBUFMH(Hconn hconn, Hmsg hmsg, MQBMHO pBufMsgHOpts, MQMD pMsgDesc, int bufferLength, java.nio.ByteBuffer buffer, Pint pDataLength, Pint pCompCode, Pint pReason)
		{
			this.runVerb("MQBUFMH(Hconn,Hmsg,MQBMHO,MQMD,int,ByteBuffer,Pint,Pint,Pint)", new object[] { hconn, hmsg, pBufMsgHOpts, pMsgDesc, bufferLength, buffer, pDataLength, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				byte[] bmhoBuf = this.writeStructure(pBufMsgHOpts, jmqiTls);
				byte[] mdBuf = this.writeStructure(pMsgDesc, jmqiTls);
				// As in MQMHBUF, the output goes into the caller's buffer array and both
				// structures are read back after the call.
				byte[] data = LocalMQ.outputBytes(buffer);
				call.run(() => new BufferMessageHandleTask(this, this.env, lhconn, qmName, rxpb, hmsg.getLongHandle(), bmhoBuf, mdBuf, bufferLength, data, pDataLength, pCompCode, pReason, jmqiTls),
					() => Native.MQBUFMH(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, hmsg.getLongHandle(), bmhoBuf, mdBuf, bufferLength, data, pDataLength, pCompCode, pReason));
				this.readStructure(pBufMsgHOpts, bmhoBuf, jmqiTls);
				this.readStructure(pMsgDesc, mdBuf, jmqiTls);
			});
		}


		public override void jmqiPut(Hconn hconn, Hobj hobj, MQMD pMsgDesc, MQPMO pPutMsgOpts, java.nio.ByteBuffer[] buffers, Pint pCompCode, Pint pReason)
		{
			this.runVerb("jmqiPut(Hconn,Hobj,MQMD,MQPMO,ByteBuffer [ ],Pint,Pint)", new object[] { hconn, hobj, pMsgDesc, pPutMsgOpts, buffers, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				LocalHobj lhobj = LocalHobj.getLocalHobj(this.env, hobj);
				byte[] mdBuf = this.writeStructure(pMsgDesc, jmqiTls);
				byte[] pmoBuf = this.writeStructure(pPutMsgOpts, jmqiTls);
				// Each ByteBuffer becomes an array, an offset and a length. Example: two buffers
				// with 10 and 4 bytes remaining give bufferCount 2 and lengths {10, 4}.
				int bufferCount = LocalMQ.gatherBuffers(buffers, out byte[][] arrays, out int[] offsets, out int[] lengths);
				// The native form takes neither the queue manager name nor the RXPB, while the
				// task is given both.
				call.run(() => new PutRunnable(this, this.env, lhconn, qmName, rxpb, lhobj, mdBuf, pmoBuf, bufferCount, arrays, offsets, lengths, pCompCode, pReason, jmqiTls),
					() => Native.jmqiPut(LocalMQ.traceNative(this), lhconn.getValue(), lhobj.getValue(), mdBuf, pmoBuf, bufferCount, arrays, offsets, lengths, pCompCode, pReason));
				this.readStructure(pMsgDesc, mdBuf, jmqiTls);
				this.readStructure(pPutMsgOpts, pmoBuf, jmqiTls);
			});
		}


		public override void jmqiPut1(Hconn hconn, MQOD pObjDesc, MQMD pMsgDesc, MQPMO pPutMsgOpts, java.nio.ByteBuffer[] buffers, Pint pCompCode, Pint pReason)
		{
			this.runVerb("jmqiPut1(Hconn,MQOD,MQMD,MQPMO,ByteBuffer [ ],Pint,Pint)", new object[] { hconn, pObjDesc, pMsgDesc, pPutMsgOpts, buffers, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				byte[] odBuf = this.writeStructure(pObjDesc, jmqiTls);
				byte[] mdBuf = this.writeStructure(pMsgDesc, jmqiTls);
				byte[] pmoBuf = this.writeStructure(pPutMsgOpts, jmqiTls);
				// Gathered as in jmqiPut. Again the native form gets neither qmName nor rxpb, and
				// the object is named by the descriptor.
				int bufferCount = LocalMQ.gatherBuffers(buffers, out byte[][] arrays, out int[] offsets, out int[] lengths);
				call.run(() => new PutOneRunnable(this, this.env, lhconn, qmName, rxpb, odBuf, mdBuf, pmoBuf, bufferCount, arrays, offsets, lengths, pCompCode, pReason, jmqiTls),
					() => Native.jmqiPut1(LocalMQ.traceNative(this), lhconn.getValue(), odBuf, mdBuf, pmoBuf, bufferCount, arrays, offsets, lengths, pCompCode, pReason));
				this.readStructure(pObjDesc, odBuf, jmqiTls);
				this.readStructure(pMsgDesc, mdBuf, jmqiTls);
				this.readStructure(pPutMsgOpts, pmoBuf, jmqiTls);
			});
		}


		public override void lpiSPIInquireNamedSubscribers(Hconn hconn, byte[] callOptions, int subNameLength, byte[] subName, int bufferLength, byte[] buffer, Pint pReturnedLength, Pint pSubscriberCount, Pint pCompCode, Pint pReason)
		{
			this.runVerb("lpiSPIInquireNamedSubscribers(Hconn,byte [ ],int,byte [ ],int,byte [ ],Pint,Pint,Pint,Pint)", new object[] { hconn, callOptions, subNameLength, subName, bufferLength, buffer, pReturnedLength, pSubscriberCount, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// The name is passed as exactly subNameLength bytes.
				byte[] nameBytes = subName;
				// Example: a 10-byte subName with subNameLength 6 sends its first 6 bytes; with
				// subNameLength 12 it sends all 10 bytes followed by 2 zero bytes. A null subName,
				// or one already of the right length, is passed as it is.
				if (subName != null && subName.Length != subNameLength)
				{
					nameBytes = new byte[subNameLength];
					global::System.Array.Copy(subName, 0, nameBytes, 0, global::System.Math.Min(subNameLength, subName.Length));
				}
				// The result buffer is the caller's own array, passed with bufferLength.
				// pReturnedLength and pSubscriberCount go to the call with it.
				call.run(() => new InquireNamedSubscribersRunnable(this, this.env, lhconn, qmName, rxpb, callOptions, nameBytes, bufferLength, buffer, pReturnedLength, pSubscriberCount, pCompCode, pReason),
					() => Native.lpiSPIInquireNamedSubscribers(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, callOptions, nameBytes, bufferLength, buffer, pReturnedLength, pSubscriberCount, pCompCode, pReason));
			});
		}


		public override void spiActivateMessage(Hconn hconn, SpiActivate pActivate, Pint pCompCode, Pint pReason)
		{
			this.runVerb("spiActivateMessage(Hconn,SpiActivate,Pint,Pint)", new object[] { hconn, pActivate, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				byte[] activateBuf = this.writeStructure(pActivate, jmqiTls);
				// This call has no worker-thread form: it always runs on the calling thread.
				call.runHere(() => Native.spiActivateMessage(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, activateBuf, pCompCode, pReason));
				// The activation structure is read back after the call whatever its completion
				// code. On the RRS adapter runHere entered the connection, so runVerb's finally
				// leaves it.
				this.readStructure(pActivate, activateBuf, jmqiTls);
			});
		}


		public override void spiGet(Hconn hconn, Hobj hobj, MQMD pMsgDesc, MQGMO pGetMsgOpts, SpiGetOptions pSpiGetOpts, int bufferLength, java.nio.ByteBuffer buffer, Pint pDataLength, Pint pCompCode, Pint pReason)
		{
			this.runVerb("spiGet(Hconn,Hobj,MQMD,MQGMO,SpiGetOptions,int,ByteBuffer,Pint,Pint,Pint)", new object[] { hconn, hobj, pMsgDesc, pGetMsgOpts, pSpiGetOpts, bufferLength, buffer, pDataLength, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				LocalHobj lhobj = LocalHobj.getLocalHobj(this.env, hobj);
				byte[] mdBuf = this.writeStructure(pMsgDesc, jmqiTls);
				byte[] gmoBuf = this.writeStructure(pGetMsgOpts, jmqiTls);
				// The SPI get options are a third structure, written and read back like the
				// descriptor and the get options.
				byte[] spiGetBuf = this.writeStructure(pSpiGetOpts, jmqiTls);
				byte[] data = LocalMQ.outputBytes(buffer);
				call.run(() => new GetRunnable(this, this.env, lhconn, qmName, rxpb, lhobj, mdBuf, gmoBuf, spiGetBuf, bufferLength, data, pDataLength, pCompCode, pReason, jmqiTls),
					() => Native.spiGet(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, lhobj.getValue(), mdBuf, gmoBuf, spiGetBuf, bufferLength, data, pDataLength, pCompCode, pReason));
				this.readStructure(pMsgDesc, mdBuf, jmqiTls);
				this.readStructure(pGetMsgOpts, gmoBuf, jmqiTls);
				this.readStructure(pSpiGetOpts, spiGetBuf, jmqiTls);
			});
		}


		public override void spiOpen(Hconn hconn, MQOD pObjDesc, SpiOpenOptions pSpiOpenOpts, Phobj pHobj, Pint pCompCode, Pint pReason)
		{
			this.runVerb("spiOpen(Hconn,MQOD,SpiOpenOptions,Phobj,Pint,Pint)", new object[] { hconn, pObjDesc, pSpiOpenOpts, pHobj, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// As in MQOPEN, a new handle tied to this connection is filled by the call and
				// handed to pHobj only when the open did not fail.
				LocalHobj lhobj = new LocalHobj(this.env);
				lhobj.setHconn(lhconn);
				byte[] odBuf = this.writeStructure(pObjDesc, jmqiTls);
				byte[] spiOpenBuf = this.writeStructure(pSpiOpenOpts, jmqiTls);
				call.run(() => new SpiOpenRunnable(this, this.env, lhconn, qmName, rxpb, odBuf, spiOpenBuf, lhobj, pCompCode, pReason, jmqiTls),
					() => Native.spiOpen(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, odBuf, spiOpenBuf, lhobj, pCompCode, pReason));
				this.readStructure(pObjDesc, odBuf, jmqiTls);
				this.readStructure(pSpiOpenOpts, spiOpenBuf, jmqiTls);
				if (pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED)
				{
					lhobj.setHobj(pHobj);
				}
			});
		}


		public override void spiPut(Hconn hconn, Hobj hobj, MQMD pMsgDesc, MQPMO pPutMsgOpts, SpiPutOptions pSpiPutOpts, int bufferLength, java.nio.ByteBuffer buffer, Pint pCompCode, Pint pReason)
		{
			this.runVerb("spiPut(Hconn,Hobj,MQMD,MQPMO,SpiPutOptions,int,ByteBuffer,Pint,Pint)", new object[] { hconn, hobj, pMsgDesc, pPutMsgOpts, pSpiPutOpts, bufferLength, buffer, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				LocalHobj lhobj = LocalHobj.getLocalHobj(this.env, hobj);
				byte[] mdBuf = this.writeStructure(pMsgDesc, jmqiTls);
				byte[] pmoBuf = this.writeStructure(pPutMsgOpts, jmqiTls);
				byte[] spiPutBuf = this.writeStructure(pSpiPutOpts, jmqiTls);
				// runHere enters the connection only on the RRS adapter; on other adapters the
				// native call runs with no enterCall.
				byte[] data = LocalMQ.inputBytes(buffer, bufferLength);
				// This call has no worker-thread form: it always runs on the calling thread.
				call.runHere(() => Native.spiPut(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, lhobj.getValue(), mdBuf, pmoBuf, spiPutBuf, bufferLength, data, pCompCode, pReason));
				this.readStructure(pMsgDesc, mdBuf, jmqiTls);
				this.readStructure(pPutMsgOpts, pmoBuf, jmqiTls);
				this.readStructure(pSpiPutOpts, spiPutBuf, jmqiTls);
			});
		}


		public override void spiSubscribe(Hconn hconn, LpiSD pLpiSD, MQSD pSubDesc, Phobj pHobj, Phobj pHsub, Pint pCompCode, Pint pReason)
		{
			this.runVerb("spiSubscribe(Hconn,LpiSD,MQSD,Phobj,Phobj,Pint,Pint)", new object[] { hconn, pLpiSD, pSubDesc, pHobj, pHsub, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				LocalHobj lhobj = LocalHobj.getLocalHobj(this.env, pHobj.getHobj());
				lhobj.setHconn(lhconn);
				LocalHobj lhsub = new LocalHobj(this.env);
				lhsub.setHconn(lhconn);
				// lpiSdBuf stays null when pLpiSD is null, and then readStructure reads nothing
				// back.
				byte[] lpiSdBuf = null;
				if (pLpiSD != null)
				{
					// Written in its bindings-mode layout, as this is the local transport.
					lpiSdBuf = new byte[pLpiSD.getRequiredBufferSize(LocalMQ.ptrSize, LocalMQ.nativeCp)];
					pLpiSD.writeToBuffer(lpiSdBuf, 0, LocalMQ.ptrSize, LocalMQ.swap, LocalMQ.nativeCp, jmqiTls, true);
				}
				byte[] sdBuf = this.writeStructure(pSubDesc, jmqiTls);
				// Unlike the other native calls here, lpiSpiSubscribe takes both descriptor
				// buffers before rxpb, and rxpb before qmName.
				call.run(() => new SubscribeTask(this, this.env, lhconn, qmName, rxpb, lpiSdBuf, sdBuf, lhobj, lhsub, pCompCode, pReason, jmqiTls),
					() => Native.lpiSpiSubscribe(LocalMQ.traceNative(this), lhconn.getValue(), lpiSdBuf, sdBuf, rxpb, qmName, lhobj, lhsub, pCompCode, pReason));
				this.readStructure(pLpiSD, lpiSdBuf, jmqiTls);
				this.readStructure(pSubDesc, sdBuf, jmqiTls);
				if (pCompCode.x != com.ibm.mq.constants.MQConstants.MQCC_FAILED)
				{
					lhobj.setHobj(pHobj);
					lhsub.setHobj(pHsub);
				}
			});
		}


		public override void spiUnsubscribe(Hconn hconn, LpiUSD pUnsubDesc, Pint pCompCode, Pint pReason)
		{
			this.runVerb("spiUnsubscribe(Hconn,LpiUSD,Pint,Pint)", new object[] { hconn, pUnsubDesc, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// The unsubscribe descriptor is read back after the call whatever its completion
				// code.
				byte[] usdBuf = this.writeStructure(pUnsubDesc, jmqiTls);
				call.run(() => new UnsubscribeRunnable(this, this.env, lhconn, qmName, rxpb, usdBuf, pCompCode, pReason, jmqiTls),
					() => Native.lpiSpiUnsubscribe(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, usdBuf, pCompCode, pReason));
				this.readStructure(pUnsubDesc, usdBuf, jmqiTls);
			});
		}


		public override void spiSyncPoint(Hconn hconn, SpiSyncPointOptions pSyncPointOpts, Pint pCompCode, Pint pReason)
		{
			this.runVerb("spiSyncPoint(Hconn,SpiSyncPointOptions,Pint,Pint)", new object[] { hconn, pSyncPointOpts, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// The sync point options are both input and output: written before the call and
				// read back after it.
				byte[] optsBuf = this.writeStructure(pSyncPointOpts, jmqiTls);
				call.run(() => new SyncPointRunnable(this, this.env, lhconn, qmName, rxpb, optsBuf, pCompCode, pReason, jmqiTls),
					() => Native.spiSyncPoint(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, optsBuf, pCompCode, pReason));
				this.readStructure(pSyncPointOpts, optsBuf, jmqiTls);
			});
		}


		public virtual void spiNotify(Hconn hconn, int options, LpiNotifyDetails pNotifyDetails, Pint pCompCode, Pint pReason)
		{
			this.runVerb("spiNotify(Hconn,int,LpiNotifyDetails,Pint,Pint)", new object[] { hconn, options, pNotifyDetails, pCompCode, pReason }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				// Declared virtual rather than override, this verb still goes through runVerb with
				// the same write, call and read-back steps as the others.
				byte[] detailsBuf = this.writeStructure(pNotifyDetails, jmqiTls);
				call.run(() => new SpiNotifyRunnable(this, this.env, lhconn, qmName, rxpb, options, detailsBuf, pCompCode, pReason, jmqiTls),
					() => Native.spiNotify(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, options, detailsBuf, pCompCode, pReason));
				this.readStructure(pNotifyDetails, detailsBuf, jmqiTls);
			});
		}


		public virtual void vpiConvertData(Hconn hconn, int encoding, int ccsid, int options, bool callExitOnLenErr, MQMD pMsgDesc, java.nio.ByteBuffer buffer, Pint pDataLength, int availableLength, int bufferLength, Pint pCompCode, Pint pReason, Pint pReturnedLength)
		{
			this.runVerb("vpiConvertData(Hconn,int,int,int,boolean,MQMD,ByteBuffer,Pint,int,int,Pint,Pint,Pint)", new object[] { hconn, encoding, ccsid, options, callExitOnLenErr, pMsgDesc, buffer, pDataLength, availableLength, bufferLength, pCompCode, pReason, pReturnedLength }, hconn, pCompCode, pReason, (lhconn, qmName, rxpb, jmqiTls, call) =>
			{
				byte[] mdBuf = this.writeStructure(pMsgDesc, jmqiTls);
				// The data is converted in place in the caller's buffer.
				byte[] data = LocalMQ.outputBytes(buffer);
				call.run(() => new VpiConvertDataRunnable(this, this.env, lhconn, qmName, rxpb, encoding, ccsid, options, callExitOnLenErr, mdBuf, data, pDataLength, availableLength, bufferLength, pCompCode, pReason, pReturnedLength, jmqiTls),
					() => Native.vpiConvertData(LocalMQ.traceNative(this), lhconn.getValue(), qmName, rxpb, encoding, ccsid, options, callExitOnLenErr, mdBuf, data, pDataLength, availableLength, bufferLength, pCompCode, pReason, pReturnedLength));
				// Besides the data converted in the buffer, results come back through pDataLength,
				// pReturnedLength and this read-back message descriptor.
				this.readStructure(pMsgDesc, mdBuf, jmqiTls);
			});
		}

	}
}
