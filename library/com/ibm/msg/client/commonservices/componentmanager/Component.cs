/*
 * Defines the abstract description of a pluggable component: a name, a type tag, a title, a
 * version held as an int array, a list of names it ranks above, and a map of implementation
 * details. Subclasses supply the factory object, its class and a suitability test against a
 * HashMap. Each getter passes its field to ComponentManager._traceData before returning it, so
 * reads show up in trace. getVersionString turns the int array into dotted text. getDetails
 * gathers the fields, that text, the factory class and the implementation map into one new
 * HashMap.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.commonservices.componentmanager{
	public abstract class Component : java.lang.Object{
		/// <summary>
		/// Traces the source identifier when the class is initialized, passing null because there
		/// is no instance yet.
		/// </summary>
		static Component(){
			ComponentManager._traceData(null, "com.ibm.msg.client.commonservices.componentmanager.Component", "static", "SCCS id", sccsid);
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/componentmanager/Component.java";
		/// <summary>
		/// Tag strings for the type field; nothing in this class checks that type holds one of
		/// them.
		/// </summary>
		public const string COMPONENT_TYPE_COMMON_SERVICES = "CSI";
		public const string COMPONENT_TYPE_PROVIDER = "MPI";
		public const string COMPONENT_TYPE_COMMAND_HANDLER = "CMDH";
		public const string COMPONENT_TYPE_LICENSE = "LICENSE";
		public const string COMPONENT_TYPE_INFRASTRUCTURE = "INFRA";
		protected internal string name;
		protected internal string type;
		/// <summary>
		/// Names of components this one is listed above. It may be null, and getDetails then adds
		/// no preference keys.
		/// </summary>
		protected internal string[] inPreferenceTo;
		/// <summary>
		/// Version parts in order, for example {7, 5, 0} for 7.5.0. A null or empty array gives an
		/// empty version string.
		/// </summary>
		protected internal int[] version;
		protected internal string title;
		protected internal java.util.Map implementationInfo;
		/// <summary>
		/// getDetails calls getFactoryClass and converts its result to text, so that method must
		/// return a non-null class.
		/// </summary>
		public abstract object getFactoryInstance();
		public abstract java.lang.Class getFactoryClass();
		public abstract bool isSuitable(java.util.HashMap hm);
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{
			92, 187
		})]
		public virtual string getType()
		{
			ComponentManager._traceData(this, "com.ibm.msg.client.commonservices.componentmanager.Component", "getter", "getType()", this.type);
			return this.type;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{
			99, 155
		})]
		public virtual java.util.Map getImplementationInfo()
		{
			ComponentManager._traceData(this, "com.ibm.msg.client.commonservices.componentmanager.Component", "getter", "getImplementationInfo()", this.implementationInfo);
			return this.implementationInfo;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{
			160, 76, 187, 102, 114, 111, 116, 57, 
			230, 69
		})]
		public virtual string getVersionString()
		{
			ComponentManager._traceData(this, "com.ibm.msg.client.commonservices.componentmanager.Component", "getter", "getVersion()", this.version);
			java.lang.StringBuilder addendum = new java.lang.StringBuilder();
			if (this.version != null && this.version.Length > 0)
			{
				addendum.append(this.version[0]);
				int index = 1;
				while (this.version != null && index < this.version.Length)
				{
					addendum.append(".").append(this.version[index]);
					index++;
				}
			}
			return addendum.toString();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(41)]
		public Component()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{
			58, 187
		})]
		public virtual string getName()
		{
			ComponentManager._traceData(this, "com.ibm.msg.client.commonservices.componentmanager.Component", "getter", "getName()", this.name);
			return this.name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{
			70, 155
		})]
		public virtual string getTitle()
		{
			ComponentManager._traceData(this, "com.ibm.msg.client.commonservices.componentmanager.Component", "getter", "getTitle()", this.title);
			return this.title;
		}
		/// <summary>
		/// The quiet flag is ignored. This delegates to the no-argument getter, which still writes
		/// its trace record.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(155)]
		public virtual java.util.Map getImplementationInfo(bool quiet)
		{
			return this.getImplementationInfo();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{
			116, 187
		})]
		public virtual string[] getInPreferenceTo()
		{
			ComponentManager._traceData(this, "com.ibm.msg.client.commonservices.componentmanager.Component", "getter", "getInPreferenceTo()", this.inPreferenceTo);
			return this.inPreferenceTo;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{
			160, 64, 187
		})]
		public virtual int[] getVersion()
		{
			ComponentManager._traceData(this, "com.ibm.msg.client.commonservices.componentmanager.Component", "getter", "getVersion()", this.version);
			return this.version;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{
			160, 96, 134, 119, 114, 146, 135, 141, 
			116, 63, 20, 198, 151, 116, 63, 20, 
			198, 104, 172
		})]
		public virtual java.util.HashMap getDetails()
		{
			// A new map is built on each call, so adding or removing its keys does not alter the
			// component's fields.
			java.util.HashMap details = new java.util.HashMap();
			// Class Name uses the runtime class, so a subclass reports its own type rather than
			// Component.
			details.put("Class Name", java.lang.Object.instancehelper_getClass(this).toString());
			details.put("Component Name", this.name);
			details.put("Component Title", this.title);
			// Going through getVersionString adds a trace record and yields an empty string when
			// no version is set.
			string version = this.getVersionString();
			details.put("Version", version);
			// Each preference is stored under a key such as inPreferenceTo[0], numbered from zero.
			for (int inPreferenceToIndex = 0; this.inPreferenceTo != null && inPreferenceToIndex < this.inPreferenceTo.Length; inPreferenceToIndex++)
			{
				details.put(new java.lang.StringBuilder().append("inPreferenceTo[").append(inPreferenceToIndex).append("]").toString(), this.inPreferenceTo[inPreferenceToIndex]);
			}
			details.put("Factory Class", this.getFactoryClass().toString());
			// Writes the same keys and values as the first loop, so the map still holds one entry
			// per index.
			for (int inPreferenceToIndexAgain = 0; this.inPreferenceTo != null && inPreferenceToIndexAgain < this.inPreferenceTo.Length; inPreferenceToIndexAgain++)
			{
				details.put(new java.lang.StringBuilder().append("inPreferenceTo[").append(inPreferenceToIndexAgain).append("]").toString(), this.inPreferenceTo[inPreferenceToIndexAgain]);
			}
			// Copied last, so any implementation key equal to an earlier one, such as Version,
			// replaces that value.
			if (this.implementationInfo != null)
			{
				details.putAll(this.implementationInfo);
			}
			return details;
		}
	}
}
