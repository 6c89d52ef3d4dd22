/*
 * Wraps bundle loading as privileged actions for NLSServices.addCatalogue to run through
 * AccessController.doPrivileged. One action loads the bundle in the default locale, the other in
 * US English as the fallback.
 */
using System;
namespace com.ibm.msg.client.commonservices.j2se
{
	internal sealed class DefaultLocaleBundleAction : java.lang.Object, global::java.security.PrivilegedAction
	{
		internal string CatalogueName;
		internal java.lang.Class ResourceClass;
		internal NLSServices Services;

		internal DefaultLocaleBundleAction(NLSServices services, string catalogueName, java.lang.Class resourceClass) : base()
		{
			this.Services = services;
			this.CatalogueName = catalogueName;
			this.ResourceClass = resourceClass;
		}

		public global::java.util.ResourceBundle run()
		{
			// Reads the default locale when run, not when constructed; a null result makes
			// addCatalogue try UsLocaleBundleAction.
			return NLSServices.loadBundle(Services, CatalogueName, ResourceClass, global::java.util.Locale.getDefault());
		}

		/// <summary>
		/// The untyped interface method that doPrivileged calls, forwarding to the typed run.
		/// </summary>
		object global::java.security.PrivilegedAction.run()
		{
			return run();
		}
	}

	internal sealed class UsLocaleBundleAction : java.lang.Object, global::java.security.PrivilegedAction
	{
		internal string CatalogueName;
		internal java.lang.Class ResourceClass;
		internal NLSServices Services;

		internal UsLocaleBundleAction(NLSServices services, string catalogueName, java.lang.Class resourceClass) : base()
		{
			this.Services = services;
			this.CatalogueName = catalogueName;
			this.ResourceClass = resourceClass;
		}

		public global::java.util.ResourceBundle run()
		{
			return NLSServices.loadBundle(Services, CatalogueName, ResourceClass, global::java.util.Locale.US);
		}

		object global::java.security.PrivilegedAction.run()
		{
			return run();
		}
	}
}
