/*
 * Runs the client side of an on-duty tracker: on start it reads an INI config, asks the server for
 * current counts, and registers the /online and /onduty chat commands. /online opens or closes one
 * agency's count panel in the NUI page, and /onduty sends a registerOnDuty event to the server for
 * one agency. Server events come back through the three handlers wired in the constructor, which
 * push JSON messages to the NUI page or print chat lines. The two agency fields are the only
 * per-player state, and each allows at most one agency at a time for its command; the name
 * dictionaries are filled at start and translate between the configured names and the fixed codes
 * LSPD, BCSO, SAHP and ALL.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using CitizenFX.Core;
using static CitizenFX.Core.Native.API;
using static Shared.Main;
using Config.Reader;

using Newtonsoft.Json;

namespace Client {
	public class Main : BaseScript {
		/// <summary>
		/// Agency whose panel /online has opened; NONE means no panel is open, and any other value
		/// blocks opening a second agency until this one is closed.
		/// </summary>
		agencyToggled selectedAgency = agencyToggled.NONE;
		/// <summary>
		/// Agency this player asked to be on duty with; /onduty sets it before the server answers,
		/// and NotifyAgencyStatus puts it back to NONE when the reported status is not "employed".
		/// </summary>
		agencyToggled onDutyAgency = agencyToggled.NONE;

		/// <summary>
		/// Maps the color names accepted in the ChatColors config section to chat color codes; a
		/// configured name that is not a key here makes the lookup in OnClientResourceStart throw
		/// KeyNotFoundException.
		/// </summary>
		Dictionary<string, string> ColorDict = new Dictionary<string, string> {
			{ "LightRed", "^1" },
			{ "LightGreen", "^2" },
			{ "LightYellow", "^3" },
			{ "DarkBlue", "^4" },
			{ "LightBlue", "^5" },
			{ "Violet", "^6" },
			{ "White", "^7" },
			{ "DarkRed", "^8" },
			{ "Pink", "^9" }
		};

		/// <summary>
		/// Maps a configured department name, upper-cased, to its fixed code, e.g. "METRO" to
		/// "LSPD"; command arguments are validated against its keys.
		/// </summary>
		Dictionary<string, string> userDepartmentNames = new Dictionary<string, string> { };
		/// <summary>
		/// Reverse of userDepartmentNames, from fixed code to configured name, indexed with an
		/// agency enum's ToString() to name the agency in error messages.
		/// </summary>
		Dictionary<string, string> agencyToUserAgencyName = new Dictionary<string, string> { };

		/// <summary>
		/// Each delegate's parameter types and order decide how the event's arguments are bound, so
		/// updateOnlineCount is read as (count, department) and notifyStatus as (status,
		/// department).
		/// </summary>
		public Main() {
			EventHandlers["onClientResourceStart"] += new Action<string>(OnClientResourceStart);
			EventHandlers["nui:updateOnlineCount"] += new Action<int, string>(UpdateOndutyCount);
			EventHandlers["nui:notifyStatus"] += new Action<string, string>(NotifyAgencyStatus);
			EventHandlers["nui:fillOnlineData"] += new Action<ExpandoObject>(FillOnlineData);
		}

		/// <summary>
		/// Sends the styling and department names taken from the config to the NUI page as a
		/// "setup" message; it reads those fields at send time, so it reflects whatever
		/// OnClientResourceStart has set by then.
		/// </summary>
		void SetupNUI() {
			// Focus off for both keyboard and mouse keeps input with the game while the panel is
			// only displayed.
			SetNuiFocus(keyboard: false, mouse: false);
			SendNuiMessage(JsonConvert.SerializeObject(new {
				type = "setup",
				ondutyTitleBGColor = OndutyTitleBGColor,
				ondutyTitleColor = OndutyTitleColor,
				borderInsideStyle = tableBorderAlwaysWhite,
				cityPoliceHudTextColor = cityPoliceTextColor,
				cityPoliceName = cityPoliceName,
				countyPoliceHudTextColor = countyPoliceTextColor,
				countyPoliceName = countyPoliceName,
				statePoliceHudTextColor = statePoliceTextColor,
				statePoliceName = statePoliceName,
				showBadges = showBadges
			}));
		}

		/// <summary>
		/// Handles a full count snapshot: each entry of agencyCounts must carry a count member, and
		/// the keys LSPD, BCSO, SAHP and ALL must all be present or the indexing below throws
		/// KeyNotFoundException.
		/// </summary>
		void FillOnlineData(ExpandoObject agencyCounts) {
			// The setup message goes out first so the page has its styling and names before the
			// counts arrive.
			SetupNUI();
			Dictionary<string, dynamic> data = new Dictionary<string, dynamic>();

			// Keeps only the count member of each department object, so an entry LSPD with count 3
			// becomes data["LSPD"] = 3.
			foreach (KeyValuePair<string, dynamic> department in agencyCounts) {
				data.Add(department.Key, department.Value.count);
			}

			// The dynamic values are converted to int here, so a count that is not numeric fails
			// at run time rather than at compile time.
			int lspdCount = data["LSPD"];
			int bcsoCount = data["BCSO"];
			int sahpCount = data["SAHP"];
			int allCount = data["ALL"];

			SetNuiFocus(keyboard: false, mouse: false);
			SendNuiMessage(JsonConvert.SerializeObject(new {
				type = "StartupFillData",
				LSPD = lspdCount,
				BCSO = bcsoCount,
				SAHP = sahpCount,
				ALL = allCount
			}));
		}

		/// <summary>
		/// Reacts to the server's duty status: "employed" prints a success line naming the
		/// configured agency, and any other status resets onDutyAgency and prints an error. A
		/// department outside the three codes matches no case and is ignored, and the department is
		/// not compared with the agency stored in onDutyAgency.
		/// </summary>
		void NotifyAgencyStatus(string status, string department) {
			switch (department) {
				case "LSPD":
					// In the employed branch onDutyAgency is left as /onduty set it.
					if (status == "employed") {
						TriggerEvent("chat:addMessage", new {
							color = new[] { 255, 0, 0 },
							multiline = false,
							args = new[] {
								ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "You are now in service with the ^*" + cityPoliceName + "^r" + SuccessfulToggleColor + "!"
							}
						});
					}
					else {
						// Clearing the state lets the player run /onduty again with another
						// agency, since that command refuses a new agency while this field is not
						// NONE.
						onDutyAgency = agencyToggled.NONE;
						TriggerEvent("chat:addMessage", new {
							color = new[] { 255, 0, 0 },
							multiline = false,
							args = new[] {
								ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "You are not employed by the ^*" + cityPoliceName + "^r" + ErrorColor + "!"
							}
						});
					}
					break;
				case "BCSO":
					if (status == "employed") {
						TriggerEvent("chat:addMessage", new {
							color = new[] { 255, 0, 0 },
							multiline = false,
							args = new[] {
								ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "You are now in service with the ^*" + countyPoliceName + "^r" + SuccessfulToggleColor + "!"
							}
						});
					}
					else {
						onDutyAgency = agencyToggled.NONE;
						TriggerEvent("chat:addMessage", new {
							color = new[] { 255, 0, 0 },
							multiline = false,
							args = new[] {
								ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "You are not employed by the ^*" + countyPoliceName + "^r" + ErrorColor + "!"
							}
						});
					}
					break;
				case "SAHP":
					if (status == "employed") {
						TriggerEvent("chat:addMessage", new {
							color = new[] { 255, 0, 0 },
							multiline = false,
							args = new[] {
								ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "You are now in service with the ^*" + statePoliceName + "^r" + SuccessfulToggleColor + "!"
							}
						});
					}
					else {
						onDutyAgency = agencyToggled.NONE;
						TriggerEvent("chat:addMessage", new {
							color = new[] { 255, 0, 0 },
							multiline = false,
							args = new[] {
								ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "You are not employed by the ^*" + statePoliceName + "^r" + ErrorColor + "!"
							}
						});
					}
					break;
			}
		}

		/// <summary>
		/// Forwards one department's new count to the NUI page as an "update" message; unlike
		/// FillOnlineData it sends no setup message first and does not check the department.
		/// </summary>
		void UpdateOndutyCount(int count, string department) {
			SendNuiMessage(JsonConvert.SerializeObject(new {
				type = "update",
				department = department,
				count = count
			}));
		}

		void OnClientResourceStart(string resourceName) {
			// Other resources starting also raise this event, so their names are filtered out and
			// the setup below runs only for this resource.
			if (GetCurrentResourceName() != resourceName)
				return;
			TriggerServerEvent("nui:getCurrentOnline");

			// Config
			iniconfig config = new iniconfig(resourceName, "config/config.ini");

			// Each color name is looked up in ColorDict after surrounding double quotes are
			// stripped, so "LightRed" in quotes and LightRed both give ^1; ResourceLableColor is
			// appended to with += while the other two are replaced.
			ResourceLableColor += ColorDict[config.GetStringValue("ChatColors", "ResourceLableColor", "LightRed").Trim('"')];
			SuccessfulToggleColor = ColorDict[config.GetStringValue("ChatColors", "SuccessfulToggleColor", "LightGreen").Trim('"')];
			ErrorColor = ColorDict[config.GetStringValue("ChatColors", "ErrorColor", "DarkRed").Trim('"')];

			// These HUD values go to the NUI page unchanged apart from quote stripping; nothing
			// here checks that they are valid colors.
			OndutyTitleBGColor = config.GetStringValue("HUD", "HudBackgroundColor", "rgb(255, 255, 255, 0.2)").Trim('"');
			OndutyTitleColor = config.GetStringValue("HudTextColors", "OndutyTextColor", "white").Trim('"');
			cityPoliceTextColor = config.GetStringValue("HudTextColors", "CityPolice_HudTextColor", "white").Trim('"');
			countyPoliceTextColor = config.GetStringValue("HudTextColors", "CountySheriff_HudTextColor", "white").Trim('"');
			statePoliceTextColor = config.GetStringValue("HudTextColors", "StatePolice_HudTextColor", "white").Trim('"');

			showBadges = config.GetBoolValue("Options", "ShowBadges", false);
			discordPermissions = config.GetBoolValue("Options", "EnableDiscordPermissions", false);
			tableBorderAlwaysWhite = config.GetBoolValue("Options", "HudBorderAlwaysWhite", true);

			// Names are upper-cased here and command arguments are upper-cased too, so matching
			// ignores case: CityPoliceName = Metro lets "/online metro" select LSPD.
			cityPoliceName = config.GetStringValue("Department", "CityPoliceName", "LSPD").ToUpper().Trim('"');
			countyPoliceName = config.GetStringValue("Department", "CountySheriffName", "BCSO").ToUpper().Trim('"');
			statePoliceName = config.GetStringValue("Department", "StatePoliceName", "SAHP").ToUpper().Trim('"');

			// Dictionary.Add throws ArgumentException on a repeated key, so two departments
			// configured with the same name, or one named ALL, stop the rest of this method,
			// including command registration.
			userDepartmentNames.Add(cityPoliceName, "LSPD");
			userDepartmentNames.Add(countyPoliceName, "BCSO");
			userDepartmentNames.Add(statePoliceName, "SAHP");
			userDepartmentNames.Add("ALL", "ALL");

			// Keyed by the enum names as strings, which is what lets
			// agencyToUserAgencyName[selectedAgency.ToString()] resolve for LSPD, BCSO, SAHP and
			// ALL.
			agencyToUserAgencyName.Add("LSPD", cityPoliceName);
			agencyToUserAgencyName.Add("BCSO", countyPoliceName);
			agencyToUserAgencyName.Add("SAHP", statePoliceName);
			agencyToUserAgencyName.Add("ALL", "ALL");

			// /online toggles the NUI panel for one agency; the final false registers the command
			// without restricting who may use it.
			RegisterCommand("online", new Action<int, List<object>, string>((source, args, raw) => {
				// The first word after the command name lands at index 1; a double space puts an
				// empty string there, which the check below rejects.
				string[] argsArray = raw.Split(' ');

				if (argsArray.Length < 2 || argsArray[1] == null || argsArray[1] == "") {
					TriggerEvent("chat:addMessage", new {
						color = new[] { 255, 0, 0 },
						multiline = false,
						args = new[] {
							ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "No department given, try something like ^*/online " + cityPoliceName + "^r"
						}
					});
					return;
				}

				string department = argsArray[1].ToUpper();

				// The upper-cased argument must be a configured name or ALL; an unknown name only
				// gets an error message and changes no state.
				if (!userDepartmentNames.ContainsKey(department)) {
					TriggerEvent("chat:addMessage", new {
						color = new[] { 255, 0, 0 },
						multiline = false,
						args = new[] {
							ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "The department ^*" + department + " ^r" + ErrorColor + "is not a valid agency!^r"
						}
					});
				}
				else {
					// Translates the configured name to its fixed code, e.g. "METRO" to "LSPD", so
					// the switch only handles the four codes.
					department = userDepartmentNames[argsArray[1].ToUpper()].Trim('"');

					switch (department) {
						case "SAHP":
							// Per agency: from NONE it opens this agency's panel, when this agency
							// is open it closes it, and when another is open it refuses and names
							// the open one; the other three cases repeat this for their own code.
							if (selectedAgency == agencyToggled.NONE) {
								selectedAgency = agencyToggled.SAHP;
								SendNuiMessage(JsonConvert.SerializeObject(new { type = "open", name = "SAHP" }));
								TriggerEvent("chat:addMessage", new {
									color = new[] { 255, 0, 0 },
									multiline = false,
									args = new[] {
										ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "Toggled " + statePoliceName + " officers on sucessfully!"
									}
								});
							}
							else {
								if (selectedAgency == agencyToggled.SAHP) {
									selectedAgency = agencyToggled.NONE;
									SendNuiMessage(JsonConvert.SerializeObject(new { type = "close", name = "SAHP" }));
									TriggerEvent("chat:addMessage", new {
										color = new[] { 255, 0, 0 },
										multiline = false,
										args = new[] {
											ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "Toggled " + statePoliceName + " officers off sucessfully!"
										}
									});
								}
								else {
									// selectedAgency is not NONE in this branch, so its name is
									// one of the keys of agencyToUserAgencyName.
									TriggerEvent("chat:addMessage", new {
										color = new[] { 255, 0, 0 },
										multiline = false,
										args = new[] {
											ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "^*Must untoggle " + agencyToUserAgencyName[selectedAgency.ToString()].Trim('"') + " before toggling another agency!"
										}
									});
								}
							}
							break;
						case "LSPD":
							if (selectedAgency == agencyToggled.NONE) {
								selectedAgency = agencyToggled.LSPD;
								SendNuiMessage(JsonConvert.SerializeObject(new { type = "open", name = "LSPD" }));
								TriggerEvent("chat:addMessage", new {
									color = new[] { 255, 0, 0 },
									multiline = false,
									args = new[] {
										ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "Toggled " + cityPoliceName + " officers on sucessfully!"
									}
								});
							}
							else {
								if (selectedAgency == agencyToggled.LSPD) {
									selectedAgency = agencyToggled.NONE;
									SendNuiMessage(JsonConvert.SerializeObject(new { type = "close", name = "LSPD" }));
									TriggerEvent("chat:addMessage", new {
										color = new[] { 255, 0, 0 },
										multiline = false,
										args = new[] {
											ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "Toggled " + cityPoliceName + " officers off sucessfully!"
										}
									});
								}
								else {
									TriggerEvent("chat:addMessage", new {
										color = new[] { 255, 0, 0 },
										multiline = false,
										args = new[] {
											ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "^*Must untoggle " + agencyToUserAgencyName[selectedAgency.ToString()].Trim('"') + " before toggling another agency!"
										}
									});
								}
							}
							break;
						case "BCSO":
							if (selectedAgency == agencyToggled.NONE) {
								selectedAgency = agencyToggled.BCSO;
								SendNuiMessage(JsonConvert.SerializeObject(new { type = "open", name = "BCSO" }));
								TriggerEvent("chat:addMessage", new {
									color = new[] { 255, 0, 0 },
									multiline = false,
									args = new[] {
										ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "Toggled " + countyPoliceName + " officers on sucessfully!"
									}
								});
							}
							else {
								if (selectedAgency == agencyToggled.BCSO) {
									selectedAgency = agencyToggled.NONE;
									SendNuiMessage(JsonConvert.SerializeObject(new { type = "close", name = "BCSO" }));
									TriggerEvent("chat:addMessage", new {
										color = new[] { 255, 0, 0 },
										multiline = false,
										args = new[] {
											ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "Toggled " + countyPoliceName + " officers off sucessfully!"
										}
									});
								}
								else {
									TriggerEvent("chat:addMessage", new {
										color = new[] { 255, 0, 0 },
										multiline = false,
										args = new[] {
											ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "^*Must untoggle " + agencyToUserAgencyName[selectedAgency.ToString()].Trim('"') + " before toggling another agency!"
										}
									});
								}
							}
							break;
						// ALL is handled like a single agency, so while open it also excludes the
						// other three.
						case "ALL":
							if (selectedAgency == agencyToggled.NONE) {
								selectedAgency = agencyToggled.ALL;
								SendNuiMessage(JsonConvert.SerializeObject(new { type = "open", name = "ALL" }));
								TriggerEvent("chat:addMessage", new {
									color = new[] { 255, 0, 0 },
									multiline = false,
									args = new[] {
										ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "Toggled ALL agencies on sucessfully!"
									}
								});
							}
							else {
								if (selectedAgency == agencyToggled.ALL) {
									selectedAgency = agencyToggled.NONE;
									SendNuiMessage(JsonConvert.SerializeObject(new { type = "close", name = "ALL" }));
									TriggerEvent("chat:addMessage", new {
										color = new[] { 255, 0, 0 },
										multiline = false,
										args = new[] {
											ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "Toggled ALL agencies off sucessfully!"
										}
									});
								}
								else {
									TriggerEvent("chat:addMessage", new {
										color = new[] { 255, 0, 0 },
										multiline = false,
										args = new[] {
											ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "^*Must untoggle " + agencyToUserAgencyName[selectedAgency.ToString()].Trim('"') + " before toggling another agency!"
										}
									});
								}
							}
							break;
					}
				}
			}), false);

			// The help text lists the configured names, so it has to be sent after they are read
			// from the config.
			TriggerEvent("chat:addSuggestion", "/online", "Remember to toggle departments off before selecting another!", new[] {
				new { name = "department", help = $"[{cityPoliceName}] [{countyPoliceName}] [{statePoliceName}] [ALL]" }
			});

			// /onduty asks the server to put this player on or off duty for one agency, with the
			// same argument parsing and validation as /online.
			RegisterCommand("onduty", new Action<int, List<object>, string>((source, args, raw) => {
				string[] argsArray = raw.Split(' ');

				if (argsArray.Length < 2 || argsArray[1] == null || argsArray[1] == "") {
					TriggerEvent("chat:addMessage", new {
						color = new[] { 255, 0, 0 },
						multiline = false,
						args = new[] {
							ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "No department given, try something like ^*/onduty " + cityPoliceName + "^r"
						}
					});
					return;
				}

				string department = argsArray[1].ToUpper();

				if (!userDepartmentNames.ContainsKey(department)) {
					TriggerEvent("chat:addMessage", new {
						color = new[] { 255, 0, 0 },
						multiline = false,
						args = new[] {
							ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "The department ^*" + department + "^r " + ErrorColor + "is not a valid agency!^r"
						}
					});
					return;
				}

				// ALL passes this lookup but has no case in the switch below, so "/onduty all"
				// sends nothing and changes no state.
				department = userDepartmentNames[argsArray[1].ToUpper()].Trim('"');

				switch (department) {
					case "LSPD":
						// onDutyAgency is set as soon as the request is sent, without waiting for
						// the server; if the server later reports a status other than "employed",
						// NotifyAgencyStatus resets it to NONE.
						if (onDutyAgency == agencyToggled.NONE) {
							TriggerServerEvent("registerOnDuty", true, department);
							onDutyAgency = agencyToggled.LSPD;
						}
						else {
							// Going off duty sends false with the same code and prints the
							// off-duty line locally without waiting for a reply.
							if (onDutyAgency == agencyToggled.LSPD) {
								TriggerServerEvent("registerOnDuty", false, department);
								onDutyAgency = agencyToggled.NONE;
								TriggerEvent("chat:addMessage", new {
									color = new[] { 255, 0, 0 },
									multiline = false,
									args = new[] {
										ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "You are now off duty"
									}
								});
							}
							else {
								// Another agency being on duty blocks the switch; onDutyAgency is
								// not NONE here, so the reverse lookup finds its configured name.
								TriggerEvent("chat:addMessage", new {
									color = new[] { 255, 0, 0 },
									multiline = false,
									args = new[] {
										ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "^*Must go off duty from " + agencyToUserAgencyName[onDutyAgency.ToString()].Trim('"') + " to switch agency!"
									}
								});
							}
						}
						break;
					case "BCSO":
						if (onDutyAgency == agencyToggled.NONE) {
							TriggerServerEvent("registerOnDuty", true, department);
							onDutyAgency = agencyToggled.BCSO;
						}
						else {
							if (onDutyAgency == agencyToggled.BCSO) {
								TriggerServerEvent("registerOnDuty", false, department);
								onDutyAgency = agencyToggled.NONE;
								TriggerEvent("chat:addMessage", new {
									color = new[] { 255, 0, 0 },
									multiline = false,
									args = new[] {
										ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "You are now off duty"
									}
								});
							}
							else {
								TriggerEvent("chat:addMessage", new {
									color = new[] { 255, 0, 0 },
									multiline = false,
									args = new[] {
										ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "^*Must go off duty from " + agencyToUserAgencyName[onDutyAgency.ToString()].Trim('"') + " to switch agency!"
									}
								});
							}
						}
						break;
					case "SAHP":
						if (onDutyAgency == agencyToggled.NONE) {
							TriggerServerEvent("registerOnDuty", true, department);
							onDutyAgency = agencyToggled.SAHP;
						}
						else {
							if (onDutyAgency == agencyToggled.SAHP) {
								TriggerServerEvent("registerOnDuty", false, department);
								onDutyAgency = agencyToggled.NONE;
								TriggerEvent("chat:addMessage", new {
									color = new[] { 255, 0, 0 },
									multiline = false,
									args = new[] {
										ResourceLableColor + "[ActiveOnduty]^r^7: " + SuccessfulToggleColor + "You are now off duty"
									}
								});
							}
							else {
								TriggerEvent("chat:addMessage", new {
									color = new[] { 255, 0, 0 },
									multiline = false,
									args = new[] {
										ResourceLableColor + "[ActiveOnduty]^r^7: " + ErrorColor + "^*Must go off duty from " + agencyToUserAgencyName[onDutyAgency.ToString()].Trim('"') + " to switch agency!"
									}
								});
							}
						}
						break;
				}
			}), false);

			// ALL is left out of this hint because /onduty has no case for it.
			TriggerEvent("chat:addSuggestion", "/onduty", "TIP: Go off duty before selecting another department!", new[] {
				new { name = "department", help = $"[{cityPoliceName}] [{countyPoliceName}] [{statePoliceName}]" }
			});
		}
	}
}
