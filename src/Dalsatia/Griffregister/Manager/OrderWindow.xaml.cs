/*
 * Builds an order document from the row list and the name and email boxes, sends it with the
 * password through the SOAP client and acts on the returned Status. A processed or accepted status
 * shows a confirmation and closes the window. Any other status is named in a rejection message,
 * and the window stays open so the user can correct the input and click again. Only communication
 * and timeout errors are caught; other exceptions leave the handler. The list is held by
 * reference, so changes the caller makes before the click go into the order.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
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
            string xml = FreitextLasche.toOrderXml(this.laschen, namebox.Text, emailbox.Text).OuterXml;
            try {
                // A new client is built on every click with its parameterless constructor, so the
                // endpoint comes from the application configuration.
                SubmitServiceSoapClient client = new SubmitServiceSoapClient();
                Status status = client.order(xml, passwordbox.Password);
                // Processed is tested before accepted, so a status for which both checks are true
                // gets the "ausgeführt" message.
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
