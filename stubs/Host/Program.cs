// Stand-in for the game client, which can't run here: it loads the resource in a folder as the
// game does, runs typed chat commands, prints the chat and NUI messages, and delivers the
// answers of the server's stand-in.
using System;
using System.IO;
using System.Linq;
using CitizenFX.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static CitizenFX.Core.Native.API;

namespace Host {
	public class Program : BaseScript {
		readonly TextWriter output;
		readonly Server server;

		/// <summary>
		/// Loads the resource in the folder: creates each BaseScript of its client assembly, then
		/// raises onClientResourceStart with the resource's name.
		/// </summary>
		public Program(string folder, string[] employedBy, TextWriter output) {
			this.output = output;
			Runtime.Load(folder);
			server = new Server(employedBy);
			Runtime.NuiMessage = json => output.WriteLine("nui: " + json);
			EventHandlers["chat:addMessage"] += new Action<object>(message => output.WriteLine("chat: " + JObject.FromObject(message)["args"][0]));
			EventHandlers["chat:addSuggestion"] += new Action<string, string, object>((command, help, parameters) =>
				output.WriteLine("suggestion: " + command + " - " + help + " " + JsonConvert.SerializeObject(parameters)));
			foreach (Type script in typeof(Client.Main).Assembly.GetTypes().Where(type => type.IsSubclassOf(typeof(BaseScript))))
				Activator.CreateInstance(script);
			Run(() => TriggerEvent("onClientResourceStart", GetCurrentResourceName()));
		}

		/// <summary>
		/// Runs a typed chat line such as "/online lspd".
		/// </summary>
		public void Type(string line) {
			Run(() => ExecuteCommand(line));
		}

		/// <summary>
		/// Reports what throws and goes on, as the game client does, then delivers the server's
		/// answers.
		/// </summary>
		void Run(Action action) {
			try {
				action();
			}
			catch (Exception e) {
				output.WriteLine("error: " + e.Message);
			}
			if (server.Answers.Count > 0)
				Run(server.Answers.Dequeue());
		}

		/// <summary>
		/// Starts the resource in the current folder and reads chat lines until the input ends.
		/// The option --employed LSPD,SAHP names the agencies that employ the player; all do
		/// without it.
		/// </summary>
		static void Main(string[] args) {
			int option = Array.IndexOf(args, "--employed");
			string[] employedBy = (option >= 0 && option + 1 < args.Length ? args[option + 1] : "LSPD,BCSO,SAHP").ToUpper().Split(',');
			Program host = new Program(Directory.GetCurrentDirectory(), employedBy, Console.Out);
			string line;
			while ((line = Console.ReadLine()) != null)
				if (line.Trim() != "")
					host.Type(line);
		}
	}
}
