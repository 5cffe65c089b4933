// Stand-in for the server's side of the resource, whose scripts are not here. It answers the
// server events of one player from what it was told, and holds each answer until the host
// delivers it, as a network would.
using System;
using System.Collections.Generic;
using System.Dynamic;
using CitizenFX.Core;

namespace Host {
	public class Server {
		readonly ICollection<string> employedBy;
		/// <summary>
		/// Agency the player is on duty for, or null.
		/// </summary>
		string onDutyAgency;
		public readonly Queue<Action> Answers = new Queue<Action>();

		public Server(ICollection<string> employedBy) {
			this.employedBy = employedBy;
			Runtime.ServerEvent = (eventName, args) => Answers.Enqueue(() => Answer(eventName, args));
		}

		int Count(string agency) {
			return onDutyAgency != null && (agency == "ALL" || agency == onDutyAgency) ? 1 : 0;
		}

		void Answer(string eventName, object[] args) {
			switch (eventName) {
				case "nui:getCurrentOnline":
					IDictionary<string, object> counts = new ExpandoObject();
					foreach (string agency in new[] { "LSPD", "BCSO", "SAHP", "ALL" }) {
						IDictionary<string, object> entry = new ExpandoObject();
						entry["count"] = Count(agency);
						counts[agency] = entry;
					}
					BaseScript.TriggerEvent("nui:fillOnlineData", counts);
					break;
				case "registerOnDuty":
					string department = (string)args[1];
					if ((bool)args[0]) {
						if (!employedBy.Contains(department)) {
							BaseScript.TriggerEvent("nui:notifyStatus", "not employed", department);
							return;
						}
						onDutyAgency = department;
						BaseScript.TriggerEvent("nui:notifyStatus", "employed", department);
					}
					else
						onDutyAgency = null;
					BaseScript.TriggerEvent("nui:updateOnlineCount", Count(department), department);
					BaseScript.TriggerEvent("nui:updateOnlineCount", Count("ALL"), "ALL");
					break;
			}
		}
	}
}
