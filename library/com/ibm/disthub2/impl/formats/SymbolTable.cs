/*
 * Serializable holder for a name, index names and per-index lists of enum names. The constructor
 * stores the given arrays without copying. Serialization goes through the IKVM runtime's
 * Java-style writeObject and readObject.
 */
using System;
using System.Runtime.Serialization;

namespace com.ibm.disthub2.impl.formats
{
	[Serializable]
	public class SymbolTable : java.lang.Object, java.io.Serializable.__Interface, ISerializable
	{
		public object[] indexNames;
		public string[][] enumNames;
		public string name;

		public SymbolTable(object[] objarr, string[][] strarr, string str) {
			indexNames = objarr;
			enumNames = strarr;
			name = str;
		}

		[System.Security.SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) {
			GetObjectData(info, context);
		}

		protected SymbolTable(SerializationInfo info, StreamingContext context) {
			ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
