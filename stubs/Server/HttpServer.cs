/*
 * Stand-in servers' common part: an HTTP listener on this machine's loopback at one port, which
 * hands each request to Answer on a worker thread.
 */
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Server
{
    public abstract class HttpServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        protected HttpServer(int port)
        {
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public void Start()
        {
            listener.Start();
            Task.Run(Listen);
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }

        protected abstract void Answer(HttpListenerContext context);

        async Task Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    return;
                }
                _ = Task.Run(() => Answer(context));
            }
        }

        protected static void Reply(HttpListenerResponse response, int status, string text, string contentType = "application/json; charset=utf-8")
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
