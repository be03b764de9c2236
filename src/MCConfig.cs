/*
 * Supplies the choice lists for the StringSelectionSource settings in the other half of MCConfig;
 * each is a static method found by its string name. Most read version or modpack data from the
 * running MinecraftApp's update state. They fall back to an empty collection when app is some
 * other type or the data is null. The jar and world lists scan the configured ServerPath on disk
 * instead.
 */
namespace MinecraftModule
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Linq;
	using ModuleShared;

	[Description("Minecraft")]
	public partial class MCConfig : SettingStore
	{
		// Jar select
		public static List<string> JarSelectionSource(object context, IApplicationWrapper app)
		{
			// A direct cast: a context that is not an MCConfig throws InvalidCastException, and a
			// null context passes the cast but fails on config.Minecraft.
			MCConfig config = (MCConfig)context;

			// "[Autoselect]" is always the first entry, even when ServerPath does not exist.
			List<string> list = new List<string>() { "[Autoselect]" };

			if (Directory.Exists(config.Minecraft.ServerPath))
			{
				DirectoryInfo info = new DirectoryInfo(config.Minecraft.ServerPath);
				// Lists top-level .jar files only, skipping any whose name contains "installer" in
				// any case. For example, server.jar and forge-Installer.jar give ["[Autoselect]",
				// "server.jar"]. Order follows the file system. There is no try/catch here, so an
				// IO error reaches the caller.
				list.AddRange(info
					.EnumerateFiles("*.jar")
					.Where((f) => !f.Name.Contains("installer", StringComparison.OrdinalIgnoreCase))
					.Select((f) => f.Name));
			}

			return list;
		}

		public static IDictionary<string, string> NewFTBModpackSelectionSource(object context, IApplicationWrapper app)
		{
			// Keeps only Populated entries and maps each key's text to its Name. Only app and
			// ModpacksCache are null-guarded; Module and updates are dereferenced directly.
			return (app as MinecraftApp)?.Module.updates.ModpacksCache?.Where((c) => c.Value.Populated)?.ToDictionary((kvp) => kvp.Key.ToString(), (kvp) => kvp.Value.Name) ?? new Dictionary<string, string>();
		}

		public static List<string> FTBModpackSelectionSource(object context, IApplicationWrapper app)
		{
			return (app as MinecraftApp)?.Module.updates.FTBModPacks?.Select((m) => m.ToString())?.ToList() ?? new List<string>();
		}

		public static List<string> MCVanillaVersionSelectionSource(object context, IApplicationWrapper app)
		{
			return (app as MinecraftApp)?.Module.updates.MinecraftVersionInfo?.versions.Select((v) => v.ToString())?.ToList() ?? new List<string>();
		}

		public static List<string> ForgeVersionSelectionSource(object context, IApplicationWrapper app)
		{
			return (app as MinecraftApp)?.Module.updates.ForgeVersionInfo?.number.Select((kvp) => kvp.Value.ToString()).ToList() ?? new List<string>();
		}

		public static List<string> NeoForgeVersionSelectionSource(object context, IApplicationWrapper app)
		{
			return (app as MinecraftApp)?.Module.updates.NeoForgeVersionInfo?.number.Select((kvp) => kvp.Value.ToString()).ToList() ?? new List<string>();
		}

		public static List<string> SpigotVersionSelectionSource(object context, IApplicationWrapper app)
		{
			return (app as MinecraftApp)?.Module.updates.SpigotVersions ?? new List<string>();
		}

		public static List<string> SpongeVersionSelectionSource(object context, IApplicationWrapper app)
		{
			// Only SpongeVersionInfo is null-checked; Versioning and Versions are dereferenced
			// directly.
			return (app as MinecraftApp)?.Module.updates.SpongeVersionInfo?.Versioning.Versions.Version ?? new List<string>();
		}

		public static List<string> PaperVersionSelectionSource(object context, IApplicationWrapper app)
		{
			return (app as MinecraftApp)?.Module.updates.PaperVersions ?? new List<string>();
		}

		public static List<string> PurpurVersionSelectionSource(object context, IApplicationWrapper app)
		{
			return (app as MinecraftApp)?.Module.updates.PurpurVersions ?? new List<string>();
		}

		public static List<string> FabricMCVersionSelectionSource(object context, IApplicationWrapper app)
		{
			return (app as MinecraftApp)?.Module.updates.FabricMCVersions ?? new List<string>();
		}

		public static List<string> FabricLoaderVersionSelectionSource(object context, IApplicationWrapper app)
		{
			return (app as MinecraftApp)?.Module.updates.FabricLoaderVersions ?? new List<string>();
		}

		public static List<string> FabricInstallerVersionSelectionSource(object context, IApplicationWrapper app)
		{
			return (app as MinecraftApp)?.Module.updates.FabricInstallerVersions ?? new List<string>();
		}

		public static List<string> WorldSelectionSource(object context, IApplicationWrapper app)
		{
			MCConfig config = (MCConfig)context;

			List<string> list = new List<string>();
			if (Directory.Exists(config.Minecraft.ServerPath))
			{
				try
				{
					DirectoryInfo info = new DirectoryInfo(config.Minecraft.ServerPath);
					// A world is any immediate subfolder that directly holds a file named exactly
					// level.dat, compared case-sensitively. For example, world with level.dat and
					// logs without one give ["world"].
					list.AddRange(from d in info.EnumerateDirectories()
								  where d.EnumerateFiles().Any((f) => f.Name == "level.dat")
								  select d.Name);
				}
				catch (Exception e)
				{
					// Errors are logged rather than thrown, and the list is returned as it stands.
					// No placeholder entry is added, so a missing folder gives an empty list.
					Utilities.DefaultLogger.Error("Unable to update selection source for Minecraft world list.");
					Utilities.DefaultLogger.WriteException(e);
				}
			}

			return list;
		}

		public static IEnumerable<string> WorldTypesSelectionSource(object context, IApplicationWrapper app)
		{
			// Returns all six WorldTypes names in declaration order, DEFAULT through
			// biomesoplenty; context and app are not used.
			return Enum.GetNames(typeof(WorldTypes));
		}
	}
}
