/*
 * Listener that finishes CommandManager start-up once common services signal that they are
 * initialized. On success it clears the manager's listening flag and unregisters itself, so it
 * acts at most once. On a CSIException it records a failure report and stays registered, with the
 * flag untouched.
 */
using System;
namespace com.ibm.msg.client.commonservices.commandmanager{
/// <summary>
/// Stateless; the same instance is passed to removeCSIListener, so unregistering depends on object
/// identity.
/// </summary>
[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static)][global::IKVM.Attributes.Implements(new string[]{"com.ibm.msg.client.commonservices.CSIListener"})][global::IKVM.Attributes.EnclosingMethod("com.ibm.msg.client.commonservices.commandmanager.CommandManager", "initialize", "()V")][global::IKVM.Attributes.SourceFile("CommandManager.java")][global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synchronized)]internal sealed class CsiInitializeListener : global::java.lang.Object, global::com.ibm.msg.client.commonservices.CSIListener{
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(202)]internal CsiInitializeListener(){
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 89, 103, 208, 101, 102, 248, 78, 226, 52, 97, 103, 209, 102, 109, 246, 69, 103, 176})]public void  onCSIInitialize(){
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "onCSIInitialize()", new object[0]);
}
try{
// Runs first, so the flag is cleared and the listener removed only if initialization completes
// without throwing.
global::com.ibm.msg.client.commonservices.commandmanager.CommandManager.initialize();
// Shared static flag on CommandManager, cleared once this listener is no longer needed.
global::com.ibm.msg.client.commonservices.commandmanager.CommandManager.listening = false;
// Removes itself so later initialize signals do not rerun CommandManager.initialize.
global::com.ibm.msg.client.commonservices.CommonServices.removeCSIListener(this);
}
catch(global::com.ibm.msg.client.commonservices.CSIException caught){
global::com.ibm.msg.client.commonservices.CSIException ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::com.ibm.msg.client.commonservices.CSIException>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.commandmanager.null", "onCSIInitialize()", ex);
}
// The exception goes into the failure report's inserts under "Exception"; it is not rethrown, so
// the caller of onCSIInitialize sees a normal return.
global::java.util.HashMap inserts = new global::java.util.HashMap();
inserts.put("Exception", ex);
global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "onCSIInitialize", "Failed to initialize CSI from CommandManager listener", inserts, global::ikvm.@internal.ClassLiteral<global::com.ibm.msg.client.commonservices.CSIException>.Value);
}
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.commandmanager.null", "onCSIInitialize()", new object[0]);
}
}
}
}
