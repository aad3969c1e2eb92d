/*
 * Abstract main window that a program extends by supplying Programm, Titeltext,
 * InitializeComponent and the help menu handler. The constructor picks the UI language and sets
 * TESTVERSION from the first line of Lizenz.txt, then builds the panel and status bar. OnLoad
 * reads the settings, builds the menus, hooks events and sensors, and starts a background thread
 * that calls Programm about every 20 ms while holding the Synchro lock. OnClosed stops and joins
 * that thread before writing the settings. Shared state lives in BGlobals, and menu item indices
 * link the handlers to the BASIS_MENUE_TEXTE tables.
 */
#region Using-Direktiven

using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Windows.Devices.Sensors;

#endregion

namespace zenraTra
{
   /// <summary>
   /// Das Basisprojekt: ein Fenster mit Zeichenfläche, Statusleiste und Menüs, das die Lizenz prüft,
   /// die Einstellungen liest und schreibt, die Sensoren anmeldet und in einem eigenen Thread
   /// immer wieder Programm() aufruft.
   /// </summary>
   [CLSCompliant(true)]
   public abstract class BASISPROJEKT : Form
   {
      #region Attribute

      /// <summary>
      /// 
      /// </summary>
      public BASIS_GLOBALS BGlobals;

      /// <summary>
      /// These stay null when sensors were not requested or the device has no such sensor, so every
      /// use checks for null.
      /// </summary>
      protected Accelerometer BSensor;
      protected LightSensor LSensor;
      protected SimpleOrientationSensor EOrtSensor;

      /// <summary>
      /// Beschleunigung des Geräts in g
      /// </summary>
      protected BASIS_GLOBALS.PointF3D Beschleunigung;
      /// <summary>
      /// Refreshed only inside the accelerometer handler, so without an accelerometer it keeps its
      /// default.
      /// </summary>
      protected SimpleOrientation Displayausrichtung;

      /// <summary>
      /// Umgebungslicht in Lux
      /// </summary>
      protected float Lichtstaerke;

      private bool Sensoren;
      private Thread Programmthread;
      /// <summary>
      /// Volatile so the loop on the program thread sees the false that OnClosed sets on the UI
      /// thread.
      /// </summary>
      private volatile bool Programm_laeuft;
      /// <summary>
      /// Instance lock held around every Programm call; code on other threads that touches the same
      /// data takes it through ThreadSynchroStart and ThreadSynchroEnde.
      /// </summary>
      private readonly object Synchro = new object();
      /// <summary>
      /// Static, so writes to the exception log from every instance and thread are serialized.
      /// </summary>
      private static readonly object Protokollsperre = new object();

      /// <summary>
      /// Der Ordner des Programms: Einstellungen, Lizenz und Ausnahmeprotokoll liegen hier.
      /// </summary>
      public static string Programmordner
      {
         get { return AppDomain.CurrentDomain.BaseDirectory; }
      }

      #endregion

      #region Featured-Elemente

      /// <summary>
      /// 
      /// </summary>
      /// <param name="Passwort">1.) Testversion 2.) Vollversion 3.) Lokales Netzwerk 4.) Internet/Test 5.) Internet/Vollversion</param>
      /// <param name="Sensoren">meldet die Sensoren des Geräts an</param>
      protected BASISPROJEKT(string[] Passwort, bool Sensoren)
      {
         BGlobals = new BASIS_GLOBALS(this);
         this.Sensoren = Sensoren;

         #region Sprachen
         // IndexOf yields -1 for an unlisted language, so the sum is 0 for unknown languages and 1
         // to 6 otherwise. For example, "pt" gives 3 + 1 = 4, and "ja" gives 0.
         int Sprache = Array.IndexOf(new string[] { "de", "en", "es", "pt", "it", "fr" }, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) + 1;
         // Unknown languages fall back to 2 (English) for the interface and to 7 for help.
         BGlobals.User_Language = Sprache > 0 ? Sprache : 2;
         BGlobals.Help_Language = Sprache > 0 ? Sprache : 7;
         #endregion

         #region Lizenz
         string Lizenzdatei = Path.Combine(Programmordner, "Lizenz.txt");
         string Schluessel = null;
         if (File.Exists(Lizenzdatei))
         {
            using (StreamReader Datei = new StreamReader(Lizenzdatei))
            {
               // Only the first line is read, and a missing file leaves the key null.
               Schluessel = Datei.ReadLine();
            }
         }
         // The full version is unlocked only when the key equals the second, third or fifth
         // password. Passwort therefore needs at least five entries unless an earlier comparison
         // already matched, because the check stops at the first match.
         BGlobals.TESTVERSION = !(Schluessel == Passwort[1] || Schluessel == Passwort[2] || Schluessel == Passwort[4]);
         #endregion

         // Runs before FormPanel and StBar are created, so overrides cannot use them yet.
         InitializeComponent();

         BGlobals.FormPanel = new Panel();
         BGlobals.FormPanel.Dock = DockStyle.Fill;
         BGlobals.StBar = new StatusBar();
         BGlobals.StBar.ShowPanels = true;
         BGlobals.StBar.Panels.Add(new StatusBarPanel());
         BGlobals.StBar.Panels[0].AutoSize = StatusBarPanelAutoSize.Spring;
         // The fill panel is added before the status bar, so the bar keeps its bottom strip and
         // the panel fills the rest.
         Controls.Add(BGlobals.FormPanel);
         Controls.Add(BGlobals.StBar);
         // Lets the form see key presses before the focused control does.
         KeyPreview = true;
      }

      /// <summary>
      /// ein Bild des Programms, vom Programmthread aufgerufen
      /// </summary>
      protected abstract void Programm();

      protected abstract void Titeltext();

      protected abstract void InitializeComponent();

      protected abstract void HilfeMenueOnClick(object menue, EventArgs e);

      /// <summary>
      /// Liest (Aktion 1) oder schreibt (Aktion 2) den Basisteil der Einstellungsdatei.
      /// </summary>
      /// <param name="Aktion">1 lesen, 2 neu schreiben</param>
      /// <param name="FileName">Name der Datei im Programmordner</param>
      /// <returns>der Pfad der Datei</returns>
      public virtual string Programm_Init(int Aktion, string FileName)
      {
         // Path.Combine returns the second argument alone if it is rooted, so leading slashes are
         // stripped. For example, "\Einst.dat" becomes a file inside Programmordner.
         string FilePath = Path.Combine(Programmordner, FileName.TrimStart('\\', '/'));

         try
         {
            // With Aktion 1 and no file, nothing is read, so the defaults and FileStreamPos stay
            // as they are.
            if (Aktion == 1 && File.Exists(FilePath))
            {
               using (BinaryReader Init_B_R = new BinaryReader(File.OpenRead(FilePath)))
               {
                  BGlobals.BasisHauptMenueAnzeige = Init_B_R.ReadBoolean();
                  // Records where the base part ends (offset 1, since a bool takes one byte) so an
                  // override can continue reading its own part from there.
                  BGlobals.FileStreamPos = Init_B_R.BaseStream.Position;
               }
            }
            else if (Aktion == 2)
            {
               // File.Create empties an existing file, so the base part always starts at offset 0.
               using (BinaryWriter Init_B_W = new BinaryWriter(File.Create(FilePath)))
               {
                  Init_B_W.Write(BGlobals.BasisHauptMenueAnzeige);
               }
            }
         }
         catch (Exception)
         {
            // Aktion - 1 picks the read message (0) or the write message (1); the row is the UI
            // language.
            MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, Aktion - 1], BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0],
               MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
         }

         // The path is returned even when reading or writing failed.
         return FilePath;
      }

      /// <summary>
      /// Einstellungen, Menüs, Titel, Ereignisse, Sensoren und zuletzt der Programmthread
      /// </summary>
      /// <param name="e"></param>
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         // Settings are read before the menus are built, so the stored BasisHauptMenueAnzeige
         // decides whether the menu bar is shown.
         Programm_Init(1, "");
         // The BGlobals fields are passed by ref, so the new menus land directly in BGlobals.
         ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
         Titeltext();

         BGlobals.FormPanel.Resize += new EventHandler(PanelOnResize);
         BGlobals.FormPanel.MouseDown += new MouseEventHandler(PanelOnMouseDown);
         BGlobals.FormPanel.MouseMove += new MouseEventHandler(PanelOnMouseMove);
         Move += new EventHandler(FormOnMove);
         MenuComplete += new EventHandler(MenuCompleteHandler);

         if (Sensoren)
         {
            // The orientation sensor is only queried from the accelerometer handler, never on its
            // own.
            EOrtSensor = SimpleOrientationSensor.GetDefault();
            BSensor = Accelerometer.GetDefault();
            if (BSensor != null)
            {
               // ReadingChanged handlers only store the reading in fields, which Programm reads
               // later on its own thread.
               BSensor.ReadingChanged += BSSensor_Handler;
            }
            LSensor = LightSensor.GetDefault();
            if (LSensor != null)
            {
               LSensor.ReadingChanged += Lichtsensor_Handler;
            }
         }

         // Set before Start so the loop does not exit at once; IsBackground keeps the thread from
         // holding the process open.
         Programm_laeuft = true;
         Programmthread = new Thread(new ThreadStart(Programmschleife));
         Programmthread.IsBackground = true;
         Programmthread.Start();
      }

      /// <summary>
      /// hält den Programmthread an und speichert die Einstellungen
      /// </summary>
      /// <param name="e"></param>
      protected override void OnClosed(EventArgs e)
      {
         // Clearing the flag ends the loop after the current pass, and Join waits for that pass to
         // finish.
         Programm_laeuft = false;
         if (Programmthread != null)
         {
            Programmthread.Join();
         }
         if (BSensor != null)
         {
            BSensor.ReadingChanged -= BSSensor_Handler;
         }
         if (LSensor != null)
         {
            LSensor.ReadingChanged -= Lichtsensor_Handler;
         }

         // Written only after the thread has stopped, so no Programm call changes BGlobals while
         // they are saved.
         Programm_Init(2, "");

         base.OnClosed(e);
      }

      private void Programmschleife()
      {
         while (Programm_laeuft)
         {
            // While paused, setting Pause_Aussetzen runs exactly one frame: the pass clears the
            // flag and calls Programm once, and later passes skip until it is set again.
            if (!BGlobals.Pause || BGlobals.Pause_Aussetzen)
            {
               ThreadSynchroStart();
               BGlobals.Pause_Aussetzen = false;
               Programm();
               ThreadSynchroEnde();
            }
            // The 20 ms pause allows at most about 50 frames per second, and fewer when Programm
            // itself takes time.
            Thread.Sleep(20);
         }
      }

      /// <summary>
      /// sperrt die Daten des Programms für den aufrufenden Thread
      /// </summary>
      public void ThreadSynchroStart()
      {
         // Every call must be paired with ThreadSynchroEnde on the same thread. The lock is
         // reentrant, so nested pairs are allowed.
         Monitor.Enter(Synchro);
      }

      /// <summary>
      /// 
      /// </summary>
      public void ThreadSynchroEnde()
      {
         // Calling this from a thread that does not hold the lock throws
         // SynchronizationLockException.
         Monitor.Exit(Synchro);
      }

      /// <summary>
      /// schreibt die Ausnahme mit der Zeit in Ausnahmeprotokoll.txt
      /// </summary>
      /// <param name="e"></param>
      /// <param name="Anzeige">zeigt die Meldung auch in der Statusleiste</param>
      public void Ausnahmeprotokollierung(Exception e, bool Anzeige)
      {
         lock (Protokollsperre)
         {
            // Format "s" gives a sortable timestamp, and the exception text includes its stack
            // trace.
            File.AppendAllText(Path.Combine(Programmordner, "Ausnahmeprotokoll.txt"), DateTime.Now.ToString("s") + " " + e + Environment.NewLine);
         }

         if (Anzeige)
         {
            // The status bar belongs to the UI thread, so calls from the program thread post the
            // update with BeginInvoke and do not wait for it.
            MethodInvoker Anzeigen = delegate { BGlobals.StBar.Panels[0].Text = e.Message; };
            if (InvokeRequired)
            {
               BeginInvoke(Anzeigen);
            }
            else
            {
               Anzeigen();
            }
         }
      }

      #endregion

      #region Menüs

      /// <summary>
      /// Hauptmenü (Programm- und Hilfemenü) und Kontextmenü mit den Punkten des Basisprojekts
      /// </summary>
      /// <param name="BasisHauptMenue"></param>
      /// <param name="BasisKontextMenue"></param>
      /// <param name="User_Language"></param>
      public virtual void ErzeugeFormMenues(ref MainMenu BasisHauptMenue, ref ContextMenu BasisKontextMenue, int User_Language)
      {
         // Zero-based row of the language in the text tables.
         int b = User_Language - 1;

         BasisHauptMenue = new MainMenu();
         // GetLength(1) is the number of items per language. Top-level items get no click handler,
         // only Select for the status text.
         for (int i = 0; i < BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1); i++)
         {
            BasisHauptMenue.MenuItems.Add(Menuepunkt(BASIS_MENUE_TEXTE.HauptMenueTexte[b, i, BASIS_MENUE_TEXTE.Texte], null, new EventHandler(HauptMenueOnSelect)));
         }

         // Programm and Hilfe are the indices of these top-level items, so the order of the text
         // table fixes where submenus are attached.
         MenuItem Programmmenue = BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm];
         Programmmenue.Popup += new EventHandler(ProgrammMenueOnPopup);
         for (int i = 0; i < BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1); i++)
         {
            Programmmenue.MenuItems.Add(Menuepunkt(BASIS_MENUE_TEXTE.ProgrammMenueTexte[b, i, BASIS_MENUE_TEXTE.Texte],
               new EventHandler(ProgrammMenueOnClick), new EventHandler(ProgrammMenueOnSelect)));
         }

         for (int i = 0; i < BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1); i++)
         {
            BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Hilfe].MenuItems.Add(Menuepunkt(BASIS_MENUE_TEXTE.HilfeMenueTexte[b, i, BASIS_MENUE_TEXTE.Texte],
               new EventHandler(HilfeMenueOnClick), new EventHandler(HilfeMenueOnSelect)));
         }

         ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);

         // Hauptmenue_anzeigen reads BGlobals.BasisHauptMenue and BasisKontextMenue, so this works
         // only when the ref arguments are those very fields, as OnLoad passes them.
         BGlobals.FormPanel.ContextMenu = BasisKontextMenue;
         Hauptmenue_anzeigen();
      }

      /// <summary>
      /// das Kontextmenü mit den Punkten des Basisprojekts
      /// </summary>
      /// <param name="BasisKontextMenue"></param>
      /// <param name="User_Language"></param>
      public virtual void ErzeugeKontextMenue(ref ContextMenu BasisKontextMenue, int User_Language)
      {
         BasisKontextMenue = new ContextMenu();
         BasisKontextMenue.Popup += new EventHandler(KontextMenueOnPopup);
         // Collapse clears the status text in the same way MenuComplete does for the main menu.
         BasisKontextMenue.Collapse += new EventHandler(MenuCompleteHandler);
         for (int i = 0; i < BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++)
         {
            BasisKontextMenue.MenuItems.Add(Menuepunkt(BASIS_MENUE_TEXTE.KontextMenueTexte[User_Language - 1, i, BASIS_MENUE_TEXTE.Texte],
               new EventHandler(KontextMenueOnClick), new EventHandler(KontextMenueOnSelect)));
         }
      }

      private static MenuItem Menuepunkt(string Text, EventHandler Klick, EventHandler Auswahl)
      {
         // Klick may be null, as it is for the top-level items.
         MenuItem MI = new MenuItem(Text, Klick);
         MI.Select += Auswahl;
         return MI;
      }

      /// <summary>
      /// zeigt oder verbirgt Hauptmenü und Statusleiste gemeinsam; die Haken beider Menüs folgen
      /// </summary>
      private void Hauptmenue_anzeigen()
      {
         // Setting Menu to null removes the menu bar, and the status bar is shown or hidden
         // together with it.
         Menu = BGlobals.BasisHauptMenueAnzeige ? BGlobals.BasisHauptMenue : null;
         BGlobals.StBar.Visible = BGlobals.BasisHauptMenueAnzeige;

         MenuItem Programmmenue = BGlobals.BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm];
         Programmmenue.MenuItems[BASIS_MENUE_TEXTE.Pause].Checked = BGlobals.Pause;
         Programmmenue.MenuItems[BASIS_MENUE_TEXTE.Hauptmenue].Checked = BGlobals.BasisHauptMenueAnzeige;
         // The same Pause and Hauptmenue indices are used in the program menu and the context
         // menu, so both text tables must put these items at the same positions.
         BGlobals.BasisKontextMenue.MenuItems[BASIS_MENUE_TEXTE.Pause].Checked = BGlobals.Pause;
         BGlobals.BasisKontextMenue.MenuItems[BASIS_MENUE_TEXTE.Hauptmenue].Checked = BGlobals.BasisHauptMenueAnzeige;
      }

      private void Basisbefehl(int Index)
      {
         // Any other index only refreshes the check marks; those items are left to overrides.
         if (Index == BASIS_MENUE_TEXTE.Pause)
         {
            BGlobals.Pause = !BGlobals.Pause;
         }
         else if (Index == BASIS_MENUE_TEXTE.Hauptmenue)
         {
            BGlobals.BasisHauptMenueAnzeige = !BGlobals.BasisHauptMenueAnzeige;
         }
         Hauptmenue_anzeigen();
      }

      private void Statustext(string[,,] Texte, object menue)
      {
         // Index is the item's position inside its own menu. The third dimension Statustexte
         // selects the status text instead of the item caption.
         BGlobals.StBar.Panels[0].Text = Texte[BGlobals.User_Language - 1, ((MenuItem)menue).Index, BASIS_MENUE_TEXTE.Statustexte];
      }

      public virtual void ProgrammMenueOnClick(object menue, EventArgs e)
      {
         // Overrides handle their own items and pass the base items on here.
         Basisbefehl(((MenuItem)menue).Index);
      }

      protected virtual void KontextMenueOnClick(object menue, EventArgs e)
      {
         Basisbefehl(((MenuItem)menue).Index);
      }

      protected virtual void ProgrammMenueOnSelect(object menue, EventArgs e)
      {
         Statustext(BASIS_MENUE_TEXTE.ProgrammMenueTexte, menue);
      }

      protected virtual void KontextMenueOnSelect(object menue, EventArgs e)
      {
         Statustext(BASIS_MENUE_TEXTE.KontextMenueTexte, menue);
      }

      private void HauptMenueOnSelect(object menue, EventArgs e)
      {
         Statustext(BASIS_MENUE_TEXTE.HauptMenueTexte, menue);
      }

      private void HilfeMenueOnSelect(object menue, EventArgs e)
      {
         Statustext(BASIS_MENUE_TEXTE.HilfeMenueTexte, menue);
      }

      /// <summary>
      /// leert die Statusleiste, wenn das Menü geschlossen wird
      /// </summary>
      public virtual void MenuCompleteHandler(object menue, EventArgs e)
      {
         BGlobals.StBar.Panels[0].Text = "";
      }

      #endregion

      #region Ereignisse für das abgeleitete Programm

      protected virtual void ProgrammMenueOnPopup(object menue, EventArgs e)
      {
      }

      protected virtual void KontextMenueOnPopup(object menue, EventArgs e)
      {
      }

      protected virtual void PanelOnResize(object panel, EventArgs e)
      {
      }

      protected virtual void FormOnMove(object form, EventArgs e)
      {
      }

      protected virtual void PanelOnMouseDown(object panel, MouseEventArgs e)
      {
      }

      protected virtual void PanelOnMouseMove(object panel, MouseEventArgs e)
      {
      }

      #endregion

      #region Sensoren

      /// <summary>
      /// merkt sich die Beschleunigung und die Ausrichtung des Displays
      /// </summary>
      public virtual void BSSensor_Handler(object sender, AccelerometerReadingChangedEventArgs e)
      {
         // The readings arrive as double g values and are stored as float. This handler runs on
         // the sensor's thread, not under Synchro.
         Beschleunigung.X = (float)e.Reading.AccelerationX;
         Beschleunigung.Y = (float)e.Reading.AccelerationY;
         Beschleunigung.Z = (float)e.Reading.AccelerationZ;
         if (EOrtSensor != null)
         {
            // The orientation is polled only when the acceleration changes.
            Displayausrichtung = EOrtSensor.GetCurrentOrientation();
         }
      }

      /// <summary>
      /// merkt sich die Lichtstärke
      /// </summary>
      public virtual void Lichtsensor_Handler(object sender, LightSensorReadingChangedEventArgs e)
      {
         // Stored in lux for Programm to read on its next pass.
         Lichtstaerke = e.Reading.IlluminanceInLux;
      }

      #endregion
   }
}
