using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MQPUT;

//***************************************************
//Embedded Assembly class
//The Load method loads the referenced assembly from an embedded resource.
//The Get method returns a previously loaded referenced assembly. 

//To use code in this class, start by calling the Load method.
//***************************************************

namespace MQPUT
{
	public class EmbeddedAssembly
	{
		static Dictionary<string, Assembly> loadedAssemblies = null;

		//***************************************************
		//Loads referenced assembly contained as an embedded resource.
		//    embeddedResource = name of embedded resource to the load
		//    fileName = Filename to use if the assembly cannot be loaded from memory
		//        and must be saved to the file system.
		//***************************************************
		public static void Load(string embeddedResource, string fileName)
		{
			if ((loadedAssemblies == null))
			{
				loadedAssemblies = new Dictionary<string, Assembly>();
			}

			Assembly execAssembly;
			byte[] ba = null;
			execAssembly = null;
			Assembly curAsm = Assembly.GetExecutingAssembly();

			using (Stream stm = curAsm.GetManifestResourceStream(embeddedResource))
			{
				if (stm == null)
					throw (new Exception(embeddedResource + " is not found in Embedded Resources."));

				// Reads the whole stream in one call, so a resource longer than int range or a
				// short read would leave bytes missing.
				ba = new byte[(int)(stm.Length)];
				stm.Read(ba, 0, (int)(stm.Length));

				try
				{
					// Load as .NET assembly from memory
					execAssembly = Assembly.Load(ba);
					// Keyed by full name, which is what Get receives from the resolve event;
					// loading the same assembly twice makes Add throw.
					loadedAssemblies.Add(execAssembly.FullName, execAssembly);
					return;
				}
				catch (Exception exc)
				{
					// Loading from memory failed,
					// so continue and attempt to load it from the file system
				}
			}

			//Retry as .NET Assembly by saving to file system and loading it.
			//This will only work if the assembly is a valid .NET assembly
			bool fileOk = false;
			string tempFile = "";
			using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
			{
				// The hash decides whether an existing temp file can be reused; a file with other
				// content under the same name is overwritten.
				string assemblyHash = BitConverter.ToString(sha1.ComputeHash(ba)).Replace("-", string.Empty);
				// The temp file name comes from the resource name, so two resources with the same
				// file name share one path.
				tempFile = Path.GetTempPath() + fileName;
				if (File.Exists(tempFile))
				{
					byte[] bb = File.ReadAllBytes(tempFile);
					string fileHash = BitConverter.ToString(sha1.ComputeHash(bb)).Replace("-", string.Empty);

					if (Operators.CompareString(assemblyHash, fileHash, false) == 0)
					{
						fileOk = true;
					}
					else
					{
						fileOk = false;
					}
				}
				else
				{
					// The file does not exist.
					fileOk = false;
				}
			}


			if (!fileOk)
			{
				File.WriteAllBytes(tempFile, ba);
			}

			// LoadFile is used so the copy is loaded from that exact path, not found by probing.
			execAssembly = Assembly.LoadFile(tempFile);
			loadedAssemblies.Add(execAssembly.FullName, execAssembly);
		}

		//***************************************************
		//Returns a previously loaded referenced assembly.
		//    assemblyFullName = AssemblyFullName to return.
		//***************************************************
		public static Assembly Get(string assemblyFullName)
		{
			// Returns null both before any Load and for unknown names, so the caller falls back to
			// the folder search.
			if (loadedAssemblies == null || loadedAssemblies.Count == 0)
			{
				return null;
			}
			else if (loadedAssemblies.ContainsKey(assemblyFullName))
			{
				return loadedAssemblies[assemblyFullName];
			}
			else
			{
				return null;
			}
		}
	}

}
