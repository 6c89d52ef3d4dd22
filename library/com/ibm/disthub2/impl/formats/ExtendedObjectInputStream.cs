using ikvm.@internal;
namespace com.ibm.disthub2.impl.formats
{
	/// <summary>
	/// Object stream that resolves classes through the supplied class loader before falling back to
	/// this class's own loader.
	/// </summary>
	public class ExtendedObjectInputStream : java.io.ObjectInputStream
	{
		
		/// <summary> Constructor.
		/// 
		/// </summary>
		/// <param name="is_Renamed">the inputstream
		/// </param>
		/// <param name="cl">the classloader
		/// </param>
		public ExtendedObjectInputStream(java.io.InputStream is_Renamed, java.lang.ClassLoader cl):base(is_Renamed)
		{
			this.cl = cl;
		}
		
		/// <summary> Constructor.
		/// 
		/// </summary>
		/// <param name="cl">the classloader
		/// </param>
		protected internal ExtendedObjectInputStream(java.lang.ClassLoader cl):base()
		{
			this.cl = cl;
		}
		
		/// <summary> Resolve class by first trying the supplied ClassLoader and then trying
		/// the class loader of this class.  If both fail, the exception thrown by the
		/// second attempt is thrown.
		/// </summary>
		/// <seealso cref="java.io.ObjectInputStream.resolveClass(java.io.ObjectStreamClass)">
		/// </seealso>
		/// <returns>the resolved class
		/// </returns>
		protected override java.lang.Class resolveClass(java.io.ObjectStreamClass osc)
		{
			try
			{
				// cl must not be null. Only ClassNotFoundException leads to the fallback, and any
				// other failure propagates.
				return cl.loadClass(osc.getName()); // 1st, try supplied's CL
			}
			catch (java.lang.ClassNotFoundException)
			{
			}

            // Resolves through the loader tied to this class by its CallerID, and a failure here
            // reaches the caller.
            return java.lang.Class.forName(osc.getName(), GetCallerId());
		}
		
		private static ikvm.@internal.CallerID GetCallerId()
		{
			if (callerId == null)
			{
				callerId = new ExtendedObjectInputStream.CallerIdImpl();
			}
			return callerId;
		}
		
		internal java.lang.ClassLoader cl = null;
		
		private static ikvm.@internal.CallerID callerId;
		
		private sealed class CallerIdImpl : ikvm.@internal.CallerID
		{
			internal CallerIdImpl()
			{
			}
		}
	}
}
