// Stand-in for the game client's script API (CitizenFX.Core), which no registry serves and whose
// game can't run here. It holds only the members that the resource and the console host call,
// and routes events, commands, NUI messages and resource files for a single loaded resource.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CitizenFX.Core {
	/// <summary>
	/// The handlers registered for one event name; += adds one.
	/// </summary>
	public class EventHandlerEntry {
		internal readonly List<Delegate> Handlers = new List<Delegate>();

		public static EventHandlerEntry operator +(EventHandlerEntry entry, Delegate handler) {
			entry.Handlers.Add(handler);
			return entry;
		}
	}

	public class EventHandlerDictionary {
		public EventHandlerEntry this[string eventName] {
			get {
				if (!Runtime.Events.TryGetValue(eventName, out EventHandlerEntry entry))
					Runtime.Events[eventName] = entry = new EventHandlerEntry();
				return entry;
			}
			set { Runtime.Events[eventName] = value; }
		}
	}

	public abstract class BaseScript {
		protected EventHandlerDictionary EventHandlers { get; } = new EventHandlerDictionary();

		/// <summary>
		/// Raises a client event: every handler registered for it gets the arguments.
		/// </summary>
		public static void TriggerEvent(string eventName, params object[] args) {
			if (Runtime.Events.TryGetValue(eventName, out EventHandlerEntry entry))
				foreach (Delegate handler in entry.Handlers.ToList())
					Runtime.Invoke(handler, args);
		}

		/// <summary>
		/// Hands a server event to whatever the host set as the server.
		/// </summary>
		public static void TriggerServerEvent(string eventName, params object[] args) {
			Runtime.ServerEvent(eventName, args);
		}
	}

	/// <summary>
	/// The host's side of this stand-in, not part of the real API: which resource is loaded and
	/// where its NUI messages and server events go.
	/// </summary>
	public static class Runtime {
		internal static readonly Dictionary<string, EventHandlerEntry> Events = new Dictionary<string, EventHandlerEntry>();
		internal static readonly Dictionary<string, Delegate> Commands = new Dictionary<string, Delegate>();
		internal static string ResourceFolder;
		public static Action<string> NuiMessage = json => { };
		public static Action<string, object[]> ServerEvent = (eventName, args) => { };

		/// <summary>
		/// Forgets the handlers and commands of the resource loaded before, and loads the
		/// resource in the given folder.
		/// </summary>
		public static void Load(string folder) {
			Events.Clear();
			Commands.Clear();
			ResourceFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Calls a handler, throwing what the handler threw.
		/// </summary>
		internal static void Invoke(Delegate handler, params object[] args) {
			try {
				handler.DynamicInvoke(args);
			}
			catch (System.Reflection.TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	namespace Native {
		public static class API {
			/// <summary>
			/// The console host has no NUI window, so there is no focus to move.
			/// </summary>
			public static void SetNuiFocus(bool keyboard, bool mouse) {
			}

			public static void SendNuiMessage(string jsonString) {
				Runtime.NuiMessage(jsonString);
			}

			public static string GetCurrentResourceName() {
				return Path.GetFileName(Runtime.ResourceFolder);
			}

			/// <summary>
			/// Reads a file of the loaded resource, or null where it is missing.
			/// </summary>
			public static string LoadResourceFile(string resourceName, string fileName) {
				string path = Path.Combine(Runtime.ResourceFolder, fileName);
				return resourceName == GetCurrentResourceName() && File.Exists(path) ? File.ReadAllText(path) : null;
			}

			public static void RegisterCommand(string commandName, Delegate handler, bool restricted) {
				Runtime.Commands[commandName] = handler;
			}

			/// <summary>
			/// Runs a typed line such as "/online lspd": the command named by its first word gets
			/// the source 0, the words after it and the whole line as its raw text.
			/// </summary>
			public static void ExecuteCommand(string commandString) {
				string[] words = commandString.Split(' ');
				if (!Runtime.Commands.TryGetValue(words[0].TrimStart('/'), out Delegate handler))
					throw new InvalidOperationException("No such command: " + words[0]);
				Runtime.Invoke(handler, 0, words.Skip(1).Cast<object>().ToList(), commandString);
			}
		}
	}
}
