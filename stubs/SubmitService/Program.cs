// Stand-in for the Griffregister order server (SubmitService), which cannot be had here. It answers
// the SOAP 1.1 requests that SubmitServiceSoapClient sends for order, isOrderAccepted and
// isOrderProcessed, and stores each accepted order as orders/<guid>.xml in its working folder.
// Start: mono SubmitService.exe <port> <password>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace SubmitService
{
    public static class Program
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly string[] Accepted = { "Success", "Generated", "Pending", "Parsed", "Initializing" };

        public static void Main(string[] args)
        {
            string prefix = "http://localhost:" + args[0] + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("SubmitService stand-in listening on " + prefix);
            Serve(listener, args[1]);
        }

        /// <summary>Answers requests until the listener is stopped.</summary>
        public static void Serve(HttpListener listener, string password)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlElement call = (XmlElement) request.GetElementsByTagName("Body", Soap)[0].FirstChild;
                string name = call.LocalName, result;
                if (name == "order")
                    result = Order(call, password);
                else if (name == "isOrderAccepted")
                    result = Array.IndexOf(Accepted, call.InnerText) >= 0 ? "true" : "false";
                else if (name == "isOrderProcessed")
                    result = call.InnerText == "Success" ? "true" : "false";
                else
                    result = null;
                string body = result == null
                    ? "<s:Fault><faultcode>s:Client</faultcode><faultstring>unknown operation " + name + "</faultstring></s:Fault>"
                    : "<" + name + "Response xmlns=\"" + call.NamespaceURI + "\"><" + name + "Result>" + result + "</" + name + "Result></" + name + "Response>";
                byte[] answer = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"" + Soap + "\"><s:Body>" + body + "</s:Body></s:Envelope>");
                context.Response.StatusCode = result == null ? 500 : 200;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        /// <summary>Checks an order, stores it when it passes and prints its guid and Status.</summary>
        static string Order(XmlElement call, string password)
        {
            XmlElement xml = call["xml", call.NamespaceURI], pw = call["password", call.NamespaceURI];
            XmlDocument order = new XmlDocument();
            try { order.LoadXml(xml == null ? "" : xml.InnerText); }
            catch (XmlException) { }
            XmlElement root = order.DocumentElement;
            Guid guid = Guid.Empty;
            bool hasGuid = root != null && Guid.TryParse(root.GetAttribute("guid"), out guid);
            XmlElement besteller = root == null ? null : root["besteller"];
            string status;
            if (pw == null || pw.InnerText != password)
                status = "PasswordWrongError";
            else if (root == null || root.Name != "griffregister")
                status = "FormatError";
            else if (!hasGuid)
                status = "NoGUIDError";
            else if (besteller == null || besteller.GetAttribute("name") == "" || besteller.GetAttribute("email") == "")
                status = "InsufficientBestellerDataError";
            else if (root["lasche"] == null)
                status = "ZeroLaschenError";
            else
            {
                Directory.CreateDirectory("orders");
                order.Save(Path.Combine("orders", guid + ".xml"));
                status = "Success";
            }
            Console.WriteLine(guid + " " + status);
            return status;
        }
    }
}
