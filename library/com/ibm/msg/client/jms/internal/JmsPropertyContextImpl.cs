/*
 * Keeps a writable set of named properties that also works as a java.util.Map, and routes each
 * read and write by the kind of provider object attached through setProviderPropertyContext. When
 * that provider is a destination or connection factory, the provider validates each write and
 * rewrites it to a canonical key and value. The value is then stored in the provider's own cache
 * if possible, with the local map taking anything the cache declines. Reads check the cache, then
 * the canonical key, and convert the value back. The providerCacheSynched flag records whether
 * cached writes have reached the local map, and getProperties flushes them before the Map query
 * methods use the map. Single writes validate as they go, putAll keeps going past failures, and
 * setBatchProperties writes everything first, validates afterwards and restores the earlier values
 * if anything fails.
 */
namespace com.ibm.msg.client.jms.@internal
{
	#pragma warning disable 1591

	/// <summary>
	/// Serves both the JMS property-context interfaces and java.util.Map over the same data, so a
	/// value set through setIntProperty can be read through get, and put goes back through
	/// setObjectProperty.
	/// </summary>
	[System.Serializable]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.msg.client.jms.JmsPropertyContext", "com.ibm.msg.client.provider.ProviderPropertyContextCallback" })]
	public class JmsPropertyContextImpl : global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, global::com.ibm.msg.client.provider.ProviderPropertyContextCallback
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void tr() {}
		// True only when the provider is a destination or connection factory and also implements
		// JmsPropertyCacheInterface. A null provider or any other kind gives false, which keeps
		// the cache paths in getProperties, flushCache and setProviderPropertyContext switched
		// off.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 136, 159, 16, 130 })]
		private bool isProviderCachingEnabled() {
			if ((providerPropertyContext is com.ibm.msg.client.provider.ProviderDestination) || (providerPropertyContext is com.ibm.msg.client.provider.ProviderConnectionFactory)) {
				if (providerPropertyContext is JmsPropertyCacheInterface) {
					return true;
				}
			}
			return false;
		}
		// Pushes every entry already in the local map into the provider's cache, so values set
		// before the provider was attached are still found by cache lookups. It reads
		// base.getProperties directly, so the override's flush does not run first. The cast relies
		// on isProviderCachingEnabled having returned true, which is how
		// setProviderPropertyContext calls it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 123, 103, 144, 135, 108, 104, 108, 127, 3, 130, 103, 146 })]
		protected internal virtual void initCache() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "initCache()");
			}
			global::java.util.Map properties = base.getProperties();
			java.util.Iterator iterator = properties.entrySet().iterator();
			for (;;)
			{
				if (!iterator.hasNext()) {
					break;
				}
				
				java.util.Map.Entry entry = (java.util.Map.Entry)iterator.next();
				((JmsPropertyCacheInterface)providerPropertyContext).setCachedValue((string)entry.getKey(), entry.getValue());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "initCache()");
			}
		}
		// For a destination or connection factory the lookup order is: cache under the name as
		// given, then cache under the canonical key, then the base map under the canonical key.
		// Only the last two results go through mapFromCanonical; a direct cache hit is returned as
		// it is. Every other provider kind, including none, reads through the base implementation.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 174, 103, 177, 122, 104, 194, 235, 82, 114, 99, 103, 145, 226, 69, 103, 240, 69, 178, 114, 99, 237, 69, 211, 226, 69, 104 })]
		public override object getObjectProperty(string name) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "getObjectProperty(String)", "via JmsPropertyContextImpl", name);
			}
			
			// Only destinations and connection factories have canonical mapping and a cache; a
			// null provider also fails both type tests and returns here.
			if (!((providerPropertyContext is com.ibm.msg.client.provider.ProviderDestination) || ((providerPropertyContext is com.ibm.msg.client.provider.ProviderConnectionFactory)))) return base.getObjectProperty(name);
			if (providerPropertyContext != null)
			{
				object cachedValue = ((JmsPropertyCacheInterface)providerPropertyContext).getCachedValue(name);
				if (cachedValue != null)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						// The value stored under XMSC_PASSWORD is replaced by asterisks in trace
						// output, and the same masking appears in every trace or failure report in
						// this class that can carry a value.
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "getObjectProperty(String)", "Returning cached value.", java.lang.@String.instancehelper_equals("XMSC_PASSWORD", name) ? "********" : cachedValue);
					}
					return cachedValue;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "getObjectProperty(String)", "Performing property mapping.");
				}
				// On a miss the name is converted to the provider's canonical key, because
				// setObjectPropertyInternal stores mapped values under that key rather than under
				// the caller's name.
				string canonicalKey = ((JmsValidationInterface)providerPropertyContext).getCanonicalKey(name);
				cachedValue = ((JmsPropertyCacheInterface)providerPropertyContext).getCachedValue(canonicalKey);
				if (cachedValue == null) {
					// Falls back to the local map, read through base.getProperties so no flush is
					// triggered; a value the cache declined at write time exists only here.
					cachedValue = base.getProperties().get(canonicalKey);
				}
				// The stored canonical value is converted back for the caller's name; when neither
				// the cache nor the map held anything, mapFromCanonical receives null.
				return ((JmsValidationInterface)providerPropertyContext).mapFromCanonical(name, cachedValue);
			}
			return base.getObjectProperty(name);
		}
		// Chooses its steps from the provider kind. A destination or connection factory gets
		// provider validation, canonical mapping and cache storage. A message producer gets both
		// local validateProperty and provider validation but no mapping or cache. Anything else,
		// including no provider, gets only local validation. The validate argument lets
		// setBatchProperties store first and check later.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 34, 98, 98, 98, 98, 195, 122, 98, 98, 99, 98, 109, 98, 98, 130, 162, 104, 226, 69, 99, 102, 232, 69, 102, 108, 116, 135, 103, 110, 125, 115, 103, 147, 232, 79, 99, 99, 131, 99, 116, 100, 111, 234, 71, 99, 100, 182, 100, 103, 130, 208, 110, 99, 107, 127, 1, 102, 194 })]
		private void setObjectPropertyInternal(string name, object value, bool validate) {
			bool doValidate = validate;
			bool validateLocally = false;
			bool validateWithProvider = false;
			bool mapToCanonical = false;
			bool useProviderCache = false;
			if ((providerPropertyContext is com.ibm.msg.client.provider.ProviderDestination) || (providerPropertyContext is com.ibm.msg.client.provider.ProviderConnectionFactory)) {
				validateWithProvider = true;
				mapToCanonical = true;
				useProviderCache = true;
			} else if (providerPropertyContext is com.ibm.msg.client.provider.ProviderMessageProducer) {
				validateLocally = true;
				validateWithProvider = true;
			} else {
				validateLocally = true;
			}
			// While defaults are being applied, validation is skipped even when the caller asked
			// for it.
			if (settingDefaults) {
				doValidate = false;
			}
			// A null name skips both kinds of validation but is still stored under the null key.
			if (validateLocally && name != null && doValidate) {
				validateProperty(name, value);
			}
			if (validateWithProvider && name != null && doValidate) {
				// A false result becomes a JMSException built from message id JMSCC0005, with the
				// name and the value's string form, or <null>, as inserts; an exception thrown by
				// validate itself propagates unchanged.
				bool valid = ((JmsValidationInterface)providerPropertyContext).validate(name, value);
				if (!valid) {
					java.util.HashMap inserts = new java.util.HashMap();
					inserts.put("XMSC_INSERT_NAME", name);
					inserts.put("XMSC_INSERT_VALUE", value != null ? java.lang.Object.instancehelper_toString(value) : "<null>");
					javax.jms.JMSException je = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0005", inserts);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setObjectPropertyInternal(String,Object,boolean)", je, 1);
					}
					throw je;
				}
			}
			string key = name;
			object keyValue = value;
			java.util.Vector mapped = null;
			// mapToCanonical returns a Vector whose element 0 is the key and element 1 the value
			// to store; a null result keeps the caller's name and value.
			if (mapToCanonical) {
				mapped = ((JmsValidationInterface)providerPropertyContext).mapToCanonical(name, value);
				if (mapped != null) {
					key = (string)mapped.get(0);
					keyValue = mapped.get(1);
				}
			}
			bool cached = false;
			// setCachedValue reports whether the cache accepted the value; the cache is consulted
			// only for destinations and connection factories.
			if (useProviderCache) {
				cached = ((JmsPropertyCacheInterface)providerPropertyContext).setCachedValue(key, keyValue);
			}
			// A cached write leaves the local map behind, so the synched flag is cleared and the
			// next getProperties call runs flushCache; a declined or uncached value goes straight
			// into the base map instead.
			if (cached) {
				providerCacheSynched = false;
			} else {
				base.getProperties().put(key, keyValue);
			}
			// Entries from index 2 onward come as extra key/value pairs. For example, a result
			// of size 4 also stores element 3 under key element 2. These extra pairs go to the
			// local map whether or not the cache took the main value.
			if (mapped != null && mapped.size() > 2) {
				for (int index = 2; index < mapped.size(); index += 2) {
					base.getProperties().put(mapped.get(index), mapped.get(index + 1));
				}
			}
		}
		// Local validation hook. It is empty here, so every value passes, and an override signals
		// a bad value by throwing JMSException. setObjectPropertyInternal calls it for
		// non-destination providers, and the second pass of setBatchProperties calls it for the
		// same cases.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		protected internal virtual void validateProperty(string name, object value) {}
		// The public single-value write path. It always asks for validation, so unless
		// settingDefaults is set, a bad value throws before anything is stored. The typed setters,
		// put and putAll all funnel through here, and a JMSException is traced and rethrown
		// unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 250, 103, 109, 127, 3, 130, 254, 69, 251, 74, 226, 56, 97, 103, 145, 103, 145, 135, 103, 144 })]
		public virtual void setObjectProperty(string name, object value) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				if (java.lang.@String.instancehelper_equals("XMSC_PASSWORD", name)) {
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setObjectProperty(String,Object)", new object[] { name, "********" });
				} else {
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setObjectProperty(String,Object)", new object[] { name, value });
				}
			}
			try
			{
				setObjectPropertyInternal(name, value, true);
			}
			catch (javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setObjectProperty(String,Object)", ex);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setObjectProperty(String,Object)", ex);
				}
				throw;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setObjectProperty(String,Object)");
			}
		}
		// Runs only when caching is enabled and a cached write has happened since the last flush.
		// It hands the base map to the provider's getCachedValueAll, then sets
		// providerCacheSynched, so repeated reads do no further work until
		// setObjectPropertyInternal clears the flag again. The flag starts false, so the first
		// call after caching is enabled always flushes.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 145, 135, 107, 103, 177, 103, 113, 135 })]
		protected internal virtual void flushCache() {
			bool cachingEnabled = isProviderCachingEnabled();
			if (cachingEnabled && !providerCacheSynched) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "flushCache()", "Synchronising the current provider cache into the propertyContext", null);
				}
				global::java.util.Map properties = base.getProperties();
				((JmsPropertyCacheInterface)providerPropertyContext).getCachedValueAll(properties);
				providerCacheSynched = true;
			}
		}
		// Used by every Map query method here, it runs pending cache flushes before handing back
		// base.getProperties(), so callers see values stored only in the provider cache. Code in
		// this class that must not trigger a flush calls base.getProperties instead.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 112, 104, 134, 103 })]
		protected internal override global::java.util.Map getProperties() {
			if (isProviderCachingEnabled()) {
				flushCache();
			}
			return base.getProperties();
		}
		// Map-style write that returns the previous value as seen through getObjectProperty, so
		// for a destination or connection factory it is the value mapped back from canonical form.
		// A JMSException from either step is not thrown. It is recorded through Trace.ffst with id
		// XJ00A001, and the method still returns whatever previous value was read, or null if the
		// read itself failed.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 251, 103, 109, 127, 3, 130, 190, 130, 109, 255, 0, 72, 226, 58, 97, 102, 109, 109, 109, 178, 103, 145 })]
		public virtual object put(string arg0, object arg1) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				if (java.lang.@String.instancehelper_equals("XMSC_PASSWORD", arg0)) {
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "put(Object,Object)", new object[] { arg0, "********" });
				} else {
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "put(Object,Object)", new object[] { arg0, arg1 });
				}
			}
			
			object previousValue = null;
			try
			{
				// The old value must be read before the write, because setObjectProperty replaces
				// it in the cache or map.
				previousValue = getObjectProperty(java.lang.@String.instancehelper_toString(arg0));
				setObjectProperty(java.lang.@String.instancehelper_toString(arg0), arg1);
			}
			catch (javax.jms.JMSException ex)
			{
				java.util.HashMap ffstData = new java.util.HashMap();
				ffstData.put("arg0", arg0);
				// The failure report masks the password value in the same way the trace does.
				ffstData.put("arg1", java.lang.@String.instancehelper_equals("XMSC_PASSWORD", arg0) ? "********" : arg1);
				ffstData.put("exception", ex);
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "put(Object arg0, Object arg1)", "XJ00A001", ffstData, null);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "put(Object,Object)", previousValue);
			}
			return previousValue;
		}
		// settingDefaults starts false, so writes are validated from the start; with no provider
		// attached, every write gets local validation only until setProviderPropertyContext is
		// called.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 54, 232, 29, 231, 100 })]
		public JmsPropertyContextImpl() {
			settingDefaults = false;
		}
		/// <summary>Starts from the properties of the given context (its parent: factory, connection or session), copied when doCopy is set.</summary>
		public JmsPropertyContextImpl(java.util.Map propsTable, bool doCopy) : base(propsTable, doCopy) {
			settingDefaults = false;
		}
		// Class set-up hook that subclasses call first; the static constructor does the work.
		public static void ClassInit() {}
		// Replaces the provider that decides validation, mapping and caching for every later read
		// and write. When the new provider supports caching, initCache copies the existing local
		// entries into its cache. The local map is not cleared, so those entries remain there as
		// well.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 86, 103, 214, 199, 104, 136 })]
		public virtual void setProviderPropertyContext(com.ibm.msg.client.jms.JmsPropertyContext providerPropertyContext) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setProviderPropertyContext(JmsPropertyContext)", "setter", providerPropertyContext);
			}
			this.providerPropertyContext = providerPropertyContext;
			if (isProviderCachingEnabled())
			{
				initCache();
			}
		}
		// Applies a whole map as one unit while holding a lock on the base map. First every value
		// is stored without validation, keeping each previous value. Then each value is checked,
		// by the provider for destinations and connection factories or by validateProperty
		// otherwise. Then the provider's cross-property check runs. Any failure writes every saved
		// previous value back and throws, so after a failure the context holds the earlier values
		// again.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 107, 103, 109, 103, 113, 122, 130, 250, 71, 237, 69, 171, 108, 168, 200, 143, 235, 70, 118, 226, 70, 99, 167, 121, 168, 168, 154, 130, 255, 13, 72, 255, 4, 58, 98, 103, 179, 144, 100, 163, 159, 27, 176, 255, 6, 76, 248, 54, 98, 103, 179, 195, 191, 40, 197, 99, 122, 242, 70, 135, 108, 168, 232, 69, 138, 144, 194, 141, 135, 110, 114, 109, 238, 61, 232, 71, 103, 111, 147, 103, 147, 232, 70, 167, 109, 105, 238, 69, 122, 194, 157, 105, 103, 147, 168, 143, 103, 144 })]
		public virtual void setBatchProperties(java.util.Map properties) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				if (properties.containsKey("XMSC_PASSWORD"))
				{
					java.util.HashMap maskedProperties = new java.util.HashMap(properties);
					maskedProperties.put("XMSC_PASSWORD", "********");
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setBatchProperties(Map)", new object[] { maskedProperties });
				}
				else
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setBatchProperties(Map)", new object[] { properties });
				}
			}
			global::java.util.Map propertyMap = base.getProperties();
			// Holds the base map's monitor for the whole batch, so two batches on the same context
			// cannot interleave; no other method in this class takes this lock.
			lock (propertyMap)
			{
				java.util.Map previousValues = java.util.Collections.synchronizedMap(new java.util.HashMap());
				java.util.Iterator keys = properties.keySet().iterator();
				while (keys.hasNext())
				{
					object key = keys.next();
					// The previous value is read through getObjectProperty, so for destinations
					// and connection factories it is in the caller's form and goes through
					// canonical mapping again when restored. Keys are cast to string, so the batch
					// map must use string keys.
					object previousValue = getObjectProperty((string)key);
					previousValues.put(key, previousValue);
					// Validation is deferred: passing false stores the value now, so the
					// cross-property check below sees the complete new set.
					setObjectPropertyInternal((string)key, properties.get(key), false);
				}
				bool allValid = true;
				java.util.Vector invalidProperties = new java.util.Vector();
				keys = properties.keySet().iterator();
				while (keys.hasNext())
				{
					object key = keys.next();
					// This second pass validates the caller's original key and value, not the
					// canonical pair stored above. An exception from the provider's validate
					// counts as a failure instead of propagating, so every bad entry is collected
					// before anything is thrown.
					if ((providerPropertyContext is com.ibm.msg.client.provider.ProviderDestination) || (providerPropertyContext is com.ibm.msg.client.provider.ProviderConnectionFactory))
					{
						bool valid;
						try
						{
							valid = ((JmsValidationInterface)providerPropertyContext).validate(key, properties.get(key));
						}
						catch (javax.jms.JMSException ex)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setBatchProperties(Map)", ex, 1);
							}
							valid = false;
						}
						if (!valid)
						{
							allValid = false;
							// Each failure is listed as the key followed by its value in brackets;
							// for example, a rejected key K with value 7 is listed as K (7).
							invalidProperties.add(new java.lang.StringBuilder().append(key).append(" (").append(properties.get(key)).append(")").toString());
						}
					}
					else
					{
						try
						{
							// For other providers the local hook decides, and a thrown
							// JMSException marks the entry invalid instead of ending the loop.
							validateProperty((string)key, properties.get(key));
						}
						catch (javax.jms.JMSException ex)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setBatchProperties(Map)", ex, 2);
							}
							allValid = false;
							invalidProperties.add(new java.lang.StringBuilder().append(key).append(" (").append(properties.get(key)).append(")").toString());
						}
					}
				}
				string failedProperty = null;
				if ((providerPropertyContext is com.ibm.msg.client.provider.ProviderDestination) || (providerPropertyContext is com.ibm.msg.client.provider.ProviderConnectionFactory))
				{
					// Runs after every new value is in place and returns the name of a failing
					// property, or null when the combination may stand. It runs even when some
					// single values have already failed.
					failedProperty = ((JmsValidationInterface)providerPropertyContext).crossPropertyValidate();
				}
				// Rolls back by writing each saved previous value without validation; a key that
				// had no value before is written back with a null value rather than removed.
				if (!allValid)
				{
					keys = previousValues.keySet().iterator();
					while (keys.hasNext())
					{
						object key = keys.next();
						object previousValue = previousValues.get(key);
						setObjectPropertyInternal((string)key, previousValue, false);
					}
					if (invalidProperties.size() > 0)
					{
						// Joins the entries with a comma and a space, giving for example A (1), B
						// (2) for two failures, and reports them under message id JMSCC3041.
						java.lang.StringBuilder propertyList = new java.lang.StringBuilder();
						for (int index = 0; index < invalidProperties.size(); index++)
						{
							propertyList = propertyList.append(invalidProperties.get(index));
							if (index + 1 < invalidProperties.size()) {
								propertyList = propertyList.append(", ");
							}
						}
						java.util.HashMap inserts = new java.util.HashMap();
						inserts.put("XMSC_INSERT_PROPERTY", propertyList);
						javax.jms.JMSException je = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC3041", inserts);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setBatchProperties(Map)", je, 1);
						}
						throw je;
					}
				}
				// Individual failures have already thrown, so this branch runs only when every
				// value passed on its own but the combination did not. It restores the same saved
				// values and then throws a plain JMSException naming the failing property.
				if (failedProperty != null)
				{
					java.util.Iterator entries = previousValues.entrySet().iterator();
					while (entries.hasNext())
					{
						java.util.Map.Entry entry = (java.util.Map.Entry)entries.next();
						setObjectPropertyInternal((string)entry.getKey(), entry.getValue(), false);
					}
					string message = new java.lang.StringBuilder().append("Cross-property validation failed for ").append(failedProperty).toString();
					javax.jms.JMSException je = new javax.jms.JMSException(message);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setBatchProperties(Map)", je, 2);
					}
					throw je;
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "setBatchProperties(Map)");
			}
		}
		// Boxes the value and delegates to setObjectProperty, so it is validated, mapped and
		// cached exactly like an object value; the other typed setters below follow the same path.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 57, 162, 111 })]
		public virtual void setBooleanProperty(string name, bool value) {
			int flag = value ? 1 : 0;
			setObjectProperty(name, java.lang.Boolean.valueOf(flag != 0));
		}
		// Same path as the other typed setters, with the value boxed as a java.lang.Byte.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 54, 99, 111 })]
		public virtual void setByteProperty(string name, byte value) {
			int byteValue = value;
			setObjectProperty(name, java.lang.Byte.valueOf((byte)byteValue));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 249, 106 })]
		public virtual void setBytesProperty(string name, byte[] value) {
			setObjectProperty(name, value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 49, 98, 111 })]
		public virtual void setCharProperty(string name, char value) {
			int charValue = value;
			setObjectProperty(name, java.lang.Character.valueOf((char)charValue));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 13, 112 })]
		public virtual void setDoubleProperty(string name, double value) {
			setObjectProperty(name, java.lang.Double.valueOf(value));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 23, 112 })]
		public virtual void setFloatProperty(string name, float value) {
			setObjectProperty(name, new java.lang.Float(value));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 33, 111 })]
		public virtual void setIntProperty(string name, int value) {
			setObjectProperty(name, java.lang.Integer.valueOf(value));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 43, 111 })]
		public virtual void setLongProperty(string name, long value) {
			setObjectProperty(name, java.lang.Long.valueOf(value));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 158, 235, 130, 103, 177, 111 })]
		public virtual void setShortProperty(string name, short value) {
			int shortValue = value;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "setShortProperty(String,short)", "via JmsPropertyContextImpl", name);
			}
			setObjectProperty(name, java.lang.Short.valueOf((short)shortValue));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 43, 106 })]
		public virtual void setStringProperty(string name, string value) {
			setObjectProperty(name, value);
		}
		// Checks the provider cache first whenever the provider implements
		// JmsPropertyCacheInterface, whatever its kind, and falls back to the base check only on a
		// miss. A value held only in the cache therefore counts as present without any flush.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 53, 103, 218, 130, 109, 178, 99, 136, 103, 182 })]
		public override bool propertyExists(string name) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "propertyExists(String)", new object[] { name });
			}
			int exists = 0;
			if ((providerPropertyContext is JmsPropertyCacheInterface)) {
				exists = ((JmsPropertyCacheInterface)providerPropertyContext).containsCachedValue(name) ? 1 : 0;
			}
			if (exists == 0) {
				exists = (base.propertyExists(name)) ? 1 : 0;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "propertyExists(String)", java.lang.Boolean.valueOf(exists != 0));
			}
			return exists != 0;
		}
		// Lets a caller force cached writes into the local map without reading anything; it does
		// nothing when caching is off or the map is already in step.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 81, 103, 176, 104, 134, 103, 178 })]
		protected internal override void flushPendingPropertyUpdates() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "flushPendingPropertyUpdates()");
			}
			if (isProviderCachingEnabled()) {
                flushCache();
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "flushPendingPropertyUpdates()");
			}
		}
		// Empties the provider's cache, for any provider that implements
		// JmsPropertyCacheInterface, before the local map. The map is reached through
		// getProperties, which still runs a pending flush before the map is cleared.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 162, 103, 144, 109, 144, 107, 103, 146 })]
		public virtual void clear() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "clear()");
			}
			if ((providerPropertyContext is JmsPropertyCacheInterface)) {
				((JmsPropertyCacheInterface)providerPropertyContext).clearCachedValueAll();
			}
			getProperties().clear();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "clear()");
			}
		}
		// Goes through getProperties, so pending cached writes are flushed first. For destinations
		// and connection factories the map keys are the canonical keys written by
		// setObjectPropertyInternal, so a name whose canonical form differs is not found here.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 180, 109 })]
		public virtual bool containsKey(object key) {
			int contains = (getProperties().containsKey(key)) ? 1 : 0;
			return contains != 0;
		}
		// Compares against stored values, which for destinations and connection factories are the
		// canonical values, not the caller's form.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 189, 109 })]
		public virtual bool containsValue(object value) {
			int contains = (getProperties().containsValue(value)) ? 1 : 0;
			return contains != 0;
		}
		// Returns the base map's live entry set after a flush; the exit trace records only its
		// identity hash in hex, so no values reach the trace.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 200, 103, 176, 103, 135, 103, 159, 21 })]
		public virtual java.util.Set entrySet() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "entrySet()");
			}
			java.util.Map properties = getProperties();
			java.util.Set entries = properties.entrySet();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "entrySet()", new java.lang.StringBuilder().append("@").append(java.lang.Integer.toHexString(java.lang.System.identityHashCode(entries))).toString());
			}
			return entries;
		}
		// Plain map lookup after a flush. Unlike getObjectProperty, it does no cache lookup by
		// name and no canonical mapping, so it returns the stored form under the stored key.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 219, 141 })]
		public virtual object get(object key) {
			return getProperties().get(key);
		}
		// Includes cached writes, because the flush in getProperties runs before the emptiness
		// test.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 228, 108, 103, 187 })]
		public virtual bool isEmpty() {
			int empty = (getProperties().isEmpty()) ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "isEmpty()", "getter", java.lang.Boolean.valueOf(empty != 0));
			}
			return empty != 0;
		}
		// Live key view of the local map after a flush; writes that later go only to the cache are
		// missing from it until the next flush.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 241, 108 })]
		public virtual java.util.Set keySet() {
			return getProperties().keySet();
		}
		// Writes each entry through setObjectProperty with full validation, in the argument map's
		// iteration order. A failing entry is recorded through Trace.ffst with id XJ00A002 and
		// skipped, and the loop goes on. Entries already written stay in place, unlike
		// setBatchProperties, which restores everything.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 28, 103, 109, 103, 113, 122, 130, 218, 103, 103, 107, 140, 255, 12, 71, 226, 59, 98, 103, 110, 111, 147, 133, 103, 144 })]
		public virtual void putAll(java.util.Map arg0) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				if (arg0.containsKey("XMSC_PASSWORD"))
				{
					
					java.util.HashMap maskedMap = new java.util.HashMap(arg0);
					maskedMap.put("XMSC_PASSWORD", "********");
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "putAll(Map)", new object[] { maskedMap });
				}
				else
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "putAll(Map)", new object[] { arg0 });
				}
			}
			java.util.Set entries = arg0.entrySet();
			java.util.Iterator iterator = entries.iterator();
			for (;;)
			{
				if (!iterator.hasNext()) {
					break;
				}
				
				java.util.Map.Entry entry = (java.util.Map.Entry)iterator.next();
				try
				{
					setObjectProperty((string)entry.getKey(), entry.getValue());
				}
				catch (javax.jms.JMSException ex)
				{
					// The reported copy masks the password, while the caller's map itself is left
					// unchanged.
					java.util.Map reportedMap = arg0;
					if (arg0.containsKey("XMSC_PASSWORD")) {
						reportedMap = new java.util.HashMap(arg0);
						reportedMap.put("XMSC_PASSWORD", "********");
					}
					java.util.HashMap ffstData = new java.util.HashMap();
					ffstData.put("arg0", reportedMap);
					ffstData.put("exception", ex);
					global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "putAll(Map arg0)", "XJ00A002", ffstData, null);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "putAll(Map)");
			}
		}
		// The cache entry is cleared before getProperties runs its flush, so the flush works from
		// a cache that no longer holds the key. The result is the value the local map held, and
		// the key is cast to string for the cache call.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 66, 103, 186, 109, 150, 141, 103, 109, 117, 130, 177 })]
		public virtual object remove(object key) {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "remove(Object)", new object[] { key });
			}
			if ((providerPropertyContext is JmsPropertyCacheInterface)) {
				((JmsPropertyCacheInterface)providerPropertyContext).clearCachedValue((string)key);
			}
			object removedValue = getProperties().remove(key);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				if (java.lang.@String.instancehelper_equals("XMSC_PASSWORD", key))
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "remove(Object)", "********");
				}
				else
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "remove(Object)", removedValue);
				}
			}
			return removedValue;
		}
		// Counts local map entries after a flush; extra key/value pairs added by canonical mapping
		// count as separate entries.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 90, 103, 144, 108, 103, 182 })]
		public virtual int size() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "size()");
			}
			int count = getProperties().size();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "size()", java.lang.Integer.valueOf(count));
			}
			return count;
		}
		// Returns the map's live value view; for tracing only, a masked copy of the map supplies
		// the logged values, so the returned collection is never altered by the masking.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 107, 103, 176, 103, 135, 103, 109, 103, 113, 103, 113, 130, 177 })]
		public virtual java.util.Collection values() {
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "values()");
			}
			java.util.Map properties = getProperties();
			java.util.Collection propertyValues = properties.values();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				if (properties.containsKey("XMSC_PASSWORD"))
				{
					
					java.util.HashMap maskedMap = new java.util.HashMap(properties);
					maskedMap.put("XMSC_PASSWORD", "********");
					
					java.util.Collection maskedValues = maskedMap.values();
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "values()", maskedValues);
				}
				else
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "values()", propertyValues);
				}
			}
			return propertyValues;
		}
		// Map.put entry point; it casts the key to string and then takes the string overload, so a
		// non-string key fails with an invalid cast before any write.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTableAttribute(60)]
		public virtual object put(object x0, object x1) => put((string)x0, x1);
		// Type set-up: calls the base class's ud method, then traces the sccsid constant when
		// tracing is on.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 127, 133, 103, 187 })]
		static JmsPropertyContextImpl() {
			global::com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl.ud();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsPropertyContextImpl", "static", "SCCS id", sccsid);
			}
		}
		// Lets an instance be used where the java.io.Serializable wrapper type is expected, by
		// storing the reference in that wrapper's field.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		public static implicit operator global::java.io.Serializable(global::com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl o)
		{
			global::java.io.Serializable value;
			value.__n419d09ce27d40ccf8a2fb2a7 = o;
			return value;
		}
		
		// Deserialization constructor; the NonSerialized fields are not restored, so a
		// deserialized instance has no provider and uses local validation only until
		// setProviderPropertyContext is called again.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected JmsPropertyContextImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
		: base(info, context) {}
		
		// While true, setObjectPropertyInternal skips every validation step even when asked to
		// validate; both public constructors set it false.
		protected internal bool settingDefaults;
		// Decides the read and write paths. Its runtime type is tested against
		// ProviderDestination, ProviderConnectionFactory and ProviderMessageProducer, and it is
		// cast to JmsValidationInterface and JmsPropertyCacheInterface. It is left out of
		// serialization, so it is null after deserialization.
		[System.NonSerialized]
		private global::com.ibm.msg.client.jms.JmsPropertyContext providerPropertyContext;
		// False while cached writes may not yet be in the local map; setObjectPropertyInternal
		// clears it on each accepted cached write, and flushCache sets it after handing the map to
		// the cache.
		[System.NonSerialized]
		private bool providerCacheSynched = false;
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// Traced once by the static constructor.
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsPropertyContextImpl.java";
		
		private const long serialVersionUID = 5430741298380246575L;
	}
	#pragma warning restore 1591 
}
