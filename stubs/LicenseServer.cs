// Stand-in for the licence verification service, for the tests only: an HttpListener on 127.0.0.1 at a
// free port that answers every verification with HTTP 404 and {"success": false}. It never accepts a key.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace QuaraNex.Stubs;

public sealed class LicenseServer : IDisposable
{
    readonly HttpListener _http = new();

    /// <summary>The verification address to hand to LicenseVerifier.</summary>
    public string Url { get; }

    public LicenseServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        _http.Prefixes.Add($"http://127.0.0.1:{port}/");
        _http.Start();
        Url = $"http://127.0.0.1:{port}/v2/licenses/verify";
        _ = Task.Run(Serve);
    }

    async Task Serve()
    {
        var body = Encoding.UTF8.GetBytes("{\"success\": false}");
        try
        {
            while (true)
            {
                var c = await _http.GetContextAsync();
                c.Response.StatusCode = 404;
                c.Response.ContentType = "application/json";
                await c.Response.OutputStream.WriteAsync(body);
                c.Response.Close();
            }
        }
        catch (Exception) { }   // the listener was closed
    }

    public void Dispose() => _http.Close();
}
