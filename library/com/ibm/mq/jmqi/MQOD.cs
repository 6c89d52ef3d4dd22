/*
 * Holds the fields of an object descriptor and converts them to and from a byte layout that has
 * four versions, each one extending the one before. The version field decides which parts getSize,
 * the two buffer-size methods, writeToBuffer and readFromBuffer include, so all of them must see
 * the same version. readFromBuffer does not take the version from the buffer; it relies on the one
 * already set on the object. Writing lays down the fixed part first, then any object and response
 * records at offsets patched into the fixed part, then the data of the three variable strings
 * whose descriptors sit in the version 4 tail. Reading mirrors this and returns the furthest
 * position reached by the fixed part, the records or the string data.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi
{
    /// <summary>
    /// Instances are built through the protected internal constructor from an environment. The
    /// environment supplies the data-conversion helper used by writeToBuffer and readFromBuffer,
    /// and the factories for nested records and variable strings.
    /// </summary>
    public class MQOD : global::com.ibm.mq.jmqi.@internal.AbstractMqiStructure{
        
        /// <summary>
        /// Runs once when the type is initialized and records the sccsid1 identifier in the trace,
        /// but only if tracing is already on at that moment.
        /// </summary>
        static MQOD()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.MQOD", "static", "SCCS id", sccsid1);
            }
        }
        
        /// <summary>
        /// Stores the name as given; null is allowed and is also the constructor's starting value.
        /// writeToBuffer writes it into a 48-byte field through writeMQField, and readFromBuffer
        /// replaces it with the field read from that same position.
        /// </summary>
        [LineNumberTable(new byte[] {161, 37, 103, 150, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setObjectName(string objectName)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setObjectName(String)", "setter", objectName);
            }
            this.objectName = objectName;
        }
        
        [LineNumberTable(new byte[] {161, 26, 103, 155})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getObjectName()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getObjectName()", "getter", objectName);
            }
            return objectName;
        }
        
        /// <summary>
        /// Sets defaults for a version 1 descriptor with object type 1 and a dynamic queue name
        /// pattern of AMQ.*. The three variable strings are first set to null and then replaced by
        /// fresh instances from the environment, and no member here reassigns them afterwards.
        /// getRequiredBufferSize and writeToBuffer rely on this for version 4. The alternate
        /// security id starts as a 40-byte array of zeros.
        /// </summary>
        protected internal MQOD(JmqiEnvironment env)
            : base(env)
        {
            version = 1;
            objectType = 1;
            objectName = null;
            objectQMgrName = null;
            dynamicQName = "AMQ.*";
            alternateUserId = null;
            recsPresent = 0;
            knownDestCount = 0;
            unknownDestCount = 0;
            invalidDestCount = 0;
            objectRecords = null;
            responseRecords = null;
            alternateSecurityId = new byte[40];
            resolvedQName = null;
            resolvedQMgrName = null;
            objectString = null;
            selectionString = null;
            resObjectString = null;
            resolvedType = 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.MQOD", "<init>(JmqiEnvironment)", new object[1] { env });
            }
            this.objectString = env.newMQCHARV();
            this.selectionString = env.newMQCHARV();
            this.resObjectString = env.newMQCHARV();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.MQOD", "<init>(JmqiEnvironment)");
            }
        }
        
        /// <summary>
        /// The version 1 size does not depend on pointer size. It is 4 (identifier) + 4 (version) +
        /// 4 (object type) + 3 × 48 (object, queue manager and dynamic names) + 12 (alternate user
        /// id) = 168. These are exactly the bytes writeToBuffer lays down before its version 2
        /// branch.
        /// </summary>
        public static int getSizeV1(int sizeofNativePointer)
        {
            return 168;
        }
        
        [LineNumberTable(new byte[] {104, 151})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int getSizeV2(int sizeofNativePointer)
        {
            // Adds six 4-byte integers (records present, three destination counts, two record
            // offsets) and two pointer-sized slots. With 8-byte pointers this gives 168 + 24 + 16
            // = 208; with 4-byte pointers it gives 168 + 24 + 8 = 200.
            return MQOD.getSizeV1(sizeofNativePointer) + 4 + 4 + 4 + 4 + 4 + 4 + sizeofNativePointer + sizeofNativePointer;
        }
        
        [LineNumberTable(new byte[] {118, 176, 106, 132})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int getSizeV3(int ptrSize)
        {
            // Adds the 40-byte alternate security id and the two 48-byte resolved names, 136 bytes
            // on top of version 2. With 8-byte pointers that is 344 before padding.
            int size = MQOD.getSizeV2(ptrSize) + 40 + 48 + 48;
            // Uses the same padding arguments as the version 3 step in writeToBuffer and
            // readFromBuffer, so the computed size and the walked layout agree for any pointer
            // size.
            int padding = JmqiTools.padding(ptrSize, 0, 0, 8);
            size += padding;
            return size;
        }
        
        [LineNumberTable(new byte[] {160, 72, 178, 107, 132})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int getSizeV4(int ptrSize)
        {
            // Adds three variable-string descriptors (objectString, selectionString,
            // resObjectString) plus the 4-byte resolved type.
            int size = MQOD.getSizeV3(ptrSize) + 3 * MQCHARV.getSize(ptrSize) + 4;
            // Uses the same padding arguments as the version 4 tail in writeToBuffer and
            // readFromBuffer.
            int padding = JmqiTools.padding(ptrSize, 0, 4, 12);
            size += padding;
            return size;
        }
        
        /// <summary>
        /// Returns the live instance, not a copy. readFromBuffer reads into this same object for
        /// version 4, so a reference held by a caller sees later reads.
        /// </summary>
        [LineNumberTable(new byte[] {162, 40, 103, 155})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MQCHARV getResObjectString()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getResObjectString()", "getter", resObjectString);
            }
            return resObjectString;
        }
        
        /// <summary>
        /// Maps versions 1 to 4 onto the matching fixed size. env is used only to build the
        /// exception.
        /// </summary>
        [LineNumberTable(new byte[] {160, 93, 100, 103, 98, 100, 103, 98, 100, 103, 98, 100, 103, 162, 116, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int getSize(JmqiEnvironment env, int version, int ptrSize)
        {
            int size;
            if (version == 1)
            {
                size = MQOD.getSizeV1(ptrSize);
            }
            else if (version == 2)
            {
                size = MQOD.getSizeV2(ptrSize);
            }
            else if (version == 3)
            {
                size = MQOD.getSizeV3(ptrSize);
            }
            else if (version == 4)
            {
                size = MQOD.getSizeV4(ptrSize);
            }
            else
            {
                // Any other version, including zero and negative values, fails with completion
                // code MQCC_FAILED and reason 2044 instead of picking a layout.
                JmqiException jmqiException = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2044, null);
                throw jmqiException;
            }
            return size;
        }
        
        /// <summary>
        /// Returns the internal 40-byte array itself. Changes made through it alter what the next
        /// writeToBuffer copies out for version 3 and later.
        /// </summary>
        [LineNumberTable(new byte[] {160, 162, 103, 145})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] getAlternateSecurityId()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "getAlternateSecurityId()", alternateSecurityId);
            }
            return alternateSecurityId;
        }
        
        /// <summary>
        /// Copies 40 bytes into the existing array rather than keeping the caller's array. The
        /// field therefore stays the same object that getAlternateSecurityId hands out, and later
        /// changes to the caller's array do not reach it.
        /// </summary>
        [LineNumberTable(new byte[] {160, 179, 103, 140, 114})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setAlternateSecurityId(byte[] alternateSecurityId)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "setAlternateSecurityId(byte [ ])", alternateSecurityId);
            }
            com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(alternateSecurityId, 0, this.alternateSecurityId, 0, 40);
        }
        
        [LineNumberTable(new byte[] {160, 189, 103, 155})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getAlternateUserId()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getAlternateUserId()", "getter", alternateUserId);
            }
            return alternateUserId;
        }
        
        /// <summary>
        /// writeToBuffer writes this value into a 12-byte field in every version. readFromBuffer
        /// skips that field, so a value set here survives a read.
        /// </summary>
        [LineNumberTable(new byte[] {160, 200, 103, 182, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setAlternateUserId(string alternateUserId)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setAlternateUserId(String)", "setter", alternateUserId);
            }
            this.alternateUserId = alternateUserId;
        }
        
        [LineNumberTable(new byte[] {160, 212, 103, 155})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getDynamicQName()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getDynamicQName()", "getter", dynamicQName);
            }
            return dynamicQName;
        }
        
        /// <summary>
        /// Written as a 48-byte field in every version. readFromBuffer skips that field, so the
        /// value set here, or the AMQ.* default, is left unchanged by reads.
        /// </summary>
        [LineNumberTable(new byte[] {160, 223, 103, 150, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setDynamicQName(string dynamicQName)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setDynamicQName(String)", "setter", dynamicQName);
            }
            this.dynamicQName = dynamicQName;
        }
        
        /// <summary>
        /// Filled only by readFromBuffer for version 2 and later. writeToBuffer clears the three
        /// destination-count fields in the buffer instead of writing these values.
        /// </summary>
        [LineNumberTable(new byte[] {160, 234, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getInvalidDestCount()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getInvalidDestCount()", "getter", java.lang.Integer.valueOf(invalidDestCount));
            }
            return invalidDestCount;
        }
        
        /// <summary>
        /// Only affects this object and its formatted output, because writeToBuffer never writes
        /// the destination counts; a later version 2 read overwrites it.
        /// </summary>
        [LineNumberTable(new byte[] {160, 246, 103, 187, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setInvalidDestCount(int invalidDestCount)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setInvalidDestCount(int)", "setter", java.lang.Integer.valueOf(invalidDestCount));
            }
            this.invalidDestCount = invalidDestCount;
        }
        
        [LineNumberTable(new byte[] {161, 2, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getKnownDestCount()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getKnownDestCount()", "getter", java.lang.Integer.valueOf(knownDestCount));
            }
            return knownDestCount;
        }
        
        /// <summary>
        /// Like the other destination counts, this is not written by writeToBuffer and is replaced
        /// by readFromBuffer for version 2 and later.
        /// </summary>
        [LineNumberTable(new byte[] {161, 14, 103, 187, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setKnownDestCount(int knownDestCount)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setKnownDestCount(int)", "setter", java.lang.Integer.valueOf(knownDestCount));
            }
            this.knownDestCount = knownDestCount;
        }
        
        [LineNumberTable(new byte[] {161, 48, 103, 155})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getObjectQMgrName()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getObjectQMgrName()", "getter", objectQMgrName);
            }
            return objectQMgrName;
        }
        
        /// <summary>
        /// Written, and read back, as a 48-byte field in every version.
        /// </summary>
        [LineNumberTable(new byte[] {161, 59, 103, 182, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setObjectQMgrName(string objectQmgrName)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setObjectQMgrName(String)", "setter", objectQmgrName);
            }
            objectQMgrName = objectQmgrName;
        }
        
        [LineNumberTable(new byte[] {161, 71, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getObjectType()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getObjectType()", "getter", java.lang.Integer.valueOf(objectType));
            }
            return objectType;
        }
        
        /// <summary>
        /// Written as a 4-byte integer in every version. readFromBuffer skips over it together with
        /// the version, so a read does not refresh it.
        /// </summary>
        [LineNumberTable(new byte[] {161, 83, 103, 187, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setObjectType(int objectType)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setObjectType(int)", "setter", java.lang.Integer.valueOf(objectType));
            }
            this.objectType = objectType;
        }
        
        [LineNumberTable(new byte[] {161, 95, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getRecsPresent()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getRecsPresent()", "getter", java.lang.Integer.valueOf(recsPresent));
            }
            return recsPresent;
        }
        
        /// <summary>
        /// For version 2 and later with a positive count, writeToBuffer needs at least one record
        /// array. Any array that is present must have at least this many entries, or writeToBuffer
        /// throws with reason 2154, 2155 or 2156. Zero or negative counts mean no records are
        /// written or counted in the size. readFromBuffer overwrites this value from the buffer.
        /// </summary>
        [LineNumberTable(new byte[] {161, 107, 103, 187, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setRecsPresent(int recsPresent)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setRecsPresent(int)", "setter", java.lang.Integer.valueOf(recsPresent));
            }
            this.recsPresent = recsPresent;
        }
        
        [LineNumberTable(new byte[] {161, 119, 103, 187})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getResolvedQMgrName()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getResolvedQMgrName()", "getter", resolvedQMgrName);
            }
            return resolvedQMgrName;
        }
        
        /// <summary>
        /// writeToBuffer zeroes the resolved-name area for version 3 and later rather than writing
        /// this value; only readFromBuffer fills it from a buffer.
        /// </summary>
        [LineNumberTable(new byte[] {161, 131, 103, 182, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setResolvedQMgrName(string resolvedQMgrName)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setResolvedQMgrName(String)", "setter", resolvedQMgrName);
            }
            this.resolvedQMgrName = resolvedQMgrName;
        }
        
        [LineNumberTable(new byte[] {161, 143, 103, 155})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getResolvedQName()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getResolvedQName()", "getter", resolvedQName);
            }
            return resolvedQName;
        }
        
        /// <summary>
        /// Like the resolved queue manager name, this is only meaningful after a version 3 or later
        /// read; writing clears its field in the buffer.
        /// </summary>
        [LineNumberTable(new byte[] {161, 154, 103, 182, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setResolvedQName(string resolvedQName)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setResolvedQName(String)", "setter", resolvedQName);
            }
            this.resolvedQName = resolvedQName;
        }
        
        [LineNumberTable(new byte[] {161, 166, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getUnknownDestCount()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getUnknownDestCount()", "getter", java.lang.Integer.valueOf(unknownDestCount));
            }
            return unknownDestCount;
        }
        
        /// <summary>
        /// Not written by writeToBuffer; a version 2 or later read replaces it.
        /// </summary>
        [LineNumberTable(new byte[] {161, 178, 103, 187, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setUnknownDestCount(int unknownDestCount)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setUnknownDestCount(int)", "setter", java.lang.Integer.valueOf(unknownDestCount));
            }
            this.unknownDestCount = unknownDestCount;
        }
        
        [LineNumberTable(new byte[] {161, 191, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getVersion()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getVersion()", "getter", java.lang.Integer.valueOf(version));
            }
            return version;
        }
        
        /// <summary>
        /// Changes the layout used by every sizing, write and read call. getSize rejects anything
        /// outside 1 to 4. readFromBuffer needs this set to the buffer's version beforehand because
        /// it skips the version field in the buffer.
        /// </summary>
        [LineNumberTable(new byte[] {161, 204, 103, 187, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setVersion(int version)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setVersion(int)", "setter", java.lang.Integer.valueOf(version));
            }
            this.version = version;
        }
        
        /// <summary>
        /// Returns the stored array itself. writeToBuffer and readFromBuffer may fill null slots in
        /// it, and readFromBuffer may replace it with a longer array.
        /// </summary>
        [LineNumberTable(new byte[] {161, 216, 103, 155})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ObjectRecord[] getObjectRecords()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getObjectRecords()", "getter", objectRecords);
            }
            return objectRecords;
        }
        
        /// <summary>
        /// Stores the caller's array, not a copy, so later writes may place new records into its
        /// null slots. setRecsPresent describes the length it needs before writing.
        /// </summary>
        [LineNumberTable(new byte[] {161, 227, 103, 182, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setObjectRecords(ObjectRecord[] objectRecords)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setObjectRecords(MQOR [ ])", "setter", objectRecords);
            }
            this.objectRecords = objectRecords;
        }
        
        /// <summary>
        /// Returns the stored array itself; the same filling and growing rules as for object
        /// records apply.
        /// </summary>
        [LineNumberTable(new byte[] {161, 239, 103, 155})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MQRR[] getResponseRecords()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getResponseRecords()", "getter", responseRecords);
            }
            return responseRecords;
        }
        
        /// <summary>
        /// Stores the caller's array, not a copy; it must hold at least recsPresent entries before
        /// a write, or writeToBuffer throws with reason 2156.
        /// </summary>
        [LineNumberTable(new byte[] {161, 250, 103, 182, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setResponseRecords(MQRR[] responseRecords)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "setResponseRecords(MQRR [ ])", "setter", responseRecords);
            }
            this.responseRecords = responseRecords;
        }
        
        /// <summary>
        /// Callers change the object string through this instance, since there is no setter. This
        /// is the instance whose descriptor and data writeToBuffer emits for version 4.
        /// </summary>
        [LineNumberTable(new byte[] {162, 6, 103, 155})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MQCHARV getObjectString()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getObjectString()", "getter", objectString);
            }
            return objectString;
        }
        
        /// <summary>
        /// Returns the live selection string instance; like the object string, it is only written
        /// or read for version 4.
        /// </summary>
        [LineNumberTable(new byte[] {162, 17, 103, 155})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MQCHARV getSelectionString()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getSelectionString()", "getter", selectionString);
            }
            return selectionString;
        }
        
        /// <summary>
        /// An older name that delegates to getResObjectString. With tracing on, the value is traced
        /// twice, once by each getter.
        /// </summary>
        [System.Obsolete]
        [LineNumberTable(new byte[] {162, 29, 103, 103, 150})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MQCHARV getResolvedObjectString()
        {
            MQCHARV mqcharv = this.getResObjectString();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getResolvedObjectString()", "getter", mqcharv);
            }
            return mqcharv;
        }
        
        /// <summary>
        /// Counts the fixed part for the current version, then recsPresent records for each
        /// non-null record array when version is 2 or more, then whatever each of the three strings
        /// reports for version 4 or more. For example, version 2 with 8-byte pointers, recsPresent
        /// 3 and only object records set gives 208 + 3 × ObjectRecord.getSize(env, 8). It throws
        /// through getSize for a version outside 1 to 4.
        /// </summary>
        [LineNumberTable(new byte[] {162, 53, 179, 105, 105, 104, 150, 104, 246, 70, 105, 112, 112, 176})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
        {
            int num = MQOD.getSize(this.env, this.version, ptrSize);
            if (this.version >= 2 && this.recsPresent > 0)
            {
                if (this.objectRecords != null)
                    num += this.recsPresent * ObjectRecord.getSize(this.env, ptrSize);
                if (this.responseRecords != null)
                    num += this.recsPresent * MQRR.getSize(this.env, ptrSize);
            }
            if (this.version >= 4)
            {
                num += this.objectString.getRequiredBufferSize(ptrSize, cp);
                num += this.selectionString.getRequiredBufferSize(ptrSize, cp);
                num += this.resObjectString.getRequiredBufferSize(ptrSize, cp);
            }
            return num;
        }
        
        /// <summary>
        /// Uses the same sums as getRequiredBufferSize, but asks each string for its input buffer
        /// size. The two totals can therefore differ only in the version 4 string parts.
        /// </summary>
        [LineNumberTable(new byte[] {162, 89, 179, 105, 105, 104, 150, 104, 246, 70, 105, 112, 112, 176})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getRequiredInputBufferSize(int ptrSize, JmqiCodepage cp)
        {
            int num = MQOD.getSize(this.env, this.version, ptrSize);
            if (this.version >= 2 && this.recsPresent > 0)
            {
                if (this.objectRecords != null)
                    num += this.recsPresent * ObjectRecord.getSize(this.env, ptrSize);
                if (this.responseRecords != null)
                    num += this.recsPresent * MQRR.getSize(this.env, ptrSize);
            }
            if (this.version >= 4)
            {
                num += this.objectString.getRequiredInputBufferSize(ptrSize, cp);
                num += this.selectionString.getRequiredInputBufferSize(ptrSize, cp);
                num += this.resObjectString.getRequiredInputBufferSize(ptrSize, cp);
            }
            return num;
        }
        
        /// <summary>
        /// Writes the descriptor starting at offset and returns the position just after the last
        /// byte written. That position may lie well past the fixed part when records or string data
        /// follow. getRequiredBufferSize gives the byte count for the same version, pointer size
        /// and code page.
        /// </summary>
        [LineNumberTable(new byte[] {158, 213, 163, 103, 223, 32, 98, 98, 98, 99, 99, 99, 99, 146, 115, 132, 112, 132, 112, 132, 117, 133, 117, 133, 117, 133, 117, 133, 137, 112, 164, 111, 133, 98, 132, 99, 132, 166, 137, 112, 133, 107, 133, 107, 165, 140, 99, 137, 99, 169, 99, 137, 112, 132, 108, 165, 152, 144, 122, 103, 179, 200, 107, 143, 122, 103, 179, 168, 141, 109, 107, 148, 247, 60, 232, 73, 107, 143, 122, 103, 179, 168, 142, 109, 107, 148, 247, 60, 232, 74, 101, 213, 101, 213, 101, 181, 103, 182})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.MQOD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[6]
        {
           buffer,
           java.lang.Integer.valueOf(offset),
           java.lang.Integer.valueOf(ptrSize),
           java.lang.Boolean.valueOf(swap),
           cp,
           tls
        });
            }
            // structStart stays fixed so that record and string offsets are written relative to
            // the start of this structure, not the buffer. The -1 positions mark parts that the
            // chosen version does not have.
            int pos = offset;
            int structStart = offset;
            int objectRecOffsetPos = -1;
            int responseRecOffsetPos = -1;
            int objectStringPos = -1;
            int selectionStringPos = -1;
            int resObjectStringPos = -1;
            JmqiDC dc = ((JmqiSystemEnvironment) (object) this.env).getDC();
            // This is the four-character identifier that readFromBuffer checks first.
            dc.writeMQField("OD  ", buffer, pos, 4, cp, tls);
            pos += 4;
            dc.writeI32(this.version, buffer, pos, swap);
            pos += 4;
            dc.writeI32(this.objectType, buffer, pos, swap);
            pos += 4;
            dc.writeMQField(this.objectName, buffer, pos, 48, cp, tls);
            pos += 48;
            dc.writeMQField(this.objectQMgrName, buffer, pos, 48, cp, tls);
            pos += 48;
            dc.writeMQField(this.dynamicQName, buffer, pos, 48, cp, tls);
            pos += 48;
            dc.writeMQField(this.alternateUserId, buffer, pos, 12, cp, tls);
            pos += 12;
            // In the version 2 area, only recsPresent is taken from this object.
            if (this.version >= 2)
            {
                dc.writeI32(this.recsPresent, buffer, pos, swap);
                pos += 4;
                // Clears the rest of the version 2 area in one call: 12 bytes of destination
                // counts, two 4-byte offsets and two pointer slots, 20 + 2 × ptrSize bytes in all.
                // The counts stay zero, and the offsets stay zero unless they are patched later
                // once the record positions are known.
                dc.clear(buffer, pos, 20 + ptrSize + ptrSize);
                // Skips the three cleared counts and remembers where each offset goes, because
                // records are placed after the fixed part and their start is not known yet.
                pos += 12;
                objectRecOffsetPos = pos;
                pos += 4;
                responseRecOffsetPos = pos;
                pos += 4;
                // The two pointer slots are left as the zeros written by the clear above.
                pos += ptrSize + ptrSize;
            }
            if (this.version >= 3)
            {
                // Copies the full 40-byte alternate security id unchanged, with no code page
                // conversion.
                ByteCodeHelper.arraycopy_primitive_1(this.alternateSecurityId, 0, buffer, pos, 40);
                pos += 40;
                // Clears the two 48-byte resolved names (96 bytes); these are output values that
                // readFromBuffer fills.
                dc.clear(buffer, pos, 96);
                pos += 96;
                pos += JmqiTools.padding(ptrSize, 0, 0, 8);
            }
            if (this.version >= 4)
            {
                // Only positions for the three string descriptors are reserved here. The
                // descriptors are filled at the end, once the positions of the string data are
                // known.
                objectStringPos = pos;
                pos += MQCHARV.getSize(ptrSize);
                selectionStringPos = pos;
                pos += MQCHARV.getSize(ptrSize);
                resObjectStringPos = pos;
                pos += MQCHARV.getSize(ptrSize);
                dc.writeI32(this.resolvedType, buffer, pos, swap);
                pos += 4;
                pos += JmqiTools.padding(ptrSize, 0, 4, 12);
            }
            // Records go straight after the fixed part, and each array's offset slot gets pos -
            // structStart. For example, version 2 at buffer offset 100 with 8-byte pointers places
            // the first object record at 308 and writes 208 into its slot.
            if (this.version >= 2 && this.recsPresent > 0)
            {
                // A positive recsPresent with neither record array set is refused with reason
                // 2154.
                if (this.objectRecords == null && this.responseRecords == null)
                {
                    JmqiException jmqiException = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2154, null);
                    if (Trace.isOn)
                    {
                        Trace.throwing(this, "com.ibm.mq.jmqi.MQOD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", jmqiException, 1);
                    }
                    throw jmqiException;
                }
                if (this.objectRecords != null)
                {
                    // An array shorter than recsPresent is refused with reason 2155. Longer arrays
                    // are accepted, and only their first recsPresent entries are written.
                    if (this.objectRecords.Length < this.recsPresent)
                    {
                        JmqiException jmqiException = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2155, null);
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.mq.jmqi.MQOD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", jmqiException, 2);
                        }
                        throw jmqiException;
                    }
                    dc.writeI32(pos - structStart, buffer, objectRecOffsetPos, swap);
                    for (int index = 0; index < this.recsPresent; ++index)
                    {
                        // Null entries are replaced in the stored array by new records from the
                        // environment, so the caller's array gains these instances.
                        if (this.objectRecords[index] == null)
                            this.objectRecords[index] = this.env.newMQOR();
                        // Each record write returns the next free position, which chains the
                        // records one after another.
                        pos = this.objectRecords[index].writeToBuffer(buffer, pos, ptrSize, swap, cp, tls);
                    }
                }
                if (this.responseRecords != null)
                {
                    // Response records follow the same rule, with reason 2156 when the array is
                    // too short; they are placed right after the last object record.
                    if (this.responseRecords.Length < this.recsPresent)
                    {
                        JmqiException jmqiException = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2156, null);
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.mq.jmqi.MQOD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", jmqiException, 3);
                        }
                        throw jmqiException;
                    }
                    dc.writeI32(pos - structStart, buffer, responseRecOffsetPos, swap);
                    for (int index = 0; index < this.recsPresent; ++index)
                    {
                        if (this.responseRecords[index] == null)
                            this.responseRecords[index] = this.env.newMQRR();
                        pos = this.responseRecords[index].writeToBuffer(buffer, pos, ptrSize, swap, cp, tls);
                    }
                }
            }
            // The string positions are still -1 below version 4, so these writes only happen for
            // version 4 and later. Each call fills the descriptor at its reserved position, puts
            // the string data at pos and returns the position after that data. The three strings'
            // data therefore follows the records in this order.
            if (objectStringPos > 0)
                pos = this.objectString.writeToBuffer(buffer, structStart, objectStringPos, pos, ptrSize, swap, cp);
            if (selectionStringPos > 0)
                pos = this.selectionString.writeToBuffer(buffer, structStart, selectionStringPos, pos, ptrSize, swap, cp);
            if (resObjectStringPos > 0)
                pos = this.resObjectString.writeToBuffer(buffer, structStart, resObjectStringPos, pos, ptrSize, swap, cp);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.MQOD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
            }
            return pos;
        }
        
        /// <summary>
        /// Fills this object from a descriptor at offset and returns the furthest position used by
        /// the fixed part, the records or the string data. The layout is chosen by the version
        /// already set on this object, not by the version stored in the buffer.
        /// </summary>
        [LineNumberTable(new byte[] {158, 171, 131, 103, 223, 32, 98, 98, 98, 98, 98, 146, 112, 142, 122, 103, 178, 136, 164, 164, 117, 165, 117, 165, 165, 172, 112, 164, 112, 164, 112, 164, 112, 164, 108, 100, 147, 104, 113, 130, 111, 109, 118, 168, 102, 109, 107, 148, 249, 60, 232, 71, 101, 227, 69, 108, 100, 147, 104, 113, 130, 111, 109, 118, 168, 102, 109, 107, 148, 249, 60, 232, 71, 101, 227, 69, 230, 69, 137, 165, 117, 165, 117, 165, 107, 197, 172, 115, 110, 101, 195, 115, 110, 101, 195, 115, 110, 101, 195, 112, 164, 108, 197, 100, 162, 103, 182})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.MQOD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[6]
        {
           buffer,
           java.lang.Integer.valueOf(offset),
           java.lang.Integer.valueOf(ptrSize),
           java.lang.Boolean.valueOf(swap),
           cp,
           tls
        });
            }
            int pos = offset;
            int structStart = offset;
            int maxPos = -1;
            JmqiDC dc = ((JmqiSystemEnvironment) (object) this.env).getDC();
            // A mismatched identifier means the bytes are not this structure. Reading stops with
            // reason 2044 before any field is changed.
            string structId = dc.readMQField(buffer, pos, 4, cp, tls);
            if (!structId.Equals("OD  "))
            {
                JmqiException jmqiException = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2044, null);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jmqi.MQOD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", jmqiException);
                }
                throw jmqiException;
            }
            pos += 4;
            // Version and object type are skipped, so both keep their current values on this
            // object.
            pos += 8;
            this.objectName = dc.readMQField(buffer, pos, 48, cp, tls);
            pos += 48;
            this.objectQMgrName = dc.readMQField(buffer, pos, 48, cp, tls);
            pos += 48;
            // Skips the dynamic queue name (48 bytes) and the alternate user id (12 bytes),
            // leaving those fields unchanged.
            pos += 60;
            if (this.version >= 2)
            {
                this.recsPresent = dc.readI32(buffer, pos, swap);
                pos += 4;
                this.knownDestCount = dc.readI32(buffer, pos, swap);
                pos += 4;
                this.unknownDestCount = dc.readI32(buffer, pos, swap);
                pos += 4;
                this.invalidDestCount = dc.readI32(buffer, pos, swap);
                pos += 4;
                // The record offset is relative to structStart. A zero offset or a non-positive
                // count means no object records are read and the existing array is left as it is.
                int objectRecOffset = dc.readI32(buffer, pos, swap);
                pos += 4;
                if (objectRecOffset != 0 && this.recsPresent > 0)
                {
                    // A missing array is created with recsPresent entries. A shorter array is
                    // replaced by a longer copy that keeps the existing entries at the front. A
                    // longer array is reused, and its entries past recsPresent are left untouched.
                    if (this.objectRecords == null)
                    {
                        this.objectRecords = new ObjectRecord[this.recsPresent];
                    }
                    else if (this.recsPresent > this.objectRecords.Length)
                    {
                        ObjectRecord[] objectRecordArray = new ObjectRecord[this.recsPresent];
                        ByteCodeHelper.arraycopy(objectRecords, 0, objectRecordArray, 0, this.objectRecords.Length);
                        this.objectRecords = objectRecordArray;
                    }
                    int recordPos = structStart + objectRecOffset;
                    // Records are read one after another from the offset, each call returning the
                    // next position. The end is kept in maxPos because it can lie past the fixed
                    // part.
                    for (int index = 0; index < this.recsPresent; ++index)
                    {
                        if (this.objectRecords[index] == null)
                            this.objectRecords[index] = this.env.newMQOR();
                        recordPos = this.objectRecords[index].readFromBuffer(buffer, recordPos, ptrSize, swap, cp, tls);
                    }
                    if (recordPos > maxPos)
                        maxPos = recordPos;
                }
                // Response records go through the same steps with their own offset. Their place in
                // the buffer relative to the object records does not matter here, because maxPos
                // keeps whichever end is further.
                int responseRecOffset = dc.readI32(buffer, pos, swap);
                pos += 4;
                if (responseRecOffset != 0 && this.recsPresent > 0)
                {
                    if (this.responseRecords == null)
                    {
                        this.responseRecords = new MQRR[this.recsPresent];
                    }
                    else if (this.recsPresent > this.responseRecords.Length)
                    {
                        MQRR[] mqrrArray = new MQRR[this.recsPresent];
                        ByteCodeHelper.arraycopy(responseRecords, 0, mqrrArray, 0, this.responseRecords.Length);
                        this.responseRecords = mqrrArray;
                    }
                    int recordPos = structStart + responseRecOffset;
                    for (int index = 0; index < this.recsPresent; ++index)
                    {
                        if (this.responseRecords[index] == null)
                            this.responseRecords[index] = this.env.newMQRR();
                        recordPos = this.responseRecords[index].readFromBuffer(buffer, recordPos, ptrSize, swap, cp, tls);
                    }
                    if (recordPos > maxPos)
                        maxPos = recordPos;
                }
                // Skips the two pointer slots.
                pos += ptrSize + ptrSize;
            }
            if (this.version >= 3)
            {
                // The alternate security id is skipped; only the two resolved names are read.
                pos += 40;
                this.resolvedQName = dc.readMQField(buffer, pos, 48, cp, tls);
                pos += 48;
                this.resolvedQMgrName = dc.readMQField(buffer, pos, 48, cp, tls);
                pos += 48;
                pos += JmqiTools.padding(ptrSize, 0, 0, 8);
            }
            if (this.version >= 4)
            {
                // Each string reads its descriptor at pos and its data from an offset relative to
                // structStart. getEndPosAligned reports where that data ends, and the result feeds
                // maxPos because string data lies after the fixed part.
                pos = this.objectString.readFromBuffer(buffer, structStart, pos, ptrSize, swap, tls);
                int objectStringEnd = this.objectString.getEndPosAligned(structStart);
                if (objectStringEnd > maxPos)
                    maxPos = objectStringEnd;
                pos = this.selectionString.readFromBuffer(buffer, structStart, pos, ptrSize, swap, tls);
                int selectionStringEnd = this.selectionString.getEndPosAligned(structStart);
                if (selectionStringEnd > maxPos)
                    maxPos = selectionStringEnd;
                pos = this.resObjectString.readFromBuffer(buffer, structStart, pos, ptrSize, swap, tls);
                int resObjectStringEnd = this.resObjectString.getEndPosAligned(structStart);
                if (resObjectStringEnd > maxPos)
                    maxPos = resObjectStringEnd;
                this.resolvedType = dc.readI32(buffer, pos, swap);
                pos += 4;
                pos += JmqiTools.padding(ptrSize, 0, 4, 12);
            }
            // Returns whichever is further: the end of the fixed part, or the end of the farthest
            // record or string data. For example, a version 2 descriptor at offset 0 with 8-byte
            // pointers and no records returns 208.
            if (maxPos > pos)
                pos = maxPos;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.MQOD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
            }
            return pos;
        }
        
        /// <summary>
        /// Lists every field in declaration order, including those that writeToBuffer or
        /// readFromBuffer skip, so a formatted dump shows the object's full state.
        /// </summary>
        [LineNumberTable(new byte[] {163, 217, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 113, 115})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
        {
            fmt.add("version", this.version);
            fmt.add("objectType", this.objectType);
            fmt.add("objectName", this.objectName);
            fmt.add("objectQMgrName", this.objectQMgrName);
            fmt.add("dynamicQName", this.dynamicQName);
            fmt.add("alternateUserId", this.alternateUserId);
            fmt.add("recsPresent", this.recsPresent);
            fmt.add("knownDestCount", this.knownDestCount);
            fmt.add("unknownDestCount", this.unknownDestCount);
            fmt.add("invalidDestCount", this.invalidDestCount);
            fmt.add("objectRecords", objectRecords);
            fmt.add("responseRecords", responseRecords);
            fmt.add("alternateSecurityId", this.alternateSecurityId);
            fmt.add("resolvedQName", this.resolvedQName);
            fmt.add("resolvedQMgrName", this.resolvedQMgrName);
            fmt.add("objectString", objectString);
            fmt.add("selectionString", selectionString);
            fmt.add("resObjectString", resObjectString);
            fmt.add("resolvedType", this.resolvedType);
        }
        
        /// <summary>
        /// There is no setter. The value changes only when readFromBuffer reads a version 4 buffer,
        /// and writeToBuffer writes it back for version 4.
        /// </summary>
        [LineNumberTable(new byte[] {163, 242, 103, 191, 1})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getResolvedType()
        {
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.MQOD", "getResolvedType()", "getter", java.lang.Integer.valueOf(resolvedType));
            }
            return resolvedType;
        }
        
  internal const string copyright_notice = "Licensed Materials - Property of IBM " + "5724-H72, 5655-R36, 5724-L26, 5655-L82" + "                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication or " + "disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
  /// <summary>
  /// Traced once by the static constructor when tracing is on.
  /// </summary>
  public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQOD.java";
  /// <summary>
  /// Byte widths of the fixed fields in layout order; the sizing, write and read code uses the same
  /// widths as literal numbers.
  /// </summary>
  private const int SIZEOF_STRUCID = 4;
  private const int SIZEOF_VERSION = 4;
  private const int SIZEOF_OBJECTTYPE = 4;
  private const int SIZEOF_OBJECTNAME = 48;
  private const int SIZEOF_OBJECTQMGRNAME = 48;
  private const int SIZEOF_DYNAMICQNAME = 48;
  private const int SIZEOF_ALTERNATEUSERID = 12;
  private const int SIZEOF_RECSPRESENT = 4;
  private const int SIZEOF_KNOWNDESTCOUNT = 4;
  private const int SIZEOF_UNKNOWNDESTCOUNT = 4;
  private const int SIZEOF_INVALIDDESTCOUNT = 4;
  private const int SIZEOF_OBJECTRECOFFSET = 4;
  private const int SIZEOF_RESPONSERECOFFSET = 4;
  private const int SIZEOF_ALTERNATESECURITYID = 40;
  private const int SIZEOF_RESOLVEDQNAME = 48;
  private const int SIZEOF_RESOLVEDQMGRNAME = 48;
  private const int SIZEOF_RESOLVEDTYPE = 4;
  /// <summary>
  /// Selects the layout for sizing, writing and reading; it starts at 1.
  /// </summary>
  private int version;
  private int objectType;
  private string objectName;
  private string objectQMgrName;
  private string dynamicQName;
  private string alternateUserId;
  /// <summary>
  /// Number of entries in each record array that are written or read; it only matters for version 2
  /// and later.
  /// </summary>
  private int recsPresent;
  private int knownDestCount;
  private int unknownDestCount;
  private int invalidDestCount;
  /// <summary>
  /// May be null, or longer than recsPresent; only the first recsPresent entries take part in
  /// writes and reads.
  /// </summary>
  private ObjectRecord[] objectRecords;
  private MQRR[] responseRecords;
  /// <summary>
  /// Stays a 40-byte array created at construction; the setter only copies into it.
  /// </summary>
  private byte[] alternateSecurityId;
  private string resolvedQName;
  private string resolvedQMgrName;
  /// <summary>
  /// The three variable strings are created by the environment in the constructor and never
  /// reassigned here.
  /// </summary>
  private MQCHARV objectString;
  private MQCHARV selectionString;
  private MQCHARV resObjectString;
  /// <summary>
  /// Set only by readFromBuffer for version 4; starts at 0.
  /// </summary>
  private int resolvedType;
    }
}
