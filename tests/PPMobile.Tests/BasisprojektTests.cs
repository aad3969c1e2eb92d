/*
 * Drives the main window through its menus, context menu, status bar, background thread, settings
 * file, license check, help viewer and sensors, and checks the visible result of each. Each test
 * opens a fresh window through Starten, and the base class has already deleted the settings,
 * license and exception log files, so every run starts from defaults. Tests that read ball
 * positions or settings call Anhalten first, so no frame is in progress, and use Einzelbild to let
 * one frame through. Text expectations index the text tables with b, the user language minus one,
 * so they hold in any UI language.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PPM;
using zenraTra;
using Xunit;

namespace PPMobile.Tests
{
   /// <summary>
   /// Fenster, Programmthread, Einstellungen, Lizenz, Statusleiste, Hilfe, Protokoll und Sensoren
   /// </summary>
   public class BasisprojektTests : Fenstertest
   {
      [Fact]
      public void Fenster_hat_Menues_Zeichenflaeche_Statusleiste_und_Kontextmenue()
      {
         Starten();

         // Same checks reference identity, so the form must carry the stored menu object itself;
         // the hide-menu test relies on restoring exactly this instance.
         Assert.Same(F.BGlobals.BasisHauptMenue, F.Menu);
         Assert.Equal(2, F.Menu.MenuItems.Count);
         // The ampersand prefix makes the first letter the keyboard accelerator; the title itself
         // is column 0 of the project text row for the current language.
         Assert.Equal("&" + PPM_TEXTE.ProjektTexte[b, 0], F.Menu.MenuItems[BASIS_MENUE_TEXTE.Programm].Text);
         Assert.Equal(2 + 7, F.Menu.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems.Count);
         Assert.Equal(4, F.Menu.MenuItems[BASIS_MENUE_TEXTE.Hilfe].MenuItems.Count);
         // The menu text tables are indexed by language, item and column, where the Texte column
         // holds the menu caption and Statustexte the longer status line.
         Assert.Equal(PPM_MENUE_TEXTE.PPMMenueTexte[b, (int)PPM_CONTEXT_MENU.sAblauf, BASIS_MENUE_TEXTE.Texte], Programmpunkt(PPM_MENUE_TEXTE.Showablauf).Text);
         Assert.Equal(Shortcut.CtrlD, Programmpunkt(PPM_MENUE_TEXTE.Dialogbox).Shortcut);
         // The context menu hangs on the drawing panel rather than the form, so right-clicks on
         // the drawing area open it.
         Assert.Same(F.BGlobals.BasisKontextMenue, F.BGlobals.FormPanel.ContextMenu);
         Assert.Equal(4 + 6, F.BGlobals.BasisKontextMenue.MenuItems.Count);
         Assert.Equal(PPM_MENUE_TEXTE.KontextMenueTexte[b, (int)PPM_CONTEXT_MENU.sAblauf, BASIS_MENUE_TEXTE.Texte], Kontextpunkt(PPM_MENUE_TEXTE.K_Showablauf).Text);
         // Farben is the default room graphic, so its entry starts checked; the next line checks
         // the first position entry in the context menu.
         Assert.True(Programmpunkt(PPM_MENUE_TEXTE.Raumgrafik).MenuItems[(int)PPM_RAUMGR.Farben].Checked);
         Assert.True(Kontextpunkt(PPM_MENUE_TEXTE.K_Raumposition).MenuItems[0].Checked);
         Assert.True(F.BGlobals.StBar.Visible);
         Assert.Equal(PPM_TEXTE.ProjektTexte[b, 2], F.BGlobals.StBar.Panels[0].Text);
         // The ball area must have a real height that fits inside the panel, which the later
         // hide-menu test compares against.
         Assert.True(F.PPMGlobals.KugelRect.Height > 0 && F.PPMGlobals.KugelRect.Height <= F.BGlobals.FormPanel.Height);
      }

      [Fact]
      public void Deutsch_und_alle_Texte_in_sechs_Sprachen()
      {
         // The UI culture is set before the window is built, so German is picked; the asserts
         // below use literal German strings rather than b.
         Starten("de-DE");

         Assert.Equal("&Showablauf", Programmpunkt(PPM_MENUE_TEXTE.Showablauf).Text);
         Assert.Equal("Perpetuum mobile 6.0 - Testversion", F.Text);
         Assert.Equal(1, F.BGlobals.Help_Language);

         // Every three-dimensional table is indexed as language, item and column, with column 0
         // the caption and column 1 the status text.
         foreach (string[,,] Texte in new[] { PPM_MENUE_TEXTE.KontextMenueTexte, PPM_MENUE_TEXTE.PPMMenueTexte, PPM_MENUE_TEXTE.RaumgrafikMenueTexte,
            PPM_MENUE_TEXTE.RaumpositionMenueTexte, BASIS_MENUE_TEXTE.HauptMenueTexte, BASIS_MENUE_TEXTE.ProgrammMenueTexte,
            BASIS_MENUE_TEXTE.KontextMenueTexte, BASIS_MENUE_TEXTE.HilfeMenueTexte })
         {
            // Six languages are checked, a count written into the loop rather than read from the
            // table.
            for (int s = 0; s < 6; s++)
            {
               for (int i = 0; i < Texte.GetLength(1); i++)
               {
                  Assert.False(string.IsNullOrEmpty(Texte[s, i, 0]));
                  // A caption of "-" is a separator and may lack a status text; every other item
                  // needs one.
                  Assert.True(Texte[s, i, 0] == "-" || !string.IsNullOrEmpty(Texte[s, i, 1]));
               }
            }
         }
         foreach (string[,] Texte in new[] { PPM_TEXTE.ProjektTexte, PPM_TEXTE.DialogTexte, BASIS_TEXTE.MessageBoxTexte, BASIS_TEXTE.BasisTexte })
         {
            // Cast flattens each two-dimensional table so one assertion covers every language and
            // every entry.
            Assert.DoesNotContain(Texte.Cast<string>(), string.IsNullOrEmpty);
         }
      }

      [Fact]
      public void Programmthread_laeuft_Pause_haelt_ihn_an_Aussetzen_laesst_ein_Bild_durch()
      {
         Starten();
         BASIS_GLOBALS.PointF3D[] Vorher = Positionen();
         // The positions change without any manual step, which shows the background thread moves
         // the balls; Warten fails after five seconds.
         Warten(() => !Positionen().SequenceEqual(Vorher));

         // The handler is called directly with the menu item as sender, as Windows Forms would.
         F.ProgrammMenueOnClick(Programmpunkt(BASIS_MENUE_TEXTE.Pause), EventArgs.Empty);
         Assert.True(F.BGlobals.Pause);
         Assert.True(Programmpunkt(BASIS_MENUE_TEXTE.Pause).Checked);
         // The same Pause index is valid in both the program menu and the context menu, and both
         // checkmarks must follow the flag.
         Assert.True(Kontextpunkt(BASIS_MENUE_TEXTE.Pause).Checked);
         // Anhalten waits for the frame in progress to finish, so no frame started before the
         // pause can move the balls after the snapshot.
         Anhalten();
         Vorher = Positionen();
         // 100 ms gives a thread that ignored the pause time to draw several frames.
         Thread.Sleep(100);
         Assert.Equal(Vorher, Positionen());

         // Einzelbild lets a frame through while the pause stays on, so the balls move once.
         Einzelbild();
         Assert.NotEqual(Vorher, Positionen());
      }

      [Fact]
      public void Einstellungen_bleiben_nach_Neustart_und_werden_begrenzt()
      {
         Starten();
         // The thread is halted so the settings written below are not touched by a running frame
         // before the restart.
         Anhalten();
         PPMOBILE_GLOBALS G = F.PPMGlobals;
         G.Raumgrafik = (int)PPM_RAUMGR.Linien;
         G.Positionsmodus = (int)PPM_POSITIONSMODUS.Raumecke;
         G.Kugel_v = 7;
         G.Kugelmax = 2;
         G.Klangthema = 5;
         G.Klang3D = false;
         G.Raumfaktor.X = 11;
         G.Ballbewegung.Z = 1.5f;
         // Closing writes the settings file, which the next window reads back.
         Neustart();
         // The file has a fixed length of 1800 bytes whatever the values.
         Assert.Equal(1800, new FileInfo(Datei("PPMobile_Daten.bin")).Length);

         // The restarted window has its own globals object, so G must be fetched again.
         G = F.PPMGlobals;
         // Boxing the values into object arrays compares ints, the bool and floats by type and
         // value in one assertion; Linien reads back as 4 and Raumecke as 5.
         Assert.Equal(new object[] { 4, 5, 7, 2, 5, false, 11, 1.5f },
            new object[] { G.Raumgrafik, G.Positionsmodus, G.Kugel_v, G.Kugelmax, G.Klangthema, G.Klang3D, G.Raumfaktor.X, G.Ballbewegung.Z });
         // The position submenu is rebuilt from the loaded settings, so entry 4 is checked.
         Assert.True(Programmpunkt(PPM_MENUE_TEXTE.Raumposition).MenuItems[4].Checked);

         G.Raumfaktor.Z = 30;
         G.Kugel_v = 13;
         G.Positionsmodus = 9;
         G.Kugelmax = 99;
         F.Programm_Init(2, "");
         F.Programm_Init(1, "");
         // Out-of-range values are clamped by the init pair: depth factor 30 becomes 25, speed 13
         // becomes 3, mode 9 becomes 1 and 99 balls become the allowed maximum.
         Assert.Equal(new[] { 25, 3, 1, G.PPMKUGELMAX_ANZ }, new[] { G.Raumfaktor.Z, G.Kugel_v, G.Positionsmodus, G.Kugelmax });

         G.Kugelmax = 0;
         F.Programm_Init(2, "");
         F.Programm_Init(1, "");
         // Zero balls are raised to one.
         Assert.Equal(1, G.Kugelmax);
      }

      [Fact]
      public void Ohne_Einstellungsdatei_Standardwerte_kaputte_Datei_warnt()
      {
         // Modal returns null when no modal window appeared, so a missing settings file starts
         // silently.
         Assert.Null(Modal(() => Starten(), M => M.Text));
         Assert.Equal(F.PPMGlobals.PPMKUGELANF_ANZ, F.PPMGlobals.Kugelmax);
         Assert.Equal((int)PPM_RAUMGR.Farben, F.PPMGlobals.Raumgrafik);
         F.Close();

         // Ten zero bytes stand in for a broken settings file.
         File.WriteAllBytes(Datei("PPMobile_Daten.bin"), new byte[10]);
         // The message text is read by reflection from a private field, since the box shows it in
         // no public property; Modal closes the box so Starten can finish.
         string Meldung = Modal(() => Starten(),
            M => M.Text + "|" + M.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(M));
         // Caption and message come from BasisTexte column 0 and MessageBoxTexte column 2 of the
         // current language.
         Assert.Equal(BASIS_TEXTE.BasisTexte[b, 0] + "|" + BASIS_TEXTE.MessageBoxTexte[b, 2], Meldung);
      }

      [Fact]
      public void Ohne_gueltige_Lizenz_laeuft_die_Testversion()
      {
         Starten();
         Assert.True(F.BGlobals.TESTVERSION);
         F.Close();

         // A license file with unusable content still leaves the test version on.
         File.WriteAllText(Datei("Lizenz.txt"), "kein Schluessel" + Environment.NewLine);
         Starten();
         Assert.True(F.BGlobals.TESTVERSION);
         // Column 3 of the project texts is the title shown in the test version.
         Assert.Equal(PPM_TEXTE.ProjektTexte[b, 3], F.Text);

         // The popup handlers are private and set Enabled and Visible, so they are invoked by name
         // through reflection before the items are checked.
         Ereignis("ProgrammMenueOnPopup", F.Menu.MenuItems[BASIS_MENUE_TEXTE.Programm], EventArgs.Empty);
         Ereignis("RaumgrafikMenueOnPopup", Programmpunkt(PPM_MENUE_TEXTE.Raumgrafik), EventArgs.Empty);
         Ereignis("KontextMenueOnPopup", F.BGlobals.BasisKontextMenue, EventArgs.Empty);
         Assert.False(Programmpunkt(PPM_MENUE_TEXTE.Showablauf).Enabled);
         Assert.False(Programmpunkt(PPM_MENUE_TEXTE.Raumrotation).Enabled);
         Assert.False(Programmpunkt(PPM_MENUE_TEXTE.Raumgrafik).MenuItems[0].Enabled);
         Assert.False(Kontextpunkt(PPM_MENUE_TEXTE.K_Showablauf).Enabled);
         Assert.False(Kontextpunkt(PPM_MENUE_TEXTE.K_Raumrotation).Enabled);
         // File search and process data connect are hidden, not just disabled, in the test
         // version.
         Assert.False(Kontextpunkt(PPM_MENUE_TEXTE.K_Dateisuche).Visible);
         Assert.False(Kontextpunkt(PPM_MENUE_TEXTE.K_Prozdaten_Connect).Visible);
      }

      [Fact]
      public void Menueklick_der_Testversion_begrenzt_Baelle_und_schaltet_Show_Rotation_und_Blocker_ab()
      {
         Starten();
         // Ten balls exceed what the test version allows.
         F.PPMGlobals.Kugelmax = 10;
         // A left press turns the blocker on, so the next click must switch it off.
         F.PPMProcs.LMausTaste(new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));

         // Any context menu click enforces the test-version limits: the maximum and the current
         // count both drop to 3, and show, rotation and blocker go off.
         Ereignis("KontextMenueOnClick", Kontextpunkt(PPM_MENUE_TEXTE.K_Raumgrafik), EventArgs.Empty);

         Assert.Equal(new[] { 3, 3 }, new[] { F.PPMGlobals.PPMKUGELMAX_ANZ, F.PPMGlobals.Kugelmax });
         Assert.False(F.PPMGlobals.Raumrotation || F.PPMGlobals.Showablauf || F.PPMGlobals.Mit_Blocker);
         Assert.False(Programmpunkt(PPM_MENUE_TEXTE.Raumrotation).Checked);
         Assert.False(Kontextpunkt(PPM_MENUE_TEXTE.K_Raumrotation).Checked);
      }

      [Fact]
      public void Menuepunkt_zeigt_Langtext_Menueende_die_Statuszeile()
      {
         Starten();
         // PerformSelect raises the Select event, which puts the Statustexte column of the item
         // into the first status panel.
         Programmpunkt(PPM_MENUE_TEXTE.Showablauf).PerformSelect();
         Assert.Equal(PPM_MENUE_TEXTE.PPMMenueTexte[b, (int)PPM_CONTEXT_MENU.sAblauf, BASIS_MENUE_TEXTE.Statustexte], F.BGlobals.StBar.Panels[0].Text);
         Programmpunkt(BASIS_MENUE_TEXTE.Hauptmenue).PerformSelect();
         Assert.Equal(BASIS_MENUE_TEXTE.ProgrammMenueTexte[b, BASIS_MENUE_TEXTE.Hauptmenue, BASIS_MENUE_TEXTE.Statustexte], F.BGlobals.StBar.Panels[0].Text);
         Kontextpunkt(PPM_MENUE_TEXTE.K_Raumgrafik).PerformSelect();
         Assert.Equal(PPM_MENUE_TEXTE.KontextMenueTexte[b, (int)PPM_CONTEXT_MENU.sRaumgrafik, BASIS_MENUE_TEXTE.Statustexte], F.BGlobals.StBar.Panels[0].Text);

         // Menu completion restores column 2 of the project texts, the same default text checked
         // at startup.
         F.MenuCompleteHandler(F, EventArgs.Empty);
         Assert.Equal(PPM_TEXTE.ProjektTexte[b, 2], F.BGlobals.StBar.Panels[0].Text);
      }

      [Fact]
      public void Hauptmenue_verbirgt_Menue_und_Statusleiste_auch_nach_Neustart()
      {
         Starten();
         // The ball area height is kept so the test can see it grow once menu and status bar are
         // gone.
         int Hoehe = F.PPMGlobals.KugelRect.Height;
         F.ProgrammMenueOnClick(Programmpunkt(BASIS_MENUE_TEXTE.Hauptmenue), EventArgs.Empty);
         Assert.Null(F.Menu);
         Assert.False(F.BGlobals.StBar.Visible);
         Assert.False(Kontextpunkt(BASIS_MENUE_TEXTE.Hauptmenue).Checked);
         // The area is recalculated asynchronously, so the test waits rather than asserting at
         // once.
         Warten(() => F.PPMGlobals.KugelRect.Height > Hoehe);

         // The hidden state is saved and survives a restart.
         Neustart();
         Assert.Null(F.Menu);
         Assert.False(F.BGlobals.StBar.Visible);

         // With the main menu gone the context menu is the only way back, and it restores the same
         // menu object and the status bar.
         Ereignis("KontextMenueOnClick", Kontextpunkt(BASIS_MENUE_TEXTE.Hauptmenue), EventArgs.Empty);
         Assert.Same(F.BGlobals.BasisHauptMenue, F.Menu);
         Assert.True(F.BGlobals.StBar.Visible);
      }

      [Fact]
      public void Info_zeigt_Titel_Logo_und_Verweise()
      {
         Starten();
         // The About box is modal, so Modal reads its product name, whether a logo is set and, for
         // each link, the linked text and its target.
         string Info = Modal(() => Ereignis("HilfeMenueOnClick", Hilfepunkt(BASIS_MENUE_TEXTE.About), EventArgs.Empty), M =>
         {
            ABOUTBOX A = (ABOUTBOX)M;
            // Single requires exactly one link label inside the description box.
            LinkLabel Verweise = A.textBoxDescription.Controls.OfType<LinkLabel>().Single();
            return A.labelProductName.Text + "|" + (A.logoPictureBox.Image != null) + "|"
               + string.Join(" ", Verweise.Links.Cast<LinkLabel.Link>().Select(L => Verweise.Text.Substring(L.Start, L.Length) + "=" + L.LinkData));
         });

         // The product name must equal the window title, and three links with their targets are
         // expected in this order.
         Assert.Equal(F.Text + "|True|www.spielewerk.example=https://www.spielewerk.example Download-Shop=https://www.spielewerk.example/PC-Games-NetV6"
            + " developers=https://www.spielewerk.example/Development", Info);
      }

      [Fact]
      public void Programmhilfe_geht_an_die_Hilfeanzeige()
      {
         // A shell script stands in for the help viewer and writes its arguments into a file in
         // the program folder.
         string Anzeige = Datei("hilfeanzeige.sh"), Aufruf = Datei("hilfeaufruf.txt");
         // An old output file is removed so the wait below cannot succeed on stale content.
         File.Delete(Aufruf);
         File.WriteAllText(Anzeige, "#!/bin/sh\necho \"$@\" > '" + Aufruf + "'\n");
         // chmod makes the script executable, so the test needs a Unix-like system with sh and
         // chmod.
         Process.Start("chmod", "+x " + Anzeige).WaitForExit();
         // The environment variable points help requests at the script and is reset in finally so
         // other tests keep the normal viewer.
         Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Anzeige);
         try
         {
            Starten();
            Ereignis("HilfeMenueOnClick", Hilfepunkt(BASIS_MENUE_TEXTE.Hilfe_Programm), EventArgs.Empty);
            // The viewer runs as a separate process, so the test waits until its output appears.
            Warten(() => File.Exists(Aufruf) && File.ReadAllText(Aufruf).Length > 0);
            // The argument is the English help file followed by :: and the topic page inside it.
            Assert.Equal("Perpetuum_mobile_6_0_English.chm::/html/ppmo8wol.htm", File.ReadAllText(Aufruf).Trim());
            Assert.True(File.Exists(Datei("Perpetuum_mobile_6_0_English.chm")));
         }
         finally
         {
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
         }
      }

      [Fact]
      public void Ausnahme_im_Programmthread_landet_im_Protokoll_und_in_der_Statusleiste()
      {
         Starten();
         Anhalten();
         // Ball replaces all balls with one at the left edge moving left without gravity, so the
         // next frame hits the wall.
         Ball(F.PPMGlobals.KugelRect.Left, F.PPMGlobals.KugelRect.Top + 50, 50, -5);
         // Theme 99 lies outside the sound tables, so the wall sound lookup throws.
         F.PPMGlobals.Klangthema = 99;
         Einzelbild();

         // The thread writes the exception type into the log file.
         Assert.Contains("IndexOutOfRangeException", File.ReadAllText(Datei("Ausnahmeprotokoll.txt")));
         // The status text equals the default message of that exception type and may appear after
         // the frame, hence the wait.
         Warten(() => F.BGlobals.StBar.Panels[0].Text == new IndexOutOfRangeException().Message);
      }

      [Fact]
      public void Sensoren_neigen_die_Baelle_und_melden_das_Licht_auch_dem_Dialog()
      {
         // The stub sensors read their values from these variables: acceleration 0.5 on x, a
         // rotated orientation and a light value of 50.
         Environment.SetEnvironmentVariable("STUB_ACCELEROMETER", "0.5,0,0");
         Environment.SetEnvironmentVariable("STUB_ORIENTATION", "Rotated90DegreesCounterclockwise");
         Environment.SetEnvironmentVariable("STUB_LIGHTSENSOR", "50");
         try
         {
            Starten();
            // The dialog is opened so it can show the light value as well.
            F.ProgrammMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Dialogbox), EventArgs.Empty);
            Warten(() => F.PPMGlobals.Umgebungslichtwert == 50 && F.PPMGlobals.Ballbewegung.Y != 0);

            // With the rotation the x acceleration moves balls along Y, scaled by a quarter of the
            // area height and negated: a height of 400 gives -50.
            Assert.Equal(-0.5f * F.PPMGlobals.KugelRect.Height / 4, F.PPMGlobals.Ballbewegung.Y, 3);
            Assert.Equal(0, F.PPMGlobals.Ballbewegung.X);
            Assert.Contains(Alle(F.PPMobile_Dialog), C => C is Label && C.Text == "50");
         }
         finally
         {
            // The variables are cleared in finally so later windows get no stub sensor values.
            foreach (string Name in new[] { "STUB_ACCELEROMETER", "STUB_ORIENTATION", "STUB_LIGHTSENSOR" })
            {
               Environment.SetEnvironmentVariable(Name, null);
            }
         }
      }
   }
}
