// Stand-in for the Google Drive v3 and Google Calendar v3 servers. It answers, on 127.0.0.1, the REST
// calls the Google.Apis clients make (Drive: files list/get/create/update/delete, media download,
// resumable upload; Calendar: calendarList and events) and keeps files and events in a folder.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GoogleLocalServer
{
    public class GoogleLocalServer : IDisposable
    {
        private const string FolderMime = "application/vnd.google-apps.folder";
        // My Drive's own id, as Drive has one; "root" is only an alias for it in requests.
        private const string RootId = "0AMyDriveRootFolderUk9PVA";
        private readonly HttpListener listener = new HttpListener();
        private readonly string driveFolder;
        private readonly string calendarFolder;
        private readonly object sync = new object();
        private readonly ConcurrentDictionary<string, Upload> uploads = new ConcurrentDictionary<string, Upload>();
        private Thread thread;

        /// <summary>The address to give the clients as BaseUri, e.g. http://127.0.0.1:8765/</summary>
        public string BaseAddress { get; }
        public string DriveBaseUri => BaseAddress + "drive/v3/";
        public string CalendarBaseUri => BaseAddress + "calendar/v3/";

        private class Upload
        {
            public JObject Metadata;
            public string FileId;
            public MemoryStream Content = new MemoryStream();
        }

        public GoogleLocalServer(int port, string dataFolder)
        {
            BaseAddress = "http://127.0.0.1:" + port + "/";
            driveFolder = Path.Combine(dataFolder, "drive");
            calendarFolder = Path.Combine(dataFolder, "calendar");
            Directory.CreateDirectory(driveFolder);
            Directory.CreateDirectory(calendarFolder);
            listener.Prefixes.Add(BaseAddress);
        }

        public static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "GoogleLocalServer" };
            thread.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            string folder = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "GoogleLocalData");
            using (var server = new GoogleLocalServer(port, folder))
            {
                server.Start();
                Console.WriteLine("Drive:    " + server.DriveBaseUri);
                Console.WriteLine("Calendar: " + server.CalendarBaseUri);
                Console.WriteLine("Data:     " + folder + "   (Enter stops)");
                Console.ReadLine();
            }
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                lock (sync) Route(ctx);
            }
            catch (Exception e)
            {
                try { Error(ctx, 500, e.Message); } catch (Exception) { }
            }
        }

        /// <summary>
        /// No request is checked for credentials, whereas the Google APIs refuse calls without a
        /// valid authorization. The calendar list always holds one calendar, "primary", with a
        /// fixed summary, however many calendars the account has in Google Calendar.
        /// </summary>
        private void Route(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string path = req.Url.AbsolutePath.TrimEnd('/');
            string method = req.HttpMethod;
            Match m;
            if ((m = Regex.Match(path, "^/upload/drive/v3/files(?:/([^/]+))?$")).Success)
                UploadFile(ctx, m.Groups[1].Success ? m.Groups[1].Value : null);
            else if (path == "/drive/v3/files" && method == "GET")
                ListFiles(ctx);
            else if (path == "/drive/v3/files" && method == "POST")
                CreateFile(ctx);
            else if ((m = Regex.Match(path, "^/drive/v3/files/([^/]+)$")).Success)
                FileById(ctx, Uri.UnescapeDataString(m.Groups[1].Value));
            else if (path == "/calendar/v3/users/me/calendarList")
                Json(ctx, 200, new JObject { ["items"] = new JArray(new JObject { ["id"] = "primary", ["summary"] = "EvvoZa" }) });
            else if ((m = Regex.Match(path, "^/calendar/v3/calendars/([^/]+)/events(?:/([^/]+))?(?:/(instances))?$")).Success)
                Events(ctx, Uri.UnescapeDataString(m.Groups[1].Value), m.Groups[2].Success ? Uri.UnescapeDataString(m.Groups[2].Value) : null, m.Groups[3].Success);
            else
                Error(ctx, 404, "Not found: " + method + " " + path);
        }

        #region Drive

        private string MetaPath(string id) => Path.Combine(driveFolder, id + ".json");
        private string DataPath(string id) => Path.Combine(driveFolder, id + ".bin");

        private JObject LoadFile(string id)
        {
            if (id == "root" || id == RootId)
                return new JObject { ["kind"] = "drive#file", ["id"] = RootId, ["name"] = "My Drive", ["mimeType"] = FolderMime, ["trashed"] = false };
            return File.Exists(MetaPath(id)) ? ReadJson(File.ReadAllText(MetaPath(id))) : null;
        }

        private void SaveFile(JObject file)
        {
            string id = (string)file["id"];
            string name = (string)file["name"] ?? "";
            file["kind"] = "drive#file";
            if (file["parents"] is JArray parents)
                file["parents"] = new JArray(parents.Select(x => (string)x == "root" ? RootId : (string)x));
            if ((string)file["mimeType"] != FolderMime && Path.GetExtension(name).Length > 1)
                file["fileExtension"] = Path.GetExtension(name).Substring(1);
            else
                file.Remove("fileExtension");
            file["webViewLink"] = BaseAddress + "file/d/" + id + "/view";
            file["modifiedTime"] = Now();
            if (File.Exists(DataPath(id)))
                file["size"] = new FileInfo(DataPath(id)).Length.ToString(CultureInfo.InvariantCulture);
            File.WriteAllText(MetaPath(id), file.ToString());
        }

        private JObject NewFile(JObject metadata)
        {
            var file = metadata ?? new JObject();
            file["id"] = Guid.NewGuid().ToString("N");
            if (file["parents"] == null || !file["parents"].Any())
                file["parents"] = new JArray(RootId);
            if (file["createdTime"] == null)
                file["createdTime"] = Now();
            if (file["mimeType"] == null)
                file["mimeType"] = "application/octet-stream";
            file["trashed"] = false;
            file["version"] = "1";
            file["lastModifyingUser"] = new JObject { ["displayName"] = "EvvoZa" };
            return file;
        }

        private IEnumerable<JObject> AllFiles() =>
            Directory.GetFiles(driveFolder, "*.json").Select(f => ReadJson(File.ReadAllText(f))).OrderBy(f => (string)f["createdTime"]);

        private void ListFiles(HttpListenerContext ctx)
        {
            IEnumerable<JObject> files = AllFiles();
            string q = ctx.Request.QueryString["q"];
            if (!string.IsNullOrEmpty(q))
            {
                // Only "'x' in parents" clauses and field = or != comparisons joined by "and" are
                // understood. Any other clause, such as contains, or, not, or a comparison on
                // dates, is skipped and filters nothing, while Drive evaluates or rejects it.
                foreach (var clause in Regex.Split(q, @"\s+and\s+", RegexOptions.IgnoreCase))
                {
                    Match m;
                    string c = clause.Trim();
                    if ((m = Regex.Match(c, @"^'([^']*)'\s+in\s+parents$")).Success)
                    {
                        string parent = m.Groups[1].Value == "root" ? RootId : m.Groups[1].Value;
                        files = files.Where(f => f["parents"] is JArray p && p.Any(x => (string)x == parent));
                    }
                    else if ((m = Regex.Match(c, @"^(\w+)\s*(=|!=)\s*(?:'([^']*)'|(\w+))$")).Success)
                    {
                        string field = m.Groups[1].Value, value = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
                        bool equal = m.Groups[2].Value == "=";
                        files = files.Where(f => string.Equals(FieldText(f[field]), value, StringComparison.OrdinalIgnoreCase) == equal);
                    }
                }
            }
            var fields = Fields(ctx.Request.QueryString["fields"], out var inner);
            // Pages as Drive does: pageSize (default 100) files from pageToken, and nextPageToken
            // (when asked for) while more remain.
            var all = files.ToList();
            // pageSize has no upper limit here, while Drive allows at most 1000. pageToken is the
            // plain decimal offset into the list rather than an opaque token, and a token that
            // does not parse restarts at 0.
            int size = int.TryParse(ctx.Request.QueryString["pageSize"], out int s) && s > 0 ? s : 100;
            int start = int.TryParse(ctx.Request.QueryString["pageToken"], out int t) ? t : 0;
            var list = new JArray(all.Skip(start).Take(size).Select(f => Filter(f, inner)));
            var result = new JObject { ["kind"] = "drive#fileList", ["files"] = list };
            if (start + size < all.Count && (fields == null || fields.Contains("nextPageToken")))
                result["nextPageToken"] = (start + size).ToString(CultureInfo.InvariantCulture);
            Json(ctx, 200, result);
        }

        private static string FieldText(JToken token) =>
            token == null ? "" : token.Type == JTokenType.Boolean ? ((bool)token ? "true" : "false") : (string)token;

        private void CreateFile(HttpListenerContext ctx)
        {
            var file = NewFile(ReadJson(ReadBody(ctx)));
            SaveFile(file);
            Json(ctx, 200, Filter(file, Fields(ctx.Request.QueryString["fields"], out _)));
        }

        private void FileById(HttpListenerContext ctx, string id)
        {
            var file = LoadFile(id);
            if (file == null) { Error(ctx, 404, "File not found: " + id); return; }
            switch (ctx.Request.HttpMethod)
            {
                case "GET":
                    if (ctx.Request.QueryString["alt"] == "media")
                    {
                        // As Drive: folders and Google Docs types have no binary content to download.
                        if (((string)file["mimeType"] ?? "").StartsWith("application/vnd.google-apps.")) { Error(ctx, 403, "Only files with binary content can be downloaded."); return; }
                        byte[] data = File.Exists(DataPath(id)) ? File.ReadAllBytes(DataPath(id)) : new byte[0];
                        ctx.Response.StatusCode = 200;
                        ctx.Response.ContentType = (string)file["mimeType"] ?? "application/octet-stream";
                        ctx.Response.ContentLength64 = data.Length;
                        ctx.Response.OutputStream.Write(data, 0, data.Length);
                        ctx.Response.Close();
                        return;
                    }
                    Json(ctx, 200, Filter(file, Fields(ctx.Request.QueryString["fields"], out _)));
                    return;
                // A metadata PATCH leaves version unchanged here, while Drive raises version on
                // every change to the file.
                case "PATCH":
                    Merge(file, ReadJson(ReadBody(ctx)));
                    SaveFile(file);
                    Json(ctx, 200, Filter(file, Fields(ctx.Request.QueryString["fields"], out _)));
                    return;
                case "DELETE":
                    // Deleting a folder removes only its own entry, and files that list it in
                    // parents stay. Drive also deletes the folder's descendants.
                    File.Delete(MetaPath(id));
                    if (File.Exists(DataPath(id))) File.Delete(DataPath(id));
                    ctx.Response.StatusCode = 204;
                    ctx.Response.Close();
                    return;
            }
            Error(ctx, 405, "Method not allowed");
        }

        private static void Merge(JObject file, JObject changes)
        {
            if (changes == null) return;
            foreach (var p in changes.Properties())
                if (p.Name != "id") file[p.Name] = p.Value;
        }

        /// <summary>
        /// Resumable upload (start with metadata, then PUT the content, in one or more chunks) and
        /// the one-request multipart and media uploads.
        /// </summary>
        private void UploadFile(HttpListenerContext ctx, string id)
        {
            var req = ctx.Request;
            string uploadType = req.QueryString["uploadType"];
            string uploadId = req.QueryString["upload_id"];
            if (uploadId != null)
            {
                if (!uploads.TryGetValue(uploadId, out var upload)) { Error(ctx, 404, "Unknown upload"); return; }
                byte[] chunk = ReadBytes(ctx);
                // Each chunk is appended in arrival order. The starting offset in Content-Range is
                // not checked, whereas Drive's resumable protocol places the bytes by that range.
                upload.Content.Write(chunk, 0, chunk.Length);
                long? total = null;
                var range = Regex.Match(req.Headers["Content-Range"] ?? "", @"/(\d+)$");
                if (range.Success) total = long.Parse(range.Groups[1].Value);
                if (total.HasValue && upload.Content.Length < total.Value)
                {
                    ctx.Response.StatusCode = 308;
                    ctx.Response.AddHeader("Range", "bytes=0-" + (upload.Content.Length - 1));
                    ctx.Response.Close();
                    return;
                }
                uploads.TryRemove(uploadId, out _);
                Json(ctx, 200, Filter(Finish(upload.FileId, upload.Metadata, upload.Content.ToArray()), Fields(req.QueryString["fields"], out _)));
                return;
            }
            if (uploadType == "resumable")
            {
                if (id != null && LoadFile(id) == null) { Error(ctx, 404, "File not found: " + id); return; }
                var upload = new Upload { Metadata = ReadJson(ReadBody(ctx)) ?? new JObject(), FileId = id };
                string newId = Guid.NewGuid().ToString("N");
                uploads[newId] = upload;
                string location = BaseAddress + "upload/drive/v3/files" + (id != null ? "/" + id : "") + "?uploadType=resumable&upload_id=" + newId;
                if (req.QueryString["fields"] != null) location += "&fields=" + Uri.EscapeDataString(req.QueryString["fields"]);
                ctx.Response.StatusCode = 200;
                ctx.Response.AddHeader("Location", location);
                ctx.Response.Close();
                return;
            }
            if (uploadType == "multipart")
            {
                var parts = Multipart(ReadBytes(ctx), req.ContentType);
                var metadata = parts.Count > 0 ? ReadJson(Encoding.UTF8.GetString(parts[0])) : new JObject();
                var content = parts.Count > 1 ? parts[1] : new byte[0];
                Json(ctx, 200, Filter(Finish(id, metadata, content), Fields(req.QueryString["fields"], out _)));
                return;
            }
            Json(ctx, 200, Filter(Finish(id, new JObject(), ReadBytes(ctx)), Fields(req.QueryString["fields"], out _)));
        }

        private JObject Finish(string id, JObject metadata, byte[] content)
        {
            JObject file;
            if (id == null)
            {
                file = NewFile(metadata);
            }
            else
            {
                file = LoadFile(id);
                Merge(file, metadata);
                file["version"] = (int.Parse((string)file["version"] ?? "1") + 1).ToString();
            }
            File.WriteAllBytes(DataPath((string)file["id"]), content);
            SaveFile(file);
            return file;
        }

        private static List<byte[]> Multipart(byte[] body, string contentType)
        {
            var result = new List<byte[]>();
            var b = Regex.Match(contentType ?? "", "boundary=\"?([^\";]+)\"?");
            if (!b.Success) return result;
            string text = Encoding.GetEncoding(28591).GetString(body);
            foreach (var part in text.Split(new[] { "--" + b.Groups[1].Value }, StringSplitOptions.None))
            {
                int start = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (start < 0) continue;
                string content = part.Substring(start + 4);
                if (content.EndsWith("\r\n")) content = content.Substring(0, content.Length - 2);
                result.Add(Encoding.GetEncoding(28591).GetBytes(content));
            }
            return result;
        }

        /// <summary>
        /// The "fields" parameter: top-level names, and for lists the names inside files(...).
        /// Null means all fields.
        /// </summary>
        private static HashSet<string> Fields(string fields, out HashSet<string> inner)
        {
            inner = null;
            if (string.IsNullOrWhiteSpace(fields) || fields.Trim() == "*") return null;
            var m = Regex.Match(fields, @"(?:files|items)\(([^)]*)\)");
            if (m.Success)
                inner = new HashSet<string>(m.Groups[1].Value.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0));
            var top = Regex.Replace(fields, @"\([^)]*\)", "");
            return new HashSet<string>(top.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0));
        }

        private static JObject Filter(JObject file, HashSet<string> fields)
        {
            if (fields == null || fields.Contains("*")) return file;
            var result = new JObject();
            foreach (var p in file.Properties())
                if (fields.Contains(p.Name)) result[p.Name] = p.Value;
            return result;
        }

        #endregion

        #region Calendar

        private string CalendarPath(string calendarId)
        {
            string dir = Path.Combine(calendarFolder, Regex.Replace(calendarId, @"[^\w@.\-]", "_"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private void Events(HttpListenerContext ctx, string calendarId, string eventId, bool instances)
        {
            string dir = CalendarPath(calendarId);
            string method = ctx.Request.HttpMethod;
            var all = Directory.GetFiles(dir, "*.json").Select(f => ReadJson(File.ReadAllText(f))).ToList();
            if (eventId == null && method == "GET")
            {
                var q = ctx.Request.QueryString;
                IEnumerable<JObject> items = all.Where(e => (string)e["status"] != "cancelled" || q["showDeleted"] == "true");
                var min = ParseDate(q["timeMin"]);
                var max = ParseDate(q["timeMax"]);
                if (min.HasValue) items = items.Where(e => (End(e) ?? Start(e)) >= min.Value);
                if (max.HasValue) items = items.Where(e => Start(e) < max.Value);
                items = items.OrderBy(e => Start(e) ?? DateTimeOffset.MinValue);
                // maxResults truncates the list and no nextPageToken is returned, so later events
                // cannot be paged to as they can in Calendar. Recurring events are not expanded
                // into single occurrences either.
                if (int.TryParse(q["maxResults"], out int maxResults)) items = items.Take(maxResults);
                Json(ctx, 200, new JObject { ["kind"] = "calendar#events", ["items"] = new JArray(items) });
                return;
            }
            if (eventId == "quickAdd" && method == "POST")
            {
                // quickAdd does not read a date or time from the text as Calendar does. The whole
                // text becomes the summary, and the event runs from now for one hour.
                var now = DateTimeOffset.Now;
                var quick = new JObject
                {
                    ["summary"] = ctx.Request.QueryString["text"],
                    ["start"] = new JObject { ["dateTime"] = now.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture) },
                    ["end"] = new JObject { ["dateTime"] = now.AddHours(1).ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture) }
                };
                Json(ctx, 200, SaveEvent(dir, quick, null));
                return;
            }
            if (eventId == null && method == "POST")
            {
                Json(ctx, 200, SaveEvent(dir, ReadJson(ReadBody(ctx)) ?? new JObject(), null));
                return;
            }
            var stored = all.FirstOrDefault(e => (string)e["id"] == eventId);
            if (stored == null) { Error(ctx, 404, "Event not found: " + eventId); return; }
            // Only stored events whose recurringEventId matches are returned. No occurrences are
            // generated from a recurrence rule as Calendar does.
            if (instances)
            {
                Json(ctx, 200, new JObject { ["kind"] = "calendar#events", ["items"] = new JArray(all.Where(e => (string)e["recurringEventId"] == eventId)) });
                return;
            }
            switch (method)
            {
                case "GET":
                    Json(ctx, 200, stored);
                    return;
                case "PUT":
                    Json(ctx, 200, SaveEvent(dir, ReadJson(ReadBody(ctx)) ?? new JObject(), eventId));
                    return;
                case "PATCH":
                    Merge(stored, ReadJson(ReadBody(ctx)));
                    Json(ctx, 200, SaveEvent(dir, stored, eventId));
                    return;
                case "DELETE":
                    // The event's file is removed outright, so showDeleted never finds it again.
                    // Calendar keeps a deleted event with status cancelled.
                    File.Delete(Path.Combine(dir, eventId + ".json"));
                    ctx.Response.StatusCode = 204;
                    ctx.Response.Close();
                    return;
            }
            Error(ctx, 405, "Method not allowed");
        }

        private JObject SaveEvent(string dir, JObject ev, string id)
        {
            ev["id"] = id ?? Guid.NewGuid().ToString("N");
            ev["kind"] = "calendar#event";
            ev["status"] = ev["status"] ?? "confirmed";
            ev["etag"] = "\"" + DateTime.UtcNow.Ticks + "\"";
            if (ev["reminders"] == null) ev["reminders"] = new JObject { ["useDefault"] = true };
            File.WriteAllText(Path.Combine(dir, (string)ev["id"] + ".json"), ev.ToString());
            return ev;
        }

        private static DateTimeOffset? Start(JObject e) => When(e["start"]);
        private static DateTimeOffset? End(JObject e) => When(e["end"]);

        private static DateTimeOffset? When(JToken t) =>
            t == null ? null : ParseDate((string)t["dateTime"] ?? (string)t["date"]);

        private static DateTimeOffset? ParseDate(string s)
        {
            if (string.IsNullOrEmpty(s)) return null;
            return DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var d) ? d : (DateTimeOffset?)null;
        }

        #endregion

        #region HTTP helpers

        private static string Now() => DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);

        private static JObject ReadJson(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            using (var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
                return JObject.Load(reader);
        }

        private static byte[] ReadBytes(HttpListenerContext ctx)
        {
            using (var ms = new MemoryStream())
            {
                Stream input = ctx.Request.InputStream;
                if ((ctx.Request.Headers["Content-Encoding"] ?? "").Contains("gzip"))
                    input = new System.IO.Compression.GZipStream(input, System.IO.Compression.CompressionMode.Decompress);
                input.CopyTo(ms);
                return ms.ToArray();
            }
        }

        private static string ReadBody(HttpListenerContext ctx) => Encoding.UTF8.GetString(ReadBytes(ctx));

        private static void Json(HttpListenerContext ctx, int status, JObject body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=UTF-8";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }

        private static void Error(HttpListenerContext ctx, int status, string message) =>
            Json(ctx, status, new JObject { ["error"] = new JObject { ["code"] = status, ["message"] = message } });

        #endregion
    }
}
