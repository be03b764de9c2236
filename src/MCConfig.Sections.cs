/*
 * Defines the setting sections of the module's configuration. Four section objects (Java,
 * Minecraft, Game, Limits) hang off the partial MCConfig, and their public fields are the
 * settings. Each field's attributes give its label, help text and, for some, a provisioning
 * default and a property key of the server properties format referenced below. Fields marked
 * StringSelectionSource get their choices at run time from static methods named by string, mostly
 * in the other half of MCConfig, which read the running app's update data or scan ServerPath. The
 * nested enums back the enum-typed fields. Fields without an initializer start at their type's
 * default: false, 0, null, or the enum member with value 0.
 */
namespace MinecraftModule
{
	using System.Collections.Generic;
	using System;
	using ModuleShared;
	using System.ComponentModel;

	// Refrence for default and available setting values:
	// https://minecraft.wiki/w/Server.properties#Bedrock_Edition
	public partial class MCConfig
	{
		/// <summary>
		/// The four sections are created when MCConfig is constructed, so they start non-null.
		/// JarSelectionSource and WorldSelectionSource read config.Minecraft.ServerPath without a
		/// null check and rely on this.
		/// </summary>
		public JavaSettings Java = new JavaSettings();
		public MinecraftSettings Minecraft = new MinecraftSettings();
		public GameSettings Game = new GameSettings();
		public LimitsSettings Limits = new LimitsSettings();

		/// <summary>
		/// Memory and launcher options for the Java process. The heap fields are whole megabytes,
		/// so the defaults give a 256 MB floor and a 1024 MB ceiling.
		/// </summary>
		[Serializable]
		[Description("Java and Memory")]
		public class JavaSettings : SettingSectionStore
		{
			/// <summary>
			/// The ProvisionSetting default and the field initializer are two separate literals,
			/// both 1024 here; changing one does not change the other.
			/// </summary>
			[ProvisionSetting("Maximum Java heap size (Megabytes)", null, 1024)]
			[WebSetting("Memory Limit (MB)", "Javas maximum heap size", false, "", "", "RAM,Xmx,Xms", false, "", "MB")]
			public int MaxHeapSizeMB = 1024;
			/// <summary>
			/// The help text asks for this to stay below MaxHeapSizeMB, but this class does not
			/// check it; the defaults of 256 and 1024 satisfy it.
			/// </summary>
			[ProvisionSetting("Minimum Java heap size (Megabytes)", null, 256)]
			[WebSetting("Memory pre-allocation (MB)", "Javas minimum heap size. Must be lower than the maximum heap size.", true, "", "", "RAM,Xms,Heap", false, "", "MB")]
			public int MinHeapSizeMB = 256;
			[ProvisionSetting("Additional java options", null, "")]
			[WebSetting("Additional java options", "Extra arguments to pass to Java in addition to the default AMP uses for a given server type", false, "", "Textarea", "Flags,Arguments,Args,Aikar", false, "", "")]
			public string CustomOpts = "";
			[WebSetting("Use system RAM as total", "By default the 100% mark on the Status tab is based on the Maximum Java Heap Size. Turning this setting on uses the total system memory instead.", true, "", "", "", false, "", "")]
			public bool UseSystemRAMAsTotal = false;

			/// <summary>
			/// Carries only a Description and no WebSetting, unlike its neighbours; it starts as an
			/// empty string.
			/// </summary>
			[Description("Full path to the java executable (java/java.exe) if it's in a non-standard location.")]
			public string CustomPath = "";
			/// <summary>
			/// The choices come from JavaVersionSelectionSource below, which is found through the
			/// string given to StringSelectionSource. Renaming that method without updating the
			/// string breaks the link, and the compiler will not catch it.
			/// </summary>
			[WebSetting("Java Version", "Which version of Java the server should be started with for server types that rely on Java", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(JavaSettings), "JavaVersionSelectionSource", false, true)]
			public string JavaVersion = "";

			/// <summary>
			/// The null-conditional call makes this return null rather than an empty dictionary
			/// when app is not a MinecraftApp. Otherwise it passes on whatever GetJavaVersions
			/// returns.
			/// </summary>
			private static IDictionary<string, string> JavaVersionSelectionSource(object context, IApplicationWrapper app)
			{
				return (app as MinecraftApp)?.GetJavaVersions();
			}
		}

		/// <summary>
		/// Main server section: server type, per-type version pickers, paths, networking and most
		/// world options. A field whose WebSetting has a non-empty fourth argument, such as
		/// "server-port", is tied to that property name. Fields with an empty one, like ServerType
		/// or ServerPath's neighbours, have no such key.
		/// </summary>
		[Serializable]
		[Description("Server Settings")]
		public class MinecraftSettings : SettingSectionStore
		{
			[WebSetting("Skip startup EULA check", "Skips checking if the EULA is accepted. Note you'll still need to accept the EULA if the server prompts for it during startup.", false, "", "", "", false, "", "")]
			public bool SkipEULACheck;
			/// <summary>
			/// No initializer, so it starts at Stable, the member with value 0. The Specific*
			/// version fields below are described as applying when this is SpecificVersion.
			/// </summary>
			[WebSetting("Release Stream", "", false, "", "", "", false, "", "")]
			public ReleaseStream ReleaseStream;
			[StringSelectionSource(typeof(SelectionSources), "IPSelectionSourcev6", false, false)]
			[ProvisionSetting("IP Binding", "IPAddress", null, "Minecraft Server Address", null)]
			[WebSetting("Server IP Address", "Which IP address the Minecraft server should listen on. Leave blank to use any available interface.", false, "server-ip", "", "", false, "", "")]
			public string ServerIPBinding;
			[WebSetting("Disallow proxied connections", "Tries to prevent players who are using proxies/VPNs from joining", false, "prevent-proxy-connections", "", "", false, "", "")]
			public bool PreventProxy;
			[WebSetting("Enable LAN Visibility", "Determines whether Bedrock servers are discoverable across the local LAN.", false, "enable-lan-visibility", "", "", false, "", "")]
			public bool EnableLANVisibility;
			/// <summary>
			/// Starts at 0 because it has no initializer, which the help text treats as rate
			/// limiting turned off.
			/// </summary>
			[WebSetting("Rate Limit", "Sets the maximum amount of packets a user can send before getting kicked. Setting to 0 disables this feature.", false, "rate-limit", "", "", false, "", "packets")]
			public int RateLimt;
			[WebSetting("Hide Online Players", "If enabled, the list of online playeres will not be included in server status requests", false, "hide-online-players", "", "", false, "", "")]
			public bool HideOnlinePlayers;
			[WebSetting("Allow Analytics", "If enabled, the Minecraft server will automatically send data back to Mojang", false, "snooper-enabled", "", "", false, "", "")]
			public bool AllowAnalytics;
			[WebSetting("Require Resource Pack", "If enabled, this requires the client have the specified resource pack before they connect.", false, "require-resource-pack", "", "", false, "", "")]
			public bool RequireResourcePack;
			[WebSetting("Restart on errors", "Automatically restart the Minecraft server if the server (or a plugin) produces a 'severe' message", false, "", "", "", false, "", "")]
			public bool RestartOnSevere;
			[WebSetting("Enable JMX monitoring", "Exposes server performance information via MBean", false, "enable-jmx-monitoring", "", "", false, "", "")]
			public bool EnableJMX;
			[WebSetting("Accepts Transfers", "Allows servers to accept incoming transfers via a transfer packet.", false, "accepts-transfers", "", "", false, "", "")]
			public bool AcceptsTransfers;
			/// <summary>
			/// No initializer, so it starts at deflate, the Compression member with value 0.
			/// </summary>
			[WebSetting("Region File Compression", "Changes the algorithm for the compression of chunks in regions. \"Deflate\" uses the old algorithm. \"LZ4\" uses less CPU, but more disk space", false, "region-file-compression", "", "", false, "", "")]
			public Compression Compression;

			/// <summary>
			/// Carries only NoWriteIfFalse and no WebSetting, and starts false.
			/// </summary>
			[NoWriteIfFalse]
			public bool __ENT_NOWRITEGAMESETTINGS;
			/// <summary>
			/// A relative path. JarSelectionSource and WorldSelectionSource check it with
			/// Directory.Exists and enumerate it, so it resolves against the process's current
			/// working directory.
			/// </summary>
			public string ServerPath = "./Minecraft/";
			[WebSetting("MOTD", "Headline to show in the server list.", false, "motd", "", "", false, "", "")]
			public string ServerMOTD = "Powered by AMP";
			/// <summary>
			/// The InlineAction hangs the Core UpdateApplication action on this picker. ServerType
			/// values are explicit, so the default Official is 10, not 0.
			/// </summary>
			[WebSetting("Server Type", "", false, "", "", "", false, "", "")]
			[InlineAction("Core", "UpdateApplication", "Download / Update")]
			public ServerType ServerType = ServerType.Official;
			[WebSetting("Enable TPS Monitoring", "Available on selected server types", false, "", "", "", false, "", "")]
			public bool EnableTPSMonitor = true;
			[WebSetting("Custom startup arguments", "For use only with the 'Custom' server type. Add {JarFile} to insert the selected jar file, and {Memory} for the selected memory limit", false, "", "Textarea", "", false, "", "")]
			public string CustomStartupString = "";
			[WebSetting("Custom normalizer regex", "The regular expression to match all incoming lines against to normalize log entries.", false, "", "", "", false, "", "")]
			public string CustomNormalizerRegex = "";
			[WebSetting("Custom normalizer replacement", "What to replace line entries with if they match the above regex.", false, "", "", "", false, "", "")]
			public string CustomNormalizerReplacement = "";
			/// <summary>
			/// Has the same label and help text as FTBModpackNew below. This one lists the ToString
			/// forms of the legacy FTBModPacks source; the other lists the populated entries of
			/// ModpacksCache. The FeedTheBeast and FeedTheBestNew server types carry the same
			/// legacy/new split in their display names.
			/// </summary>
			[WebSetting("FTB Modpack", "Which Feed The Beast modpack to use (If FTB is selected)", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "FTBModpackSelectionSource", false, false)]
			public string FTBModpack = "";
			/// <summary>
			/// Its source is a dictionary that maps each ModpacksCache key's text to that modpack's
			/// Name.
			/// </summary>
			[WebSetting("FTB Modpack", "Which Feed The Beast modpack to use (If FTB is selected)", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "NewFTBModpackSelectionSource", false, false)]
			public string FTBModpackNew = "";
			/// <summary>
			/// Choices are the ToString forms of MinecraftVersionInfo.versions; the list is empty
			/// when that info is null.
			/// </summary>
			[WebSetting("Official Version", "When using the 'specific version' release stream, which version of Minecraft to use. Official server only.", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "MCVanillaVersionSelectionSource", false, false)]
			public string SpecificVersion = "";
			[WebSetting("Spigot/CraftBukkit Version", "When using the 'specific version' release stream, which version of the Spigot/CraftBukkit server to compile and install.", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "SpigotVersionSelectionSource", false, false)]
			public string SpecificSpigotVersion = "";
			/// <summary>
			/// Choices are the values of ForgeVersionInfo.number; its keys are dropped.
			/// </summary>
			[WebSetting("Forge Version", "Which specific version of the ForgeMod server to download. Consider [supporting the developers](https://www.patreon.com/ExampleModDev) on Patreon!", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "ForgeVersionSelectionSource", false, false)]
			public string SpecificForgeVersion = "";
			/// <summary>
			/// Built the same way as the Forge list, but from NeoForgeVersionInfo.
			/// </summary>
			[WebSetting("NeoForge Version", "Which specific version of the NeoForge server to download.", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "NeoForgeVersionSelectionSource", false, false)]
			public string SpecificNeoForgeVersion = "";
			[WebSetting("Sponge Version", "When using the 'specific version' release stream, which version of the Sponge server to download.", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "SpongeVersionSelectionSource", false, false)]
			public string SpecificSpongeVersion = "";
			[WebSetting("Paper Version", "When using the 'specific version' release stream, which version of the Paper server to download.", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "PaperVersionSelectionSource", false, false)]
			public string SpecificPaperVersion = "";
			[WebSetting("Purpur Version", "When using the 'specific version' release stream, which version of the Purpur server to download.", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "PurpurVersionSelectionSource", false, false)]
			public string SpecificPurpurVersion = "";
			[WebSetting("Fabric Minecraft Version", "Which version of Minecraft you want to use Fabric for", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "FabricMCVersionSelectionSource", false, false)]
			public string FabricMCVersion = "";
			/// <summary>
			/// Unlike the other version fields, this has no StringSelectionSource, so no list of
			/// choices is attached to it.
			/// </summary>
			[WebSetting("Bedrock Version", "Which version of Minecraft Bedrock you want to use. Get the latest version by hovering over the Download button on [Minecraft.net](https://www.minecraft.net/en-us/download/server/bedrock)", false, "", "", "", false, "", "")]
			public string SpecificBedrockVersion = "";
			[WebSetting("Fabric Loader Version", "Which version of the Fabric loader to use.", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "FabricLoaderVersionSelectionSource", false, false)]
			public string FabricLoaderVersion = "";
			[WebSetting("Fabric Installer Version", "Which version of the Fabric installer to use.", false, "", "", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "FabricInstallerVersionSelectionSource", false, false)]
			public string FabricInstallerVersion = "";
			/// <summary>
			/// The InlineAction's last argument spells out the namespace, the section field name
			/// (Minecraft) and this field's name, so renaming either field means changing that
			/// string too. The default is the empty string, which is not one of the listed entries;
			/// the list always starts with "[Autoselect]".
			/// </summary>
			[WebSetting("Server JAR", "Which jar file to use. [Autoselect] picks the default for the given server type.", false, "", "", "", false, "", "")]
			[InlineAction("Core", "RefreshSettingValueList", "Scan for new JARs", "MinecraftModule.Minecraft.ServerJAR")]
			[StringSelectionSource(typeof(MCConfig), "JarSelectionSource", false, true)]
			public string ServerJAR = "";
			/// <summary>
			/// ProvisionSetting and the initializer both hold 25565 as separate literals.
			/// RelatedSetting refers to ServerIPBinding by string, so renaming that field also
			/// needs this attribute updated.
			/// </summary>
			[ProvisionSetting("Game Port", "TCPUDPPort", 25565)]
			[WebSetting("Game Port", "Which port number the IP address should accept requests on.", false, "server-port", "", "", false, "", "TCP/UDP")]
			[RelatedSetting("ServerIPBinding")]
			[ReservedPortRange(1)]
			public int PortNumber = 25565;
			[ProvisionSetting("Additional server arguments", null, "")]
			[WebSetting("Additional server arguments", "Extra arguments to append at the end of those normally given to the Minecraft server, useful for doing forced spigot/paper upgrades. Don't use this for Java/GC arguments.", false, "", "Textarea", "Flags,Arguments,Args,forceUpgrade", false, "", "")]
			public string AdditionalOpts = "";
			[WebSetting("Suppress Garbage", "Ignores garbage console output from the Minecraft server", false, "", "", "", false, "", "")]
			public bool SuppressGarbage = true;
			[WebSetting("Use Native Transport", "On Linux systems, improve network performance by using optimized packet sending/recieving (Recommended)", false, "use-native-transport", "", "", false, "", "")]
			public bool UseNativeTransport = true;
			/// <summary>
			/// The help text gives a range of 64 to 1500; the default of 256 falls inside it, and
			/// nothing here clamps other values.
			/// </summary>
			[WebSetting("Network Compression Threshold", "Packets below this size (in bytes) will be sent uncompresesd. Should not be lower than 64 or higher than 1500.", false, "network-compression-threshold", "", "", false, "", "bytes")]
			public int NetworkCompressionThreshold = 256;
			/// <summary>
			/// A percentage of the game's default range: 100 leaves the range unchanged and 200
			/// doubles it.
			/// </summary>
			[WebSetting("Entity Broadcast Range", "Controls how close entities need to be before being sent to clients. Higher values means they'll be rendered from farther away. Expressed as a percentage of the default value.", false, "entity-broadcast-range-percentage", "", "", false, "", "%")]
			public int EntityBroadcastRange = 100;
			[WebSetting("World Seed", "Seed value to use for the world generator.", false, "level-seed", "", "", false, "", "")]
			public string WorldSeed = "CaldaNixPowered";
			/// <summary>
			/// Stored as a string rather than as WorldTypes, so its default is the text "DEFAULT".
			/// WorldTypesSelectionSource offers the WorldTypes member names, so the choices match
			/// those names exactly, including the lowercase biomesoplenty.
			/// </summary>
			[WebSetting("World Type", "The type of terrain the server should generate.", false, "level-type", "Combo", "", false, "", "")]
			[StringSelectionSource(typeof(MCConfig), "WorldTypesSelectionSource", false, false)]
			public string WorldType = WorldTypes.DEFAULT.ToString();
			/// <summary>
			/// MaxViewDistance in the Limits section is described as the upper bound for this. Both
			/// defaults (10 and 32) fit, and this class does not compare them.
			/// </summary>
			[WebSetting("View Distance", "How far ahead clients can request chunk data. Higher values may degrade performance.", false, "view-distance", "", "", false, "", "chunks")]
			public int ViewDistance = 10;
			[WebSetting("Simulation Distance", "How far away (in chunks) entities and blocks are updated. Higher values use more resources", false, "simulation-distance", "", "", false, "", "chunks")]
			public int SimulationDistance = 10;
			[WebSetting("Enable Status", "If disabled, servers will always appear 'offline' in the server list unless players connect. This will also disable AMPs sleep mode.", false, "enable-status", "", "", false, "", "")]
			public bool EnableStatus = true;
			[WebSetting("Announce Player Achievements", "Whether or not to publicly announce when a player completes an achievement", false, "announce-player-achievements", "", "", false, "", "")]
			public bool AnnouncePlayerAchievements = true;
			/// <summary>
			/// Choices are subfolders of ServerPath that contain a level.dat, so the default
			/// "world" appears in the list only if such a folder exists. The InlineAction key
			/// follows the same namespace, section and field pattern as ServerJAR's.
			/// </summary>
			[WebSetting("Level Name", "Which world should the Minecraft server be started with.", false, "level-name", "Combo", "", false, "", "")]
			[InlineAction("Core", "RefreshSettingValueList", "Scan for new worlds", "MinecraftModule.Minecraft.LevelName")]
			[StringSelectionSource(typeof(MCConfig), "WorldSelectionSource", false, false)]
			public string LevelName = "world";
			[WebSetting("Maximum World Size", "", false, "max-world-size", "", "", false, "", "")]
			public int MaxWorldSize = 29999984;
			/// <summary>
			/// Per its help text, this only takes effect when WorldType is "FLAT".
			/// </summary>
			[WebSetting("World Generator Settings", "Controls how the world generator will build the world. Requires the 'Flat' world type to be set.", false, "generator-settings", "", "", false, "", "")]
			public string WorldGenSettings = "";
			[WebSetting("Generate Structures", "Whether or not structures such as villages or mineshafts will be created", false, "generate-structures", "", "", false, "", "")]
			public bool GenStructures = true;
			[WebSetting("Enable 'The Nether'", "Whether or not 'The Nether' can be accessed via portals.", false, "allow-nether", "", "", false, "", "")]
			public bool EnableNether = true;
			/// <summary>
			/// The escaped quotes belong to the C# literal; the stored value is a plain JSON object
			/// with text and color members.
			/// </summary>
			[WebSetting("Resource Pack Prompt", "The message shown to the user if they do not have the required resource pack when they are prompted for it. JSON formatted.", false, "resource-pack-prompt", "", "", false, "", "")]
			public string ResourcePackPrompt = "{\"text\":\"A resource pack is required to connect to this server.\",\"color\":\"red\"}";
			[WebSetting("Resource Pack URL", "URL of a resource pack .zip file that clients should download and use.", false, "resource-pack", "URL", "", false, "https://example.org/resourcepack.zip", "")]
			public string ResourcePackURL = "";
			[WebSetting("Resource Pack Hash", "A SHA1 Hash of the resource pack to be used in order to verify its integrity.", false, "resource-pack-sha1", "", "", false, "", "")]
			public string ResourcePackSHA1 = "";
			[WebSetting("Use Synchronous IO", "When enabled, offers better data protection in the event of a crash or power outage at the expense of slightly slower read/write times", false, "sync-chunk-writes", "", "", false, "", "")]
			public bool SyncChunkWrites = true;
			/// <summary>
			/// Tied to the online-mode key even though the field has a different name.
			/// </summary>
			[WebSetting("Standalone Server", "Disable this setting if the server is connected to via a proxy such as Velocity or Bungeecord. Make sure the server is not accessible directly when disabled and can only be accessed via the proxy.", false, "online-mode", "", "online", false, "", "")]
			public bool StandaloneServer = true;
		}

		/// <summary>
		/// Player cap, jar hash checks, sleep-mode timing and stop timeout. The three fields at the
		/// end carry only NoWrite* markers and no WebSetting.
		/// </summary>
		[Serializable]
		[Description("Performance and Limits")]
		public class LimitsSettings : SettingSectionStore
		{
			/// <summary>
			/// The ProvisionSetting default is 8 and the initializer is 20; they are separate
			/// values, and neither is derived from the other.
			/// </summary>
			[WebSetting("Max Players", "The maximum number of players on the server", false, "max-players", "", "", false, "", "players")]
			[ProvisionSetting("Maximum concurrent players", null, 8)]
			public int MaxPlayers = 20;
			[WebSetting("Max View Distance", "Upper limit to the View Distance setting in the 'Minecraft' category.", false, "", "", "", false, "", "chunks")]
			public int MaxViewDistance = 32;
			[WebSetting("Require approved hash", "Only permit running Minecraft Server jars on the approved hash list.", false, "", "", "", false, "", "")]
			public bool RequireApprovedHash;
			/// <summary>
			/// Starts as an empty, non-null list, so entries can be added without a null check.
			/// </summary>
			[WebSetting("Approved hash list", "Acceptable hashes for the Minecraft server jar.", false, "", "", "", false, "", "")]
			public List<string> HashWhitelist = new List<string>();
			[WebSetting("Auto-add official to whitelist", "Automatically add official Minecraft server jars to the approved hash list.", false, "", "", "", false, "", "")]
			public bool AutoWhitelistOfficial = true;
			[WebSetting("Enable Sleep Mode", "Save resource consumption by stopping the Minecraft server when it's empty, and automatically restarting it when someone joins. Not available on certain server types.", false, "", "", "", false, "", "")]
			public bool SleepMode = true;
			[WebSetting("Sleep On Start", "Puts the server to sleep immediately after starting if possible", false, "", "", "", false, "", "")]
			public bool SleepOnStart;
			/// <summary>
			/// Defaults to OnUserJoin, which has value 2; Never is 0.
			/// </summary>
			[WebSetting("Wake from sleep", "When the server should wake from being in sleep mode", false, "", "", "", false, "", "")]
			public SleepWakeModes SleepWakeMode = SleepWakeModes.OnUserJoin;
			[WebSetting("Sleep Message", "The message shown to clients when they try to connect to the server while it's sleeping", false, "", "", "", false, "", "")]
			public string SleepMessage = "Server starting, please reconnect...";
			/// <summary>
			/// With the defaults, the server goes to sleep 5 minutes after it empties. If it is
			/// woken and nobody joins, DozeDelay puts it back to sleep after 2 minutes.
			/// </summary>
			[WebSetting("Sleep mode delay", "How many minutes to wait after the server is empty before entering sleep mode", false, "", "", "", false, "", "minutes")]
			public int SleepDelayMinutes = 5;
			[WebSetting("Doze delay", "If the server is woken from sleep mode but nobody joins, how many minutes it should wait before going back to sleep", false, "", "", "", false, "", "minutes")]
			public int DozeDelay = 2;
			[WebSetting("Max chained neighbour updates", "The maximum number of consecutive neighbours that can be udpated before skipping them. Set to a negative number to disable.", false, "max-chained-neighbor-updates", "", "", false, "", "")]
			public int MaxChainedNeigbourUpdates = 1000000;
			/// <summary>
			/// In seconds: with the default, a stop that has not finished after 60 seconds ends in
			/// a forced kill, per the help text.
			/// </summary>
			[WebSetting("Stop Timeout", "How long to wait after attempting to stop the server before assuming it has stalled and forcefully killing it. Useful for misbehaving servers that don't shut down properly.", false, "", "", "", false, "", "seconds")]
			public int StopTimeout = 60;
			/// <summary>
			/// Each marker matches its field's type: NoWriteIfFalse on a bool, NoWriteIfEmpty on a
			/// string, NoWriteIfZero on an int. Each field starts in exactly that state: false, ""
			/// and 0.
			/// </summary>
			[NoWriteIfFalse]
			public bool UseAdvancedSleep;
			[NoWriteIfEmpty]
			public string AdvancedSleepManagementScript = "";
			[NoWriteIfZero]
			public int AdvancedSleepPort;
		}

		/// <summary>
		/// Gameplay options; every field here has a non-empty property key in its WebSetting.
		/// </summary>
		[Serializable]
		[Description("Gameplay and Difficulty")]
		public class GameSettings : SettingSectionStore
		{
			[WebSetting("Force Game Mode", "Force users to use the default game mode when they connect regardless of their state when they left", false, "force-gamemode", "", "", false, "", "")]
			public bool ForceGameMode;
			/// <summary>
			/// No initializer, so it starts at Survival, which is 0.
			/// </summary>
			[WebSetting("Game Mode", "The default game mode for players on the server", false, "gamemode", "", "", false, "", "")]
			public GameModes GameMode;
			[WebSetting("Hardcore Mode", "Permanently ban players upon death.", false, "hardcore", "", "", false, "", "")]
			public bool HardcoreMode;
			[WebSetting("Allow Flight", "Whether or not to allow players to use fly-hacks in survival mode.", false, "allow-flight", "", "", false, "", "")]
			public bool AllowFlight;
			[WebSetting("Allow Command Blocks", "Whether or not command blocks are permitted in-game.", false, "enable-command-block", "", "", false, "", "")]
			public bool AllowCommandBlocks;
			/// <summary>
			/// Starts at 0, which the help text treats as idle kicking turned off.
			/// </summary>
			[WebSetting("Player idle timeout minutes", "How many minutes a player may stand idle/away before being kicked. (0 to disable)", false, "player-idle-timeout", "", "afk,kick", false, "", "minutes")]
			public int TimeoutMins;
			[WebSetting("Use Whitelist", "Controls who can access the server.", false, "white-list", "", "", false, "", "")]
			public bool Whitelist;
			/// <summary>
			/// Easy has value 1, one step above Peaceful at 0.
			/// </summary>
			[WebSetting("Difficulty", "How difficult the game is for players in survival mode", false, "difficulty", "", "", false, "", "")]
			public Difficulty Difficulty = Difficulty.Easy;
			/// <summary>
			/// Ops default to StopServer (4) while FuncPermissions defaults to GameCommands (2).
			/// OpPermissionLevels has no member for 0, so these fields sit on a named level only
			/// because they are explicitly initialized.
			/// </summary>
			[WebSetting("Op permission level", "What permissions 'opped' players have.", false, "op-permission-level", "", "", false, "", "")]
			public OpPermissionLevels OpPermssions = OpPermissionLevels.StopServer;
			[WebSetting("Function permission level", "What permissions functions have when executed by in-game actions", false, "function-permission-level", "", "", false, "", "")]
			public OpPermissionLevels FuncPermissions = OpPermissionLevels.GameCommands;
			[WebSetting("Spawn Protection Radius", "Spigot only - the radius around the spawn point that is protected.", false, "spawn-protection", "", "", false, "", "blocks")]
			public int SpawnProtectionRadius = 16;
			[WebSetting("Allow Monsters", "Whether or not monsters (such as zombies and skeletons) spawn in-game.", false, "spawn-monsters", "", "", false, "", "")]
			public bool EnableMonsters = true;
			[WebSetting("Allow Animals", "Whether or not friendly animals (such as cows and pigs) spawn in-game.", false, "spawn-animals", "", "", false, "", "")]
			public bool EnableAnimals = true;
			[WebSetting("Allow NPCs", "Whether or not friendly mobs (such as villagers) spawn in-game.", false, "spawn-npcs", "", "", false, "", "")]
			public bool EnableNPCs = true;
			[WebSetting("Allow Player v.s. Player combat (PvP)", "Control whether or not players may fight each other.", false, "pvp", "", "", false, "", "")]
			public bool EnablePVPCombat = true;
			/// <summary>
			/// 60000 ms is 60 seconds.
			/// </summary>
			[WebSetting("Max tick time", "The maximum number of milliseconds a single tick may take before the server watchdog stops the server.", false, "max-tick-time", "", "", false, "", "ms")]
			public int MaxTickTime = 60000;
			[WebSetting("Max build height", "The highest number of blocks above the ground that players may place blocks. (Removed in 1.17 and newer)", false, "max-build-height", "", "height", false, "", "blocks")]
			public int MaxBuildHeight = 256;
		}

		/// <summary>
		/// Unlike the other enums here, it is marked WriteAsString. Its member names are lowercase,
		/// and the user-facing labels come from EnumDisplayName.
		/// </summary>
		[WriteAsString]
		public enum Compression
		{
			[EnumDisplayName("Deflate", "", "")]
			deflate,
			[EnumDisplayName("LZ4", "", "")]
			lz4,
			[EnumDisplayName("None", "", "")]
			none
		}

		/// <summary>
		/// Members take 0 to 3 in order, Peaceful to Hard. No values are explicit, so inserting a
		/// member shifts the numbers of every member after it.
		/// </summary>
		[Serializable]
		public enum Difficulty
		{
			Peaceful,
			Easy,
			Normal,
			Hard,
		}

		/// <summary>
		/// Implicit values 0 to 3, Survival to Spectator; the same insertion rule as Difficulty
		/// applies.
		/// </summary>
		[Serializable]
		public enum GameModes
		{
			Survival,
			Creative,
			Adventure,
			Spectator
		}

		/// <summary>
		/// Values are set explicitly from 1 to 4, so each member's number equals the level in its
		/// display name; there is no member for 0.
		/// </summary>
		[Serializable]
		public enum OpPermissionLevels
		{
			[EnumDisplayName("1: Bypass spawn protection", "", "")]
			BypassSpawn = 1,
			[EnumDisplayName("2: Change game settings", "", "")]
			GameCommands = 2,
			[EnumDisplayName("3: Kick/ban/op players", "", "")]
			AdminPlayers = 3,
			[EnumDisplayName("4: Stop the server", "", "")]
			StopServer = 4
		}

		/// <summary>
		/// Stable is 0, Beta 1, Development 2 and SpecificVersion 3.
		/// </summary>
		[Serializable]
		public enum ReleaseStream
		{
			Stable,
			Beta,
			Development,
			[EnumDisplayName("Specific Version", "", "")]
			SpecificVersion
		}

		/// <summary>
		/// Values are explicit and mostly spaced by tens, not given in declaration order. For
		/// example, Forge (50) is declared after Bedrock (210), and variants sit next to their
		/// base, such as Paper_Spigot at 31 beside Spigot at 30. Moving a line changes no value,
		/// but editing a number does. Snowflake (999) is the one shown as the Custom type.
		/// </summary>
		[Serializable]
		public enum ServerType
		{
			Official = 10,
			CraftBukkit = 20,
			Spigot = 30,
			[EnumDisplayName("Paper", "", "")]
			Paper_Spigot = 31,
			Purpur = 32,
			Fabric = 33,
			[EnumDisplayName("Cuberite (Experimental)", "", "")]
			Cuberite = 40,
			[EnumDisplayName("Minecraft Pocket/Windows 10 Edition (Experimental)", "Using Nukkit", "")]
			PocketEdition = 200,
			[EnumDisplayName("Bedrock (Official Pocket/Win10 Server) [Legacy]", "", "")]
			Bedrock = 210,
			Forge = 50,
			NeoForge = 51,
			[EnumDisplayName("SpongeVanilla", "", "")]
			Sponge = 60,
			[EnumDisplayName("KCauldron (Deprecated)", "", "")]
			KCauldron = 70,
			Cauldron = 80,
			[EnumDisplayName("MCPC+ (Deprecated)", "", "")]
			MCPC_Plus = 90,
			Tekkit = 100,
			[EnumDisplayName("Other legacy mod (Pre 1.7)", "", "")]
			GenericLegacy = 101,
			[EnumDisplayName("Tekkit Lite", "", "")]
			TekkitLite = 110,
			[EnumDisplayName("Feed The Beast (Legacy Source)", "", "")]
			FeedTheBeast = 120,
			[EnumDisplayName("Feed The Beast (New Source)", "", "")]
			FeedTheBestNew = 122,
			[EnumDisplayName("Project Rainbow", "", "")]
			ProjectRainbow = 130,
			[EnumDisplayName("BungeeCord (Runtime only)", "", "")]
			BungeeCord = 140,
			[EnumDisplayName("Velocity Proxy (Runtime only)", "", "")]
			VelocityProxy = 150,
			[EnumDisplayName("Custom (Additional configuration required)", "", "")]
			Snowflake = 999
		}

		/// <summary>
		/// Not marked Serializable, unlike most enums here. Never is 0, OnPing 1 and OnUserJoin 2.
		/// </summary>
		public enum SleepWakeModes
		{
			[EnumDisplayName("Don't wake automatically", "", "")]
			Never,
			[EnumDisplayName("When the server is pinged", "", "")]
			OnPing,
			[EnumDisplayName("When a user joins the server", "", "")]
			OnUserJoin
		}

		/// <summary>
		/// Implicit values: None 0, AnyGroup 1, SingleGroup 2, Lockdown 3.
		/// </summary>
		[Serializable]
		public enum WhitelistModes
		{
			None,
			[EnumDisplayName("Match any group", "", "")]
			AnyGroup,
			[EnumDisplayName("Single group", "", "")]
			SingleGroup,
			Lockdown
		}

		/// <summary>
		/// The member names are the choice text for the string field WorldType, listed by
		/// WorldTypesSelectionSource in declaration order. Renaming a member changes the offered
		/// text, and the WorldType default, DEFAULT, must stay a member name.
		/// </summary>
		[Serializable]
		public enum WorldTypes
		{
			[EnumDisplayName("Standard", "", "")]
			DEFAULT,
			[EnumDisplayName("Flat", "", "")]
			FLAT,
			[EnumDisplayName("Large Biomes", "", "")]
			LARGEBIOMES,
			[EnumDisplayName("Amplified", "", "")]
			AMPLIFIED,
			[EnumDisplayName("Customized", "", "")]
			CUSTOMIZED,
			[EnumDisplayName("Biomes O' Plenty (Modded Only)", "", "")]
			biomesoplenty
		}
	}
}
