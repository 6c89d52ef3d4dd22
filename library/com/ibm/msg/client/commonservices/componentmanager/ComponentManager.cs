using System;
using System.Reflection;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.commonservices.componentmanager
{
	/// <summary>
	/// Finds the components (common-services implementations, messaging providers, ...) among
	/// the classes loaded in the process: every concrete subclass of Component is created once.
	/// Lookups are by type ("CSI", "MPI", ...) and by the filters each component accepts through
	/// isSuitable; of several suitable components, one named in another's inPreferenceTo list
	/// gives way to it.
	/// </summary>
	public class ComponentManager : java.lang.Object
	{
		private static ComponentManager instance;

		private static readonly object instanceLock = new object();

		private static bool useStartupTrace = startupTraceRequested();

		private Component[] components;

		private ComponentManager()
		{
			java.util.ArrayList classNames = new java.util.ArrayList();
			foreach (Type type in componentTypes())
			{
				classNames.add(type.FullName);
			}
			init(classNames);
		}

		public static ComponentManager getInstance()
		{
			lock (instanceLock)
			{
				if (instance == null)
				{
					instance = new ComponentManager();
				}
				return instance;
			}
		}

		/// <summary>While set, the manager's own trace goes to the startup tracer (common services may not be up yet).</summary>
		public static void setUseStartupTrace(bool use)
		{
			useStartupTrace = use;
		}

		private static bool startupTraceRequested()
		{
			string value = (string)java.security.AccessController.doPrivileged(new StartupPropertyAction());
			return value != null && (java.lang.String.instancehelper_equalsIgnoreCase(value, "ON") || java.lang.String.instancehelper_equalsIgnoreCase(value, "true"));
		}

		internal static void _traceData(object parentClass, string className, string methodSignature, string description, object data)
		{
			if (useStartupTrace)
			{
				StartupTracer.getInstance().traceData(0, parentClass, className, methodSignature, description, data);
			}
			else if (Trace.isOn)
			{
				Trace.data(parentClass, className, methodSignature, description, data);
			}
		}

		private void init(java.util.ArrayList classNames)
		{
			object result = java.security.AccessController.doPrivileged(new ComponentLoadAction(this, classNames));
			Component[] loaded = result as Component[];
			if (loaded == null)
			{
				_traceData(this, "com.ibm.msg.client.commonservices.componentmanager.ComponentManager", "init(ArrayList)", "Components failed to load", result);
				loaded = new Component[0];
			}
			components = loaded;
		}

		/// <summary>Creates the components named in the list, keeping those of the type (any when null) that accept the filters.</summary>
		internal static Component[] createComponents(ComponentManager manager, java.util.ArrayList classNames, string type, java.util.Map filters)
		{
			System.Collections.Generic.List<Component> result = new System.Collections.Generic.List<Component>();
			for (int i = 0; i < classNames.size(); i++)
			{
				string name = (string)classNames.get(i);
				Type componentType = findType(name);
				if (componentType == null)
				{
					continue;
				}
				Component component;
				try
				{
					component = (Component)Activator.CreateInstance(componentType);
				}
				catch (TargetInvocationException ex)
				{
					_traceData(manager, "com.ibm.msg.client.commonservices.componentmanager.ComponentManager", "loadComponents", "Component " + name + " failed to load", ex.InnerException);
					continue;
				}
				if (type != null && !java.lang.String.instancehelper_equals(type, component.getType()))
				{
					continue;
				}
				if (filters != null && !component.isSuitable(new java.util.HashMap(filters)))
				{
					continue;
				}
				result.Add(component);
			}
			return result.ToArray();
		}

		private static System.Collections.Generic.List<Type> componentTypes()
		{
			System.Collections.Generic.List<Type> found = new System.Collections.Generic.List<Type>();
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException ex)
				{
					types = ex.Types;
				}
				foreach (Type type in types)
				{
					if (type != null && type.IsClass && !type.IsAbstract && typeof(Component).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
					{
						found.Add(type);
					}
				}
			}
			return found;
		}

		private static Type findType(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(name, false);
				if (type != null)
				{
					return type;
				}
			}
			return null;
		}

		/// <summary>All components that accept the filters (a null map accepts all).</summary>
		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public virtual Component[] getComponents(java.util.HashMap filters)
		{
			return select(null, filters);
		}

		/// <summary>The components of the type that accept the filters.</summary>
		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public virtual Component[] getComponents(string type, java.util.HashMap filters)
		{
			return select(type, filters);
		}

		/// <summary>The preferred component of the type that accepts the filters; CSIException when there is none.</summary>
		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public virtual Component getComponent(string type, java.util.HashMap filters)
		{
			Component[] candidates = select(type, filters);
			if (candidates.Length == 0)
			{
				throw new CSIException("No component of type " + type + " is suitable");
			}
			foreach (Component candidate in candidates)
			{
				bool outranked = false;
				foreach (Component other in candidates)
				{
					if (other != candidate && prefers(other, candidate))
					{
						outranked = true;
						break;
					}
				}
				if (!outranked)
				{
					_traceData(this, "com.ibm.msg.client.commonservices.componentmanager.ComponentManager", "getComponent(String,HashMap)", "Selected component", candidate.getName());
					return candidate;
				}
			}
			return candidates[0];
		}

		private static bool prefers(Component preferred, Component other)
		{
			string[] names = preferred.getInPreferenceTo();
			if (names == null)
			{
				return false;
			}
			foreach (string name in names)
			{
				if (name != null && java.lang.String.instancehelper_equals(name, other.getName()))
				{
					return true;
				}
			}
			return false;
		}

		private Component[] select(string type, java.util.HashMap filters)
		{
			System.Collections.Generic.List<Component> result = new System.Collections.Generic.List<Component>();
			foreach (Component component in components)
			{
				if (type != null && !java.lang.String.instancehelper_equals(type, component.getType()))
				{
					continue;
				}
				if (filters != null && !component.isSuitable(filters))
				{
					continue;
				}
				// A provider asked for by name is only the component of that name.
				string providerName = (filters == null) ? null : (filters.get("XMSC_PROVIDER_NAME") as string);
				if (providerName != null && !java.lang.String.instancehelper_equalsIgnoreCase(providerName, component.getName()))
				{
					continue;
				}
				result.Add(component);
			}
			return result.ToArray();
		}
	}
}
