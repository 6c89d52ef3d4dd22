using System;
namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// The features a peer offers: each feature name maps to a table of its parameters and their
	/// string values. Every method locks the set.
	/// </summary>
	public class FeatureSet : java.lang.Object
	{
		private readonly java.util.Hashtable table = new java.util.Hashtable();

		public FeatureSet()
		{
		}

		/// <summary>
		/// Sets a parameter of a feature, adding the feature if it is new.
		/// </summary>
		public virtual void put(string feature, string parameter, string value)
		{
			lock (this)
			{
				java.util.Hashtable parameters = (java.util.Hashtable)this.table.get(feature);
				if (parameters == null)
				{
					parameters = new java.util.Hashtable();
					this.table.put(feature, parameters);
				}
				parameters.put(parameter, value);
			}
		}

		/// <summary>
		/// The parameter table of a feature, or null when the feature is not present.
		/// </summary>
		public virtual java.util.Hashtable get(string feature)
		{
			lock (this)
			{
				return (java.util.Hashtable)this.table.get(feature);
			}
		}

		/// <summary>
		/// The value of a feature's parameter, or null when either is not present.
		/// </summary>
		public virtual string get(string feature, string parameter)
		{
			lock (this)
			{
				java.util.Hashtable parameters = (java.util.Hashtable)this.table.get(feature);
				return parameters == null ? null : (string)parameters.get(parameter);
			}
		}

		public virtual java.util.Enumeration features()
		{
			lock (this)
			{
				return this.table.keys();
			}
		}

		/// <summary>
		/// The parameter names of a feature; empty when the feature is not present.
		/// </summary>
		public virtual java.util.Enumeration parameters(string feature)
		{
			lock (this)
			{
				java.util.Hashtable parameters = (java.util.Hashtable)this.table.get(feature);
				if (parameters == null)
				{
					parameters = new java.util.Hashtable();
				}
				return parameters.keys();
			}
		}
	}
}
