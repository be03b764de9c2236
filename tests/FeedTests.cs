/*
 * Runs Start against a FeedServer on the loopback address and reads the lists back through the
 * settings page's selection sources. The tests check that every list is filled from the served
 * files, that a 404 or broken feed stays confined to its own list, and that a wrapper other than
 * MinecraftApp gives no Java choices and empty lists.
 */
namespace MinecraftModule.Tests
{
	using System.Collections;
	using System.Collections.Generic;
	using ModuleShared;
	using Xunit;

	public class FeedTests
	{
		private static ModuleMain Start(FeedServer server)
		{
			ModuleMain module = new ModuleMain();
			// FeedAddress is set before Start because Load reads it on each request; the server's
			// address has no path, so each feed is served by its own path.
			module.updates.FeedAddress = server.Address;
			module.Start();
			return module;
		}

		[Fact]
		public void StartFillsEveryVersionAndModpackListFromItsFeed()
		{
			using FeedServer server = new FeedServer(new Dictionary<string, string>());
			ModuleMain module = Start(server);

			Assert.Equal(new[] { "1.21.4", "24w46a", "1.21.3" }, Host.Choices(module, "SpecificVersion"));
			Assert.Equal(new[] { "1.20.6", "1.21.4" }, Host.Choices(module, "SpecificSpigotVersion"));
			Assert.Equal(new[] { "14.23.5.2847", "14.23.5.2860" }, Host.Choices(module, "SpecificForgeVersion"));
			Assert.Equal(new[] { "21.1.76", "21.1.77" }, Host.Choices(module, "SpecificNeoForgeVersion"));
			Assert.Equal(new[] { "1.20.6-11.0.0", "1.21.1-12.0.0" }, Host.Choices(module, "SpecificSpongeVersion"));
			Assert.Equal(new[] { "1.21.3", "1.21.4" }, Host.Choices(module, "SpecificPaperVersion"));
			Assert.Equal(new[] { "1.21.1", "1.21.4" }, Host.Choices(module, "SpecificPurpurVersion"));
			Assert.Equal(new[] { "1.21.4", "1.21.4-rc3" }, Host.Choices(module, "FabricMCVersion"));
			Assert.Equal(new[] { "0.16.9", "0.16.8" }, Host.Choices(module, "FabricLoaderVersion"));
			Assert.Equal(new[] { "1.0.1", "1.0.0" }, Host.Choices(module, "FabricInstallerVersion"));
			Assert.Equal(new[] { "Direwolf20", "Infinity Evolved" }, Host.Choices(module, "FTBModpack"));
			// The new-modpack source gives a dictionary from pack id, as a string, to pack name,
			// not a list.
			Assert.Equal(new Dictionary<string, string>() { { "5", "FTB Presents Direwolf20 1.21" }, { "7", "FTB Academy" } }, Host.Choices(module, "FTBModpackNew"));
		}

		[Fact]
		public void FailedFeedsLeaveTheirListsEmptyAndTheRestStillLoad()
		{
			using FeedServer server = new FeedServer(new Dictionary<string, string>()
			{
				{ "/v2/projects/paper", null },
				{ "/repository/maven-public/org/spongepowered/spongevanilla/maven-metadata.xml", "<metadata><versioning>" },
				{ "/public/modpack/5", null },
			});
			// By now Paper has had a 404, Sponge XML that XmlSerializer cannot parse and pack 5 a
			// 404, each caught inside Load.
			ModuleMain module = Start(server);

			// Empty, not null: the source turns the null list into an empty one.
			Assert.Empty((IEnumerable)Host.Choices(module, "SpecificPaperVersion"));
			Assert.Empty((IEnumerable)Host.Choices(module, "SpecificSpongeVersion"));
			// Pack 5 is left with Populated false and drops out, while pack 7 from the same loop
			// still appears.
			Assert.Equal(new Dictionary<string, string>() { { "7", "FTB Academy" } }, Host.Choices(module, "FTBModpackNew"));
			// Purpur loads after Paper and the official list before it, so feeds on both sides of
			// the failure still fill.
			Assert.Equal(new[] { "1.21.1", "1.21.4" }, Host.Choices(module, "SpecificPurpurVersion"));
			Assert.Equal(new[] { "1.21.4", "24w46a", "1.21.3" }, Host.Choices(module, "SpecificVersion"));
		}

		[Fact]
		public void AWrapperThatIsNotAMinecraftAppGivesNoJavaChoicesAndEmptyLists()
		{
			using FeedServer server = new FeedServer(new Dictionary<string, string>());
			ModuleMain module = Start(server);
			IApplicationWrapper other = new OtherWrapper();

			// The Java source gives null here, while the sources below give empty lists even
			// though their caches are full.
			Assert.Null(Host.Choices(module, "JavaVersion", other));
			foreach (string field in new[] { "FTBModpack", "FTBModpackNew", "SpecificVersion", "SpecificSpigotVersion", "SpecificForgeVersion", "SpecificNeoForgeVersion", "SpecificSpongeVersion", "SpecificPaperVersion", "SpecificPurpurVersion", "FabricMCVersion", "FabricLoaderVersion", "FabricInstallerVersion" })
			{
				Assert.Empty((IEnumerable)Host.Choices(module, field, other));
			}
		}

		private class OtherWrapper : IApplicationWrapper
		{
		}
	}
}
