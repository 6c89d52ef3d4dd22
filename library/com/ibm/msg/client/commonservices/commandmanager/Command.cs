/*
 * Represents one unit of work for the command manager: a parameter map holding the command type
 * under "cmd", a synchronized results map, a UID, and a numeric state guarded by its own lock.
 * State only moves forward through the constants 1 to 4. setState rejects any value that is not
 * above the current one, while setFailed jumps straight to 4 and stores the exception under "exc".
 * flatten writes parameters, results, state and UID into one Java object stream, and unFlatten
 * reads them back in the same order, so the two methods must change together. createCommand fills
 * in the type and UID; the public constructor leaves the UID null.
 */
using System;
namespace com.ibm.msg.client.commonservices.commandmanager{
/// <summary>
/// Serializable both as a Java object and through .NET ISerializable; both paths end in the
/// runtime's Java serialization helper.
/// </summary>
[global::IKVM.Attributes.Implements(new string[]{"java.io.Serializable"})][Serializable()]public class Command : global::java.lang.Object, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable{
private const long serialVersionUID = 7543533149884228613L;
internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/commandmanager/Command.java";
// Key in parameters under which createCommand stores the command type.
public const string COMMAND = "cmd";
// Key in results under which setFailed stores the failure exception.
public const string EXCEPTION = "exc";
// The four state values are compared numerically by setState and setFailed, so their order defines
// the allowed transitions.
public const int UNSUBMITED = 1;
public const int PENDING = 2;
public const int SUCCESS = 3;
public const int FAIL = 4;
// Plain HashMap with no synchronization of its own, unlike results; unFlatten replaces it
// wholesale.
[global::IKVM.Attributes.Signature("Ljava/util/HashMap<Ljava/lang/Object;Ljava/lang/Object;>;")]public global::java.util.HashMap parameters;
// Wrapped as a synchronized map here, but unFlatten overwrites it with whatever map instance was
// deserialized.
[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;")]public global::java.util.Map results;
private int state;
// Guards state only; parameters, results and uid are read and written without this lock.
private object stateLock;
// Null unless set by createCommand or restored by unFlatten.
private string uid;
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::System.Runtime.CompilerServices.SpecialName]public static void InitializeType(){}[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{159, 189, 232, 124, 235, 69, 144, 167})]public Command() {
this.parameters = new global::java.util.HashMap();
this.results = global::java.util.Collections.synchronizedMap(new global::java.util.HashMap());
// Starts at UNSUBMITED, the lowest value, so any later state passes the forward-only check in
// setState.
this.state = 1;
this.stateLock = new global::java.lang.Object();
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{109, 109, 103, 111, 103, 187})]public virtual int  getState(){
object stateLock;
// Reads under the same lock that setState and setFailed write under, so it sees their latest
// value.
global::System.Threading.Monitor.Enter(stateLock = this.stateLock);
int result;
try{
result = this.state;
}
finally{
global::System.Threading.Monitor.Exit(stateLock);
}
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "getState()", "getter", global::java.lang.Integer.valueOf(result));
}
return result;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Throws(new string[]{"java.lang.Exception"})][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 79, 103, 191, 0, 109, 105, 103, 162, 139, 103, 103, 177, 135, 111, 103, 176})]public virtual void  setState(int state){
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "setState(int)", new object[]{
global::java.lang.Integer.valueOf(state)});
}
object stateLock;
global::System.Threading.Monitor.Enter(stateLock = this.stateLock);
try{
// Strictly greater is required. For example, from PENDING (2), setState(3) succeeds, but
// setState(2) or setState(1) throws. Among the defined constants, FAIL (4) has nothing above it.
if(state > this.state){
this.state = state;
}
else{
// The message text is looked up by key, and the state is left unchanged when the exception is
// thrown.
string msg = global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSCS0015");
global::com.ibm.msg.client.commonservices.CSIException t = new global::com.ibm.msg.client.commonservices.CSIException(msg);
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "setState(int)", t);
}
throw t;
}
}
finally{
global::System.Threading.Monitor.Exit(stateLock);
}
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "setState(int)", new object[0]);
}
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{78, 103, 185, 102, 114, 159, 1, 103, 176})]public static global::com.ibm.msg.client.commonservices.commandmanager.Command  createCommand(string commandType) {
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.commonservices.commandmanager.Command", "createCommand(String)", new object[]{
commandType});
}
global::com.ibm.msg.client.commonservices.commandmanager.Command command = new global::com.ibm.msg.client.commonservices.commandmanager.Command();
command.parameters.put("cmd", commandType);
// The UID is the current millisecond count followed by the type, so type "ping" at 1234 ms gives
// "1234ping". Two commands of the same type created in the same millisecond get equal UIDs.
command.uid = new global::java.lang.StringBuilder().append(global::java.lang.System.currentTimeMillis()).append(commandType).toString();
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.commonservices.commandmanager.Command", "createCommand(String)", command);
}
return command;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{127, 103, 187})]public virtual string  getUID(){
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "getUID()", "getter", uid);
}
return this.uid;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 113, 103, 182, 109, 105, 114, 135, 143})]public virtual void  setFailed(global::java.lang.Exception exception){
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "setFailed(Exception)", "setter", exception);
}
object stateLock;
global::System.Threading.Monitor.Enter(stateLock = this.stateLock);
try{
// Only the first failure is recorded; later calls return silently. This also turns SUCCESS (3)
// into FAIL (4), which setState would allow but only by an explicit value.
if(this.state < 4){
this.results.put("exc", exception);
this.state = 4;
}
}
finally{
global::System.Threading.Monitor.Exit(stateLock);
}
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 133, 103, 144, 162, 102, 135, 140, 140, 140, 140, 254, 76, 226, 54, 98, 103, 242, 73, 103, 177})]public virtual byte[]  flatten(){
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "flatten()", new object[0]);
}
// Stays null if any write fails, so callers get null instead of an exception.
byte[] bytes = default(byte[]);
global::java.io.ByteArrayOutputStream baos = default(global::java.io.ByteArrayOutputStream);
global::java.io.ObjectOutputStream oos = default(global::java.io.ObjectOutputStream);
try{
baos = new global::java.io.ByteArrayOutputStream();
oos = new global::java.io.ObjectOutputStream(baos);
// The write order here is the read order in unFlatten: parameters, results, state as an int, then
// uid.
oos.writeObject(parameters);
oos.writeObject(results);
// Uses getState so the state value is taken under stateLock.
oos.writeInt(this.getState());
oos.writeObject(uid);
bytes = baos.toByteArray();
}
catch(global::System.Exception caught){
global::java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
// Exceptions that do not map to a Java exception are rethrown unchanged instead of being
// swallowed.
if(e == null){
throw;
}
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "flatten()", e);
}
}
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "flatten()", bytes);
}
return bytes;
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Throws(new string[]{"java.lang.Exception"})][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 182, 103, 218, 103, 135, 145, 145, 140, 255, 9, 78, 226, 52, 97, 103, 177, 108, 109, 103, 178, 136, 103, 176})]public virtual void  unFlatten(byte[] bytes){
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "unFlatten(byte [ ])", new object[]{
bytes});
}
global::java.io.ByteArrayInputStream bais = default(global::java.io.ByteArrayInputStream);
global::java.io.ObjectInputStream ois = default(global::java.io.ObjectInputStream);
try{
bais = new global::java.io.ByteArrayInputStream(bytes);
ois = new global::java.io.ObjectInputStream(bais);
// Fields are assigned as they are read, so a failure part way through leaves earlier fields
// already replaced.
this.parameters = (global::java.util.HashMap)ois.readObject();
this.results = (global::java.util.Map)ois.readObject();
int state = ois.readInt();
// Goes through the forward-only check, so on a fresh Command (state 1) an incoming state of 1
// throws. The catch below then reports that as the generic transfer failure.
this.setState(state);
// uid is read last, so it keeps its old value if the state check fails.
this.uid = (string)ois.readObject();
}
catch(global::System.Exception caught){
global::java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
if(e == null){
throw;
}
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "unFlatten(byte [ ])", e);
}
// The new exception copies the original stack trace but does not carry it as a cause, so the
// original type and message appear only in trace.
string msg = "Problem with Comand Object send accross network";
global::java.lang.Exception t = new global::java.lang.Exception(msg);
global::java.lang.Throwable.instancehelper_setStackTrace(t, global::java.lang.Throwable.instancehelper_getStackTrace(e));
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "unFlatten(byte [ ])", t);
}
throw t;
}
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.commandmanager.Command", "unFlatten(byte [ ])", new object[0]);
}
}
// Runs once per type and only emits the source identifier to trace when tracing is on.
static Command() {
{
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.commandmanager.Command", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/commandmanager/Command.java");
}
}

}

// Lets a Command be passed where the Java Serializable interface type is expected.
[global::IKVM.Attributes.HideFromJava]public static implicit operator global::java.io.Serializable(Command a){
return global::java.io.Serializable.Cast(a);
}
[global::System.Security.SecurityCritical]
[global::IKVM.Attributes.HideFromJava]protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context){
global::ikvm.@internal.Serialization.writeObject(this, info);
}
void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo param0, global::System.Runtime.Serialization.StreamingContext param1){GetObjectData(param0, param1);}
// Deserialization constructor that fills the fields through the Java-style readObject instead of
// through the normal constructor.
[global::IKVM.Attributes.HideFromJava]protected Command(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context){

{
global::ikvm.@internal.Serialization.readObject(this, info);
}
}
}
}
