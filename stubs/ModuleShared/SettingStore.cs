// Stand-in for the panel host's SDK: the settings bases and the application wrapper the host hands to
// selection sources. The host fills and stores the settings; here they are plain objects.
namespace ModuleShared
{
	public class SettingStore
	{
	}

	public class SettingSectionStore
	{
	}

	public interface IApplicationWrapper
	{
	}
}
