/*
 * Stand-in for the business server: answers POST /rpc/<call> with {"result": ...} or
 * {"fault": {"type", "message", "detail"}} and GET /ping. Each call is a method of this class
 * marked [Call], taking the call's JSON arguments; its data lives in JSON files of the data folder.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;

namespace Server
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CallAttribute : Attribute
    {
    }

    /// <summary>A failure reported to the client as a fault of the given error type.</summary>
    public class ServerFault : Exception
    {
        public ServerFault(string type, string message, object detail = null) : base(message)
        {
            Type = type;
            Detail = detail;
        }

        public string Type { get; }
        public object Detail { get; }
    }

    public partial class StubServer : HttpServer
    {
        readonly Dictionary<string, MethodInfo> calls;
        readonly object sync = new object();

        public StubServer(int port, string dataDir) : base(port)
        {
            Port = port;
            DataDir = dataDir;
            Directory.CreateDirectory(dataDir);
            calls = GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(m => m.GetCustomAttribute<CallAttribute>() != null)
                .ToDictionary(m => m.Name);
        }

        public int Port { get; }
        public string DataDir { get; }

        protected override void Answer(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath.Trim('/');
            try
            {
                if (path == "ping")
                {
                    Reply(context.Response, 200, "pong");
                    return;
                }
                if (!path.StartsWith("rpc/") || !calls.TryGetValue(path.Substring(4), out var call))
                {
                    Reply(context.Response, 404, "unknown: " + path);
                    return;
                }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var args = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
                object result;
                try
                {
                    result = call.Invoke(this, new object[] { new Request(args, context.Request.Headers["X-Session"]) });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
                Reply(context.Response, 200, JsonConvert.SerializeObject(new { result }));
            }
            catch (ServerFault fault)
            {
                Reply(context.Response, 200, JsonConvert.SerializeObject(new { fault = new { type = fault.Type, message = fault.Message, detail = fault.Detail } }));
            }
            catch (Exception ex)
            {
                Reply(context.Response, 200, JsonConvert.SerializeObject(new { fault = new { type = ex.GetType().Name, message = ex.Message } }));
            }
        }

        /// <summary>
        /// Reads a JSON file of the data folder; until the server has written one, the file of that
        /// name shipped beside the program (its Data folder), else the default.
        /// </summary>
        T Load<T>(string name, T empty = default(T))
        {
            lock (sync)
            {
                var path = Path.Combine(DataDir, name);
                if (!File.Exists(path))
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
                return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : empty;
            }
        }

        void Save<T>(string name, T value)
        {
            lock (sync)
                File.WriteAllText(Path.Combine(DataDir, name), JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }

    /// <summary>A call's arguments and the session it came with.</summary>
    public class Request
    {
        public Request(JObject args, string session)
        {
            Args = args;
            Session = session;
        }

        public JObject Args { get; }
        public string Session { get; }

        public T Arg<T>(string name) => Args[name] == null ? default(T) : Args[name].ToObject<T>();
    }
}
