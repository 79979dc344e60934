using System;

namespace RaltaLia
{
	/// <summary>
	/// Names the module an assembly holds, with its type, identifier and version.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public class LVModuleAttributes : Attribute
	{
		public string ModuleName { get; set; }

		public string ModuleType { get; set; }

		public string ModuleGuid { get; set; }

		public string ModuleVersion { get; set; }
	}
}
