/*
 * The client's transport to the business server: each call is an HTTP POST of its arguments as
 * JSON to /rpc/<name> on the connected address; the server answers {"result": ...} or
 * {"fault": {"type", "message", "detail"}}. A fault of an error type that the client knows reaches
 * the caller as FaultException<that type>, any other as FaultException.
 */
using NetRpc.Contract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Core.ClientService.Client
{
    public class RpcClient
    {
        static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { IgnoreSerializableInterface = true },
        });

        readonly HttpClient http = new HttpClient();
        readonly int port;

        public RpcClient(string address, int port)
        {
            Address = address;
            this.port = port;
        }

        /// <summary>The server's address (a host name or IP).</summary>
        public string Address { get; }

        /// <summary>The session that the login gave; sent with every call.</summary>
        public string Session { get; set; }

        public Uri Url(string path) => new Uri($"http://{Address}:{port}/{path}");

        /// <summary>Whether the server answers, within the timeout.</summary>
        public async Task<bool> PingAsync(TimeSpan timeout)
        {
            using (var cancel = new CancellationTokenSource(timeout))
            {
                try
                {
                    var response = await http.GetAsync(Url("ping"), cancel.Token);
                    return response.IsSuccessStatusCode;
                }
                catch (Exception ex) when (ex is HttpRequestException || ex is OperationCanceledException)
                {
                    return false;
                }
            }
        }

        public async Task<T> CallAsync<T>(string name, object args = null, CancellationToken token = default(CancellationToken))
        {
            var result = await CallAsync(name, args, token);
            return result == null || result.Type == JTokenType.Null ? default(T) : result.ToObject<T>(Serializer);
        }

        public async Task<JToken> CallAsync(string name, object args = null, CancellationToken token = default(CancellationToken))
        {
            var request = new HttpRequestMessage(HttpMethod.Post, Url("rpc/" + name))
            {
                Content = new StringContent(JsonConvert.SerializeObject(args ?? new object()), Encoding.UTF8, "application/json"),
            };
            if (Session != null)
                request.Headers.Add("X-Session", Session);
            HttpResponseMessage response;
            try
            {
                response = await http.SendAsync(request, token);
            }
            catch (HttpRequestException)
            {
                ClientManager.OnConnectionLost();
                throw;
            }
            var body = JObject.Parse(await response.Content.ReadAsStringAsync());
            if (body["fault"] is JObject fault)
                throw ToFault(fault);
            return body["result"];
        }

        /// <summary>The client's error types (in Core), the types that can't be loaded (WPF's, where it isn't there) left out.</summary>
        static IEnumerable<Type> ErrorTypes()
        {
            Type[] types;
            try
            {
                types = typeof(RpcClient).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
            }
            // The namespace is read first: asking a WPF-derived type for its base fails where WPF isn't there.
            return types.Where(t => t.Namespace != null && t.Namespace.StartsWith("Core") && typeof(Exception).IsAssignableFrom(t));
        }

        /// <summary>The fault as FaultException of the client's error type of that name, if there is one.</summary>
        static FaultException ToFault(JObject fault)
        {
            var typeName = (string)fault["type"];
            var message = (string)fault["message"];
            var type = ErrorTypes().FirstOrDefault(t => t.Name == typeName);
            if (type == null)
                return new FaultException(message ?? typeName);
            var detail = (Exception)Activator.CreateInstance(type);
            if (fault["detail"] is JObject values)
                Serializer.Populate(values.CreateReader(), detail);
            if (typeName == "UserLoginedOnOtherPlaceException")
                ClientManager.OnAccountLoginedOnOtherPlace();
            return (FaultException)Activator.CreateInstance(typeof(FaultException<>).MakeGenericType(type), detail, message);
        }
    }
}
