using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The API stand-in and Shared.Main are static: one client a process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
	public class ResourceTests {
		/// <summary>
		/// Starts the resource in the folder as the console host does, types the lines and
		/// returns what the host printed after the start, each chat line without its label. The
		/// label's colour is appended to at each start, so it grows within one test process.
		/// </summary>
		static string[] RunIn(string folder, string employedBy, params string[] typed) {
			StringWriter output = new StringWriter();
			Host.Program host = new Host.Program(folder, employedBy.Split(','), output);
			// Clearing after construction drops the start-up lines (the suggestion, setup and fill
			// messages), so only the typed commands' output is returned.
			output.GetStringBuilder().Clear();
			foreach (string line in typed)
				host.Type(line);
			// The pattern takes one or more "^1" before the label, so it still matches once
			// repeated starts have lengthened the label's colour.
			return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries)
				.Select(line => Regex.Replace(line, @"^chat: (\^1)+\[ActiveOnduty\]\^r\^7: ", "chat: ")).ToArray();
		}

		static string[] Run(params string[] typed) {
			// Uses whatever config sits in the test output folder, with the player employed by all
			// three agencies.
			return RunIn(AppContext.BaseDirectory, "LSPD,BCSO,SAHP", typed);
		}

		[Fact]
		public void StartReadsTheConfigAndFillsTheHud() {
			string folder = Directory.CreateTempSubdirectory().FullName;
			Directory.CreateDirectory(Path.Combine(folder, "config"));
			// Only three keys are set, so every other setting falls back to its default; "Metro"
			// shows up uppercased as METRO below.
			File.WriteAllText(Path.Combine(folder, "config", "config.ini"),
				"[ChatColors]\nSuccessfulToggleColor = \"LightBlue\"\n[HudTextColors]\nCityPolice_HudTextColor = \"blue\"\n[Department]\nCityPoliceName = \"Metro\"\n");
			StringWriter output = new StringWriter();
			Host.Program host = new Host.Program(folder, new[] { "LSPD" }, output);
			string[] lines = output.ToString().Split(Environment.NewLine);
			Assert.Contains("suggestion: /online - Remember to toggle departments off before selecting another! [{\"name\":\"department\",\"help\":\"[METRO] [BCSO] [SAHP] [ALL]\"}]", lines);
			int setup = Array.FindIndex(lines, line => line.StartsWith("nui: {\"type\":\"setup\""));
			Assert.Contains("\"cityPoliceHudTextColor\":\"blue\",\"cityPoliceName\":\"METRO\"", lines[setup]);
			// The fill message comes straight after setup, and every count is 0 because no one is
			// on duty yet.
			Assert.Equal("nui: {\"type\":\"StartupFillData\",\"LSPD\":0,\"BCSO\":0,\"SAHP\":0,\"ALL\":0}", lines[setup + 1]);

			// Typing the display name opens the NUI under the internal code LSPD, while the old
			// code is then rejected.
			Assert.Equal(new[] { "nui: {\"type\":\"open\",\"name\":\"LSPD\"}", "chat: ^5Toggled METRO officers on sucessfully!" }, RunIn(folder, "LSPD", "/online metro"));
			Assert.Equal(new[] { "chat: ^8The department ^*LSPD ^r^8is not a valid agency!^r" }, RunIn(folder, "LSPD", "/online lspd"));
		}

		[Fact]
		public void OnlineShowsOneAgencyAtATime() {
			// A second agency is refused while BCSO is open, and the mixed-case "Bcso" still
			// closes it.
			Assert.Equal(new[] {
				"nui: {\"type\":\"open\",\"name\":\"BCSO\"}",
				"chat: ^2Toggled BCSO officers on sucessfully!",
				"chat: ^8^*Must untoggle BCSO before toggling another agency!",
				"nui: {\"type\":\"close\",\"name\":\"BCSO\"}",
				"chat: ^2Toggled BCSO officers off sucessfully!",
				"nui: {\"type\":\"open\",\"name\":\"ALL\"}",
				"chat: ^2Toggled ALL agencies on sucessfully!",
				"chat: ^8No department given, try something like ^*/online LSPD^r",
				"chat: ^8The department ^*FBI ^r^8is not a valid agency!^r"
			}, Run("/online bcso", "/online all", "/online Bcso", "/online all", "/online", "/online fbi"));
		}

		[Fact]
		public void OndutyRegistersWithTheServer() {
			// Each accepted toggle prints the chat line first, then the server's two update
			// messages: 1 for SAHP and ALL going on, 0 going off.
			Assert.Equal(new[] {
				"chat: ^2You are now in service with the ^*SAHP^r^2!",
				"nui: {\"type\":\"update\",\"department\":\"SAHP\",\"count\":1}",
				"nui: {\"type\":\"update\",\"department\":\"ALL\",\"count\":1}",
				"chat: ^8^*Must go off duty from SAHP to switch agency!",
				"chat: ^2You are now off duty",
				"nui: {\"type\":\"update\",\"department\":\"SAHP\",\"count\":0}",
				"nui: {\"type\":\"update\",\"department\":\"ALL\",\"count\":0}",
				"chat: ^8The department ^*FBI^r ^8is not a valid agency!^r",
				"chat: ^8No department given, try something like ^*/onduty LSPD^r"
			}, Run("/onduty sahp", "/onduty lspd", "/onduty sahp", "/onduty fbi", "/onduty"));
		}

		[Fact]
		public void OndutyRefusedWhenNotEmployedLeavesThePlayerFree() {
			// The refusal prints no update lines and leaves the player off duty, so the BCSO
			// request that follows is accepted.
			Assert.Equal(new[] {
				"chat: ^8You are not employed by the ^*LSPD^r^8!",
				"chat: ^2You are now in service with the ^*BCSO^r^2!",
				"nui: {\"type\":\"update\",\"department\":\"BCSO\",\"count\":1}",
				"nui: {\"type\":\"update\",\"department\":\"ALL\",\"count\":1}"
			}, RunIn(AppContext.BaseDirectory, "BCSO", "/onduty lspd", "/onduty bcso"));
		}
	}
}
