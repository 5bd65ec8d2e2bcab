// Stands in for the About/update library (About.dll) the program calls: the about window, the
// update window and the check for a newer version. The update server is named by the setting
// UpdateServer in the library's settings file (About\<program>.settings in the user's application
// data); it points at this machine (http://127.0.0.1:8719/) and is asked for
// <server>version/<program>, which answers with the newest version number as plain text. When
// nothing answers there, no newer version is known. No installer is ever started.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace About
{
    public static class About
    {
        /// <summary>The programs the library serves.</summary>
        public enum Programs
        {
            EvvoZa
        }

        private const string DefaultServer = "http://127.0.0.1:8719/";

        private static string SettingsFile(Programs program)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "About");
            return Path.Combine(folder, program + ".settings");
        }

        private static Dictionary<string, string> ReadSettings(Programs program)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            string file = SettingsFile(program);
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                    {
                        settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    }
                }
            }
            return settings;
        }

        private static void WriteSettings(Programs program, Dictionary<string, string> settings)
        {
            string file = SettingsFile(program);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> item in settings)
            {
                lines.Add(item.Key + "=" + item.Value);
            }
            File.WriteAllLines(file, lines);
        }

        private static string Server(Programs program)
        {
            string server;
            return ReadSettings(program).TryGetValue("UpdateServer", out server) && server.Length > 0 ? server : DefaultServer;
        }

        /// <summary>
        /// The newest version the update server knows, or null when it does not answer.
        /// </summary>
        private static Version AskServer(Programs program)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Server(program)), "version/" + program));
                request.Timeout = 3000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    Version version;
                    return Version.TryParse(reader.ReadToEnd().Trim(), out version) ? version : null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static bool IsNewer(Version newest, string version)
        {
            Version current;
            return newest != null && Version.TryParse(version, out current) && newest > current;
        }

        /// <summary>
        /// When the information about updates is enabled, asks the update server in the background
        /// and, when it knows a newer version, calls newVersion on the caller's thread.
        /// </summary>
        public static void CheckExistsNewWersion(Programs program, string version, string lang, Action newVersion)
        {
            bool status;
            bool inUse;
            ShowInfoIsEnable(program, out status, out inUse);
            if (!status)
            {
                return;
            }
            SynchronizationContext context = SynchronizationContext.Current;
            Task.Run(() =>
            {
                if (IsNewer(AskServer(program), version) && newVersion != null)
                {
                    if (context != null)
                    {
                        context.Post(_ => newVersion(), null);
                    }
                    else
                    {
                        newVersion();
                    }
                }
            });
        }

        /// <summary>
        /// The update window: tells whether a newer version is known. Returns true only when an
        /// update was started and the program must close; this stand-in starts none.
        /// </summary>
        public static bool RunFrmUpdate(string lang, Programs program, string version)
        {
            Version newest = AskServer(program);
            string text = IsNewer(newest, version)
                ? string.Format("{0} {1} -> {2}", program, version, newest)
                : string.Format("{0} {1}", program, version);
            MessageBox.Show(text, program.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>The about window: the program, its version and the registration text.</summary>
        public static void RunFrmAbout(string lang, Programs program, string version, string info)
        {
            MessageBox.Show(string.Format("{0} {1}\n\n{2}", program, version, info), program.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Whether the program informs about updates (status), and whether that choice is fixed
        /// for this machine (inUse: the setting ShowInfoLocked), so the user may not change it.
        /// </summary>
        public static void ShowInfoIsEnable(Programs program, out bool status, out bool inUse)
        {
            Dictionary<string, string> settings = ReadSettings(program);
            string value;
            status = !settings.TryGetValue("ShowInfo", out value) || !string.Equals(value, bool.FalseString, StringComparison.OrdinalIgnoreCase);
            inUse = settings.TryGetValue("ShowInfoLocked", out value) && string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        public static void SetEnableShowInfo(Programs program, bool enable)
        {
            Dictionary<string, string> settings = ReadSettings(program);
            settings["ShowInfo"] = enable.ToString();
            if (!settings.ContainsKey("UpdateServer"))
            {
                settings["UpdateServer"] = DefaultServer;
            }
            WriteSettings(program, settings);
        }
    }
}
