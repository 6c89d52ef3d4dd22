/*
 * Converts the exit services object selector structure between this object and a flat byte buffer,
 * and computes its byte length for a given structure version and pointer size. The constructor
 * builds both nested contexts from the system environment. The size methods and
 * writeToBuffer/readFromBuffer walk the same field order: a 4-byte eye-catcher, the version, the
 * object type, a 48-byte name, the user context, then for version 2 the command context, then
 * trailing padding. The version field is shared state: it picks the layout on every size, write
 * and read call, and readFromBuffer overwrites it with the value found in the buffer.
 */
using System;

using com.ibm.msg.client.commonservices.trace;

using com.ibm.mq.jmqi.@internal;


/*
 * This class represents the "MQLEXOS" structure used by the exit
 * services interface. This structure is used to convey information
 * about the object being manipulated through the MQI call.
 */
namespace com.ibm.mq.jmqi.system
{

    /// <summary>
    /// Holds one object selector: a version number, an object type drawn from the lexOS_ constants,
    /// an object name, and two nested context structures that are serialized inline after the fixed
    /// fields.
    /// </summary>
    public class LexObjectSelector : AbstractMqiStructure
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LexObjectSelector.java";


        /// <summary>
        /// Runs once, before the type is first used, and sends the source identifier to trace only
        /// when tracing is on at that moment.
        /// </summary>
        static LexObjectSelector() {
            if (Trace.isOn) Trace.data("com.ibm.mq.jmqi.system.LexObjectSelector", "static", "SCCS id", sccsid1);
        }


        /// <summary>
        /// MQLEXOS structure identifier must always contain this constant </summary>
        private const string lexOS_STRUC_ID = "LOS ";

        /* Structure Version Number must be one of the following constants */

        public const int lexOS_VERSION_1 = 1;

        /// <summary>
        /// Only versions 1 and 2 have a size in getSize; any other value makes getSize, and so
        /// getRequiredBufferSize, throw.
        /// </summary>
        public const int lexOS_VERSION_2 = 2;

        /* Note length of MQLEXOS fields within structure                  */

        private const int SIZEOF_STRUCID = 4;

        private const int SIZEOF_VERSION = 4;

        private const int SIZEOF_OBJECT_TYPE = 4;

        /// <summary>
        /// The object name always takes exactly this many bytes in the buffer, whatever the
        /// string's length, so every field after it sits at a fixed distance from the user context.
        /// </summary>
        private const int SIZEOF_OBJECT_NAME = 48;


        /* Object type constants                                           */

        public const int lexOS_QUEUE = 1;

        public const int lexOS_PROCESS = 2;

        public const int lexOS_QMGR = 4;

        public const int lexOS_STGCLASS = 8;

        public const int lexOS_ADMIN = 16;

        public const int lexOS_CATALOGUE = 32;

        public const int lexOS_OBJECTL = 64;

        public const int lexOS_INTERNAL_ADMIN = 128;

        public const int lexOS_INTERNAL_CATALOGUE = 256;

        public const int lexOS_SCRATCHPAD = 512;

        /*   The additional constants below are designed to enable the use */
        /*   of LexObjectSelector objects with MQI handle based types      */

        public const int lexOS_QLOCAL = (lexOS_QUEUE | (1 << 16));

        /// <summary>
        /// Each queue subtype keeps lexOS_QUEUE in the low 16 bits and sets one flag above bit 16,
        /// so masking with 0xFFFF still gives 1. For example, lexOS_QREMOTE is 1 | 131072 = 131073,
        /// and lexOS_QMODEL is 1 | 524288 = 524289.
        /// </summary>
        public const int lexOS_QREMOTE = (lexOS_QUEUE | (2 << 16));

        public const int lexOS_QALIAS = (lexOS_QUEUE | (4 << 16));

        public const int lexOS_QMODEL = (lexOS_QUEUE | (8 << 16));


        /// <summary>
        /// From here on the types are built from bits 10 to 15. Some of them are sums of several
        /// bits, so a test of a single bit cannot tell them apart, and these values must be
        /// compared whole.
        /// </summary>
        public const int lexOS_NAMELIST = (1 << 10); /* 1024 */

        public const int lexOS_AUTHINFO = (1 << 11); /* 2048 */

        public const int lexOS_CHANNEL = (1 << 12); /* 4096 */

        public const int lexOS_CLIENTCHANNEL = (1 << 13); /* 8192 */

        public const int lexOS_LISTENER = (1 << 14); /* 16384 */

        public const int lexOS_SERVICE = (1 << 15); /* 32768 */

        /// <summary>
        /// Shares bit 12 with lexOS_CHANNEL and bit 15 with lexOS_SERVICE, so an AND test against
        /// either of those also matches a topic.
        /// </summary>
        public const int lexOS_TOPIC = (1 << 12) + (1 << 15); /* 36864 */

        public const int lexOS_COMMINFO = (1 << 13) + (1 << 15); /* 40960 */

        public const int lexOS_CHLAUTH = (1 << 12) + (1 << 13) + (1 << 15); /* 45056 */

        public const int lexOS_SUBSCRIPTION = (1 << 11) + (1 << 12) + (1 << 13) + (1 << 15); /* 47104 */


        /// <summary>
        /// The version defaults to 0 until setVersion or readFromBuffer sets it, and getSize throws
        /// for 0.
        /// </summary>
        public override int getVersion()
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "getVersion()", "getter", version);
            return version;
        }
        /// <summary>
        /// No check is made here. The value is only checked later, when getSize's switch rejects
        /// anything but 1 or 2, and writeToBuffer and readFromBuffer use it to decide whether the
        /// command context is included.
        /// </summary>
        public override void setVersion(int version)
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "setVersion(int)", "setter", version);
            this.version = version;
        }
        public virtual int getObjectType()
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "getObjectType()", "getter", objectType);
            return objectType;
        }
        public virtual void setObjectType(int objectType)
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "setObjectType(int)", "setter", objectType);
            this.objectType = objectType;
        }
        public virtual string getObjectName()
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "getObjectName()", "getter", objectName);
            return objectName;
        }
        public virtual void setObjectName(string objectName)
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "setObjectName(String)", "setter", objectName);
            this.objectName = objectName;
        }
        public virtual LexContext getUserContext()
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "getUserContext()", "getter", userContext);
            return userContext;
        }
        public virtual LexCommandContext getCommandContext()
        {
            if (Trace.isOn) Trace.data(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "getCommandContext()", "getter", commandContext);
            return commandContext;
        }

        /// <summary>
        /// Holds the structure version. It picks the buffer layout, and readFromBuffer replaces it
        /// with the value read from the buffer.
        /// </summary>
        private int version;

        private int objectType;

        private string objectName;

        /// <summary>
        /// Created in the constructor and never reassigned, so it is non-null from then on.
        /// readFromBuffer fills it in place instead of replacing it.
        /// </summary>
        private LexContext userContext;

        /// <summary>
        /// Always created, even when the version is 1. It is then simply not serialized, but
        /// addFieldsToFormatter still shows it.
        /// </summary>
        private LexCommandContext commandContext;


        /* ---------------------------------------------------------------- */
        /* Constructor                                                      */
        /* ---------------------------------------------------------------- */

        public LexObjectSelector(JmqiEnvironment env) : base(env)
        {
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "<init>(JmqiEnvironment)", env);
            // The cast requires a system environment, so passing any other JmqiEnvironment fails
            // here before either context is created.
            JmqiSystemEnvironment sEnv = (JmqiSystemEnvironment)env;
            userContext = sEnv.newLexContext();
            commandContext = sEnv.newLexCommandContext();
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "<init>(JmqiEnvironment)");
        }

        private static int getFieldSizeV1(int ptrSize)
        {
            if (Trace.isOn) Trace.entry("com.ibm.mq.jmqi.system.LexObjectSelector", "getFieldSizeV1(int)", ptrSize);

            // The fixed fields add up to 4 + 4 + 4 + 48 = 60 bytes, and the size of the user
            // context is then added for this pointer size. No trailing padding is included, which
            // lets getFieldSizeV2 build on this total.
            int size = 0;
            size += SIZEOF_STRUCID;
            size += SIZEOF_VERSION;
            size += SIZEOF_OBJECT_TYPE;
            size += SIZEOF_OBJECT_NAME;
            size += LexContext.getFieldSizeV1(ptrSize);
            if (Trace.isOn) Trace.exit("com.ibm.mq.jmqi.system.LexObjectSelector", "getFieldSizeV1(int)", size);
            return size;
        }

        public static int getSizeV1(int ptrSize)
        {
            if (Trace.isOn) Trace.entry("com.ibm.mq.jmqi.system.LexObjectSelector", "getSizeV1(int)", ptrSize);

            int size = getFieldSizeV1(ptrSize);
            // Trailing padding is added only once the whole structure is complete. This matches
            // writeToBuffer, which pads straight after the user context when the version is 1.
            size += JmqiTools.padding(ptrSize, 0, 0, 0);

            if (Trace.isOn) Trace.exit("com.ibm.mq.jmqi.system.LexObjectSelector", "getSizeV1(int)", size);
            return size;
        }

        private static int getFieldSizeV2(int ptrSize)
        {
            if (Trace.isOn) Trace.entry("com.ibm.mq.jmqi.system.LexObjectSelector", "getFieldSizeV2(int)", ptrSize);

            // Builds on the version 1 field size and not on getSizeV1, so no version 1 padding is
            // counted between the user context and the command context. This matches the write and
            // read order.
            int size = getFieldSizeV1(ptrSize);
            size += LexCommandContext.getFieldSizeV1(ptrSize);

            if (Trace.isOn) Trace.exit("com.ibm.mq.jmqi.system.LexObjectSelector", "getFieldSizeV2(int)", size);
            return size;
        }

        public static int getSizeV2(int ptrSize)
        {
            if (Trace.isOn) Trace.entry("com.ibm.mq.jmqi.system.LexObjectSelector", "getSizeV2(int)", ptrSize);

            // Same pattern as getSizeV1: field bytes first, then padding from JmqiTools.padding
            // for this pointer size.
            int size = getFieldSizeV2(ptrSize);
            size += JmqiTools.padding(ptrSize, 0, 0, 0);

            if (Trace.isOn) Trace.exit("com.ibm.mq.jmqi.system.LexObjectSelector", "getSizeV2(int)", size);
            return size;
        }

        /* Method:       getSize                                           */
        /* Function: Compute the size of the structure for a version.      */

        public static int getSize(JmqiEnvironment env, int version, int ptrSize)
        {
            if (Trace.isOn) Trace.entry("com.ibm.mq.jmqi.system.LexObjectSelector", "getSize(JmqiEnvironment,int,int)", env, version, ptrSize);

            int size;
            // Dispatches on the caller's version. For example, with version 2 the result is 60
            // bytes, plus the user context, plus the command context, plus padding.
            switch (version)
            {
                case lexOS_VERSION_1:
                    size = getSizeV1(ptrSize);
                    break;
                case lexOS_VERSION_2:
                    size = getSizeV2(ptrSize);
                    break;
                // Any version other than 1 or 2 ends in a failed completion with an
                // unexpected-error reason. The exception is traced before it is thrown, and no
                // size is returned.
                default:
                    JmqiException ex = new JmqiException(env,
                                                         JmqiException.NO_AMQ_MESSAGE,
                                                         null,
                                                         com.ibm.mq.constants.MQConstants.MQCC_FAILED,
                                                         com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR,
                                                         null);
                    if (Trace.isOn)
                        Trace.throwing("com.ibm.mq.jmqi.system.LexObjectSelector", "getSize(JmqiEnvironment,int,int)", ex);
                    throw ex;
            }

            if (Trace.isOn) Trace.exit("com.ibm.mq.jmqi.system.LexObjectSelector", "getSize(JmqiEnvironment,int,int)", size);
            return size;
        }

        /* Method:       getRequiredBufferSize                              */
        /* Function: Compute the buffer size required to flatten this      */
        /*    structure.                                                   */

        public override int getRequiredBufferSize(int ptrSize,
                                                  JmqiCodepage cp)
        {
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "getRequiredBufferSize(int,JmqiCodepage)", ptrSize, cp);
            // Depends only on the current version field and the pointer size. The codepage is
            // passed in but is not used in the size calculation.
            int result = getSize(env, version, ptrSize);
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "getRequiredBufferSize(int,JmqiCodepage)", result);
            return result;
        }


        /* Method:     writeToBuffer                                       */
        /* Function: Write the structure into a buffer.                    */

        public override int writeToBuffer(byte[] buffer,
                                          int offset,
                                          int ptrSize,
                                          bool swap,
                                          JmqiCodepage cp,
                                          JmqiTls tls)
        {
            // The boolean is turned into an int only for the trace call, and each use converts it
            // back with != 0. It controls the byte order of every 32-bit value written, including
            // those in the nested contexts.
            int doSwap = swap ? 1 : 0;
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, doSwap != 0, cp, tls);
            int current = offset;


            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
            // Writes the constant 4-byte eye-catcher first. readFromBuffer checks for this same
            // value before reading anything else.
            dc.writeMQField(lexOS_STRUC_ID, buffer, current, SIZEOF_STRUCID, cp, tls);
            current += SIZEOF_STRUCID;



            dc.writeI32(version, buffer, current, doSwap != 0);
            current += SIZEOF_VERSION;



            dc.writeI32(objectType, buffer, current, doSwap != 0);
            current += SIZEOF_OBJECT_TYPE;



            // Writes the name into a fixed 48-byte slot using the codepage given, so the user
            // context always starts 60 bytes past the offset.
            dc.writeField(objectName, buffer, current, SIZEOF_OBJECT_NAME, cp, tls);
            current += SIZEOF_OBJECT_NAME;



            // The user context writes itself at the current position, and the cursor then moves on
            // by the value that call returns.
            current += userContext.writeToBuffer(buffer, current, ptrSize, doSwap != 0, cp, tls);

            // Version 1 ends here, so its padding goes straight after the user context, just as
            // getSizeV1 computes it.
            if (version == lexOS_VERSION_1)
            {
                current += JmqiTools.padding(ptrSize, 0, 0, 0);
            }
            // The command context is written only for version 2 and above, placed directly after
            // the user context with no padding in between. This order must stay in step with
            // getFieldSizeV2 and readFromBuffer.
            if (version >= lexOS_VERSION_2)
            {
                current += commandContext.writeToBuffer(buffer, current, ptrSize, doSwap != 0, cp, tls);
                if (version == lexOS_VERSION_2)
                {
                    current += JmqiTools.padding(ptrSize, 0, 0, 0);
                }
            }

            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", current);
            // Returns the cursor, which began at the offset, so the result is the position just
            // past the last byte written.
            return current;
        }

        /* Method:       readFromBuffer                                    */
        /* Function: Read the structure from a buffer.                     */

        public override int readFromBuffer(byte[] buffer,
                                           int offset,
                                           int ptrSize,
                                           bool swap,
                                           JmqiCodepage cp,
                                           JmqiTls tls)
        {
            int doSwap = swap ? 1 : 0;
            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, doSwap != 0, cp, tls);


            JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();

            int current = offset;

            /* Read structure id                                       */
            string strucId = dc.readMQField(buffer, current, SIZEOF_STRUCID, cp, tls);
            // Rejects the buffer before advancing the cursor or changing any field, and throws
            // with reason code 6107.
            if (!strucId.Equals(lexOS_STRUC_ID))
            {
                JmqiException ex = new JmqiException(env,
                                                     JmqiException.NO_AMQ_MESSAGE,
                                                     null,
                                                     com.ibm.mq.constants.MQConstants.MQCC_FAILED,
                                                     6107,
                                                     null);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
                throw ex;
            }
            current += SIZEOF_STRUCID;


            /* Read structure version number                           */
            version = dc.readI32(buffer, current, doSwap != 0);
            // The version just read replaces the object's version. From here on that value decides
            // whether a command context is read and which padding is skipped, so a version 2
            // buffer turns a version 1 object into version 2.
            current += SIZEOF_VERSION;


            /* Read object type                                        */
            objectType = dc.readI32(buffer, current, doSwap != 0);
            current += SIZEOF_OBJECT_TYPE;


            // Reads exactly 48 bytes for the name, using the codepage given.
            objectName = dc.readField(buffer, current, SIZEOF_OBJECT_NAME, cp, tls);
            current += SIZEOF_OBJECT_NAME;


            /* Read user context                                       */
            current += userContext.readFromBuffer(buffer, current, ptrSize, doSwap != 0, cp, tls);

            // Mirrors writeToBuffer step for step: padding after the user context for version 1,
            // and the command context then padding for version 2. Any change to one method must be
            // made in the other as well.
            if (version == lexOS_VERSION_1)
            {
                current += JmqiTools.padding(ptrSize, 0, 0, 0);
            }
            if (version >= lexOS_VERSION_2)
            {
                current += commandContext.readFromBuffer(buffer, current, ptrSize, doSwap != 0, cp, tls);
                if (version == lexOS_VERSION_2)
                {
                    current += JmqiTools.padding(ptrSize, 0, 0, 0);
                }
            }

            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", current);
            // Returns the position just past the structure in the buffer, not the number of bytes
            // read.
            return current;
        }

        /* Method:    addFieldsToFormatter                                 */
        /* Function: Add the fields of this structure to a                 */
        /*    JmqiStructureFormatter.                                      */

        public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
        {

            if (Trace.isOn) Trace.entry(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "addFieldsToFormatter(JmqiStructureFormatter)", fmt);
            // Lists the object type, the name and both contexts for formatting. The version and
            // the eye-catcher are not included, and the command context appears even when the
            // version is 1.
            fmt.add("objectType", objectType);
            fmt.add("objectName", objectName);
            fmt.add("userContext", userContext);
            fmt.add("commandContext", commandContext);
            if (Trace.isOn) Trace.exit(this, "com.ibm.mq.jmqi.system.LexObjectSelector", "addFieldsToFormatter(JmqiStructureFormatter)");
        }
    }

}
