// STAND-IN for the kiosk web API, the server the kiosk and KioskSync call over HTTP (not part of
// the product). It listens on 127.0.0.1 and answers by the last part of the URL, with the sync
// prefix "SWS_Sync_" taken off:
//   GetWeighmentData  {"Query": <Rijndael text>}: decrypts it with LORRIVO.Crypto and runs it on MariaDB
//   GetDate, gettest  the server's date; a live check
//   GetImage          {"ImageStr": <base64>, "Name": <name>}: stores the image under that name
//   CompareEXE, SyncEXE, LocalDB   the named file of the files folder as base64 text
// Every reply is {"rootNode":[{"errorflag","errormessage"[,"response"]}][,"response":[rows]]}.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KioskApi
{
    static class Program
    {
        static string Setting(string name, string fallback) =>
            Environment.GetEnvironmentVariable("KIOSKAPI_" + name.ToUpperInvariant()) ?? ConfigurationManager.AppSettings[name] ?? fallback;

        static readonly string ConnString = Setting("ConnString", "Server=127.0.0.1;Database=kiosk;Uid=kiosk;Pwd=kiosk;SslMode=Disabled");
        static readonly string Salt = Setting("Salt", "ENCRYPTION_KEY_PLACEHOLDER");
        static readonly string ImageDir = Setting("ImageDir", Path.Combine(Path.GetTempPath(), "kioskapi-images"));
        static readonly string FileDir = Setting("FileDir", AppDomain.CurrentDomain.BaseDirectory);

        static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : Setting("Prefix", "http://127.0.0.1:5080/");
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("KioskApi stand-in listening on " + prefix);
            while (true)
            {
                var context = listener.GetContext();
                try { Answer(context); }
                catch (Exception ex) { Console.Error.WriteLine(ex); }
            }
        }

        static void Answer(HttpListenerContext context)
        {
            var name = context.Request.Url.AbsolutePath.TrimEnd('/');
            name = name.Substring(name.LastIndexOf('/') + 1);
            if (name.StartsWith("SWS_Sync_")) name = name.Substring("SWS_Sync_".Length);
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var request = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);

            JObject reply = Call(name, request);
            var bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            Console.WriteLine(name + " -> " + reply["rootNode"][0]["errorflag"]);
        }

        public static JObject Call(string name, JObject request)
        {
            try
            {
                switch (name)
                {
                    case "GetWeighmentData": return Query((string)request["Query"]);
                    case "GetDate": return Reply(0, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    case "gettest": return Reply(0, "", "OK");
                    case "GetImage": return StoreImage((string)request["Name"], (string)request["ImageStr"]);
                    case "CompareEXE":
                        var rows = new JArray(FileRow((string)request["LatestExe_Loc"]), FileRow("KioskSoft.exe"));
                        return Reply(0, "", null, rows);
                    case "SyncEXE": return Reply(0, "", FileText((string)request["SyncExe_Loc"]));
                    case "LocalDB": return Reply(0, "", FileText((string)request["AccessLoc"]));
                    default: return Reply(1, "Unknown API " + name, null);
                }
            }
            catch (Exception ex)
            {
                return Reply(1, ex.Message, null);
            }
        }

        static JObject Reply(int errorFlag, string errorMessage, string response, JArray rows = null)
        {
            var root = new JObject { ["errorflag"] = errorFlag.ToString(), ["errormessage"] = errorMessage };
            if (response != null) root["response"] = response;
            var reply = new JObject { ["rootNode"] = new JArray(root) };
            if (rows != null) reply["response"] = rows;
            return reply;
        }

        static JObject Query(string cipherText)
        {
            string sql = "";
            if (!LORRIVO.Crypto.DecryptRijndael(cipherText, ref sql, Salt))
                return Reply(1, sql, null);
            using (var connection = new MySqlConnection(ConnString))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                // The kiosk's SQL assumes a server without strict mode ('' into a number column is 0).
                new MySqlCommand("SET SESSION sql_mode = ''", connection).ExecuteNonQuery();
                var rows = new JArray();
                using (var reader = command.ExecuteReader())
                {
                    do
                    {
                        while (reader.FieldCount > 0 && reader.Read())
                        {
                            var row = new JObject();
                            for (int i = 0; i < reader.FieldCount; i++)
                                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : JToken.FromObject(Text(reader.GetValue(i)));
                            rows.Add(row);
                        }
                    } while (reader.NextResult());
                }
                return Reply(0, "", null, rows);
            }
        }

        /// <summary>Dates as yyyy-MM-dd HH:mm:ss, byte arrays as base64, the rest as their invariant text.</summary>
        static string Text(object value)
        {
            if (value is DateTime date) return date.ToString("yyyy-MM-dd HH:mm:ss");
            if (value is byte[] bytes) return Convert.ToBase64String(bytes);
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        static JObject StoreImage(string name, string base64)
        {
            Directory.CreateDirectory(ImageDir);
            File.WriteAllBytes(Path.Combine(ImageDir, Path.GetFileName(name.Replace('\\', '/'))), Convert.FromBase64String(base64));
            return Reply(0, "", null);
        }

        static string FileText(string location) =>
            Convert.ToBase64String(File.ReadAllBytes(Path.Combine(FileDir, Path.GetFileName(location.Replace('\\', '/')))));

        static JObject FileRow(string location) => new JObject { ["response_text"] = FileText(location) };
    }
}
