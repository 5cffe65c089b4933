namespace Shared {
	/// <summary>
	/// State shared by the client script: the agencies it knows and the settings that
	/// Client.Main reads from config/config.ini when the resource starts.
	/// </summary>
	public static class Main {
		/// <summary>
		/// The member names are the internal agency codes, because Client.Main looks them up by
		/// ToString().
		/// </summary>
		public enum agencyToggled {
			NONE,
			LSPD,
			BCSO,
			SAHP,
			ALL
		}

		// Chat colour codes.
		public static string ResourceLableColor;
		public static string SuccessfulToggleColor;
		public static string ErrorColor;

		// HUD colours.
		public static string OndutyTitleBGColor;
		public static string OndutyTitleColor;
		public static string cityPoliceTextColor;
		public static string countyPoliceTextColor;
		public static string statePoliceTextColor;

		// Display names of the agencies.
		public static string cityPoliceName;
		public static string countyPoliceName;
		public static string statePoliceName;

		// Options.
		public static bool showBadges;
		public static bool discordPermissions;
		public static bool tableBorderAlwaysWhite;
	}
}
