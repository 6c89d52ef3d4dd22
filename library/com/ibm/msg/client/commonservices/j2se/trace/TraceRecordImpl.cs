/*
 * Adapts a java.util.logging.LogRecord to the TraceRecord interface by holding a reference to it
 * and forwarding each getter and setter to it. The record is shared rather than copied. Values set
 * through this wrapper appear in the original record, and changes made elsewhere show through the
 * getters. setLevel is the one member that forwards nothing.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
	/// <summary>
	/// Every TraceRecord accessor reads or writes internalRecord, and the class keeps no state of
	/// its own besides that reference.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.commonservices.trace.TraceRecord"
	})]
	public class TraceRecordImpl : java.lang.Object, TraceRecord
	{
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			182,
			104,
			103
		})]
		public TraceRecordImpl(java.util.logging.LogRecord record)
		{
			// No null check is made. A null record leaves internalRecord null, and every later
			// accessor other than setLevel then fails when it dereferences it.
			this.internalRecord = record;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(45)]
		public virtual int getLevel()
		{
			// Converts the record's Level object to its numeric value so callers compare plain
			// ints; for example Level.INFO yields 800 and Level.FINE yields 500.
			return this.internalRecord.getLevel().intValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(49)]
		public virtual string getMessage()
		{
			return this.internalRecord.getMessage();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(53)]
		public virtual long getMillis()
		{
			// Returns the event time in milliseconds as stored in the wrapped record; setMillis
			// below overwrites it.
			return this.internalRecord.getMillis();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(57)]
		public virtual object[] getParameters()
		{
			return this.internalRecord.getParameters();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(61)]
		public virtual long getSequenceNumber()
		{
			// Returns whatever sequence number the wrapped record holds, including one replaced
			// through setSequenceNumber.
			return this.internalRecord.getSequenceNumber();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(65)]
		public virtual string getSourceClassName()
		{
			return this.internalRecord.getSourceClassName();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(69)]
		public virtual string getSourceMethodName()
		{
			return this.internalRecord.getSourceMethodName();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(73)]
		public virtual int getThreadID()
		{
			return this.internalRecord.getThreadID();
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(77)]
		public virtual Exception getThrown()
		{
			// Returns the wrapped record's thrown value, surfaced here as System.Exception.
			return this.internalRecord.getThrown();
		}

		// The body is empty, so the level argument is discarded and the wrapped record keeps its
		// level; getLevel after setLevel still reports the original value.
		public virtual void setLevel(int level)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			35,
			110
		})]
		public virtual void setMessage(string message)
		{
			// Writes through to the wrapped record, and the other setters below follow the same
			// pattern.
			this.internalRecord.setMessage(message);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			39,
			110
		})]
		public virtual void setMillis(long millis)
		{
			this.internalRecord.setMillis(millis);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			43,
			110
		})]
		public virtual void setParameters(object[] parameters)
		{
			this.internalRecord.setParameters(parameters);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			47,
			110
		})]
		public virtual void setSequenceNumber(long seq)
		{
			this.internalRecord.setSequenceNumber(seq);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			51,
			110
		})]
		public virtual void setSourceClassName(string sourceClassName)
		{
			this.internalRecord.setSourceClassName(sourceClassName);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			55,
			110
		})]
		public virtual void setSourceMethodName(string sourceMethodName)
		{
			this.internalRecord.setSourceMethodName(sourceMethodName);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			59,
			110
		})]
		public virtual void setThreadID(int threadID)
		{
			this.internalRecord.setThreadID(threadID);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			63,
			110
		})]
		public virtual void setThrown(Exception thrown)
		{
			this.internalRecord.setThrown(thrown);
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/trace/TraceRecordImpl.java";

		// Holds the single backing record assigned by the constructor; it is internal, so other
		// code in the assembly can read or replace it directly.
		internal java.util.logging.LogRecord internalRecord;
	}
}
