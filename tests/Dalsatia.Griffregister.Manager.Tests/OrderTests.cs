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
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            int port = ((IPEndPoint) frei.LocalEndpoint).Port;
            frei.Stop();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            new Thread(() => global::SubmitService.Program.Serve(listener, "geheim")) { IsBackground = true }.Start();
            client = new SubmitServiceSoapClient(new BasicHttpBinding(), new EndpointAddress("http://localhost:" + port + "/SubmitService.asmx"));
        }

        public void Dispose()
        {
            listener.Stop();
        }

        /// <summary>The order document as OrderWindow builds it.</summary>
        static string Bestellung(List<FreitextLasche> laschen, Guid guid)
        {
            XmlDocument xmlDoc = FreitextLasche.toXml(laschen);
            xmlDoc.DocumentElement.SetAttribute("guid", guid.ToString());
            XmlElement besteller = (XmlElement) xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("besteller"));
            besteller.SetAttribute("name", "Erika Muster");
            besteller.SetAttribute("email", "erika@example.org");
            return xmlDoc.OuterXml;
        }

        [Fact]
        public void CompleteOrderIsProcessedAndStored()
        {
            Guid guid = Guid.NewGuid();
            Status status = client.order(Bestellung(new List<FreitextLasche> { new FreitextLasche { zeile1 = "§§ 1-240", zeile2 = "BGB" } }, guid), "geheim");

            Assert.Equal(Status.Success, status);
            Assert.True(client.isOrderAccepted(status));
            Assert.True(client.isOrderProcessed(status));
            string gespeichert = Path.Combine("orders", guid + ".xml");
            Assert.True(File.Exists(gespeichert));
            File.Delete(gespeichert);
        }

        [Fact]
        public void OrderWithoutLaschenIsRefused()
        {
            Status status = client.order(Bestellung(new List<FreitextLasche>(), Guid.NewGuid()), "geheim");

            Assert.Equal(Status.ZeroLaschenError, status);
            Assert.False(client.isOrderAccepted(status));
            Assert.False(client.isOrderProcessed(status));
        }
    }
}
