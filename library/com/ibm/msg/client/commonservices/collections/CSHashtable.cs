/*
 * Wraps a HashMap in Collections.synchronizedMap so that each map call runs under one lock, and
 * exposes it through the Map interface with hashtable-style keys() enumeration and a rule against
 * null keys. Every public method passes straight through to the private table field, which is set
 * once in a constructor or restored when the object is deserialized. The calls containsValue,
 * entrySet, putAll and values also write entry and exit trace records when Trace.isOn is set. A
 * sequence of calls such as containsKey followed by put is not atomic, because each call takes the
 * lock on its own.
 */
using System;
namespace com.ibm.msg.client.commonservices.collections{
[global::IKVM.Attributes.Implements(new string[]{"java.io.Serializable", "java.util.Map"})][global::IKVM.Attributes.Signature("<K:Ljava/lang/Object;V:Ljava/lang/Object;>Ljava/lang/Object;Ljava/io/Serializable;Ljava/util/Map<TK;TV;>;")][Serializable()]public class CSHashtable : global::java.lang.Object, global::java.io.Serializable.__Interface, global::java.util.Map, global::System.Runtime.Serialization.ISerializable{
internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/collections/CSHashtable.java";
// A fixed serialization ID, so that streams written by other builds of this class still match when
// they are read back.
internal const long serialVersionUID = -2087561681351102302L;
// The synchronized wrapper that holds every entry; no method ever replaces it, and every operation
// goes through it.
[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private|global::IKVM.Attributes.Modifiers.Final)][global::IKVM.Attributes.Signature("Ljava/util/Map<TK;TV;>;")]private global::java.util.Map table;
// Gives code in the same assembly direct access to the wrapped map, which bypasses the null-key
// check in put.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::System.Runtime.CompilerServices.SpecialName]public static void InitializeType(){}[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic|global::IKVM.Attributes.Modifiers.Static)][global::IKVM.Attributes.LineNumberTable(42)]internal static global::java.util.Map GetTable(global::com.ibm.msg.client.commonservices.collections.CSHashtable x) {return x.table;
}
// Creates an empty map with HashMap's default capacity and load factor.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{20, 168, 112})]public CSHashtable() {
this.table = global::java.util.Collections.synchronizedMap(new global::java.util.HashMap());
}
// A negative initialCapacity makes the HashMap constructor throw IllegalArgumentException before
// table is set.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{31, 168, 113})]public CSHashtable(int initialCapacity) {
this.table = global::java.util.Collections.synchronizedMap(new global::java.util.HashMap(initialCapacity));
}
// HashMap throws IllegalArgumentException for a negative capacity, or for a load factor that is
// zero, negative or NaN. With capacity 16 and load factor 0.75, the table grows once it holds more
// than 12 entries.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{43, 168, 115})]public CSHashtable(int initialCapacity, float loadFactor) {
this.table = global::java.util.Collections.synchronizedMap(new global::java.util.HashMap(initialCapacity, loadFactor));
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{54, 109})]public virtual void  clear(){
this.table.clear();
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(115)]public virtual bool  containsKey(object key) {
return this.table.containsKey(key);
}
// Returns null both for an absent key and for a key mapped to null; use containsKey to tell the
// two apart.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Signature("(Ljava/lang/Object;)TV;")][global::IKVM.Attributes.LineNumberTable(126)]public virtual object  get(object key) {
return this.table.get(key);
}
// The hash comes from the wrapped map's contents, so two instances with equal entries give the
// same value.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(134)]public override int  hashCode(){
return java.lang.Object.instancehelper_hashCode(table);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(144)]public virtual bool  isEmpty() {
return this.table.isEmpty();
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Signature("()Ljava/util/Enumeration<TK;>;")][global::IKVM.Attributes.LineNumberTable(153)]public virtual global::java.util.Enumeration  keys() {
// Each call builds a new KeyEnumerator over this instance, not over a copy of the key set.
return new global::com.ibm.msg.client.commonservices.collections.KeyEnumerator(this);
}
// The returned set is a view backed by the map, so removing a key from it also removes that key's
// entry from the map.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Signature("()Ljava/util/Set<TK;>;")][global::IKVM.Attributes.LineNumberTable(173)]public virtual global::java.util.Set  keySet(){
return this.table.keySet();
}
// Only the key is checked, so null values pass through to HashMap, which stores them. Returns the
// previous value for the key, or null if there was none.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Signature("(TK;TV;)TV;")][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 73, 99, 144})]public virtual object  put(object key, object value) {
if(key == null){
string msg = "Null key.";
throw new global::java.lang.NullPointerException(msg);
}
return this.table.put(key, value);
}
// Returns the removed value, or null when the key was absent or mapped to null.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Signature("(Ljava/lang/Object;)TV;")][global::IKVM.Attributes.LineNumberTable(202)]public virtual object  remove(object key) {
return this.table.remove(key);
}
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(212)]public virtual int  size() {
return this.table.size();
}
// Prints the wrapped map's entries in the form {k=v, ...}, so the text shows the contents rather
// than this object's identity.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(220)]public override string  toString(){
return java.lang.Object.instancehelper_toString(table);
}
// This lookup scans every value in turn, so it costs time in proportion to the map's size, unlike
// the key lookups.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 113, 103, 186, 109, 103, 182})]public virtual bool  containsValue(object value) {
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.collections.CSHashtable", "containsValue(Object)", new object[]{
value});
}
bool flag = this.table.containsValue(value);
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.collections.CSHashtable", "containsValue(Object)", global::java.lang.Boolean.valueOf(flag));
}
return flag;
}
// The returned set is backed by the map, so Map.Entry.setValue on one of its entries changes the
// stored value.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Signature("()Ljava/util/Set<Ljava/util/Map$Entry<TK;TV;>;>;")][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 129, 103, 176, 108, 103, 177})]public virtual global::java.util.Set  entrySet() {
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.collections.CSHashtable", "entrySet()", new object[0]);
}
global::java.util.Set set = this.table.entrySet();
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.collections.CSHashtable", "entrySet()", set);
}
return set;
}
// The entries are copied under the map's lock as a single call; the trace exit record carries no
// return value because the method is void.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Signature("(Ljava/util/Map<+TK;+TV;>;)V")][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 145, 103, 186, 108, 103, 178})]public virtual void  putAll(global::java.util.Map arg0) {
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.collections.CSHashtable", "putAll(Map)", new object[]{
arg0});
}
this.table.putAll(arg0);
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.collections.CSHashtable", "putAll(Map)", new object[0]);
}
}
// The returned collection is backed by the map and changes as entries are added or removed.
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Signature("()Ljava/util/Collection<TV;>;")][global::IKVM.Attributes.LineNumberTable(new byte[]{160, 161, 103, 144, 108, 103, 177})]public virtual global::java.util.Collection  values() {
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.collections.CSHashtable", "values()", new object[0]);
}
global::java.util.Collection collection = this.table.values();
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.collections.CSHashtable", "values()", collection);
}
return collection;
}
// Runs once, when the type is first initialized, and records the identification string only if
// tracing is already on by then.
static CSHashtable() {
{
if(global::com.ibm.msg.client.commonservices.trace.Trace.isOn){
global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.collections.CSHashtable", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/collections/CSHashtable.java");
}
}

}

// Lets an instance be passed wherever the Java Serializable interface type is expected.
[global::IKVM.Attributes.HideFromJava]public static implicit operator global::java.io.Serializable(CSHashtable a){
return global::java.io.Serializable.Cast(a);
}
// Equality is decided by this object's own equals, not by the wrapped map's, so two instances with
// the same entries need not compare equal.
[global::IKVM.Attributes.HideFromJava]bool global::java.util.Map.equals(object obj){
return java.lang.Object.instancehelper_equals(this, obj);
}
// Writes the object's fields, including table, into the .NET serialization info through the Java
// serialization bridge.
[global::System.Security.SecurityCritical]
[global::IKVM.Attributes.HideFromJava]protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context){
global::ikvm.@internal.Serialization.writeObject(this, info);
}
void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo param0, global::System.Runtime.Serialization.StreamingContext param1){GetObjectData(param0, param1);}
// Deserialization constructor: it fills table from the stream rather than building a new map, so
// the restored map's contents come from the stream.
[global::IKVM.Attributes.HideFromJava]protected CSHashtable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context){

{
global::ikvm.@internal.Serialization.readObject(this, info);
}
}
}
}
