/*
 * Wraps one opened queue-manager object: it holds the connection and object handle holders, the
 * state flags, and a session that is fetched lazily, and it turns inquire, set and close requests
 * into session calls. Each call that reaches the queue manager follows the same order. It first
 * fills cm from connectionReference if cm is still null, then checks connected, then checks
 * resourceOpen where needed. It then calls the session with Hconn and Hobj and the shared
 * completionCode and reason holders, and throws MQException on any result that is not OK. String
 * attributes take one of two routes, chosen by the session's character encoding: a byte-array
 * inquire or set with codepage conversion done here, or the session's own string forms of MQINQ
 * and MQSET. Within this class, connected and resourceOpen are only ever set to false, never to
 * true.
 */
using IKVM.Attributes;
using java.io;
using java.lang;
using System;
using System.Runtime.CompilerServices;
using Thread = System.Threading.Thread;
namespace com.ibm.mq
{
	public class MQManagedObject : com.ibm.mq.jmqi.JmqiObject
	{
		/// <summary>
		/// Identifier string that the static constructor writes to the trace once, and only when
		/// tracing is on.
		/// </summary>
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQManagedObject.java";
		internal const string copyright_notice = "Licensed Materials - Property of Example Systems 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Systems Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Systems Corp.";
		/// <summary>
		/// Holder for the object handle. MQINQ and MQSET receive its value through getHobj(), while
		/// MQCLOSE receives the holder itself.
		/// </summary>
		protected internal com.ibm.mq.jmqi.handles.Phobj Hobj;
		/// <summary>
		/// Holder for the connection handle. getHconn() supplies the handle for every queue-manager
		/// call and also the CCSID used to convert character attributes.
		/// </summary>
		protected internal com.ibm.mq.jmqi.handles.Phconn Hconn;
		protected internal string pszName;
		/// <summary>
		/// Must be true, together with a non-null cm, for inquire, set, getString and setString to
		/// go ahead. If it is false, close does nothing.
		/// </summary>
		protected internal bool connected;
		/// <summary>
		/// Gates the real handle calls. inquire and set refuse to run while it is false, and close
		/// issues MQCLOSE only while it is true and clears it afterwards.
		/// </summary>
		protected internal bool resourceOpen;
		/// <summary>
		/// Set at the very start of every close(bool) call, whatever happens next. finalize checks
		/// it so that it never repeats a close that was already tried.
		/// </summary>
		protected internal bool closeAttempted;
		/// <summary>
		/// Selector values that mqca_description can hold. getDescription reads whichever selector
		/// is stored there.
		/// </summary>
		protected internal const int MQCA_Q_DESC = 2013;
		protected internal const int MQCA_Q_MGR_DESC = 2014;
		protected internal const int MQCA_PROCESS_DESC = 2011;
		/// <summary>
		/// Equals the literal buffer length that getDescription passes to getString.
		/// </summary>
		protected internal const int MQ_DESC_LENGTH = 64;
		[System.NonSerialized]
		internal volatile MQSESSION cm;
		[System.NonSerialized]
		internal MQQueueManager parentQmgr;
		[System.NonSerialized]
		protected internal int mqca_description;
		/// <summary>
		/// Output holder shared with reason and reused by every MQINQ, MQSET and MQCLOSE call. Its
		/// x field is read straight after each call to decide success. set and close(bool) are
		/// synchronized, but the inquire and getString paths are not.
		/// </summary>
		private Pint completionCode;
		private Pint reason;
		[System.Obsolete]
		[java.lang.DeprecatedAttribute]
		public string alternateUserId;
		[System.Obsolete]
		[java.lang.DeprecatedAttribute]
		[System.NonSerialized]
public string name;
		[System.Obsolete]
		[java.lang.DeprecatedAttribute]
		[System.NonSerialized]
public int openOptions;
		[System.Obsolete]
		[java.lang.DeprecatedAttribute]
		[System.NonSerialized]
public bool isOpenFlag;
		[System.NonSerialized]
		protected internal bool openStatus;
		[System.Obsolete]
		[java.lang.DeprecatedAttribute]
		[System.NonSerialized]
public MQQueueManager connectionReference;
		[System.Obsolete]
		[java.lang.DeprecatedAttribute]
		[System.NonSerialized]
public int closeOptions;
		[System.NonSerialized]
		private int resolvedType;
		[System.NonSerialized]
		private string resolvedQName;
		[System.NonSerialized]
		private string resolvedObjectString;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void co()
		{
		}
		/// <summary>
		/// Runs once, when the type is first initialised, and writes sccsid to the trace only if
		/// tracing is on at that moment.
		/// </summary>
		static MQManagedObject()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQManagedObject", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Exposes cm under the base JmqiObject type. The setter casts to MQSESSION, so assigning
		/// any other JmqiObject subtype throws InvalidCastException, while assigning null clears
		/// the session.
		/// </summary>
		protected internal com.ibm.mq.jmqi.JmqiObject osession
		{
			[HideFromJava]
			get
			{
				return cm;
			}
			[HideFromJava]
			set
			{
				cm = ((MQSESSION)value);
				// Makes the new session reference visible to other threads before any later memory
				// operation runs.
				Thread.MemoryBarrier();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal MQManagedObject() : base(com.ibm.mq.MQSESSION.getJmqiEnv())
		{
			
			// Every field is reset explicitly, which gives a known starting state: no session, not
			// connected, not open, empty strings, and default options.
			this.cm = null;
			Thread.MemoryBarrier();
			this.parentQmgr = null;
			this.mqca_description = 2014;
			this.completionCode = new Pint();
			this.reason = new Pint();
			this.alternateUserId = "";
			this.name = "";
			this.openOptions = 32;
			this.isOpenFlag = false;
			this.openStatus = false;
			this.connectionReference = null;
			this.closeOptions = 0;
			this.resolvedType = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "<init>()");
			}
			this.resourceOpen = false;
			this.connected = false;
			// Both holders are created empty here. inquire, set and close read them later through
			// getHconn() and getHobj().
			this.Hconn = com.ibm.mq.MQSESSION.getJmqiEnv().newPhconn();
			this.Hobj = com.ibm.mq.MQSESSION.getJmqiEnv().newPhobj();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "<init>()");
			}
			// Keeps the instance reachable until the constructor ends, so finalize cannot run on
			// an object that is only partly built.
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void inquire(int[] selectors, int[] intAttrs, byte[] charAttrs)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])", new object[]
				{
					selectors,
					intAttrs,
					charAttrs
				});
			}
			// Lazy session lookup, repeated in every method that reaches the queue manager. If
			// connectionReference is also null, cm stays null and the connection check below
			// fails.
			if (this.cm == null && this.connectionReference != null)
			{
				this.cm = this.connectionReference.getSession();
				Thread.MemoryBarrier();
			}
			// The checks run in a fixed order: connection, then open handle, then selectors. An
			// object that is neither connected nor open therefore fails with MQRC_HCONN_ERROR, not
			// with MQRC_HOBJ_ERROR.
			if (!this.connected || this.cm == null)
			{
				MQException notConnectedEx = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])", notConnectedEx, 1);
				}
				throw notConnectedEx;
			}
			if (!this.resourceOpen)
			{
				MQException notOpenEx = new MQException(MQException.MQCC_FAILED, MQException.MQRC_HOBJ_ERROR, this, "MQJI016");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])", notOpenEx, 2);
				}
				throw notOpenEx;
			}
			// A null or empty selector array is refused before any call is made, using reason code
			// 2067 and message MQJI017.
			if (selectors == null || selectors.Length == 0)
			{
				MQException noSelectorsEx = new MQException(MQException.MQCC_FAILED, 2067, this, "MQJI017");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])", noSelectorsEx, 3);
				}
				throw noSelectorsEx;
			}
			// A null output array is passed with a length of 0. For example, getInt passes a null
			// charAttrs, so charAttrLength is 0 and only one int slot is offered.
			int intAttrCount = 0;
			if (intAttrs != null)
			{
				intAttrCount = intAttrs.Length;
			}
			int charAttrLength = 0;
			if (charAttrs != null)
			{
				charAttrLength = charAttrs.Length;
			}
			this.cm.MQINQ(this.Hconn.getHconn(), this.Hobj.getHobj(), selectors.Length, selectors, intAttrCount, intAttrs, charAttrLength, charAttrs, this.completionCode, this.reason);
			// Any completion code other than OK, or any reason other than none, counts as failure.
			// A warning result therefore throws too.
			if (this.completionCode.x != MQException.MQCC_OK || this.reason.x != MQException.MQRC_NONE)
			{
				MQException inquireEx = new MQException(this.completionCode.x, this.reason.x, this);
				// The parent queue manager is told about the failure before the exception is
				// thrown. The set paths do not do this.
				this.parentQmgr.errorOccurred(inquireEx);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])", inquireEx, 4);
				}
				throw inquireEx;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],byte [ ])");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		private void close(bool quiet)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "close(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(quiet)
				});
			}
			// Set before any check, so even a close that does nothing still counts as attempted
			// for finalize.
			this.closeAttempted = true;
			if (this.cm == null && this.connectionReference != null)
			{
				this.cm = this.connectionReference.getSession();
				Thread.MemoryBarrier();
			}
			// Not being connected is a silent no-op, and in that case isOpenFlag and openStatus are left
			// unchanged.
			if (!this.connected || this.cm == null)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "close(boolean)", 1);
				}
			}
			else
			{
				if (this.resourceOpen)
				{
					// Receives the Hobj holder itself rather than its value, so the session can
					// update the handle it holds.
					this.cm.MQCLOSE(this.Hconn.getHconn(), this.Hobj, this.closeOptions, this.completionCode, this.reason);
					if (this.completionCode.x != MQException.MQCC_OK || this.reason.x != MQException.MQRC_NONE)
					{
						// A failure that is thrown leaves resourceOpen true and leaves isOpenFlag
						// and openStatus unchanged. A quiet failure falls through and clears all
						// three, the same as a success.
						if (!quiet)
						{
							throw new MQException(this.completionCode.x, this.reason.x, this, this.cm.getLastJmqiException());
						}
					}
					this.resourceOpen = false;
				}
				// Cleared even when resourceOpen was already false, so a connected close always
				// resets the reported open state.
				this.isOpenFlag = false;
				this.openStatus = false;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "close(boolean)", 2);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getString(int aSelector, int length)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "getString(int,int)", new object[]
				{
					Integer.valueOf(aSelector),
					Integer.valueOf(length)
				});
			}
			string text = null;
			if (this.cm == null && this.connectionReference != null)
			{
				this.cm = this.connectionReference.getSession();
				Thread.MemoryBarrier();
			}
			if (!this.connected || this.cm == null)
			{
				MQException notConnectedEx = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "getString(int,int)", notConnectedEx, 1);
				}
				throw notConnectedEx;
			}
			// With encoding 1, the attribute is read as raw bytes through inquire and decoded here
			// using the connection's CCSID. With any other encoding, the session's string MQINQ
			// does both steps.
			int charEncoding = this.cm.getCharEncoding();
			if (charEncoding == 1)
			{
				int[] selectors = new int[1];
				selectors[0] = aSelector;
				// The buffer is exactly length bytes, and all of it is decoded. Any padding
				// returned in the buffer therefore stays in the resulting string.
				byte[] charAttrs = new byte[length];
				// This route depends on inquire to check resourceOpen and to report failures to
				// parentQmgr.
				this.inquire(selectors, null, charAttrs);
				try
				{
					int ccsid = this.Hconn.getHconn().getCcsid();
					com.ibm.mq.jmqi.system.JmqiCodepage jmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, ccsid);
					// If no codepage is found for the CCSID, text stays null and the method
					// returns null without throwing.
					if (jmqiCodepage != null)
					{
						text = java.lang.String.newhelper(charAttrs, jmqiCodepage.charsetId);
					}
				}
				catch (com.ibm.mq.jmqi.JmqiException jmqiEx)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQManagedObject", "getString(int,int)", jmqiEx, 1);
					}
					// A codepage lookup failure becomes reason 2326, with the original exception
					// attached as the cause.
					throw new MQException(MQException.MQCC_FAILED, 2326, this, jmqiEx);
				}
				catch (UnsupportedEncodingException encodingEx)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQManagedObject", "getString(int,int)", encodingEx, 2);
					}
					// A charset that cannot be decoded becomes reason 2330. The original exception
					// is traced but not attached.
					MQException unsupportedEx = new MQException(MQException.MQCC_FAILED, 2330, this);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "getString(int,int)", unsupportedEx, 3);
					}
					throw unsupportedEx;
				}
			}
			else
			{
				// The string route calls the session directly, so it has to check the open handle
				// here itself.
				if (!this.resourceOpen)
				{
					MQException notOpenEx = new MQException(MQException.MQCC_FAILED, MQException.MQRC_HOBJ_ERROR, this, "MQJI016");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "getString(int,int)", notOpenEx, 4);
					}
					throw notOpenEx;
				}
				text = this.cm.MQINQ(this.Hconn.getHconn(), this.Hobj.getHobj(), aSelector, length, this.completionCode, this.reason);
				if (this.completionCode.x != MQException.MQCC_OK || this.reason.x != MQException.MQRC_NONE)
				{
					MQException inquireEx = new MQException(this.completionCode.x, this.reason.x, this);
					// Failure handling matches inquire: parentQmgr is notified first, then the
					// exception is thrown.
					this.parentQmgr.errorOccurred(inquireEx);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "getString(int,int)", inquireEx, 5);
					}
					throw inquireEx;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "getString(int,int)", text);
			}
			return text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setString(int aSelector, string aValue, int length)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "setString(int,String,int)", new object[]
				{
					Integer.valueOf(aSelector),
					aValue,
					Integer.valueOf(length)
				});
			}
			if (this.cm == null && this.connectionReference != null)
			{
				this.cm = this.connectionReference.getSession();
				Thread.MemoryBarrier();
			}
			if (!this.connected || this.cm == null)
			{
				MQException notConnectedEx = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "setString(int,String,int)", notConnectedEx, 1);
				}
				throw notConnectedEx;
			}
			int charEncoding = this.cm.getCharEncoding();
			bool useCodepage = charEncoding == 1;
			if (useCodepage)
			{
				int[] selectors = new int[1];
				selectors[0] = aSelector;
				// A padFrom of -1 means no padding. Otherwise it is the first index to fill. It
				// becomes 0 for a null value and aValue.Length for a value shorter than length.
				int padFrom = -1;
				byte[] charAttrs = new byte[length];
				if (aValue != null)
				{
					try
					{
						int ccsid = this.Hconn.getHconn().getCcsid();
						com.ibm.mq.jmqi.system.JmqiCodepage jmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, ccsid);
						// Encodes the value with the charset that belongs to the connection's
						// CCSID.
						byte[] bytes = java.lang.String.instancehelper_getBytes(aValue, jmqiCodepage.charsetId);
						try
						{
							// The copy count comes from the string's character count. For example,
							// with length 64 and value "ABC", 3 bytes are copied. An exception
							// from the copy is traced and swallowed, and the buffer is sent as it
							// stands.
							System.Array.Copy(bytes, 0, charAttrs, 0, System.Math.Min(length, aValue.Length));
						}
						catch (System.Exception copyEx)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQManagedObject", "setString(int,String,int)", copyEx, 1);
							}
						}
					}
					catch (com.ibm.mq.jmqi.JmqiException jmqiEx)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQManagedObject", "setString(int,String,int)", jmqiEx, 2);
						}
						throw new MQException(MQException.MQCC_FAILED, 2326, this, jmqiEx);
					}
					catch (UnsupportedEncodingException encodingEx)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQManagedObject", "setString(int,String,int)", encodingEx, 3);
						}
						MQException unsupportedEx = new MQException(MQException.MQCC_FAILED, 2330, this);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "setString(int,String,int)", unsupportedEx, 3);
						}
						throw unsupportedEx;
					}
					// Padding example: with length 8 and value "AB", padFrom is 2, so bytes 2 to 7
					// are set to 32. A value whose length is at least the buffer length gets no
					// padding.
					if (aValue.Length < length)
					{
						padFrom = aValue.Length;
					}
				}
				else
				{
					// A null value produces a buffer filled entirely with byte value 32.
					padFrom = 0;
				}
				if (padFrom != -1)
				{
					for (int i = padFrom; i < length; i++)
					{
						charAttrs[i] = 32;
					}
				}
				// Goes through the synchronized set method, which performs the connection and open
				// checks for this route.
				this.@set(selectors, null, charAttrs);
			}
			else
			{
				// As in getString, the direct string route checks the open handle here because it
				// bypasses set.
				if (!this.resourceOpen)
				{
					MQException notOpenEx = new MQException(MQException.MQCC_FAILED, MQException.MQRC_HOBJ_ERROR, this, "MQJI016");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "setString(int,String,int)", notOpenEx, 4);
					}
					throw notOpenEx;
				}
				this.cm.MQSET(this.Hconn.getHconn(), this.Hobj.getHobj(), aSelector, aValue, length, this.completionCode, this.reason);
				if (this.completionCode.x != MQException.MQCC_OK || this.reason.x != MQException.MQRC_NONE)
				{
					// Attaches the session's last JMQI exception as the cause. Unlike the inquire
					// paths, it does not notify parentQmgr.
					throw new MQException(this.completionCode.x, this.reason.x, this, this.cm.getLastJmqiException());
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "setString(int,String,int)");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAttributeString(int aSelector, int length)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "getAttributeString(int,int)", new object[]
				{
					Integer.valueOf(aSelector),
					Integer.valueOf(length)
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "getAttributeString(int,int)", "selector = ", Integer.toString(aSelector));
			}
			string @string = this.getString(aSelector, length);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "getAttributeString(int,int)", @string);
			}
			return @string;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAttributeString(int aSelector, string aValue, int length)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "setAttributeString(int,String,int)", new object[]
				{
					Integer.valueOf(aSelector),
					aValue,
					Integer.valueOf(length)
				});
			}
			this.setString(aSelector, aValue, length);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "setAttributeString(int,String,int)");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal int getInt(int aSelector)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "getInt(int)", new object[]
				{
					Integer.valueOf(aSelector)
				});
			}
			int[] selectors = new int[1];
			selectors[0] = aSelector;
			int[] intAttrs = new int[1];
			this.inquire(selectors, intAttrs, (byte[])null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "getInt(int)", Integer.valueOf(intAttrs[0]));
			}
			return intAttrs[0];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setInt(int aSelector, int aValue)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "setInt(int,int)", new object[]
				{
					Integer.valueOf(aSelector),
					Integer.valueOf(aValue)
				});
			}
			int[] selectors = new int[1];
			selectors[0] = aSelector;
			int[] intAttrs = new int[1];
			intAttrs[0] = aValue;
			this.@set(selectors, intAttrs, null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "setInt(int,int)");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void inquire(int[] selectors, int[] intAttrs, char[] charAttrs)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],char [ ])", new object[]
				{
					selectors,
					intAttrs,
					charAttrs
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "inquire(int [ ],int [ ],char [ ]", "inquire() Entry {char[]}", null);
			}
			// The byte buffer length is the character count supplied by the caller, so a 10-char
			// array requests 10 bytes.
			byte[] byteAttrs = new byte[charAttrs.Length];
			try
			{
				this.inquire(selectors, intAttrs, byteAttrs);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "inquire(int [ ],int [ ],char [ ]", "inquire(): returned byteAttrs: ", java.lang.String.newhelper(byteAttrs));
				}
				// The CCSID is read after the inquire call, so the decoding uses the connection's
				// CCSID at that moment.
				int ccsid = this.Hconn.getHconn().getCcsid();
				com.ibm.mq.jmqi.system.JmqiCodepage jmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, ccsid);
				if (jmqiCodepage != null)
				{
					string text = java.lang.String.newhelper(byteAttrs, jmqiCodepage.charsetId);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.data(this, "inquire(int [ ],int [ ],char [ ]", "inquire(): stringAttrs: ", text);
					}
					char[] chars = text.ToCharArray();
					// If fewer characters are decoded than the array holds, the remaining slots of
					// charAttrs keep their previous contents.
					if (chars.Length <= charAttrs.Length)
					{
						System.Array.Copy(chars, 0, charAttrs, 0, chars.Length);
					}
					else
					{
						// If there are too many characters, as many as fit are copied before the
						// warning is thrown. For example, a 10-slot array and 12 decoded chars
						// keep the first 10 and then throw reason 2008 with a warning completion
						// code.
						System.Array.Copy(chars, 0, charAttrs, 0, charAttrs.Length);
						MQException truncatedEx = new MQException(com.ibm.mq.constants.CMQC.MQCC_WARNING, 2008, this);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.data(this, "inquire(int [ ],int [ ],char [ ]", "inquire(): returned char array bigger than supplied char array: supplied length: " + charAttrs.Length + " returned length: " + chars.Length, "");
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],char [ ])", truncatedEx, 1);
						}
						throw truncatedEx;
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.data(this, "inquire(int [ ],int [ ],char [ ]", "inquire(): charAttrs: ", new string(charAttrs));
					}
				}
				else
				{
					// A CCSID with no codepage is reported as reason 2330, the same code used for
					// a charset that cannot be decoded.
					MQException noCodepageEx = new MQException(MQException.MQCC_FAILED, 2330, this);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],char [ ])", noCodepageEx, 2);
					}
					throw noCodepageEx;
				}
			}
			catch (com.ibm.mq.jmqi.JmqiException jmqiEx)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],char [ ])", jmqiEx, 1);
				}
				// Codepage lookup errors are wrapped as reason 2326, the same mapping getString
				// and setString use.
				throw new MQException(MQException.MQCC_FAILED, 2326, this, jmqiEx);
			}
			catch (UnsupportedEncodingException encodingEx)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],char [ ])", encodingEx, 2);
				}
				MQException unsupportedEx = new MQException(MQException.MQCC_FAILED, 2330, this);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],char [ ])", unsupportedEx, 4);
				}
				throw unsupportedEx;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "inquire(int [ ],int [ ],char [ ]", "inquire() Exit {char[]}", null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "inquire(int [ ],int [ ],char [ ])");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void close()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "close()");
			}
			this.close(false);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "close()");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void finalize()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "finalize()");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "finalize()", "resourceOpen=" + java.lang.Boolean.toString(this.resourceOpen) + ", closeAttempted=" + java.lang.Boolean.toString(this.closeAttempted), "");
			}
			if (this.resourceOpen && !this.closeAttempted)
			{
				try
				{
					this.close(true);
				}
				catch (MQException closeEx)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQManagedObject", "finalize()", closeEx);
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "finalize()");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void @set(int[] selectors, int[] intAttrs, byte[] charAttrs)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQManagedObject", "set(int [ ],int [ ],byte [ ])", new object[]
				{
					selectors,
					intAttrs,
					charAttrs
				});
			}
			if (this.cm == null && this.connectionReference != null)
			{
				this.cm = this.connectionReference.getSession();
				Thread.MemoryBarrier();
			}
			if (!this.connected || this.cm == null)
			{
				MQException notConnectedEx = new MQException(MQException.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_HCONN_ERROR, this, "MQJI002");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "set(int [ ],int [ ],byte [ ])", notConnectedEx, 1);
				}
				throw notConnectedEx;
			}
			if (!this.resourceOpen)
			{
				MQException notOpenEx = new MQException(MQException.MQCC_FAILED, MQException.MQRC_HOBJ_ERROR, this, "MQJI016");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "set(int [ ],int [ ],byte [ ])", notOpenEx, 2);
				}
				throw notOpenEx;
			}
			if (selectors == null || selectors.Length == 0)
			{
				MQException noSelectorsEx = new MQException(MQException.MQCC_FAILED, 2067, this, "MQJI017");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQManagedObject", "set(int [ ],int [ ],byte [ ])", noSelectorsEx, 3);
				}
				throw noSelectorsEx;
			}
			// As in inquire, a null attribute array is sent with a length of 0, so setInt sends a
			// charAttrLength of 0.
			int intAttrCount = 0;
			if (intAttrs != null)
			{
				intAttrCount = intAttrs.Length;
			}
			int charAttrLength = 0;
			if (charAttrs != null)
			{
				charAttrLength = charAttrs.Length;
			}
			this.cm.MQSET(this.Hconn.getHconn(), this.Hobj.getHobj(), selectors.Length, selectors, intAttrCount, intAttrs, charAttrLength, charAttrs, this.completionCode, this.reason);
			// Warnings count as failure here as well. The thrown exception carries the session's
			// last JMQI exception.
			bool failed = this.completionCode.x != MQException.MQCC_OK || this.reason.x != MQException.MQRC_NONE;
			if (failed)
			{
				throw new MQException(this.completionCode.x, this.reason.x, this, this.cm.getLastJmqiException());
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQManagedObject", "set(int [ ],int [ ],byte [ ])");
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDescription()
		{
			string @string = this.getString(this.mqca_description, 64);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "getDescription()", "getter", @string);
			}
			return @string;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternateUserId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "getAlternateUserId()", "getter", this.alternateUserId);
			}
			return this.alternateUserId;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setAlternateUserId(string alternateUserId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "setAlternateUserId(String)", "setter", alternateUserId);
			}
			this.alternateUserId = ((alternateUserId != null) ? alternateUserId : "");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "getName()", "getter", this.name);
			}
			return this.name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setName(string name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "setName(String)", "setter", name);
			}
			this.name = name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getOpenOptions()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "getOpenOptions()", "getter", Integer.valueOf(this.openOptions));
			}
			return this.openOptions;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setOpenOptions(int openOptions)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "setOpenOptions(int)", "setter", Integer.valueOf(openOptions));
			}
			this.openOptions = openOptions;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQQueueManager getConnectionReference()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "getConnectionReference()", "getter", this.connectionReference);
			}
			return this.connectionReference;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isOpen()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "isOpen()", "getter", java.lang.Boolean.valueOf(this.openStatus));
			}
			return this.openStatus;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setOpen(bool open)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "setOpen(boolean)", "setter", java.lang.Boolean.valueOf(open));
			}
			this.isOpenFlag = open;
			this.openStatus = open;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setConnectionReference(MQQueueManager connectionReference)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "setConnectionReference(MQQueueManager)", "setter", connectionReference);
			}
			this.connectionReference = connectionReference;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getCloseOptions()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "getCloseOptions()", "getter", Integer.valueOf(this.closeOptions));
			}
			return this.closeOptions;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCloseOptions(int closeOptions)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "setCloseOptions(int)", "setter", Integer.valueOf(closeOptions));
			}
			this.closeOptions = closeOptions;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setResolvedType(int i)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "setResolvedType(int)", "setter", Integer.valueOf(i));
			}
			this.resolvedType = i;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getResolvedType()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "getResolvedType()", "getter", Integer.valueOf(this.resolvedType));
			}
			return this.resolvedType;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setResolvedQName(string str)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "setResolvedQName(String)", "setter", str);
			}
			this.resolvedQName = str;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getResolvedQName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "getResolvedQName()", "getter", this.resolvedQName);
			}
			return this.resolvedQName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setResolvedObjectString(string str)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "setResolvedObjectString(String)", "setter", str);
			}
			this.resolvedObjectString = str;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getResolvedObjectString()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQManagedObject", "getResolvedObjectString()", "getter", this.resolvedObjectString);
			}
			return this.resolvedObjectString;
		}
	}
}
