/*
 * xUnit builds a fresh instance per test, so each test gets its own listener, server thread and
 * client, and Dispose stops that listener afterwards. One test sends a complete order and expects
 * Success, both checks true and a saved file, which it then deletes. The other test sends an order
 * with no rows and expects ZeroLaschenError with both checks false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using Dalsatia.Griffregister.Manager.SubmitService;
using Xunit;

namespace Dalsatia.Griffregister.Manager.Tests
{
    /// <summary>
    /// Orders go through the generated SubmitServiceSoapClient to the stand-in server from stubs/,
    /// started in this process on a free loopback port.
    /// </summary>
    public class OrderTests : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly SubmitServiceSoapClient client;

        public OrderTests()
        {
            // Port 0 lets the system pick a free port, which is read and released again so that
            // the HttpListener can bind it.
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            int port = ((IPEndPoint) frei.LocalEndpoint).Port;
            frei.Stop();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            // The server is a background thread, so it cannot keep the test process alive;
            // "geheim" is the password both tests send.
            new Thread(() => global::SubmitService.Program.Serve(listener, "geheim")) { IsBackground = true }.Start();
            // Binding and address are passed explicitly, so no configuration file is needed. The
            // listener takes every path under the root prefix, and the server picks the operation
            // from the SOAP body alone.
            client = new SubmitServiceSoapClient(new BasicHttpBinding(), new EndpointAddress("http://localhost:" + port + "/SubmitService.asmx"));
        }

        public void Dispose()
        {
            listener.Stop();
        }

        [Fact]
        public void CompleteOrderIsProcessedAndStored()
        {
            XmlDocument bestellung = FreitextLasche.toOrderXml(new List<FreitextLasche> { new FreitextLasche { zeile1 = "§§ 1-240", zeile2 = "BGB" } }, "Erika Muster", "erika@example.org");
            Status status = client.order(bestellung.OuterXml, "geheim");

            Assert.Equal(Status.Success, status);
            Assert.True(client.isOrderAccepted(status));
            Assert.True(client.isOrderProcessed(status));
            // The server saves to orders relative to the working folder, which is this test
            // process's because the server runs in-process.
            string gespeichert = Path.Combine("orders", bestellung.DocumentElement.GetAttribute("guid") + ".xml");
            Assert.True(File.Exists(gespeichert));
            File.Delete(gespeichert);
        }

        [Fact]
        public void OrderWithoutLaschenIsRefused()
        {
            // An empty list still yields a guid and orderer data, so the server passes its
            // password, format, guid and orderer checks and stops at the missing lasche.
            Status status = client.order(FreitextLasche.toOrderXml(new List<FreitextLasche>(), "Erika Muster", "erika@example.org").OuterXml, "geheim");

            Assert.Equal(Status.ZeroLaschenError, status);
            Assert.False(client.isOrderAccepted(status));
            Assert.False(client.isOrderProcessed(status));
        }
    }
}
