/*
 * Console tool that reads a settings file (first argument) and an optional message file (second),
 * maps a JMS, MQ or MQSTR root tag onto clsMQ, deserializes it and sends. Exit codes: -1 bad
 * settings file, -2 bad message file, -3 unreadable settings, -99 other errors, 1 sent, 0 not
 * sent.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MQPUT;

namespace MQPUT
{
	[StandardModule()]
	sealed class modMain
	{

		[STAThread]
		public static void Main()
		{
			try
			{
				// Runs first so later assemblies can resolve from embedded resources or the
				// application folder.
				AddDLL.LoadDLL(""); // Add embedded DLLs to the application

				ReadOnlyCollection<string> args = My.MyProject.Application.CommandLineArgs;
				string settings;
				string message;

				settings = "";
				message = "";

				if (args.Count < 1)
				{
					Console.WriteLine("Use first argument for settings file!");
					Environment.Exit(-1);
					return;
				}

				// ReadFile returns an empty string on any error, so a missing and an empty file
				// look the same.
				ReadFile(args[0], ref settings);
				if (Operators.CompareString(settings, "", false) == 0)
				{
					Console.WriteLine("Settings File does not exists or is empty!: " + args[0]);
					Environment.Exit(-1);
					return;
				}

				if (args.Count > 1)
				{
					ReadFile(args[1], ref message);
					if (Operators.CompareString(message, "", false) == 0)
					{
						Console.WriteLine("Message File does not exist or is empty!: " + args[1]);
						Environment.Exit(-2);
						return;
					}
				}

				// Read before the rewrite below erases the original tag names; for example
				// <JMS>…</JMS> sets UseJMS and becomes <clsMQ>…</clsMQ>.
				UseJMS = settings.Contains("<JMS>");
				UseMQSTR = settings.Contains("<MQSTR>");
				settings = settings.Replace("<JMS>", "<clsMQ>");
				settings = settings.Replace("<MQ>", "<clsMQ>");
				settings = settings.Replace("<MQSTR>", "<clsMQ>");
				settings = settings.Replace("</JMS>", "</clsMQ>");
				settings = settings.Replace("</MQ>", "</clsMQ>");
				settings = settings.Replace("</MQSTR>", "</clsMQ>");

				// A successful send exits with 1, a failed one with 0.
				if (HandleMQ(settings, message))
				{
					Environment.Exit(1);
					return;
				}
				Environment.Exit(0);

			}
			catch (Exception ex)
			{
				Console.WriteLine("Error occured in Main: " + ex.Message);
				Environment.Exit(-99);
			}
		}

		/// <summary>
		/// Set by Main before it calls HandleMQ, which reads them.
		/// </summary>
		private static bool UseJMS = false;
		private static bool UseMQSTR = false;

		public static bool HandleMQ(string settings, string message)
		{
			try
			{
				clsMQ MQ = new clsMQ();
				try
				{
					MQ = modSerialization.DeserializeObject<clsMQ>(settings);
				}
				catch (Exception ex)
				{
					Console.WriteLine("Error occured in loading the settings: " + ex.Message);
					Environment.Exit(-3);
					return false;
				}

				// An empty message keeps whatever Message the settings supplied.
				if (Operators.CompareString(message, "", false) != 0)
				{
					MQ.Message = message;
				}

				Console.WriteLine("Start sending message...");

				MQ.UseMQSTR = UseMQSTR;
				if (UseJMS)
				{
					Console.WriteLine(MQ.SendJMS());
				}
				else
				{
					Console.WriteLine(MQ.SendMQ());
				}

				if (MQ.SuccesfullSend)
				{
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				Console.WriteLine("Error occured in HandleMQ: " + ex.Message);
				Environment.Exit(-99);
			}
			return false;
		}

		public static void ReadFile(string Filename, ref string value)
		{
			try
			{
				FileStream fins = new FileStream(Filename, FileMode.Open, FileAccess.Read);
				StreamReader sr = new StreamReader(fins);
				value = sr.ReadToEnd();
				sr.Close();
				fins.Close();
			}
			catch (Exception ex)
			{
				value = "";
			}
		}

	}
}
