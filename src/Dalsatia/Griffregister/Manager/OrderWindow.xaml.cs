using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Xml;
using Dalsatia.Griffregister.Manager.SubmitService;

namespace Dalsatia.Griffregister.Manager
{
    /// <summary>
    /// Sends a list with the orderer's data to the SubmitService; its Status answer does the
    /// checking, and the window stays open until an order is accepted.
    /// </summary>
    public partial class OrderWindow : Window
    {
        List<FreitextLasche> laschen;

        public OrderWindow(List<FreitextLasche> laschen)
        {
            this.InitializeComponent();
            this.laschen = laschen;
        }

        private void orderbutton_Click(object sender, RoutedEventArgs e)
        {
            XmlDocument xmlDoc = FreitextLasche.toXml(this.laschen);
            xmlDoc.DocumentElement.SetAttribute("guid", Guid.NewGuid().ToString());
            XmlElement besteller = (XmlElement) xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("besteller"));
            besteller.SetAttribute("name", namebox.Text);
            besteller.SetAttribute("email", emailbox.Text);
            try {
                SubmitServiceSoapClient client = new SubmitServiceSoapClient();
                Status status = client.order(xmlDoc.OuterXml, passwordbox.Password);
                if (client.isOrderProcessed(status)) {
                    MessageBox.Show("Ihre Bestellung wurde ausgeführt.", "Bestellung");
                    this.Close();
                }
                else if (client.isOrderAccepted(status)) {
                    MessageBox.Show("Ihre Bestellung wurde angenommen.", "Bestellung");
                    this.Close();
                }
                else {
                    MessageBox.Show("Die Bestellung wurde abgelehnt (" + status + "). Bitte prüfen Sie Ihre Angaben.", "Fehler bei der Bestellung");
                }
            }
            catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException) {
                MessageBox.Show("Der Bestelldienst ist nicht erreichbar.", "Fehler bei der Bestellung");
            }
        }
    }
}
