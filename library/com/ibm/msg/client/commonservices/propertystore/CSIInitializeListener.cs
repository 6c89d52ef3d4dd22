/*
 * Runs PropertyStore initialization when onCSIInitialize is called, then clears
 * PropertyStore.listening and unregisters itself from CommonServices, so after a successful run it
 * gets no further notifications. A CSIException is not rethrown; it is passed to Trace.ffst
 * instead.
 */
namespace com.ibm.msg.client.commonservices.propertystore
{
	using ikvm.runtime;
	
	using CSIException = com.ibm.msg.client.commonservices.CSIException;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	
	/// <summary> Implementation of CSIListener Interface </summary>
	[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Static)]
	[IKVM.Attributes.Implements(new string[]{"com.ibm.msg.client.commonservices.CSIListener"})][IKVM.Attributes.EnclosingMethod("com.ibm.msg.client.commonservices.propertystore.PropertyStore", "initialize", "()V")][IKVM.Attributes.SourceFile("PropertyStore.java")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
	sealed class CSIInitializeListener : java.lang.Object, CSIListener
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CSIInitializeListener()
		{
		}
		
		/// <summary> Initializes the PropertyStore once Common Services has been initialized, then stops listening. </summary>
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void  onCSIInitialize()
		{
			{
				try
				{
					// If this throws CSIException, the next two lines are skipped, so
					// PropertyStore.listening keeps its value and this listener stays registered.
					PropertyStore.initialize();
					PropertyStore.listening = false;
					CommonServices.removeCSIListener(this);
				}
				catch (CSIException e)
				{
					// The exception goes to Trace.ffst in a map under the key "Exception",
					// together with this method's name and a fixed code string.
					java.util.HashMap hashmap = new java.util.HashMap();
					hashmap.put("Exception", e);
					Trace.ffst(this, "onCSIInitialize", "XC004001", hashmap, ikvm.@internal.ClassLiteral<CSIException>.Value);
				}
			}
		}
	}
}
