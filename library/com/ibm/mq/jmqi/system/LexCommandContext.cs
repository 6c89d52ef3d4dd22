/*
 * Maps a fixed-layout command and event context record to and from a byte buffer. The fields are a
 * command code, event origin, queue manager name, accounting token, application identity data,
 * type, name and origin data. The SIZEOF constants fix each field's width and position:
 * getFieldSizeV1 sums them to 156 bytes, getSizeV1 adds padding, and getSize and
 * getRequiredBufferSize report that version 1 size to callers sizing buffers. writeToBuffer and
 * readFromBuffer walk the same fields in the same order through the environment's JmqiDC and each
 * report 156 bytes. Getters and setters only trace and store values without validating them.
 */
using System;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system
{
    public class LexCommandContext : AbstractMqiStructure
    {
      internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
      public const String sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LexCommandContext.java";
      /// <summary>
      /// These widths define the layout: each field starts where the previous one ends, so changing
      /// one shifts every later offset in writeToBuffer, readFromBuffer and the size sum together.
      /// Offsets from the start are: command 0, eventOrigin 4, eventQMgr 8, accountingToken 56,
      /// applIdentityData 88, applType 120, applName 124, applOriginData 152, ending at 156.
      /// </summary>
      private const int SIZEOF_COMMAND = 4;
      private const int SIZEOF_EVENT_ORIGIN = 4;
      private const int SIZEOF_EVENT_QMGR = 48;
      private const int SIZEOF_ACCOUNTING_TOKEN = 32;
      private const int SIZEOF_APPL_IDENTITY_DATA = 32;
      private const int SIZEOF_APPL_TYPE = 4;
      private const int SIZEOF_APPL_NAME = 28;
      private const int SIZEOF_APPL_ORIGIN_DATA = 4;
      private int command;
      private int eventOrigin;
      private String eventQMgr;
      /// <summary>
      /// Holds raw bytes rather than text, so it is copied verbatim and not converted through a
      /// codepage.
      /// </summary>
      private byte[] accountingToken;
      private String applIdentityData;
      private int applType;
      private String applName;
      private String applOriginData;
      
      /// <summary>
      /// The accounting token array is allocated as 32 zero bytes up front. This lets writeToBuffer
      /// copy it even if setAccountingToken is never called, and gives readFromBuffer an array to
      /// fill in place.
      /// </summary>
      public LexCommandContext(JmqiEnvironment env) : base(env)
      {
        accountingToken = new byte[SIZEOF_ACCOUNTING_TOKEN];
        if (Trace.isOn)
        {
          Trace.entry(this, "com.ibm.mq.jmqi.system.LexCommandContext", "<init>(JmqiEnvironment)", new Object[]{env});
        }
        if (Trace.isOn)
        {
          Trace.exit(this, "com.ibm.mq.jmqi.system.LexCommandContext", "<init>(JmqiEnvironment)");
        }
      }
      
      /// <summary>
      /// Returns the plain sum of the eight field widths, 4+4+48+32+32+4+28+4 = 156. The result is
      /// the same for every pointer size.
      /// </summary>
      public static int getFieldSizeV1(int ptrSize)
      {
        if (Trace.isOn)
        {
          Trace.entry("com.ibm.mq.jmqi.system.LexCommandContext", "getFieldSizeV1(int)", new Object[]{java.lang.Integer.valueOf(ptrSize)});
        }
        int size = 0;
        size += SIZEOF_COMMAND;
        size += SIZEOF_EVENT_ORIGIN;
        size += SIZEOF_EVENT_QMGR;
        size += SIZEOF_ACCOUNTING_TOKEN;
        size += SIZEOF_APPL_IDENTITY_DATA;
        size += SIZEOF_APPL_TYPE;
        size += SIZEOF_APPL_NAME;
        size += SIZEOF_APPL_ORIGIN_DATA;
        if (Trace.isOn)
        {
          Trace.exit("com.ibm.mq.jmqi.system.LexCommandContext", "getFieldSizeV1(int)", java.lang.Integer.valueOf(size));
        }
        return size;
      }
      
      /// <summary>
      /// Adds whatever JmqiTools.padding returns for this pointer size to the 156 field bytes.
      /// Neither buffer method writes or skips that padding; both stop at 156.
      /// </summary>
      public static int getSizeV1(int ptrSize)
      {
        if (Trace.isOn)
        {
          Trace.entry("com.ibm.mq.jmqi.system.LexCommandContext", "getSizeV1(int)", new Object[]{java.lang.Integer.valueOf(ptrSize)});
        }
        int size = getFieldSizeV1(ptrSize);
        size += JmqiTools.padding(ptrSize, 0, 0, 0);
        if (Trace.isOn)
        {
          Trace.exit("com.ibm.mq.jmqi.system.LexCommandContext", "getSizeV1(int)", java.lang.Integer.valueOf(size));
        }
        return size;
      }
      
      /// <summary>
      /// Returns the version 1 size for any version argument, because getSizeV1 is the only size
      /// computed here.
      /// </summary>
      public static int getSize(JmqiEnvironment env, int version, int ptrSize)
      {
        if (Trace.isOn)
        {
          Trace.entry("com.ibm.mq.jmqi.system.LexCommandContext", "getSize(JmqiEnvironment,int,int)", new Object[]{env, java.lang.Integer.valueOf(version), java.lang.Integer.valueOf(ptrSize)});
        }
        int size = getSizeV1(ptrSize);
        if (Trace.isOn)
        {
          Trace.exit("com.ibm.mq.jmqi.system.LexCommandContext", "getSize(JmqiEnvironment,int,int)", java.lang.Integer.valueOf(size));
        }
        return size;
      }
      
      /// <summary>
      /// Always asks for version 1, so the size a caller allocates matches the layout the buffer
      /// methods write and read.
      /// </summary>
      public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
      {
        if (Trace.isOn)
        {
          Trace.entry(this, "com.ibm.mq.jmqi.system.LexCommandContext", "getRequiredBufferSize(int,JmqiCodepage)", new Object[]{java.lang.Integer.valueOf(ptrSize), cp});
        }
        int version = 1;
        int size = getSize(env, version, ptrSize);
        if (Trace.isOn)
        {
          Trace.exit(this, "com.ibm.mq.jmqi.system.LexCommandContext", "getRequiredBufferSize(int,JmqiCodepage)", java.lang.Integer.valueOf(size));
        }
        return size;
      }
      
      public virtual int getCommand()
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "getCommand()", "getter", java.lang.Integer.valueOf(command));
        }
        return command;
      }
      
      public virtual void setCommand(int command)
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "setCommand(int)", "setter", java.lang.Integer.valueOf(command));
        }
        this.command = command;
      }
      
      public virtual int getEventOrigin()
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "getEventOrigin()", "getter", java.lang.Integer.valueOf(eventOrigin));
        }
        return eventOrigin;
      }
      
      public virtual void setEventOrigin(int eventOrigin)
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "setEventOrigin(int)", "setter", java.lang.Integer.valueOf(eventOrigin));
        }
        this.eventOrigin = eventOrigin;
      }
      
      public virtual String getEventQMgr()
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "getEventQMgr()", "getter", eventQMgr);
        }
        return eventQMgr;
      }
      
      public virtual void setEventQMgr(String eventQMgr)
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "setEventQMgr(String)", "setter", eventQMgr);
        }
        this.eventQMgr = eventQMgr;
      }
      
      /// <summary>
      /// Returns the internal array itself, so changes the caller makes to it show up in the next
      /// write.
      /// </summary>
      public virtual byte[] getAccountingToken()
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "getAccountingToken()", "getter", accountingToken);
        }
        return accountingToken;
      }
      
      /// <summary>
      /// Stores the caller's array reference without copying it. readFromBuffer later overwrites
      /// that same array in place. writeToBuffer copies exactly 32 bytes from it, so a shorter
      /// array makes Array.Copy throw.
      /// </summary>
      public virtual void setAccountingToken(byte[] accountingToken)
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "setAccountingToken(byte [ ])", "setter", accountingToken);
        }
        this.accountingToken = accountingToken;
      }
      
      public virtual String getApplIdentityData()
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "getApplIdentityData()", "getter", applIdentityData);
        }
        return applIdentityData;
      }
      
      public virtual void setApplIdentityData(String applIdentityData)
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "setApplIdentityData(String)", "setter", applIdentityData);
        }
        this.applIdentityData = applIdentityData;
      }
      
      public virtual int getApplType()
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "getApplType()", "getter", java.lang.Integer.valueOf(applType));
        }
        return applType;
      }
      
      public virtual void setApplType(int applType)
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "setApplType(int)", "setter", java.lang.Integer.valueOf(applType));
        }
        this.applType = applType;
      }
      
      public virtual String getApplName()
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "getApplName()", "getter", applName);
        }
        return applName;
      }
      
      public virtual void setApplName(String applName)
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "setApplName(String)", "setter", applName);
        }
        this.applName = applName;
      }
      
      public virtual String getApplOriginData()
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "getApplOriginData()", "getter", applOriginData);
        }
        return applOriginData;
      }
      
      public virtual void setApplOriginData(String applOriginData)
      {
        if (Trace.isOn)
        {
          Trace.data(this, "com.ibm.mq.jmqi.system.LexCommandContext", "setApplOriginData(String)", "setter", applOriginData);
        }
        this.applOriginData = applOriginData;
      }
      
      /// <summary>
      /// Writes the fields in layout order starting at offset and returns the bytes written, always
      /// 156 when no call throws. The buffer must hold at least offset + 156 bytes.
      /// </summary>
      public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
      {
        // The swap flag is turned into an int and back to a bool at each call. It decides the byte
        // order of the three 32-bit integers only, not the text fields.
        int usingSwap = swap ? 1 : 0;
        if (Trace.isOn)
        {
          Trace.entry(this, "com.ibm.mq.jmqi.system.LexCommandContext", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[]{buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(usingSwap != 0), cp, tls});
        }
        int spot = offset;
        // Requires env to be a JmqiSystemEnvironment; any other environment type makes the cast
        // throw before anything is written.
        JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
        dc.writeI32(command, buffer, spot, usingSwap != 0);
        spot += SIZEOF_COMMAND;
        dc.writeI32(eventOrigin, buffer, spot, usingSwap != 0);
        spot += SIZEOF_EVENT_ORIGIN;
        // The queue manager name goes through writeMQField, while the three application text
        // fields use writeField. Each call is given its fixed width so the next field's position
        // stays fixed.
        dc.writeMQField(eventQMgr, buffer, spot, SIZEOF_EVENT_QMGR, cp, tls);
        spot += SIZEOF_EVENT_QMGR;
        // Copies exactly 32 bytes with no codepage conversion. Source and target must both have
        // room.
        Array.Copy(accountingToken, 0, buffer, spot, SIZEOF_ACCOUNTING_TOKEN);
        spot += SIZEOF_ACCOUNTING_TOKEN;
        dc.writeField(applIdentityData, buffer, spot, SIZEOF_APPL_IDENTITY_DATA, cp, tls);
        spot += SIZEOF_APPL_IDENTITY_DATA;
        dc.writeI32(applType, buffer, spot, usingSwap != 0);
        spot += SIZEOF_APPL_TYPE;
        dc.writeField(applName, buffer, spot, SIZEOF_APPL_NAME, cp, tls);
        spot += SIZEOF_APPL_NAME;
        dc.writeField(applOriginData, buffer, spot, SIZEOF_APPL_ORIGIN_DATA, cp, tls);
        spot += SIZEOF_APPL_ORIGIN_DATA;
        // Reported as the distance moved from offset, for example offset 100 ends at spot 256 and
        // returns 156.
        int bytes = spot - offset;
        if (Trace.isOn)
        {
          Trace.exit(this, "com.ibm.mq.jmqi.system.LexCommandContext", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(bytes));
        }
        return bytes;
      }
      
      /// <summary>
      /// Mirrors writeToBuffer field for field, using the same widths and order, and returns 156.
      /// Reading a buffer written with a different swap setting would give byte-reversed integers.
      /// </summary>
      public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
      {
        int usingSwap = swap ? 1 : 0;
        if (Trace.isOn)
        {
          Trace.entry(this, "com.ibm.mq.jmqi.system.LexCommandContext", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[]{buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(usingSwap != 0), cp, tls});
        }
        JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
        int spot = offset;
        command = dc.readI32(buffer, spot, usingSwap != 0);
        spot += SIZEOF_COMMAND;
        eventOrigin = dc.readI32(buffer, spot, usingSwap != 0);
        spot += SIZEOF_EVENT_ORIGIN;
        eventQMgr = dc.readMQField(buffer, spot, SIZEOF_EVENT_QMGR, cp, tls);
        spot += SIZEOF_EVENT_QMGR;
        // Fills the existing accountingToken array instead of allocating one. Any array previously
        // passed to setAccountingToken, or returned by getAccountingToken, receives the new bytes.
        Array.Copy(buffer, spot, accountingToken, 0, SIZEOF_ACCOUNTING_TOKEN);
        spot += SIZEOF_ACCOUNTING_TOKEN;
        applIdentityData = dc.readField(buffer, spot, SIZEOF_APPL_IDENTITY_DATA, cp, tls);
        spot += SIZEOF_APPL_IDENTITY_DATA;
        applType = dc.readI32(buffer, spot, usingSwap != 0);
        spot += SIZEOF_APPL_TYPE;
        applName = dc.readField(buffer, spot, SIZEOF_APPL_NAME, cp, tls);
        spot += SIZEOF_APPL_NAME;
        applOriginData = dc.readField(buffer, spot, SIZEOF_APPL_ORIGIN_DATA, cp, tls);
        spot += SIZEOF_APPL_ORIGIN_DATA;
        // Computed the same way as in writeToBuffer, so a caller can advance its own position by
        // the returned count.
        int bytes = spot - offset;
        if (Trace.isOn)
        {
          Trace.exit(this, "com.ibm.mq.jmqi.system.LexCommandContext", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(bytes));
        }
        return bytes;
      }
      
      /// <summary>
      /// Adds fields in the same order as the buffer layout, which keeps formatted output aligned
      /// with the byte positions.
      /// </summary>
      public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
      {
        if (Trace.isOn)
        {
          Trace.entry(this, "com.ibm.mq.jmqi.system.LexCommandContext", "addFieldsToFormatter(JmqiStructureFormatter)", new Object[]{fmt});
        }
        fmt.add("command", command);
        fmt.add("eventOrigin", eventOrigin);
        fmt.add("eventQMgr", eventQMgr);
        fmt.add("accountingToken", accountingToken);
        fmt.add("applIdentityData", applIdentityData);
        fmt.add("applType", applType);
        fmt.add("applName", applName);
        fmt.add("applOriginData", applOriginData);
        if (Trace.isOn)
        {
          Trace.exit(this, "com.ibm.mq.jmqi.system.LexCommandContext", "addFieldsToFormatter(JmqiStructureFormatter)");
        }
      }
      
      /// <summary>
      /// Runs once when the type is first initialised and traces the sccsid only if tracing is
      /// already on at that moment.
      /// </summary>
      static LexCommandContext()
      {
        if (Trace.isOn)
        {
          Trace.data("com.ibm.mq.jmqi.system.LexCommandContext", "static", "SCCS id", sccsid1);
        }
      }
    }
}
