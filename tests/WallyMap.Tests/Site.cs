/*
 * Finds the start-site script by walking up from the test binaries' directory and runs it on two
 * free loopback ports. It then blocks until the domain service endpoint answers. Tests use
 * WallyFile and Address. Dispose stops the script with SIGTERM and waits for it to exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;

namespace WallyMap.Tests
{
    // The site as the README starts it: ./start-site, on free ports.
    public sealed class Site : IDisposable
    {
        public readonly string WallyFile;
        public readonly EndpointAddress Address;
        private readonly Process process;

        public Site()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // If no ancestor holds start-site, GetDirectoryName returns null at the root and
            // Path.Combine throws, failing the fixture.
            while (!File.Exists(Path.Combine(root, "start-site")))
            {
                root = Path.GetDirectoryName(root);
            }
            WallyFile = Path.Combine(root, "WallyMapWebSite", "LocationFiles", "wally.xml");

            // Port 0 makes the OS pick a free port. Both listeners are started before either
            // stops, so the two ports differ. Both are released before the script binds them.
            TcpListener[] listeners = { new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0) };
            Array.ForEach(listeners, listener => listener.Start());
            int[] ports = listeners.Select(listener => ((IPEndPoint)listener.LocalEndpoint).Port).ToArray();
            Array.ForEach(listeners, listener => listener.Stop());

            var start = new ProcessStartInfo(Path.Combine(root, "start-site")) { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = ports[0].ToString();
            start.EnvironmentVariables["FCGI_PORT"] = ports[1].ToString();
            process = Process.Start(start);
            Address = new EndpointAddress("http://127.0.0.1:" + ports[0] + "/Services/WallyMapWebSite-Services-WallyDomainService.svc/soap");

            // Ready once ASP.NET answers, whatever it answers; nginx says 502 until then.
            for (DateTime deadline = DateTime.Now.AddMinutes(1); ; Thread.Sleep(500))
            {
                // Connection failures and 502s are retried every half second for one minute. After
                // that, the WebException escapes the constructor.
                try
                {
                    WebRequest.Create(Address.Uri).GetResponse().Close();
                    break;
                }
                catch (WebException e) when (e.Response is HttpWebResponse response && response.StatusCode != HttpStatusCode.BadGateway)
                {
                    break;
                }
                catch (WebException) when (DateTime.Now < deadline)
                {
                }
            }
        }

        public void Dispose()
        {
            // The first WaitForExit waits for kill itself; the second waits for the script to end.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
        }
    }
}
