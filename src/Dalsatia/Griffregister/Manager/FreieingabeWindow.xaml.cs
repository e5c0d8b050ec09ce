/*
 * Edit window for one griffregister: rows of FreitextLasche shown in dataGrid1, loaded from a .jgr
 * XML file when the given path exists and otherwise started empty. Saving builds the XML with
 * FreitextLasche.toXml and writes it on a BackgroundWorker, and the rows' changed flags decide
 * whether closing asks first. The window uses the main window's shared help window and reports
 * each file saved under a chosen name to the main window's recent list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Microsoft.Win32;
using System.IO;
using System.Xml;

namespace Dalsatia.Griffregister.Manager
{
    public partial class FreieingabeWindow : Window
    {
        /// <summary>
        /// Single help window owned by the main window; shown on request, closed only when the main
        /// window closes. Once that has happened, "Hilfe" shows a new one.
        /// </summary>
        HelpWindow helpwindow;
        MainWindow par;
        /// <summary>
        /// Rows shown in the grid; import swaps in a new list and rebinds the grid to it, and the
        /// save, close and order actions read whatever this field holds at that moment.
        /// </summary>
        public List<FreitextLasche> laschen = new List<FreitextLasche>();
        /// <summary>
        /// Current file; when it does not exist (empty for a new register), saving opens the file
        /// dialog instead of offering to overwrite.
        /// </summary>
        string path = "";  
        private readonly BackgroundWorker backgroundWorker2 = new BackgroundWorker();
        string bgworkerdata_savefile;

    public FreieingabeWindow(MainWindow parent, string xmlpath="")
    {
        this.InitializeComponent();

        this.path = xmlpath;
        this.par = parent;
        this.helpwindow = parent.uniquehelpwindow;

        this.dataGrid1.ItemsSource = laschen;
        backgroundWorker2.DoWork += new DoWorkEventHandler(this.backgroundWorker2_DoWork);
        backgroundWorker2.RunWorkerCompleted += backgroundWorker2_RunWorkerCompleted;


        this.pathtotitle();

        if (File.Exists(this.path)) {        
          this.xmlimport();
        } else {
          this.Title = "Unbenanntes Griffregister";
        }
      
        // Rows start out flagged, and the import setters flag them too, so the flags are cleared
        // here; an opened file that is left untouched then closes without a warning.
        this.laschen = FreitextLasche.resetChanged(this.laschen);

    }

    private void pathtotitle() {
      this.Title = Path.GetFileName(this.path);
      // Names longer than 52 characters are cut to 50 plus an ellipsis, so a 60-character name
      // shows as 53; names of 51 or 52 characters are kept whole.
      if (this.Title.Length > 52) {
        this.Title = this.Title.Substring(0,50) + "...";
      }

    }

        private void closebutton_Click(object sender, RoutedEventArgs e)
        {
            if (FreitextLasche.isChanged(this.laschen))
            {
                if (MessageBox.Show("Möchten Sie diese Eingabemaske wirklich schließen?\nAlle nicht gespeicherten Eintragungen werden unwiderruflich gelöscht.", "Fenster schließen", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    this.Close();
                }
            }
            else {
                this.Close();
            }
        }

        private void minimizebutton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void infotitle_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.DragMove();
        }


    private void xmlexportbutton_Click(object sender, RoutedEventArgs e) {


            // Cancel never survives: a new file yields OK, which goes straight to the dialog,
            // while an existing file asks Yes (overwrite in place) or No (save under a new name).
            MessageBoxResult tosave = MessageBoxResult.Cancel;
            if (!File.Exists(this.path)) {
                tosave = MessageBoxResult.OK;
            }
            else {   
                tosave = MessageBox.Show("Sie haben eine vorhandene Datei bearbeitet.\nMöchten Sie die Änderungen in der Originaldatei speichern?", "Speichern unter...",MessageBoxButton.YesNo,MessageBoxImage.Question);
            }
            if (tosave == MessageBoxResult.No || tosave == MessageBoxResult.OK) {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.DefaultExt = "jgr";
                if (File.Exists(this.path)) {
                    dlg.FileName = Path.GetFileName(this.path);
                } else {
                  // A new register is proposed as YYYY_MM_DD_Unbenannt with month and day padded
                  // to two digits, so month 3 becomes 03.
                  dlg.FileName = DateTime.Now.Year.ToString().PadLeft(4, '0') + "_" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "_" + DateTime.Now.Day.ToString().PadLeft(2, '0') + "_Unbenannt";
                }
                dlg.Filter = "Dalsatia-Griffregister|*.jgr";
                Nullable<bool> result = dlg.ShowDialog();
                if (result == true) {
                    // Path and save target both switch to the chosen file, so the title, the
                    // recent list and a later overwrite with Yes all refer to it.
                    this.bgworkerdata_savefile = this.path = dlg.FileName;
                    this.pathtotitle();
                    par.actualizeRecent(this.path);
                  xmlexportbutton.IsEnabled = false;
                    backgroundWorker2.RunWorkerAsync();
                    // Flags are cleared as soon as the save starts, before the file has been
                    // written; a failed save sets them again.
                    this.laschen = FreitextLasche.resetChanged(this.laschen);

                }
            }
            if (tosave == MessageBoxResult.Yes)
            {   
                this.bgworkerdata_savefile = this.path;
                xmlexportbutton.IsEnabled = false;
                backgroundWorker2.RunWorkerAsync();
                this.laschen = FreitextLasche.resetChanged(this.laschen);
            }

        }

        /// <summary>
        /// Runs on a worker thread; UI changes go through the Dispatcher. An exception here lands
        /// in RunWorkerCompleted's e.Error.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e) {

        this.Dispatcher.BeginInvoke(new Action(() => {
            xmlexportbutton.Content="erstelle und speichere XML-Daten";
        }));

        // Builds the document from the rows held in laschen at this moment and writes it to the
        // file chosen on the UI thread.
        FreitextLasche.toXml(this.laschen).Save(this.bgworkerdata_savefile);

    }

    /// <summary>
    /// The button is re-enabled only here, so a second save cannot start while one is running.
    /// A failed save is shown and flags every row again, so closing still warns.
    /// </summary>
    private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      this.Dispatcher.BeginInvoke(new Action(() => {
          xmlexportbutton.Content="speichern";
          xmlexportbutton.IsEnabled = true;
          if (e.Error != null) {
              foreach (FreitextLasche fl in this.laschen) { fl.changed = true; }
              MessageBox.Show("Die Datei konnte nicht gespeichert werden.\n" + e.Error.Message, "Fehler beim Speichern der Datei");
          }
      }));

    }

    private void xmlimport() {
      
      // If the file cannot be loaded as XML, the outer catch shows a message and closes the
      // window; if it loads but a row cannot be read, the inner catch keeps the window open.
      XmlDocument xmlDoc = new XmlDocument();
      xmlDoc.XmlResolver = null;
      try {
        xmlDoc.Load(this.path);
 
        try {
          // A different root element only shows a message; the window keeps its previous list,
          // which is empty when called from the constructor.
          if (xmlDoc.DocumentElement.Name != "griffregister") {
            MessageBox.Show("Bei der eingelesenen Datei handelt es sich nicht um ein Griffregister.", "Fehler beim Lesen der Datei");
          }
          else {
              // Only lasche elements directly under the root are read, in document order; their nr
              // attribute is ignored, since saving numbers the rows anew.
              XmlNodeList laschenliste = xmlDoc.SelectNodes("/griffregister/lasche");
              List<FreitextLasche> gelesen = new List<FreitextLasche>();
              foreach (XmlNode lasche in laschenliste)
                  {
                  FreitextLasche fl = new FreitextLasche();
                  // A missing attribute throws here and lands in the inner catch, leaving the grid
                  // and laschen on the previous list.
                  fl.zeile1 = lasche.Attributes["norm"].Value;
                  fl.zeile2 = lasche.Attributes["gesetz"].Value;
                  fl.buch = lasche.Attributes["buch"].Value;
                  fl.hinweise = lasche.Attributes["hinweise"].Value;
                  gelesen.Add(fl);
                  }
            // Field and grid change together and only after every row was read, so a partly read
            // file never reaches the grid.
            this.dataGrid1.ItemsSource = laschen = gelesen;
          }
        }
        catch {
          MessageBox.Show("Die gewählte JGR-Datei lässt sich aus irgendeinem Grund nicht einlesen. Möglicherweise wurde der Inhalt der JGR-Datei manipuliert.","Fehler beim Lesen der Datei");
        }
      }
      catch {
          MessageBox.Show("Die ausgewählte Datei konnte nicht als JGR-Datei eingelesen werden.","Fehler beim Lesen der Datei");
        this.Close();
      }
    }


    private void helpbutton_Click(object sender, RoutedEventArgs e) {
      if (HelpWindow.mainWindowClosed && !this.helpwindow.IsVisible) {
        this.helpwindow = new HelpWindow();
      }
      this.helpwindow.Show();
    }

    private void orderbutton_Click(object sender, RoutedEventArgs e)
    {
      OrderWindow ow = new OrderWindow(this.laschen);
      ow.ShowDialog();
    }



  }
}
