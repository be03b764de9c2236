namespace MinecraftModule
{
	using System.Collections.Generic;
	using System.Xml.Serialization;

	/// <summary>
	/// The version and modpack lists that the selection sources read. A list whose feed failed stays
	/// null, and its source gives an empty list.
	/// </summary>
	public class UpdateCache
	{
		/// <summary>
		/// When set, its scheme, host and port replace those of every feed address, so that a local
		/// server holding the feeds' paths stands in for the vendors.
		/// </summary>
		public string FeedAddress;
		public Dictionary<int, NewFTBModpack> ModpacksCache;
		public List<FTBModPack> FTBModPacks;
		public MinecraftVersionManifest MinecraftVersionInfo;
		public ForgeVersions ForgeVersionInfo;
		public ForgeVersions NeoForgeVersionInfo;
		public List<string> SpigotVersions;
		public MavenMetadata SpongeVersionInfo;
		public List<string> PaperVersions;
		public List<string> PurpurVersions;
		public List<string> FabricMCVersions;
		public List<string> FabricLoaderVersions;
		public List<string> FabricInstallerVersions;
	}

	public class NewFTBModpack
	{
		public string Name;
		public bool Populated;
	}

	public class ModpackList
	{
		public List<int> packs;
	}

	[XmlType("modpack")]
	public class FTBModPack
	{
		[XmlAttribute]
		public string name;

		public override string ToString() => name;
	}

	public class MinecraftVersionManifest
	{
		public List<MinecraftVersion> versions;
	}

	public class MinecraftVersion
	{
		public string id;

		public override string ToString() => id;
	}

	public class ForgeVersions
	{
		public Dictionary<string, ForgeBuild> number;
	}

	public class ForgeBuild
	{
		public string version;

		public override string ToString() => version;
	}

	/// <summary>
	/// The shape of the NeoForge, Paper and Purpur feeds.
	/// </summary>
	public class VersionList
	{
		public List<string> versions;
	}

	public class FabricVersion
	{
		public string version;
	}

	[XmlRoot("metadata")]
	public class MavenMetadata
	{
		[XmlElement("versioning")]
		public MavenVersioning Versioning;
	}

	public class MavenVersioning
	{
		[XmlElement("versions")]
		public MavenVersions Versions;
	}

	public class MavenVersions
	{
		[XmlElement("version")]
		public List<string> Version;
	}
}
