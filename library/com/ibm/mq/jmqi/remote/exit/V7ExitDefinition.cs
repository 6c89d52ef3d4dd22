/*
 * Wraps an exit that implements WMQSendExit, WMQSecurityExit or WMQReceiveExit as one entry in a
 * RemoteExitChain and calls it. isLoadable tells callers whether an object implements any of the
 * three. load wraps the object under its padded class name and appends it to the chain. invoke
 * uses the inherited exitType to choose which interface method gets MQCXP, MQCD and the prepared
 * incoming buffer, and returns the buffer the exit hands back. Any Java exception from the exit is
 * rethrown as a JmqiException.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.exits;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.mq.jmqi.remote.rfp;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;
using java.lang;
using java.nio;

namespace com.ibm.mq.jmqi.remote.exit
{
    sealed partial class V7ExitDefinition : JavaExitDefinition
    {
        /// <summary>
        /// Forwards all arguments to JavaExitDefinition; load supplies the padded class name as the
        /// name, the caller's exitName as user data, and 0 as exitSpace.
        /// </summary>
        internal V7ExitDefinition(JmqiEnvironment env, RemoteExitChain chain, string exitName, string exitUserData, bool mqcdExit, int exitSpace, object exit) : base(env, chain, exitName, exitUserData, mqcdExit, exitSpace, exit)
        {
        }

        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/exit/V7ExitDefinition.java";

        static V7ExitDefinition()
        {
            // Runs the base class's static hook before tracing the SCCS id.
            JavaExitDefinition.TouchJavaStatics();
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.exit.V7ExitDefinition", "static", "SCCS id", sccsid);
            }
        }

        /// <summary>
        /// Calling this runs the explicit static constructor if it has not yet run; NoInlining
        /// keeps the call in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TriggerStaticInitV7()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool isLoadable(object exit)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.remote.exit.V7ExitDefinition", "isLoadable(Object)", new object[]
				{
					exit
				});
            }
            // Plain interface checks; a null exit fails all three and yields false.
            bool flag = exit is WMQSendExit || exit is WMQSecurityExit || exit is WMQReceiveExit;
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jmqi.remote.exit.V7ExitDefinition", "isLoadable(Object)", Boolean.valueOf(flag));
            }
            return flag;
        }

        /// <summary>
        /// Does no type check of its own, so callers are expected to have used isLoadable first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void load(JmqiEnvironment @this, RemoteExitChain exitChain, object exit, string exitName, RemoteConnection conn, bool isSendExit)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.remote.exit.V7ExitDefinition", "load(JmqiEnvironment,RemoteExitChain,Object,String,RemoteConnection,boolean)", new object[]
				{
					@this,
					exitChain,
					exit,
					exitName,
					conn,
					Boolean.valueOf(isSendExit)
				});
            }
            V7ExitDefinition exitDef = new V7ExitDefinition(@this, exitChain, RemoteExitChain.padToLength(java.lang.Object.instancehelper_getClass(exit).getName(), JmqiEnvironment.getMqExitNameLength()), exitName, isSendExit, 0, exit);
            exitChain.addExitDefinition(exitDef);
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jmqi.remote.exit.V7ExitDefinition", "load(JmqiEnvironment,RemoteExitChain,Object,String,RemoteConnection,boolean)");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override object invoke(JmqiTls tls, RfpTSH inRFP, MQCD inMQCD, MQCXP inMQCXP, byte[] outData, bool isConnection)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.exit.V7ExitDefinition", "invoke(JmqiTls,RfpTSH,MQCD,MQCXP,byte [ ],boolean)", new object[]
				{
					tls,
					inRFP,
					inMQCD,
					inMQCXP,
					outData,
					Boolean.valueOf(isConnection)
				});
            }
            // Both start null. A null inRFP hands the exit a null buffer, and an exitType other
            // than 11, 13 or 14 runs no exit, so invoke returns null.
            ByteBuffer inData = null;
            ByteBuffer outByteBuffer = null;
            if (inRFP != null)
            {
                inData = prepareBuffer(inRFP, false, 0);
            }
            try
            {
                // Each case casts the wrapped object to the interface matching exitType. A
                // mismatched object makes the cast throw inside the try, which sends it to the
                // catch block below.
                switch (exitType)
                {
                    case 11:
                        {
                            WMQSecurityExit wMQSecurityExit = (WMQSecurityExit)@object;
                            outByteBuffer = wMQSecurityExit.channelSecurityExit(inMQCXP, inMQCD, inData);
                            break;
                        }
                    case 13:
                        {
                            WMQSendExit wMQSendExit = (WMQSendExit)@object;
                            outByteBuffer = wMQSendExit.channelSendExit(inMQCXP, inMQCD, inData);
                            break;
                        }
                    case 14:
                        {
                            WMQReceiveExit wMQReceiveExit = (WMQReceiveExit)@object;
                            outByteBuffer = wMQReceiveExit.channelReceiveExit(inMQCXP, inMQCD, inData);
                            break;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // Maps the .NET exception to its Java view. When that view is not a
                // java.lang.Exception, the result is null and the original is rethrown unchanged.
                Exception e = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                if (Trace.isOn)
                {
                    Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.exit.V7ExitDefinition", "invoke(JmqiTls,RfpTSH,MQCD,MQCXP,byte [ ],boolean)", e);
                }
                // Reports the exit by name with message AMQ9535, completion code MQCC_FAILED and
                // reason 2407, keeping the exit's exception as the cause.
                JmqiException jmqiException = new JmqiException(env, JmqiException.AMQ9535, new string[]
				{
					getExitName()
				}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2407, e);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.mq.jmqi.remote.exit.V7ExitDefinition", "invoke(JmqiTls,RfpTSH,MQCD,MQCXP,byte [ ],boolean)", jmqiException);
                }
                throw jmqiException;
            }
            if (outByteBuffer != null)
            {
                // Moves position up to limit, so a returned buffer with limit 100 has position 100
                // and 0 bytes remaining.
                outByteBuffer.position(outByteBuffer.limit());
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.exit.V7ExitDefinition", "invoke(JmqiTls,RfpTSH,MQCD,MQCXP,byte [ ],boolean)", outByteBuffer);
            }
            return outByteBuffer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Appends the wrapped exit's runtime class name to the base description.
            return new StringBuilder().append(base.toString()).append("\nV7 Java Exit: ").append(java.lang.Object.instancehelper_getClass(@object).getName()).toString();
        }
    }
}
