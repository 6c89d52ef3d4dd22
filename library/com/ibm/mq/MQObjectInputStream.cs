namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Reads an object written into a message, resolving its classes through the class loader
	/// given (the reading thread's), and through the default resolution if that fails.
	/// </summary>
	internal sealed class MQObjectInputStream : java.io.ObjectInputStream
	{
		private java.lang.ClassLoader loader;

		[SpecialName]
		public static void cz()
		{
		}

		internal MQObjectInputStream(java.io.InputStream @in, java.lang.ClassLoader loader)
			: base(@in)
		{
			this.loader = loader;
		}

		protected override java.lang.Class resolveClass(java.io.ObjectStreamClass desc)
		{
			if (loader != null)
			{
				try
				{
					return java.lang.Class.forName(desc.getName(), false, loader);
				}
				catch (java.lang.ClassNotFoundException)
				{
				}
			}
			return base.resolveClass(desc);
		}
	}
}
