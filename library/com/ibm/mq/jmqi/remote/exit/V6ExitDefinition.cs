/*
 * Wraps a Java-style channel exit object as one entry in a RemoteExitChain. The static load method
 * sorts the exit by runtime type-name checks. An external user exit or an exit chain is cast and
 * then ends in a thrown NoClassDefFoundError. Any other object gets a new definition named after
 * its padded class name, and that definition is appended to the chain. isLoadable and
 * isExternalExit answer the same type questions for callers choosing a loader. invoke flattens the
 * incoming segment, then throws NoClassDefFoundError from the first conversion helper it reaches,
 * so it never returns a value.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.exits;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;
using java.lang;

namespace com.ibm.mq.jmqi.remote.exit
{
    sealed partial class V6ExitDefinition : JavaExitDefinition
    {
        /// <summary>
        /// Passes every argument straight to JavaExitDefinition. From load, the exit name slot gets
        /// the padded class name, the user data slot gets the caller's exitName, mqcdExit gets
        /// isSendExit and exitSpace is 0.
        /// </summary>
        internal V6ExitDefinition(JmqiEnvironment env, RemoteExitChain chain, string exitName, string exitUserData, bool mqcdExit, int exitSpace, object exit) : base(env, chain, exitName, exitUserData, mqcdExit, exitSpace, exit)
        {
        }

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// Written to trace only by the static constructor below.
        /// </summary>
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/exit/V6ExitDefinition.java";

        static V6ExitDefinition()
        {
            // Runs the base class's static hook before this initializer does its own tracing.
            JavaExitDefinition.TouchJavaStatics();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "static", "SCCS id", sccsid);
            }
        }

        /// <summary>
        /// Empty on purpose: the class has an explicit static constructor, so calling this forces
        /// that constructor to run if it has not yet run, and NoInlining keeps the call from being
        /// optimised away.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TriggerStaticInitV6()
        {
        }

        /// <summary>
        /// Traces its arguments and then throws NoClassDefFoundError, so no definition reaches
        /// exitChain. conn and pad are used only in the trace entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void loadExitChain(JmqiEnvironment @this, RemoteExitChain exitChain, object exit, string exitName, RemoteConnection conn, int pad, bool isSendExit)
        {
            // The cast result is discarded; the call serves only as a type check of exit.
            ByteCodeHelper.DynamicCast(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQExitChain");
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "loadExitChain(JmqiEnvironment,RemoteExitChain,MQExitChain,String,RemoteConnection,int,boolean)", new object[]
				{
					@this,
					exitChain,
					exit,
					exitName,
					conn,
					Integer.valueOf(pad),
					Boolean.valueOf(isSendExit)
				});
            }
            throw new NoClassDefFoundError("com.ibm.mq.MQExitChain");
        }

        /// <summary>
        /// Chooses how to register exit. The order of the tests matters: an object matching both
        /// the external-exit and chain names takes the first branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void load(JmqiEnvironment @this, RemoteExitChain exitChain, object exit, string exitName, RemoteConnection conn, int pad, bool isSendExit)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "load(JmqiEnvironment,RemoteExitChain,Object,String,RemoteConnection,int,boolean)", new object[]
				{
					@this,
					exitChain,
					exit,
					exitName,
					conn,
					Integer.valueOf(pad),
					Boolean.valueOf(isSendExit)
				});
            }
            // This branch casts and then throws, so external user exits are never added to the
            // chain here.
            if (ByteCodeHelper.DynamicInstanceOf(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQExternalUserExit"))
            {
                ByteCodeHelper.DynamicCast(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQExternalUserExit");
                throw new NoClassDefFoundError("com.ibm.mq.MQExternalUserExit");
            }
            else
            {
                if (ByteCodeHelper.DynamicInstanceOf(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQExitChain"))
                {
                    // The cast object is passed on, and loadExitChain then throws, so control does
                    // not reach the trace exit below from this branch.
                    object exitChainObject = ByteCodeHelper.DynamicCast(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQExitChain");
                    loadExitChain(@this, exitChain, exitChainObject, exitName, conn, pad, isSendExit);
                }
                else
                {
                    // The definition name is the exit's runtime class name, padded to the length
                    // JmqiEnvironment.getMqExitNameLength returns. The caller's exitName becomes
                    // the user data, and isSendExit fills the mqcdExit flag. Any object that
                    // passed neither test above lands here.
                    V6ExitDefinition exitDef = new V6ExitDefinition(@this, exitChain, RemoteExitChain.padToLength(java.lang.Object.instancehelper_getClass(exit).getName(), JmqiEnvironment.getMqExitNameLength()), exitName, isSendExit, 0, exit);
                    exitChain.addExitDefinition(exitDef);
                }
                // Reached only after a plain definition has been added; both other branches throw
                // before this point.
                if (Trace.isOn)
                {
                    Trace.exit("com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "load(JmqiEnvironment,RemoteExitChain,Object,String,RemoteConnection,int,boolean)");
                }
                return;
            }
        }

        /// <summary>
        /// Gets the prepared buffer from the base prepareBuffer with false and 0 and returns
        /// array(). That is the whole backing array, not just the bytes between position and limit,
        /// so the result carries no length of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal byte[] prepareByteArray(RfpTSH inRFP)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "prepareByteArray(RfpTSH)", new object[]
				{
					inRFP
				});
            }
            byte[] data = prepareBuffer(inRFP, false, 0).array();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "prepareByteArray(RfpTSH)", data);
            }
            return data;
        }

        /// <summary>
        /// Traces entry and then throws NoClassDefFoundError; it never returns a converted object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object writetoMQChannelDefinition(MQCD inMQCD)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "writetoMQChannelDefinition(MQCD)", new object[]
				{
					inMQCD
				});
            }
            throw new NoClassDefFoundError("com.ibm.mq.MQChannelDefinition");
        }

        /// <summary>
        /// Same pattern as the channel-definition writer: trace entry, then a thrown
        /// NoClassDefFoundError.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object writetoMQChannelExit(MQCXP inMQCXP)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "writetoMQChannelExit(MQCXP)", new object[]
				{
					inMQCXP
				});
            }
            throw new NoClassDefFoundError("com.ibm.mq.MQChannelExit");
        }

        /// <summary>
        /// invoke calls this only when the exit parameters carry an MQCSP; it always ends by
        /// throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object writeToMQConnectionSecurityParameters(MQCSP inMQCSP)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "writeToMQConnectionSecurityParameters(MQCSP)", new object[]
				{
					inMQCSP
				});
            }
            throw new NoClassDefFoundError("com.ibm.mq.MQConnectionSecurityParameters");
        }

        /// <summary>
        /// Type-checks the output object by casting, traces, then throws NoClassDefFoundError
        /// without copying anything back into inMQCD.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void readFromMQChannelDefinition(MQCD inMQCD, object outMQConnectionDefinition)
        {
            ByteCodeHelper.DynamicCast(outMQConnectionDefinition, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQChannelDefinition");
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "readFromMQChannelDefinition(MQCD,MQChannelDefinition)", new object[]
				{
					inMQCD,
					outMQConnectionDefinition
				});
            }
            throw new NoClassDefFoundError("com.ibm.mq.MQChannelDefinition");
        }

        /// <summary>
        /// Same shape as readFromMQChannelDefinition, for the channel exit parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void readFromMQChannelExit(MQCXP inMQCXP, object outMQChannelExit)
        {
            ByteCodeHelper.DynamicCast(outMQChannelExit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQChannelExit");
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "readFromMQChannelExit(MQCXP,MQChannelExit)", new object[]
				{
					inMQCXP,
					outMQChannelExit
				});
            }
            throw new NoClassDefFoundError("com.ibm.mq.MQChannelExit");
        }

        /// <summary>
        /// Same shape again, for the connection security parameters; nothing is written into
        /// inMQCSP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void readFromMQConnectionSecurityParameters(MQCSP inMQCSP, object outMQConnectionSecurityParameters)
        {
            ByteCodeHelper.DynamicCast(outMQConnectionSecurityParameters, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQConnectionSecurityParameters");
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "readFromMQConnectionSecurityParameters(MQCSP,MQConnectionSecurityParameters)", new object[]
				{
					inMQCSP,
					outMQConnectionSecurityParameters
				});
            }
            throw new NoClassDefFoundError("com.ibm.mq.MQConnectionSecurityParameters");
        }

        /// <summary>
        /// True when exit matches any of the five type names. The checks short-circuit, so later
        /// names are tested only when earlier ones fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool isLoadable(object exit)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "isLoadable(Object)", new object[]
				{
					exit
				});
            }
            bool flag = ByteCodeHelper.DynamicInstanceOf(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQSendExit")
                || ByteCodeHelper.DynamicInstanceOf(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQSecurityExit")
                || ByteCodeHelper.DynamicInstanceOf(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQReceiveExit")
                || ByteCodeHelper.DynamicInstanceOf(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQExitChain")
                || ByteCodeHelper.DynamicInstanceOf(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQExternalUserExit");
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "isLoadable(Object)", Boolean.valueOf(flag));
            }
            return flag;
        }

        /// <summary>
        /// Uses the same test as load's first branch, so a true result here means load will throw
        /// for this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool isExternalExit(object exit)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "isExternalExit(Object)", new object[]
				{
					exit
				});
            }
            bool flag = ByteCodeHelper.DynamicInstanceOf(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQExternalUserExit");
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "isExternalExit(Object)", Boolean.valueOf(flag));
            }
            return flag;
        }

        /// <summary>
        /// Casts exit as a type check and then throws NoClassDefFoundError; it never returns user
        /// data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string getExternalExitUserData(object exit)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "getExternalExitUserData(Object)", new object[]
				{
					exit
				});
            }
            ByteCodeHelper.DynamicCast(exit, typeof(V6ExitDefinition).TypeHandle, "com.ibm.mq.MQExternalUserExit");
            throw new NoClassDefFoundError("com.ibm.mq.MQExternalUserExit");
        }

        /// <summary>
        /// Steps run in order: flatten the segment, convert MQCD, convert MQCXP, then the optional
        /// MQCSP. The first conversion already throws, so none of the later steps run and the
        /// method never returns normally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override object invoke(JmqiTls tls, RfpTSH inRFP, MQCD inMQCD, MQCXP inMQCXP, byte[] outData, bool isConnection)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.V6ExitDefinition", "invoke(JmqiTls,RfpTSH,MQCD,MQCXP,byte [ ],boolean)", new object[]
				{
					tls,
					inRFP,
					inMQCD,
					inMQCXP,
					outData,
					Boolean.valueOf(isConnection)
				});
            }
            if (inRFP != null)
            {
                // A null inRFP skips flattening. The returned array is discarded here.
                prepareByteArray(inRFP);
            }
            object mQChannelDefinition = writetoMQChannelDefinition(inMQCD);
            object mQChannelExit = writetoMQChannelExit(inMQCXP);
            // The security parameters come from the exit parameter block; null means no security
            // object is built.
            MQCSP inMQCSP = inMQCXP.getSecurityParms();
            object mQConnectionSecurityParameters = null;
            if (inMQCSP != null)
            {
                mQConnectionSecurityParameters = writeToMQConnectionSecurityParameters(inMQCSP);
            }
            throw new NoClassDefFoundError("com.ibm.mq.MQChannelExit");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Appends the runtime class name of the wrapped exit object to the base description.
            return new StringBuilder().append(base.toString()).append("\nV6 Java Exit: ").append(java.lang.Object.instancehelper_getClass(@object).getName()).toString();
        }
    }
}
