using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace MQPUT.My
{
	/// <summary>
	/// What a Visual Basic project generates as My.Application and a C# one lacks: the command line
	/// without the program's own name, and the folder the program runs from.
	/// </summary>
	internal static class MyProject
	{
		internal static class Application
		{
			public static ReadOnlyCollection<string> CommandLineArgs
			{
				get { return new ReadOnlyCollection<string>(Environment.GetCommandLineArgs().Skip(1).ToArray()); }
			}

			internal static class Info
			{
				public static string DirectoryPath
				{
					get { return Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory); }
				}
			}
		}
	}
}
