// Stand-in for the panel host's SDK: the setting attributes, in the forms the module writes them.
// They keep only what the example reads to print the settings page; the rest only has to compile.
namespace ModuleShared
{
	using System;

	[AttributeUsage(AttributeTargets.Field)]
	public class WebSettingAttribute : Attribute
	{
		public string Name;

		public WebSettingAttribute(string name, string description, bool advanced, string property, string inputType, string tags, bool hidden, string placeholder, string suffix)
		{
			Name = name;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class StringSelectionSourceAttribute : Attribute
	{
		public Type Type;
		public string Method;

		public StringSelectionSourceAttribute(Type type, string method, bool multiSelect, bool allowEmpty)
		{
			Type = type;
			Method = method;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class ProvisionSettingAttribute : Attribute
	{
		public ProvisionSettingAttribute(string description, string type, object defaultValue)
		{
		}

		public ProvisionSettingAttribute(string description, string type, object defaultValue, string label, string value)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class InlineActionAttribute : Attribute
	{
		public InlineActionAttribute(string module, string method, string label, string argument = null)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class RelatedSettingAttribute : Attribute
	{
		public RelatedSettingAttribute(string setting)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class ReservedPortRangeAttribute : Attribute
	{
		public ReservedPortRangeAttribute(int count)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class NoWriteIfFalseAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class NoWriteIfEmptyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class NoWriteIfZeroAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Enum)]
	public class WriteAsStringAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class EnumDisplayNameAttribute : Attribute
	{
		public EnumDisplayNameAttribute(string name, string description, string group)
		{
		}
	}
}
