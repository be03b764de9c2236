namespace MinecraftModule.Tests
{
	using System.Reflection;
	using ModuleShared;

	public static class Host
	{
		/// <summary>
		/// Calls a setting's selection source through the example, which does the host's part.
		/// </summary>
		public static object Choices(ModuleMain module, string field, IApplicationWrapper app = null)
		{
			FieldInfo setting = typeof(MCConfig.JavaSettings).GetField(field) ?? typeof(MCConfig.MinecraftSettings).GetField(field);
			StringSelectionSourceAttribute source = setting.GetCustomAttribute<StringSelectionSourceAttribute>();
			return Example.Program.Choices(source, module.settings, app ?? module.app);
		}
	}
}
