namespace MinecraftModule.Tests
{
	using System.Reflection;
	using ModuleShared;

	public static class Host
	{
		/// <summary>
		/// Calls a setting's selection source the way the panel host does: found through its
		/// StringSelectionSource attribute, private or not, with the whole MCConfig and a wrapper.
		/// </summary>
		public static object Choices(ModuleMain module, string field, IApplicationWrapper app = null)
		{
			FieldInfo setting = typeof(MCConfig.JavaSettings).GetField(field) ?? typeof(MCConfig.MinecraftSettings).GetField(field);
			StringSelectionSourceAttribute source = setting.GetCustomAttribute<StringSelectionSourceAttribute>();
			MethodInfo method = source.Type.GetMethod(source.Method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
			return method.Invoke(null, new object[] { module.settings, app ?? module.app });
		}
	}
}
