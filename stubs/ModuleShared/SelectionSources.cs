// Stand-in for the panel host's SDK: the host's own selection sources and its logger, those the module names.
namespace ModuleShared
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net.NetworkInformation;

	public static class SelectionSources
	{
		public static List<string> IPSelectionSourcev6(object context, IApplicationWrapper app)
		{
			return NetworkInterface.GetAllNetworkInterfaces()
				.SelectMany((n) => n.GetIPProperties().UnicastAddresses)
				.Select((a) => a.Address.ToString())
				.ToList();
		}
	}

	public static class Utilities
	{
		public static readonly Logger DefaultLogger = new Logger();
	}

	public class Logger
	{
		public void Error(string message)
		{
			Console.Error.WriteLine(message);
		}

		public void WriteException(Exception e)
		{
			Console.Error.WriteLine(e);
		}
	}
}
