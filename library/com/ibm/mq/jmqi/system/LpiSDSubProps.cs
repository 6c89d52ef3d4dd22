/*
 * Holds the settings of a subscription (two destination names, a 24-byte correlation id and three
 * integers) and converts them to and from a fixed-layout byte buffer. writeToBuffer and
 * readFromBuffer walk the same six fields in the same order and widths, then step over a padding
 * that depends on the pointer size, so a structure written by one reads back through the other.
 * getRequiredBufferSize reports the same total through getSizeV1, so a caller can size the buffer
 * before writing. Both buffer methods take their conversion helper from the environment given to
 * the constructor.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
namespace com.ibm.mq.jmqi.system
{
	/// <summary>  Lpi SDSUB API Structure</summary>
	public class LpiSDSubProps : AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, " + "duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LpiSDSubProps.java";
		
		/// <summary>
		/// Field widths in bytes. The writer and reader advance the offset by exactly these
		/// amounts, so changing one moves every later field and must also be matched by the
		/// constant in getSizeV1.
		/// </summary>
		private const int SIZEOF_DESTINATIONQMGR = 48;
		private const int SIZEOF_DESTINATIONQNAME = 48;
		private const int SIZEOF_SUBCORRELID = 24;
		private const int SIZEOF_PSPROPERTYSTYLE = 4;
		private const int SIZEOF_SUBSCOPE = 4;
		private const int SIZEOF_SUBTYPE = 4;
		
		private System.String destinationQMgr;
		private System.String destinationQName;
		/// <summary>
		/// Allocated with SIZEOF_SUBCORRELID bytes in the constructor. Both buffer methods copy
		/// exactly that many bytes, so an array given to setSubCorrelId needs at least 24 bytes or
		/// Array.Copy throws.
		/// </summary>
		private byte[] subCorrelId;
		private int pSPropertyStyle;
		/// <summary>
		/// Not set in the constructor, so it stays 0 until setSubScope or readFromBuffer assigns
		/// it.
		/// </summary>
		private int subScope;
		private int subType;

		/// <summary>
		/// Runs once, when the class is first used, and traces the identification string only if
		/// tracing is on at that moment.
		/// </summary>
		static LpiSDSubProps()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.system.LpiSDSubProps", "static", "SCCS id", sccsid1);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int  getSizeV1(int ptrSize)
		{
			// 132 is the sum of the field widths: 48 + 48 + 24 + 4 + 4 + 4. The padding term is
			// the same call the buffer methods make, so this size equals the distance they move
			// the offset.
			int size = 132;
			size += JmqiTools.padding(ptrSize, 0, 0, 0);
			return size;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setDestinationQName(System.String destinationQName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "setDestinationQName(String)", "setter", destinationQName);
			// Stored as given with no length check; the text is only fitted to its 48-byte slot
			// when writeToBuffer calls writeField.
			this.destinationQName = destinationQName;
		}
		

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal LpiSDSubProps(JmqiEnvironment env):base(env)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "<init>(JmqiEnvironment)", new System.Object[]{env});
			
			// Allocated here so writeToBuffer has a source and readFromBuffer has a target even if
			// setSubCorrelId is never called.
			subCorrelId = new byte[SIZEOF_SUBCORRELID];
			
			// Constructor defaults; these values are what writeToBuffer emits for the two fields
			// unless a setter or readFromBuffer replaces them.
			pSPropertyStyle = 3;
		  
			subType = 1;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "<init>(JmqiEnvironment)");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int  writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			// The flag is passed unchanged to each integer write, so all three integers use the
			// same byte order.
			bool bSwap = swap;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new System.Object[]{buffer, offset, ptrSize, bSwap, cp, tls});
			
			// Uses the environment passed to the constructor; the cast throws InvalidCastException
			// if that environment is not a JmqiSystemEnvironment.
			JmqiDC d = ((JmqiSystemEnvironment) env).getDC();
			
			// Advanced after each field so the return value is the first byte past the structure.
			// For example, starting at offset 100 the fields end at 232, and the method returns
			// 232 plus the padding.
			int workingOffset = offset;
			
			// -- write to buffer -------------------------------------------
			d.writeField(destinationQMgr, buffer, workingOffset, SIZEOF_DESTINATIONQMGR, cp, tls);
            workingOffset += SIZEOF_DESTINATIONQMGR;
            
            d.writeField(destinationQName, buffer, workingOffset, SIZEOF_DESTINATIONQNAME, cp, tls);
            workingOffset += SIZEOF_DESTINATIONQNAME;
            
            // Copies exactly 24 bytes from the start of the array; any bytes beyond that are
            // ignored.
            Array.Copy(subCorrelId, 0, buffer, workingOffset, SIZEOF_SUBCORRELID);
			workingOffset += SIZEOF_SUBCORRELID;
			
			d.writeI32(pSPropertyStyle, buffer, workingOffset, bSwap);
			workingOffset += SIZEOF_PSPROPERTYSTYLE;
			
			d.writeI32(subScope, buffer, workingOffset, bSwap);
			workingOffset += SIZEOF_SUBSCOPE;
			
			d.writeI32(subType, buffer, workingOffset, bSwap);
			workingOffset += SIZEOF_SUBTYPE;
			
			// The padding bytes are cleared rather than skipped, so no stale buffer content is
			// left after subType.
			int padding = JmqiTools.padding(ptrSize, 0, 0, 0);
			d.clear(buffer, workingOffset, padding);
			workingOffset += padding;
			// -- end of write to buffer ------------------------------------
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", workingOffset);
			// The caller can place the next structure at this offset.
			return workingOffset;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int  readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool bSwap = swap;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new System.Object[]{buffer, offset, ptrSize, bSwap, cp, tls});
			
			JmqiDC d = ((JmqiSystemEnvironment) env).getDC();
			
			int workingOffset = offset;
			
			// -- read from buffer ------------------------------------------
			destinationQMgr = d.readMQField(buffer, workingOffset, SIZEOF_DESTINATIONQMGR, cp, tls);
			workingOffset += SIZEOF_DESTINATIONQMGR;
			
			destinationQName = d.readMQField(buffer, workingOffset, SIZEOF_DESTINATIONQNAME, cp, tls);
			workingOffset += SIZEOF_DESTINATIONQNAME;
			
			// Copies into the existing array rather than allocating one, so an array already
			// obtained from getSubCorrelId sees the new contents.
			Array.Copy(buffer, workingOffset, subCorrelId, 0, SIZEOF_SUBCORRELID);
			workingOffset += SIZEOF_SUBCORRELID;
			
			pSPropertyStyle = d.readI32(buffer, workingOffset, bSwap);
			workingOffset += SIZEOF_PSPROPERTYSTYLE;
			
			subScope = d.readI32(buffer, workingOffset, bSwap);
			workingOffset += SIZEOF_SUBSCOPE;
			
			subType = d.readI32(buffer, workingOffset, bSwap);
			workingOffset += SIZEOF_SUBTYPE;
			
			// Padding is skipped, not read, so the returned offset matches the one writeToBuffer
			// returns for the same pointer size.
			int padding = JmqiTools.padding(ptrSize, 0, 0, 0);
			workingOffset += padding;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", workingOffset);
			return workingOffset;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual System.String  getDestinationQMgr()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "getDestinationQMgr()", "getter", destinationQMgr);
			return destinationQMgr;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setDestinationQMgr(System.String destinationQMgr)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "setDestinationQMgr(String)", "setter", destinationQMgr);
			this.destinationQMgr = destinationQMgr;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual System.String  getDestinationQName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "getDestinationQName()", "getter", destinationQName);
			return destinationQName;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual byte[] getSubCorrelId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "getSubCorrelId()", "getter", subCorrelId);
			// Returns the stored array, not a copy; changes made through it go into the next
			// writeToBuffer.
			return subCorrelId;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setSubCorrelId(byte[] subCorrelId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "setSubCorrelId(byte [ ])", "setter", subCorrelId);
			// Keeps the caller's array reference; later changes the caller makes to that array
			// also change what is written.
			this.subCorrelId = subCorrelId;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int  getPSPropertyStyle()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "getPSPropertyStyle()", "getter", pSPropertyStyle);
			return pSPropertyStyle;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setPSPropertyStyle(int propertyStyle)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "setPSPropertyStyle(int)", "setter", propertyStyle);
			// Any integer is accepted; the value is written as-is as a 4-byte integer.
			this.pSPropertyStyle = propertyStyle;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int  getSubScope()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "getSubScope()", "getter", subScope);
			return subScope;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setSubScope(int subScope)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "setSubScope(int)", "setter", subScope);
			this.subScope = subScope;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int  getSubType()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "getSubType()", "getter", subType);
			return subType;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  setSubType(int subType)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.LpiSDSubProps", "setSubType(int)", "setter", subType);
			this.subType = subType;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int  getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			// The codepage is not used because both strings always take their fixed 48-byte slots,
			// whatever their encoded length.
			return getSizeV1(ptrSize);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// Fields are listed in the same order as they sit in the buffer; the padding is not
			// listed.
			fmt.add("destinationQMgr", destinationQMgr);
			fmt.add("destinationQName", destinationQName);
			fmt.add("subCorrelId", subCorrelId);
			fmt.add("pSPropertyStyle", pSPropertyStyle);
			fmt.add("subScope", subScope);
			fmt.add("subType", subType);
		}
	}
}
