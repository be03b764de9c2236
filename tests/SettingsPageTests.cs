/*
 * Checks the selection sources that read the disk: ServerPath or JavaFolder points at a fresh
 * temporary folder, Touch lays out empty files in it, and each test compares the choices with that
 * layout. xUnit builds a new instance per test and calls Dispose after it, so every test gets its
 * own module and folder.
 */
namespace MinecraftModule.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Xunit;

	public class SettingsPageTests : IDisposable
	{
		private readonly ModuleMain module = new ModuleMain();
		private readonly string folder = Directory.CreateTempSubdirectory().FullName;

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		private void Touch(params string[] path)
		{
			string file = Path.Combine(folder, Path.Combine(path));
			// Creates any missing parent folders, so one call makes a nested file such as
			// saves/old/level.dat.
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "");
		}

		[Fact]
		public void JarChoicesAreAutoselectThenTheTopLevelJarsWithoutInstallers()
		{
			module.settings.Minecraft.ServerPath = folder;
			Touch("server.jar");
			// Besides the installer, whatever its letter case, the eula.txt file and the jar
			// inside libraries are also left out.
			Touch("forge-1.20.1-InStAlLeR.jar");
			Touch("eula.txt");
			Touch("libraries", "library.jar");

			Assert.Equal(new List<string>() { "[Autoselect]", "server.jar" }, Host.Choices(module, "ServerJAR"));
		}

		[Fact]
		public void WorldChoicesAreSubfoldersDirectlyHoldingLevelDat()
		{
			module.settings.Minecraft.ServerPath = folder;
			// Only world counts: the backup file differs in case, old sits two levels down, and
			// level.dat in the server folder itself makes no world.
			Touch("world", "level.dat");
			Touch("backup", "LEVEL.DAT");
			Touch("saves", "old", "level.dat");
			Touch("level.dat");

			Assert.Equal(new List<string>() { "world" }, Host.Choices(module, "LevelName"));
		}

		[Fact]
		public void AMissingServerFolderGivesAutoselectAloneAndNoWorlds()
		{
			module.settings.Minecraft.ServerPath = Path.Combine(folder, "missing");

			Assert.Equal(new List<string>() { "[Autoselect]" }, Host.Choices(module, "ServerJAR"));
			Assert.Equal(new List<string>(), Host.Choices(module, "LevelName"));
		}

		[Fact]
		public void WorldTypeChoicesAreTheWorldTypesNames()
		{
			Assert.Equal(new[] { "DEFAULT", "FLAT", "LARGEBIOMES", "AMPLIFIED", "CUSTOMIZED", "biomesoplenty" }, Host.Choices(module, "WorldType"));
		}

		[Fact]
		public void JavaChoicesAreTheJvmFoldersInstallationsHoldingBinJava()
		{
			module.app.JavaFolder = folder;
			// The file is named java without an extension, which GetJavaVersions looks for only
			// off Windows; the folders without bin/java give no entry.
			Touch("jdk-21", "bin", "java");
			Touch("jdk-broken", "bin", "javac");
			Touch("jre-empty", "lib", "rt.jar");

			Dictionary<string, string> expected = new Dictionary<string, string>() { { Path.Combine(folder, "jdk-21", "bin", "java"), "jdk-21" } };
			Assert.Equal(expected, Host.Choices(module, "JavaVersion"));
		}
	}
}
