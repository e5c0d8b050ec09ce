/*
 * Start window: lists recently used files read from a registry key under the current user and
 * opens edit windows for files named on the command line, picked in a file dialog or
 * double-clicked in the list. actualizeRecent keeps the list box and the registry values in step.
 * Closing this window sets HelpWindow.mainWindowClosed and closes the shared help window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Input;

namespace Dalsatia.Griffregister.Manager
{
  /// <summary>
  /// Interaktionslogik für MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
      /// <summary>
      /// Created with this window and handed to every edit window it opens.
      /// </summary>
      public HelpWindow uniquehelpwindow = new HelpWindow();
      private string registrykeyrf = "SOFTWARE\\Erika Muster\\Studium\\Gesetzeskommentierungen\\Griffregister\\Manager\\RecentFiles";

      public MainWindow()
    {
      InitializeComponent();
      List<RecentFileEntry> items = new List<RecentFileEntry>();
      RegistryKey rk = Registry.CurrentUser.OpenSubKey(this.registrykeyrf);
        // No key yet, as on a first start, leaves the list empty.
        if (rk != null) {
            foreach (string rkname in rk.GetValueNames())
            {
                try {
                    // A value that is not a string fails the cast and is skipped; empty values,
                    // which actualizeRecent writes into unused slots, are left out.
                    RecentFileEntry entry = new RecentFileEntry((string)rk.GetValue(rkname));
                    if (entry.fullpath != "")
                    {
                        items.Add(entry);
                    }
                } catch {
                    System.Diagnostics.Debug.WriteLine("RecentFiles-Value " + rkname + " kann nicht gelesen werden");
                }
            }
            rk.Close();
        }
      this.listBox1.ItemsSource = items;

      string[] arguments = Environment.GetCommandLineArgs();
      int i = 0;
      foreach (String filepath in arguments) {
        // Index 0 is the program itself, so only the following arguments are opened.
        if (i > 0) { 
          try {
            (new FreieingabeWindow(this, filepath)).Show();
            this.actualizeRecent(filepath);
            // After a file from the command line is open, the start window closes, which also runs
            // Window_Closed.
            this.Close();
          }
          catch {
            System.Diagnostics.Debug.WriteLine("Datei " + filepath + " konnte nicht eingelesen werden.");
            }
        }
        i++;
      }

    }

      private void button1_Click(object sender, RoutedEventArgs e)
      {
      (new FreieingabeWindow(this)).Show();
    }

      private void Window_Closed(object sender, EventArgs e)
      {
      HelpWindow.mainWindowClosed = true;
      this.uniquehelpwindow.Close();
    }

      private void button2_Click(object sender, RoutedEventArgs e)
      {
        OpenFileDialog dlg = new OpenFileDialog();
        dlg.DefaultExt = "jgr";
        dlg.Filter = "Dalsatia-Griffregister|*.jgr|Griffregister-XML|*.xml";
        dlg.Multiselect = true;

        Nullable<bool> result = dlg.ShowDialog();
        if (result == true)
        {
            foreach (String filepath in dlg.FileNames) {
                try {
                  (new FreieingabeWindow(this, filepath)).Show();
                  this.actualizeRecent(filepath);
                }
                catch {
                System.Diagnostics.Debug.WriteLine("Datei " + filepath + " konnte nicht eingelesen werden.");
                }

            }

        }
    }

    public void actualizeRecent(string fn) {
      RecentFileEntry nf = new RecentFileEntry(fn);
      List<RecentFileEntry> liste = new List<RecentFileEntry>();
      liste.Add(nf);
      int count = 0;
      // New path first, then earlier entries with a different path, at most nine of them, so the
      // list holds up to ten without duplicates; A, B, C after opening B becomes B, A, C.
      foreach (RecentFileEntry entry in this.listBox1.ItemsSource) {
        if (nf.fullpath != entry.fullpath) {
            if (count<9)
                liste.Add(entry);
            count++;
        }
      }
      this.listBox1.ItemsSource = liste;
      RegistryKey rk = Registry.CurrentUser.CreateSubKey(this.registrykeyrf);            
      // Always writes values 0 to 9, empty where the list is shorter, so slots left from a longer
      // earlier list are overwritten.
      for (int i=0;i<10;i++)
      {
          string ins = "";
          if (i < liste.Count) {
              ins = liste[i].fullpath;
          }
          rk.SetValue(i.ToString(), ins);
      }
      rk.Close();
    }

      private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
      {
        if (e.ClickCount >=2) { 
          TextBlock o = (TextBlock)sender;
          // The full path comes from the ToolTip of the clicked TextBlock.
          string fn = o.ToolTip.ToString();
          this.actualizeRecent(fn);
          if (System.IO.File.Exists(fn)) {
            try {
                (new FreieingabeWindow(this, fn)).Show();
                this.actualizeRecent(fn);
                }
            catch {
                System.Diagnostics.Debug.WriteLine("Datei " + fn + " konnte nicht eingelesen werden.");
                }
        } else {
            MessageBox.Show("Die ausgewählte Datei existiert nicht.\nSie wurde vermutlich nach dem letzten Öffnen gelöscht oder verschoben.","Datei nicht gefunden");
                    }
        }
      }
    }
  }
