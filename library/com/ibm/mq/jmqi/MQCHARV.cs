/*
 * Lays out a variable-length string descriptor in a byte buffer and reads it back: a pointer-sized
 * slot, then four 32-bit fields (offset, buffer size, length, CCSID), with the string bytes stored
 * elsewhere in the same buffer. Callers size the output with getRequiredBufferSize or
 * getRequiredInputBufferSize, which convert vsString into a byte array that is kept as a cache.
 * writeToBuffer then copies that cache, fills in the header and marks the cache empty again.
 * readFromBuffer does the reverse: it checks the stored offset and length against the buffer, then
 * decodes the string with the codepage for the CCSID it read. getEndPosAligned reports where the
 * string data ends after a read or write.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;


#pragma warning disable 109

namespace com.ibm.mq.jmqi
{
  /// <summary>
  /// Holds both the header fields and the decoded string; the remote flag changes how much space
  /// writeToBuffer reserves after the string.
  /// </summary>
  public class MQCHARV : JmqiObject
  {
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQCHARV.java";
    /// <summary>
    /// These four constants give the 4-byte width of each header field; getSize and the read and
    /// write code use literal 4s that match them.
    /// </summary>
    private const int SIZEOF_VSOFFSET = 4;
    private const int SIZEOF_VSBUFSIZE = 4;
    private const int SIZEOF_VSLENGTH = 4;
    private const int SIZEOF_VSCCSID = 4;
    private int vsOffset;
    private int vsBufSize;
    private int vsLength;
    private int vsCcsid;
    private string vsString;
    private bool remote;
    /// <summary>
    /// Holds the converted string bytes. It is handed to getTemporaryArray together with the
    /// string, and whatever array that call returns replaces it.
    /// </summary>
    private byte[] temporaryArray;
    /// <summary>
    /// A value of -1 means no cached conversion exists; 0 means the string was null.
    /// </summary>
    private int temporaryArray_Length;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {54, 233, 51, 231, 69, 109, 231, 72})]
    public MQCHARV(JmqiEnvironment env)
      : base(env)
    {
      this.remote = false;
      this.temporaryArray = new byte[64];
      // Starting at -1 marks the cache empty, so a writeToBuffer call with no earlier sizing call
      // does the conversion itself.
      this.temporaryArray_Length = -1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {160, 125, 103, 186, 113, 107, 104, 103, 130, 152, 191, 25, 147, 103, 183})]
    private int convertStringToCachedByteArray(JmqiCodepage dataCcsidCodepage)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.jmqi.MQCHARV", "convertStringToCachedByteArray(JmqiCodepage)", new object[1]{ dataCcsidCodepage });
      JmqiDC jmqiDc = ((JmqiSystemEnvironment) this.env).getDC();
      this.vsCcsid = 1208;
      if (this.vsString == null)
      {
        // A null string caches zero bytes, so writeToBuffer writes an empty string with length 0.
        this.temporaryArray_Length = 0;
      }
      else
      {
        this.temporaryArray = jmqiDc.getTemporaryArray(this.temporaryArray, this.vsString);
        CharSequence vsStringSequence = CharSequence.Cast(this.vsString);
        this.temporaryArray_Length = jmqiDc.convUtf16Utf8(vsStringSequence, 0, this.temporaryArray, 0, -2);
      }
      int maximumStringLength = System.Math.Max(this.temporaryArray_Length, this.vsLength);
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.jmqi.MQCHARV", "convertStringToCachedByteArray(JmqiCodepage)", new Integer(maximumStringLength));
      return maximumStringLength;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {161, 91, 103, 191, 1})]
    public virtual bool isRemote()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.jmqi.MQCHARV", "isRemote()", "getter", Boolean.valueOf(this.remote));
      return this.remote;
    }

    /// <summary>
    /// The header is the pointer width plus four 4-byte fields; for example, a ptrSize of 8 gives
    /// 24.
    /// </summary>
    public static int getSize(int ptrSize)
    {
      return ptrSize + 4 + 4 + 4 + 4;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"})]
    [LineNumberTable(new byte[] {73, 103, 191, 4, 113, 226, 71, 104, 109, byte.MaxValue, 2, 80, 229, 50, 98, 103, 210, 191, 25, 103, 178, 168, 103, 182})]
    public virtual int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.jmqi.MQCHARV", "getRequiredBufferSize(int,JmqiCodepage)", new object[2]{ Integer.valueOf(ptrSize), cp });
      JmqiDC jmqiDc = ((JmqiSystemEnvironment) this.env).getDC();
      int alignedLength;
      try
      {
        int num1 = this.convertStringToCachedByteArray(cp);
        int num2 = System.Math.Max(num1, this.vsBufSize);
        alignedLength = jmqiDc.getAlignedLength(num2);
      }
      catch (System.Exception ex)
      {
        // When the runtime exception has no mapping, the original propagates unchanged. Otherwise
        // it is wrapped in an AMQ9546 JmqiException with MQCC_FAILED and MQRC_UNEXPECTED_ERROR,
        // and the cause is kept.
        Exception exception = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
        if (exception == null)
          throw;
        Exception e = exception;
        if (Trace.isOn)
          Trace.catchBlock(this, "com.ibm.mq.jmqi.MQCHARV", "getRequiredBufferSize(int,JmqiCodepage)", e);
        JmqiException jmqiException = new JmqiException(this.env, JmqiException.AMQ9546, new string[3]{ JmqiTools.getExSumm(e), null, JmqiTools.getFailingCall(e) }, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, e);
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.mq.jmqi.MQCHARV", "getRequiredBufferSize(int,JmqiCodepage)", jmqiException);
        throw jmqiException;
      }
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.jmqi.MQCHARV", "getRequiredBufferSize(int,JmqiCodepage)", Integer.valueOf(alignedLength));
      return alignedLength;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"})]
    [LineNumberTable(new byte[] {120, 145, 226, 71, 104, byte.MaxValue, 0, 71, 226, 59, 98, 191, 25, 168})]
    public virtual int getRequiredInputBufferSize(int ptrSize, JmqiCodepage cp)
    {
      JmqiDC jmqiDc = ((JmqiSystemEnvironment) this.env).getDC();
      try
      {
        int num = this.convertStringToCachedByteArray(cp);
        return jmqiDc.getAlignedLength(num);
      }
      catch (System.Exception ex)
      {
        Exception exception = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
        if (exception == null)
          throw;
        Exception e = exception;
        JmqiException jmqiException = new JmqiException(this.env, JmqiException.AMQ9546, new string[3]{ JmqiTools.getExSumm(e), null, JmqiTools.getFailingCall(e) }, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, e);
        throw jmqiException;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {160, 82, 103, 191, 1})]
    public virtual int getVsBufSize()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.jmqi.MQCHARV", "getVsBufSize()", "getter", Integer.valueOf(this.vsBufSize));
      return this.vsBufSize;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {160, 93, 103, 187, 103})]
    public virtual void setVsBufSize(int vsBufSize)
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.jmqi.MQCHARV", "setVsBufSize(int)", "setter", Integer.valueOf(vsBufSize));
      this.vsBufSize = vsBufSize;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {160, 104, 103, 155})]
    public virtual string getVsString()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.jmqi.MQCHARV", "getVsString()", "getter", vsString);
      return this.vsString;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {160, 114, 103, 150, 103})]
    public virtual void setVsString(string vsString)
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.jmqi.MQCHARV", "setVsString(String)", "setter", vsString);
      this.vsString = vsString;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {159, 72, 67, 98, 163, 177, 105, 169, 109, 47, 168, 110, 105, 46, 200, 140, 137, 167, 235, 73, 106, 165, 111, 164, 111, 164, 111, 164, 111, 228, 69, 113, 201})]
    public virtual int writeToBuffer(byte[] buffer, int structPos, int offset, int vsStringOffset, int ptrSize, bool swap, JmqiCodepage cp)
    {
      int pos = offset;
      JmqiDC jmqiDc = ((JmqiSystemEnvironment) this.env).getDC();
      // The sizing methods and this method share the cache, so conversion happens here only when
      // no sizing call has already filled it.
      if (this.temporaryArray_Length < 0)
        this.convertStringToCachedByteArray(cp);
      for (int index = 0; index < this.temporaryArray_Length; ++index)
        buffer[vsStringOffset + index] = this.temporaryArray[index];
      int paddingLength = jmqiDc.getPaddingLength(this.temporaryArray_Length);
      for (int index = 0; index < paddingLength; ++index)
        buffer[vsStringOffset + this.temporaryArray_Length + index] = 0;
      this.vsLength = this.temporaryArray_Length;
      this.vsOffset = vsStringOffset - structPos;
      // Marking the cache empty forces a fresh conversion on the next write, so a string changed
      // through setVsString is picked up.
      this.temporaryArray_Length = -1;
      int paddedLength = this.vsLength + paddingLength;
      // The pointer slot is zeroed; readers find the string through vsOffset instead.
      jmqiDc.clear(buffer, pos, ptrSize);
      pos += ptrSize;
      jmqiDc.writeI32(this.vsOffset, buffer, pos, swap);
      pos += 4;
      jmqiDc.writeI32(this.vsBufSize, buffer, pos, swap);
      pos += 4;
      jmqiDc.writeI32(this.vsLength, buffer, pos, swap);
      pos += 4;
      jmqiDc.writeI32(this.vsCcsid, buffer, pos, swap);
      return this.vsBufSize <= 0 || this.isRemote() ? vsStringOffset + paddedLength : vsStringOffset + this.vsBufSize;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"})]
    [LineNumberTable(new byte[] {159, 52, 67, 98, 177, 165, 111, 164, 111, 164, 111, 164, 111, 164, 105, 105, 103, 99, 102, 102, 110, 194, 179, 115, 148})]
    public virtual int readFromBuffer(byte[] buffer, int structPos, int offset, int ptrSize, bool swap, JmqiTls tls)
    {
      JmqiDC jmqiDc = ((JmqiSystemEnvironment) this.env).getDC();
      int pos = offset + ptrSize;
      this.vsOffset = jmqiDc.readI32(buffer, pos, swap);
      pos += 4;
      this.vsBufSize = jmqiDc.readI32(buffer, pos, swap);
      pos += 4;
      this.vsLength = jmqiDc.readI32(buffer, pos, swap);
      pos += 4;
      this.vsCcsid = jmqiDc.readI32(buffer, pos, swap);
      pos += 4;
      long stringPosLong = structPos + (long) this.vsOffset;
      if (stringPosLong < 0L || stringPosLong > buffer.Length)
        throw this.invalidFieldException();
      int stringPos = (int) stringPosLong;
      // A length of -1 means the string ends at a zero byte. The loop counts the bytes up to that
      // zero and throws if no zero appears before the end of the buffer.
      if (this.vsLength == -1)
      {
        this.vsLength = 0;
        int index = stringPos;
        while (index < buffer.Length && buffer[index] != 0)
        {
          ++this.vsLength;
          ++index;
        }
        if (index >= buffer.Length)
          throw this.invalidFieldException();
      }
      JmqiCodepage jmqiCodepage = JmqiCodepage.getJmqiCodepage(this.env, this.vsCcsid);
      // At most vsBufSize bytes are decoded even when vsLength is larger; for example, a vsLength
      // of 50 with a vsBufSize of 20 decodes 20 bytes.
      int maximumStringLength = System.Math.Min(this.vsLength, this.vsBufSize);
      if (maximumStringLength > 0 && stringPosLong + maximumStringLength > buffer.Length)
        throw this.invalidFieldException();
      this.vsString = jmqiDc.readField(buffer, stringPos, maximumStringLength, jmqiCodepage, tls);
      return pos;
    }

    /// <summary>
    /// Uses the same error code as the wrapped failures but carries no inserts and no cause. It is
    /// returned rather than thrown, so each caller throws it.
    /// </summary>
    private JmqiException invalidFieldException()
    {
      return new JmqiException(this.env, JmqiException.AMQ9546, new string[3]{ null, null, null }, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {161, 38, 103, 191, 0, 130, 123, 113, 136, 103, 182})]
    public virtual int getEndPosAligned(int structPos)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.jmqi.MQCHARV", "getEndPosAligned(int)", new object[1]{ Integer.valueOf(structPos) });
      int endPos = structPos + this.vsOffset + System.Math.Min(this.vsLength, this.vsBufSize);
      JmqiDC jmqiDc = ((JmqiSystemEnvironment) this.env).getDC();
      int alignedEndPos = jmqiDc.getAlignedLength(endPos);
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.mq.jmqi.MQCHARV", "getEndPosAligned(int)", Integer.valueOf(alignedEndPos));
      return alignedEndPos;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {161, 60, 102, 108, 109, 108, 109, 108, 109, 108, 109, 108, 114})]
    public override string toString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("vsOffset:");
      stringBuffer.append(this.vsOffset);
      stringBuffer.append(" vsBufSize:");
      stringBuffer.append(this.vsBufSize);
      stringBuffer.append(" vsLength:");
      stringBuffer.append(this.vsLength);
      stringBuffer.append(" vsCcsid:");
      stringBuffer.append(this.vsCcsid);
      stringBuffer.append(" vsString:");
      stringBuffer.append(JmqiTools.safeString(this.vsString));
      return stringBuffer.toString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {159, 30, 130, 103, 187, 103})]
    public virtual void setRemote(bool remote)
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.mq.jmqi.MQCHARV", "setRemote(boolean)", "setter", Boolean.valueOf(remote));
      this.remote = remote;
    }

    [LineNumberTable(new byte[] {0, 103, 155})]
    static MQCHARV()
    {
      // Traces the sccsid2 identifier once, when the class loads, but only if tracing is already
      // on at that point.
      if (!Trace.isOn)
        return;
      Trace.data("com.ibm.mq.jmqi.MQCHARV", "static", "SCCS id", sccsid2);
    }
  }
}
