/*
 * Holds the module's settings, application wrapper and feed cache, and fills the cache by
 * downloading each version and modpack feed in turn. Start hands Load one parser per feed. Load
 * moves the address onto FeedAddress when that is set, fetches the text synchronously and turns
 * any fetch or parse failure into a log entry and a default result. The modpack list comes first,
 * then each listed pack is fetched into its own entry.
 */
namespace MinecraftModule
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Net.Http;
	using System.Text.RegularExpressions;
	using System.Xml.Serialization;
	using ModuleShared;
	using Newtonsoft.Json;

	public class ModuleMain
	{
		public MCConfig settings;
		public MinecraftApp app;
		public UpdateCache updates;
		/// <summary>
		/// One client serves every request of this instance, and Load waits for each fetch to
		/// finish before Start moves on to the next feed.
		/// </summary>
		private readonly HttpClient client = new HttpClient();

		public ModuleMain()
		{
			settings = new MCConfig();
			app = new MinecraftApp(this);
			updates = new UpdateCache();
		}

		/// <summary>
		/// Loads every version and modpack list from its feed, one after another. A feed that fails
		/// is logged and leaves its list null without stopping the others.
		/// </summary>
		public void Start()
		{
			updates.MinecraftVersionInfo = Load("Official versions", "https://launchermeta.mojang.com/mc/game/version_manifest.json", (s) => JsonConvert.DeserializeObject<MinecraftVersionManifest>(s));
			updates.ForgeVersionInfo = Load("Forge versions", "https://files.minecraftforge.net/maven/net/minecraftforge/forge/json", (s) => JsonConvert.DeserializeObject<ForgeVersions>(s));
			// NeoForge gives a plain list, so each version becomes both the key and the build of a
			// ForgeVersions, the shape the Forge feed has. A repeated version makes ToDictionary
			// throw, which Load turns into a null list.
			updates.NeoForgeVersionInfo = Load("NeoForge versions", "https://maven.neoforged.net/api/maven/versions/releases/net/neoforged/neoforge", (s) => new ForgeVersions()
			{
				number = JsonConvert.DeserializeObject<VersionList>(s).versions.ToDictionary((v) => v, (v) => new ForgeBuild() { version = v })
			});
			// Reads the folder listing as HTML: each href naming a dotted number plus .json yields
			// that number, in page order, so href="1.21.4.json" gives 1.21.4; other links are
			// skipped.
			updates.SpigotVersions = Load("Spigot versions", "https://hub.spigotmc.org/versions/", (s) => Regex.Matches(s, "href=\"(\\d+(?:\\.\\d+)*)\\.json\"").Select((m) => m.Groups[1].Value).ToList());
			updates.SpongeVersionInfo = Load("Sponge versions", "https://repo.spongepowered.org/repository/maven-public/org/spongepowered/spongevanilla/maven-metadata.xml", (s) => (MavenMetadata)new XmlSerializer(typeof(MavenMetadata)).Deserialize(new StringReader(s)));
			updates.PaperVersions = Load("Paper versions", "https://api.papermc.io/v2/projects/paper", (s) => JsonConvert.DeserializeObject<VersionList>(s).versions);
			updates.PurpurVersions = Load("Purpur versions", "https://api.purpurmc.org/v2/purpur", (s) => JsonConvert.DeserializeObject<VersionList>(s).versions);
			updates.FabricMCVersions = Load("Fabric Minecraft versions", "https://meta.fabricmc.net/v2/versions/game", FabricVersions);
			updates.FabricLoaderVersions = Load("Fabric loader versions", "https://meta.fabricmc.net/v2/versions/loader", FabricVersions);
			updates.FabricInstallerVersions = Load("Fabric installer versions", "https://meta.fabricmc.net/v2/versions/installer", FabricVersions);
			updates.FTBModPacks = Load("FTB modpacks", "https://ftb.cursecdn.com/FTB2/static/modpacks.xml", (s) => (List<FTBModPack>)new XmlSerializer(typeof(List<FTBModPack>), new XmlRootAttribute("modpacks")).Deserialize(new StringReader(s)));
			// Each pack id maps to an empty NewFTBModpack that the loop below fills in place.
			updates.ModpacksCache = Load("new FTB modpacks", "https://api.modpacks.ch/public/modpack/all", (s) => JsonConvert.DeserializeObject<ModpackList>(s).packs.ToDictionary((id) => id, (id) => new NewFTBModpack()));
			// A failed list leaves ModpacksCache null, so the loop then runs over an empty
			// dictionary. Each pack costs one request, and Populated ends true only when its
			// details parsed, or false, Load's default, when that pack failed.
			foreach (KeyValuePair<int, NewFTBModpack> pack in updates.ModpacksCache ?? new Dictionary<int, NewFTBModpack>())
			{
				pack.Value.Populated = Load($"FTB modpack {pack.Key}", $"https://api.modpacks.ch/public/modpack/{pack.Key}", (s) =>
				{
					JsonConvert.PopulateObject(s, pack.Value);
					return true;
				});
			}
		}

		private static List<string> FabricVersions(string json)
		{
			return JsonConvert.DeserializeObject<List<FabricVersion>>(json).Select((v) => v.version).ToList();
		}

		private T Load<T>(string name, string address, Func<string, T> parse)
		{
			Uri uri = new Uri(address);
			if (updates.FeedAddress != null)
			{
				uri = new Uri(new Uri(updates.FeedAddress), uri.PathAndQuery);
			}

			try
			{
				// The parser runs inside the try, so malformed content is caught just like a
				// failed request.
				return parse(client.GetStringAsync(uri).GetAwaiter().GetResult());
			}
			catch (Exception e)
			{
				Utilities.DefaultLogger.Error($"Unable to load {name} from {uri}.");
				Utilities.DefaultLogger.WriteException(e);
				// This is null for the lists and objects, and false for a pack's Populated flag.
				return default;
			}
		}
	}
}
