/*
 * Holds reusable per-thread working state: a cached charset encoder and decoder with small
 * character buffers, a scratch byte buffer for RFH name/value data, the last JmqiException, a
 * connection map, a WAS transaction id and the Hconn this thread consumes asynchronously for. The
 * fields are public or exposed through plain accessors, so any caller holding the object may read
 * or change them.
 */
using System;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.logging;

namespace com.ibm.mq.jmqi.system
{
    
    public class JmqiTls : JmqiComponentTls
    {
      internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
      public const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/JmqiTls.java";
      public java.nio.charset.CharsetEncoder cachedEncoder;
      public java.nio.charset.CharsetDecoder cachedDecoder;
      public java.nio.CharBuffer charBuffer;
      public char[] charArray;
      public int caPos;
      public byte[] rfhNameValueDataBuf;
      /// <summary>
      /// Starts at -1, set by the constructor, until a length is stored.
      /// </summary>
      public int rfhNameValueDataBuf_Length;
      public java.util.ArrayList rfhNameValueData_List;
      public JmqiException lastException;
      private Hconn asyncConsumeHconn;
      private java.util.HashMap connections;
      private long wasTranID;
      
      /// <summary>
      /// Compares with ==, so passing null returns true while no async-consume Hconn has been set.
      /// </summary>
      public virtual bool isAsyncConsumeThread(Hconn hconn)
      {
        return asyncConsumeHconn == hconn;
      }
      
      public virtual long getWASTranID()
      {
        return wasTranID;
      }
      
      public virtual java.util.Map getConnections()
      {
        return connections;
      }
      
      public virtual void setWASTranID(long wasTranID)
      {
        this.wasTranID = wasTranID;
      }
      
      public virtual void setAsyncConsumeThread(Hconn hconn)
      {
        asyncConsumeHconn = hconn;
      }
      
      /// <summary>
      /// The char buffer and char array both start at 64 characters; -1 marks both the RFH data
      /// length and the transaction id as not yet set.
      /// </summary>
      public JmqiTls()
      {
        charBuffer = java.nio.CharBuffer.allocate(64);
        charArray = new char[64];
        rfhNameValueDataBuf_Length = -1;
        connections = new java.util.HashMap();
        wasTranID = -1;
      }
    }
}
