/*
 * One row of a griffregister with four text fields, plus a changed flag that each setter raises
 * when it receives a different value. The static helpers work on whole lists: they test and clear
 * the flags and turn a list into the griffregister XML document, optionally extended with order
 * data.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Dalsatia.Griffregister.Manager
{
  public class FreitextLasche
  {
    private string _zeile1 = "";
    /// <summary>
    /// Assigning the value already held leaves the flag alone, so re-committing unchanged text does
    /// not count as an edit.
    /// </summary>
    public string zeile1 { get { return _zeile1; } set { 
        if (this._zeile1 != value) {
            this.changed = true;
        }
        this._zeile1 = value; } }
    private string _zeile2 = "";
    public string zeile2 { get { return _zeile2; } set { 
        if (this._zeile2 != value) {
            this.changed = true;
        }
        this._zeile2 = value; } }
    private string _buch = "";
    public string buch { get { return _buch; } set {
            if (this._buch != value)
            {
                this.changed = true;
            }
          this._buch = value; } }
    private string _hinweise = "";
    public string hinweise { get { return _hinweise; } set {
            if (this._hinweise != value)
            {
                this.changed = true;
            }
          this._hinweise = value; } }
    /// <summary>
    /// New rows start flagged, so a row added in the grid counts as unsaved; loaders must clear the
    /// flag themselves.
    /// </summary>
    private bool _changed = true;
    public bool changed { get { return _changed; } set { _changed = value; } }

    public static bool isChanged(List<FreitextLasche>l) {
        // Any single flagged row makes the result true; an empty list gives false.
        bool ret = false;
        foreach (FreitextLasche lasche in l) {
            if (lasche.changed) { ret = true; }
        }
        return ret;
    }

    /// <summary>
    /// Clears in place and returns the same list, so callers can assign the result.
    /// </summary>
    public static List<FreitextLasche> resetChanged(List<FreitextLasche>l) {
        foreach (FreitextLasche lasche in l)
        {
            lasche.changed = false;
        }
        return l;
    }

    /// <summary>
    /// The griffregister document of a list, as saved to a .jgr file and sent with an order.
    /// </summary>
    public static XmlDocument toXml(List<FreitextLasche>l) {
        XmlDocument xmlDoc = new XmlDocument();
        XmlElement griffregister = (XmlElement) xmlDoc.AppendChild(xmlDoc.CreateElement("griffregister"));
        griffregister.SetAttribute("titel", "Griffregister aus Freieingabe");
        griffregister.SetAttribute("autor", Environment.UserName);
        griffregister.SetAttribute("anwendung", "Dalsatia Griffregister-Manager");
        // Rows are numbered from 1 in list order, so three rows get nr 1, 2 and 3.
        int no = 1;
        foreach (FreitextLasche fl in l) {
          XmlElement lasche = (XmlElement) griffregister.AppendChild(xmlDoc.CreateElement("lasche"));
          lasche.SetAttribute("nr",(no++).ToString());
          lasche.SetAttribute("norm",fl.zeile1);
          lasche.SetAttribute("gesetz",fl.zeile2);
          lasche.SetAttribute("buch",fl.buch);
          lasche.SetAttribute("hinweise",fl.hinweise);
          }
        return xmlDoc;
    }

    /// <summary>
    /// The order document: the list's document with a new guid and the orderer's name and e-mail.
    /// </summary>
    public static XmlDocument toOrderXml(List<FreitextLasche>l, string name, string email) {
        XmlDocument xmlDoc = toXml(l);
        // A fresh guid on every call, so two orders of the same list differ; the besteller element
        // follows all lasche elements.
        xmlDoc.DocumentElement.SetAttribute("guid", Guid.NewGuid().ToString());
        XmlElement besteller = (XmlElement) xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("besteller"));
        besteller.SetAttribute("name", name);
        besteller.SetAttribute("email", email);
        return xmlDoc;
    }
  }

}
