/*
 * Loads dependent assemblies from embedded resources or from a chosen folder. LoadDLL sets
 * pDLLFolder, and on first use loads each embedded .dll resource into EmbeddedAssembly and hooks
 * ResolveEventHandler to AssemblyResolve. The handler looks up EmbeddedAssembly by full name
 * first, then GetDLLFile loads name.dll from pDLLFolder.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MQPUT
{
	[StandardModule()]
	sealed class AddDLL
	{
		/// <summary>
		/// Set once registration succeeds, so later LoadDLL calls only change the folder and never
		/// subscribe twice.
		/// </summary>
		private static bool pDLLAdded = false;

		private static string pDLLFolder = "";

		public static Assembly ResolveEventHandler(object sender, ResolveEventArgs args)
		{
			Assembly DLLFile = EmbeddedAssembly.Get(args.Name);
			if (DLLFile == null)
			{
				DLLFile = GetDLLFile(args);
			}
			return DLLFile;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public static void LoadDLL(string DLLFolder = "")
		{
			try
			{
				// A value containing a colon is taken as absolute, other values are relative to
				// the application folder, and empty, missing or failing input falls back to that
				// folder.
				if (Operators.CompareString(DLLFolder, "", false) != 0)
				{
					if (DLLFolder.Contains(":"))
					{
						pDLLFolder = DLLFolder;
					}
					else
					{
						pDLLFolder = Path.Combine(My.MyProject.Application.Info.DirectoryPath,DLLFolder);
					}

					// If folder does not exist, use the application folder.
					if (!Directory.Exists(pDLLFolder))
					{
						pDLLFolder = My.MyProject.Application.Info.DirectoryPath;
					}
				}
				else
				{
					pDLLFolder = My.MyProject.Application.Info.DirectoryPath;
				}
			}
			catch (Exception exc)
			{
				pDLLFolder = My.MyProject.Application.Info.DirectoryPath;
			}

			try
			{
				if (!pDLLAdded)
				{
					AddEmbeddedDLL();
					AppDomain.CurrentDomain.AssemblyResolve += ResolveEventHandler;
					pDLLAdded = true;
				}

			}
			catch (Exception exc)
			{

			}
		}

		private static void AddEmbeddedDLL()
		{
			Assembly execAssembly = Assembly.GetExecutingAssembly();

			foreach (string DLLResName in execAssembly.GetManifestResourceNames())
			{
				if (Strings.Right(DLLResName, 4).ToUpper() == ".DLL")
				{
					// Mid is 1-based, so adding 2 skips the name and its dot: assembly MQPUT,
					// resource MQPUT.Foo.dll gives StartPos 7 and Foo.dll.
					int StartPos = Assembly.GetExecutingAssembly().GetName().Name.Length + 2;
					string DLLFilename = Strings.Mid(DLLResName, StartPos);
					// Load the embedded assembly
					try
					{
						EmbeddedAssembly.Load(DLLResName, DLLFilename);

					}
					catch (Exception exc)
					{

					}
				}
			}

		}

		private static Assembly GetDLLFile(ResolveEventArgs args)
		{
			Assembly ret = null;
			try
			{
				Assembly execAssembly = Assembly.GetExecutingAssembly();

				foreach (AssemblyName assemblyName in execAssembly.GetReferencedAssemblies())
				{
					// Compares only the text before the first comma, so only referenced assemblies
					// load; a name without a comma throws, is caught, and yields null.
					if (Operators.CompareString(assemblyName.FullName.Substring(0, assemblyName.FullName.IndexOf(",")), args.Name.Substring(0, args.Name.IndexOf(",")), false) == 0)
					{
						string pathDLL = Path.Combine(pDLLFolder, args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll");

						ret = Assembly.LoadFrom(pathDLL);
						break;
					}
				}
			}
			catch (Exception exc)
			{

			}
			return ret;
		}
	}
}
