/*
 * Points the verifier at loopback addresses: a server that refuses every key must give Invalid,
 * and a port nobody listens on must give NetworkError. Both tests overwrite the shared static URL.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using QuaraNex.Stubs;
using Xunit;

namespace QuaraNex.Tests;

public class LicenseVerifierTests
{
    [Fact]
    public async Task RefusedKeyIsInvalid()
    {
        using var server = new LicenseServer();
        LicenseVerifier.VERIFY_URL = server.Url;
        Assert.Equal(LicenseVerifier.Result.Invalid, await LicenseVerifier.VerifyAsync("product", "KEY-1"));
    }

    [Fact]
    public async Task NoServiceIsNetworkError()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        // Port 0 makes the OS pick a free port; closing the listener leaves it unused, so
        // connecting is refused.
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();   // nothing listens there now
        LicenseVerifier.VERIFY_URL = $"http://127.0.0.1:{port}/v2/licenses/verify";
        Assert.Equal(LicenseVerifier.Result.NetworkError, await LicenseVerifier.VerifyAsync("product", "KEY-1"));
    }
}
