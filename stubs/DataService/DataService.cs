// Stand-in for the company's data service that the program uses in online mode
// (MyDB.isOnline = 1). It runs the SQL it receives on one local Firebird database and answers
// in the shapes that FirebirdAccess and Reporting read:
//   POST /api/exec      {"query": url-encoded SQL}  -> {"status": 0} or {"status": 1, "message": url-encoded}
//   POST /api/getdata   {"query": url-encoded SQL}  -> {"status": 0, "data": url-encoded JSON rows}
//                                                     or {"status": 1, "message": text}
//   POST /api/getquery  {"query": SQL}              -> {"status": 0, "data": JSON rows}
// Requests must carry "Authorization: Bearer <token>". It listens on 127.0.0.1 only, over HTTPS
// with a self-signed certificate that its first start on a port makes (Mono's HttpListener reads it
// from <ApplicationData>/.mono/httplistener/<port>.cer and .pvk); a client must trust that certificate.
// Start: mono DataService.exe <port> <database path> <token>
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using FirebirdSql.Data.FirebirdClient;
using Mono.Security.Authenticode;
using Mono.Security.X509;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DataService
{
    public class Service
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string connectionString;
        private readonly string token;

        /// <summary>The certificate the service answers with.</summary>
        public X509Certificate2 Certificate { get; }

        public Service(int port, string connectionString, string token)
        {
            this.connectionString = connectionString;
            this.token = token;
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "httplistener");
            var file = Path.Combine(folder, port + ".cer");
            if (!File.Exists(file))
            {
                var key = new RSACryptoServiceProvider(2048);
                var builder = new X509CertificateBuilder(3)
                {
                    SerialNumber = Guid.NewGuid().ToByteArray(), IssuerName = "CN=127.0.0.1", SubjectName = "CN=127.0.0.1",
                    NotBefore = DateTime.Now.AddDays(-1), NotAfter = DateTime.Now.AddYears(1), SubjectPublicKey = key, Hash = "SHA256"
                };
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(file, builder.Sign(key));
                new PrivateKey { RSA = key }.Save(Path.Combine(folder, port + ".pvk"));
            }
            Certificate = new X509Certificate2(file);
            listener.Prefixes.Add("https://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { Handle(listener.GetContext()); }
                    catch (Exception) when (!listener.IsListening) { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Close();

        private void Handle(HttpListenerContext context)
        {
            JObject answer;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                var path = context.Request.Url.AbsolutePath;
                var body = JObject.Parse(reader.ReadToEnd());
                if (context.Request.Headers["Authorization"] != "Bearer " + token)
                    answer = new JObject { ["status"] = 1, ["message"] = "Unauthorized" };
                else if (path == "/api/exec")
                    answer = Exec(HttpUtility.UrlDecode((string)body["query"], Encoding.UTF8));
                else if (path == "/api/getdata")
                    answer = GetData(HttpUtility.UrlDecode((string)body["query"], Encoding.UTF8), true);
                else if (path == "/api/getquery")
                    answer = GetData((string)body["query"], false);
                else
                    answer = new JObject { ["status"] = 1, ["message"] = "Not found: " + path };
            }
            var bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private JObject Exec(string sql)
        {
            try
            {
                using (var connection = new FbConnection(connectionString))
                {
                    connection.Open();
                    new FbCommand(sql, connection).ExecuteNonQuery();
                }
                return new JObject { ["status"] = 0 };
            }
            catch (Exception e)
            {
                return new JObject { ["status"] = 1, ["message"] = HttpUtility.UrlEncode(e.Message, Encoding.UTF8) };
            }
        }

        private JObject GetData(string sql, bool encoded)
        {
            try
            {
                var table = new DataTable();
                using (var adapter = new FbDataAdapter(sql, connectionString))
                    adapter.Fill(table);
                var rows = JsonConvert.SerializeObject(table);
                return new JObject { ["status"] = 0, ["data"] = encoded ? (JToken)HttpUtility.UrlEncode(rows, Encoding.UTF8) : JArray.Parse(rows) };
            }
            catch (Exception e)
            {
                return new JObject { ["status"] = 1, ["message"] = e.Message };
            }
        }

        public static void Main(string[] args)
        {
            var csb = new FbConnectionStringBuilder
            {
                DataSource = "localhost", Database = args[1], UserID = "MYDB", Password = "<DB_PASSWORD>"
            };
            new Service(int.Parse(args[0]), csb.ToString(), args[2]).Start();
            Console.WriteLine("Listening on https://127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
