// Stand-in for the Java launcher (a host these machines lack): `Launcher [-Dname=value ...] <class name> [args ...]`
// sets the java.lang.System properties, finds the class in the library and calls its static main with the rest.
using System;
using System.Linq;
using System.Reflection;

public static class Launcher
{
	public static int Main(string[] args)
	{
		int i = 0;
		for (; i < args.Length && args[i].StartsWith("-D"); i++)
		{
			string[] pair = args[i].Substring(2).Split('=', 2);
			java.lang.System.setProperty(pair[0], pair.Length > 1 ? pair[1] : "");
		}
		if (i >= args.Length)
		{
			Console.Error.WriteLine("usage: Launcher [-Dname=value ...] <class name> [args ...]");
			return 2;
		}
		Type type = Assembly.Load("MQClient").GetType(args[i].Replace('$', '+'));
		MethodInfo main = type?.GetMethod("main", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string[]) }, null);
		if (main == null)
		{
			Console.Error.WriteLine("no class with a static main(string[]): " + args[i]);
			return 1;
		}
		try
		{
			main.Invoke(null, new object[] { args.Skip(i + 1).ToArray() });
		}
		catch (TargetInvocationException e)
		{
			Console.Error.WriteLine("Exception in thread \"main\" " + e.InnerException);
			return 1;
		}
		return 0;
	}
}
