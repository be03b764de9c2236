// Does the panel host's part: starts the module and prints its settings page.
// Usage: dotnet run --project example -- [server folder] [feed address]
namespace MinecraftModule.Example
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Linq;
	using System.Reflection;
	using ModuleShared;

	public static class Program
	{
		public static void Main(string[] args)
		{
			ModuleMain module = new ModuleMain();
			if (args.Length > 0)
			{
				module.settings.Minecraft.ServerPath = args[0];
			}
			if (args.Length > 1)
			{
				module.updates.FeedAddress = args[1];
			}
			module.Start();

			foreach (FieldInfo section in typeof(MCConfig).GetFields())
			{
				object store = section.GetValue(module.settings);
				Console.WriteLine(section.FieldType.GetCustomAttribute<DescriptionAttribute>().Description);
				foreach (FieldInfo field in section.FieldType.GetFields())
				{
					WebSettingAttribute setting = field.GetCustomAttribute<WebSettingAttribute>();
					if (setting == null)
					{
						continue;
					}
					Console.WriteLine($"\t{setting.Name}: {Show(field.GetValue(store))}");

					StringSelectionSourceAttribute source = field.GetCustomAttribute<StringSelectionSourceAttribute>();
					if (source != null)
					{
						Console.WriteLine($"\t\tchoices: {Show(Choices(source, module.settings, module.app))}");
					}
				}
			}
		}

		/// <summary>
		/// Calls a selection source as the host does: by name, private or not, with the whole
		/// MCConfig and the application wrapper.
		/// </summary>
		public static object Choices(StringSelectionSourceAttribute source, MCConfig settings, IApplicationWrapper app)
		{
			MethodInfo method = source.Type.GetMethod(source.Method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
			return method.Invoke(null, new object[] { settings, app });
		}

		private static string Show(object value)
		{
			if (value is IEnumerable list && !(value is string))
			{
				return string.Join(", ", list.Cast<object>());
			}
			return value?.ToString() ?? "(none)";
		}
	}
}
