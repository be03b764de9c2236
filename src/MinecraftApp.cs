namespace MinecraftModule
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using ModuleShared;

	public class MinecraftApp : IApplicationWrapper
	{
		public ModuleMain Module;
		public string JavaFolder = OperatingSystem.IsWindows()
			? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Java")
			: "/usr/lib/jvm";

		public MinecraftApp(ModuleMain module)
		{
			Module = module;
		}

		/// <summary>
		/// Keys are the full paths of the java executables, as JavaSettings.CustomPath holds them,
		/// and values are the names of the installations' folders.
		/// </summary>
		public IDictionary<string, string> GetJavaVersions()
		{
			Dictionary<string, string> versions = new Dictionary<string, string>();
			if (Directory.Exists(JavaFolder))
			{
				string executable = OperatingSystem.IsWindows() ? "java.exe" : "java";
				foreach (DirectoryInfo folder in new DirectoryInfo(JavaFolder).EnumerateDirectories())
				{
					string java = Path.Combine(folder.FullName, "bin", executable);
					if (File.Exists(java))
					{
						versions[java] = folder.Name;
					}
				}
			}

			return versions;
		}
	}
}
