// Stand-in for the outside INI reader Config.Reader, which no registry serves. It reads a file of
// a resource through the game's API and leaves the parsing to the ini-parser package.
using IniParser.Model;
using IniParser.Parser;
using static CitizenFX.Core.Native.API;

namespace Config.Reader {
	public class iniconfig {
		readonly IniData data;

		public iniconfig(string resourceName, string fileName) {
			data = new IniDataParser().Parse(LoadResourceFile(resourceName, fileName) ?? "");
		}

		/// <summary>
		/// The value of the key in the section, or the default where the file lacks it.
		/// </summary>
		public string GetStringValue(string section, string key, string defaultValue) {
			return data.Sections[section]?[key] ?? defaultValue;
		}

		/// <summary>
		/// The key's value read as true or false, or the default where the file lacks it or
		/// holds anything else.
		/// </summary>
		public bool GetBoolValue(string section, string key, bool defaultValue) {
			return bool.TryParse(GetStringValue(section, key, ""), out bool value) ? value : defaultValue;
		}
	}
}
