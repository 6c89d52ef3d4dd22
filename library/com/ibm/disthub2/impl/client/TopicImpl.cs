/*
 * Names a topic by its full name string and carries an optional schema setting applied through a
 * table of property handlers. The public constructor refuses null and temporary-prefixed names,
 * while the protected two-argument constructor accepts any name. The string-pair setProperties
 * passes values to the handlers by key, and the TopicImpl overload copies the settings from
 * another topic. toString removes the temporary prefix and path, while toStringInternal returns
 * the stored name. .NET serialization is passed to the IKVM helper in both directions.
 */
namespace com.ibm.disthub2.impl.client
{
	using System;

	/// <summary>
	/// Topic identified by its full name. Equality and hash code depend on the name alone, so
	/// schema settings do not affect map or set lookups.
	/// </summary>
	[System.Serializable]
	[IKVM.Attributes.ImplementsAttribute(new string[] {"com.ibm.disthub2.client.Topic", "java.io.Serializable", "com.ibm.disthub2.spi.LogConstants", "com.ibm.disthub2.spi.ExceptionConstants"})]
	public class TopicImpl : java.lang.Object, com.ibm.disthub2.client.Topic, java.io.Serializable.__Interface, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ExceptionConstants, System.Runtime.Serialization.ISerializable
	{
		// Each traced method checks debugIt(32) at its start and debugIt(64) before it returns.
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private static DebugObject debug = new DebugObject("TopicImpl");
		// The key and default arrays run parallel to handlers: the handler at index i serves the
		// key at index i.
		internal static string[] propertyKeys = new string[] {"schema"};
		internal static string[] propertyDefaults = new string[] {"*"};
		// One handler, for index 0 ("schema"), built through the SyntheticAccess constructor with
		// a null argument.
		private static TopicImpl.PropertyHandler[] handlers = new TopicImpl.PropertyHandler[] {new TopicImpl.SchemaPropertyHandler(null) };
		// Set by both constructors, and every method here dereferences it.
		protected internal string fullName = null;
		// Set true by either setProperties overload, even when no key matched.
		public bool propertiesSet = false;
		// 0 for "*", 1 for an encoded "PROPERTY_SCHEMA:" value, 2 for a named schema.
		public int schemaType = 0;
		public string schemaName = null;
		// The handler sets schema and symTab to null for types 0 and 2; for type 1 they are left
		// to PropSchema.decode, which receives the topic.
		public com.ibm.disthub2.impl.formats.Schema schema = null;
		protected internal com.ibm.disthub2.impl.formats.SymbolTable symTab = null;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 88, 104, 110, 153, 99, 191, 0, 109, 191, 0, 135, 110, 122})]
		public TopicImpl(string str)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "TopicImpl", str);
			}
			if (str == null)
			{
				// The null name is passed into the reason string, and NullPointerException is
				// thrown.
				string msg = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(32172136, new object[]{str});
				throw new java.lang.NullPointerException(msg);
			}
			// Names starting with the temporary prefix are refused here; temporary topics are
			// built only through the two-argument constructor, which skips these checks.
			if (str.StartsWith("\u0001TEMP/", System.StringComparison.Ordinal))
			{
				string msg = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(32172136, new object[]{str});
				throw new java.lang.IllegalArgumentException(msg);
			}
			// Any other string, including an empty one, is accepted as is.
			fullName = str;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "TopicImpl");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {111, 110, 152, 145, 110, 158})]
		public virtual bool isTemporary()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "isTemporary");
			}
			bool _result = fullName.StartsWith("\u0001TEMP/", System.StringComparison.Ordinal);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "isTemporary", new java.lang.Boolean(_result));
			}
			return _result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] {"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {73, 107, 105, 115, 18, 38, 198, 103})]
		internal virtual void setProperties(string[][] kvpair)
		{
			// For each known key, every matching entry in the pair is applied, so a duplicate key
			// lets the last value win. Row 0 holds keys and row 1 holds values; the two rows must
			// be the same length or indexing throws. Unknown keys are ignored.
			for (int i = 0; i < propertyKeys.Length; i++)
			{
				for (int j = 0; j < kvpair[0].Length; j++)
				{
					// For example, {{"schema","app"},{"*","x"}} passes "*" to the schema handler
					// and skips "app".
					if (propertyKeys[i].Equals(kvpair[0][j]))
					{
						// An IOException from the handler leaves at once and propertiesSet stays
						// as it was. After a failed decode, schemaType is already 1 and schemaName
						// null.
						handlers[i].setProperty(this, kvpair[1][j]);
					}
				}
			}
			propertiesSet = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {84, 107, 46, 134, 103})]
		internal virtual void setProperties(com.ibm.disthub2.impl.client.TopicImpl t)
		{
			// Copies each handler's setting from t to this topic.
			for (int i = 0; i < handlers.Length; i++)
			{
				handlers[i].copyProperty(t, this);
			}
			propertiesSet = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {96, 136, 115, 116, 116, 175})]
		public override string toString()
		{
			if (isTemporary())
			{
				int index = fullName.IndexOf('/') + 1;
				index = fullName.IndexOf('/', index) + 1;
				index = fullName.IndexOf('/', index) + 1;
				return fullName.Substring(index);
			}
			return fullName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 66, 104, 153})]
		public override bool equals(object obj)
		{
			// Any Topic passes the type check, but the cast then requires a TopicImpl; a Topic of
			// another type makes the cast throw instead of returning false.
			return ((obj is com.ibm.disthub2.client.Topic) && fullName.Equals(((com.ibm.disthub2.impl.client.TopicImpl) obj).fullName));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(192)]
		public override int hashCode()
		{
			// The Java string hash is used so the value agrees with equals, which compares full
			// names.
			return java.lang.String.instancehelper_hashCode(fullName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 109, 110, 152, 110, 158})]
		public virtual string toStringInternal()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "toStringInternal");
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "toStringInternal", fullName);
			}
			// Returns the stored name, including any temporary prefix; MessageImpl stores this
			// form as its topic strings.
			return fullName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 82, 66, 104, 110, 159, 0, 135, 110, 122})]
		protected internal TopicImpl(string str, bool b)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "TopicImpl", str, new java.lang.Boolean(b));
			}
			// No null or prefix check, so temporary names enter here; b is only passed to the
			// trace.
			fullName = str;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "TopicImpl");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] {"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 138, 158})]
		public virtual void setDefaultProperties()
		{
			// Resets the schema to the wildcard "*", which clears any schema settings.
			setProperties(new string[][]{propertyKeys, propertyDefaults});
		}

		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {0, 239, 70, 243, 70, 243, 69})]
		static TopicImpl()
		{
		}

		[System.Security.SecurityCritical]
		[IKVM.Attributes.HideFromJavaAttribute]
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Hands the object's fields to the IKVM serialization helper; the protected
			// constructor below reads them back.
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo p0, System.Runtime.Serialization.StreamingContext p1)
		{
			// Forwards to the protected virtual method so that a subclass can override it.
			GetObjectData(p0, p1);
		}

		[IKVM.Attributes.HideFromJavaAttribute]
		protected TopicImpl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			ikvm.@internal.Serialization.readObject(this, info);
		}

		[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		[IKVM.Attributes.ImplementsAttribute(new string[] {"com.ibm.disthub2.impl.client.TopicImpl$PropertyHandler"})]
		[IKVM.Attributes.SourceFileAttribute("TopicImpl.java")]
		internal sealed class SchemaPropertyHandler : java.lang.Object, TopicImpl.PropertyHandler
		{
			// Prefix for an encoded schema; the static constructor caches its length so that the
			// rest of the value can be cut off.
			private const string propKey = "PROPERTY_SCHEMA:";
			[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private)]
			private static int propKeyLength;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTableAttribute(258)]
			internal SchemaPropertyHandler(TopicImpl.SyntheticAccess access)
				:this()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTableAttribute(258)]
			private SchemaPropertyHandler()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.ThrowsAttribute(new string[] {"java.io.IOException"})]
			[IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 149, 109, 127, 0, 109, 103, 103, 103, 172, 109, 103, 135, 191, 7, 2, 97, 223, 0, 103, 103, 103, 167})]
			public void setProperty(TopicImpl t, string prop)
			{
				// "?" is rejected outright as a schema value.
				if (prop.Equals("?"))
				{
					string msg = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1775623905, new object[]{t});
					throw new java.io.IOException(msg);
				}
				// "*" means no schema: type 0, and all schema fields are cleared.
				if (prop.Equals("*"))
				{
					t.schemaType = 0;
					t.schemaName = null;
					t.schema = null;
					t.symTab = null;
				}
				else if (prop.StartsWith(propKey, System.StringComparison.Ordinal))
				{
					t.schemaType = 1;
					t.schemaName = null;
					try
					{
						// For example, "PROPERTY_SCHEMA:abc" passes "abc" and the topic to
						// PropSchema.decode.
						PropSchema.decode(prop.Substring(propKeyLength), t);
					}
					catch (java.lang.RuntimeException)
					{
						// Only RuntimeException is turned into an IOException, with the same
						// reason code as the "?" case; other exceptions pass unchanged.
						string msg = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1775623905, new object[]{t});
						throw new java.io.IOException(msg);
					}
				}
				else
				{
					// Any other value is taken as a schema name (type 2); the schema object is
					// then cleared.
					t.schemaType = 2;
					t.schemaName = prop;
					t.schema = null;
					t.symTab = null;
				}
			}

			[IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 177, 108, 108, 108, 108})]
			public void copyProperty(TopicImpl t1, TopicImpl t2)
			{
				// The schema object and symbol table are shared between the two topics, not
				// copied.
				t2.schemaType = t1.schemaType;
				t2.schemaName = t1.schemaName;
				t2.schema = t1.schema;
				t2.symTab = t1.symTab;
			}

			[IKVM.Attributes.LineNumberTableAttribute(260)]
			static SchemaPropertyHandler()
			{
				propKeyLength = propKey.Length;
			}
		}

		[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Static)]
		[IKVM.Attributes.SourceFileAttribute("TopicImpl.java")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
		internal sealed class SyntheticAccess : java.lang.Object
		{
			[IKVM.Attributes.LineNumberTableAttribute(309)]
			internal SyntheticAccess()
			{
			}
		}

		[IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
		[IKVM.Attributes.SourceFileAttribute("TopicImpl.java")]
		public interface PropertyHandler
		{
			[IKVM.Attributes.ThrowsAttribute(new string[] {"java.io.IOException"})]
			void setProperty(com.ibm.disthub2.impl.client.TopicImpl t, string prop);
			void copyProperty(TopicImpl t1, TopicImpl t2);
		}
	}
}
