using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PPM;
using zenraTra;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PPMobile.Tests
{
   /// <summary>
   /// Jeder Test beginnt ohne Einstellungen, Lizenz und Protokoll im Programmordner und schließt sein Fenster.
   /// </summary>
   public abstract class Fenstertest : IDisposable
   {
      /// <summary>
      /// Every Starten replaces F; Dispose closes only the last form.
      /// </summary>
      protected PERPETUUM_MOBILE F;

      protected Fenstertest()
      {
         // Deleting these files before each test stops one test from inheriting settings, a
         // licence or a log from another.
         foreach (string Name in new[] { "PPMobile_Daten.bin", "Lizenz.txt", "Ausnahmeprotokoll.txt" })
         {
            File.Delete(Datei(Name));
         }
      }

      public void Dispose()
      {
         if (F != null && !F.IsDisposed)
         {
            F.Close();
         }
         // Lets the close messages run before the next test creates its form.
         Application.DoEvents();
      }

      protected static string Datei(string Name)
      {
         return Path.Combine(BASISPROJEKT.Programmordner, Name);
      }

      /// <summary>
      /// öffnet das Fenster wie Application.Run und wartet auf die ersten Bälle
      /// </summary>
      protected void Starten(string Sprache = "en-US")
      {
         // The culture must be set before construction, because the form reads its texts then.
         Thread.CurrentThread.CurrentUICulture = new CultureInfo(Sprache);
         F = new PERPETUUM_MOBILE();
         F.Show();
         // The program thread creates PPMobile, so the balls exist only after the thread has
         // started.
         Warten(() => F.PPMobile != null);
      }

      protected void Neustart()
      {
         F.Close();
         Starten();
      }

      protected static void Warten(Func<bool> Bedingung)
      {
         DateTime Ende = DateTime.Now.AddSeconds(5);
         // Messages are pumped while waiting, because many conditions depend on form events. After
         // five seconds the last check fails the test.
         while (!Bedingung() && DateTime.Now < Ende)
         {
            Application.DoEvents();
            Thread.Sleep(10);
         }
         Assert.True(Bedingung());
      }

      /// <summary>
      /// hält den Programmthread an; sein letztes Bild ist danach fertig
      /// </summary>
      protected void Anhalten()
      {
         F.BGlobals.Pause = true;
         // The thread can still be inside a frame when Pause is set.
         Bild_abwarten();
      }

      /// <summary>
      /// lässt den angehaltenen Programmthread ein Bild machen
      /// </summary>
      protected void Einzelbild()
      {
         F.BGlobals.Pause_Aussetzen = true;
         // The thread clears Pause_Aussetzen when it takes the frame; waiting for that first keeps
         // Bild_abwarten from returning before the frame has begun.
         Warten(() => !F.BGlobals.Pause_Aussetzen);
         Bild_abwarten();
      }

      private void Bild_abwarten()
      {
         // Entering and leaving the frame synchronisation blocks until the thread has finished its
         // current frame.
         F.BGlobals.BPrj.ThreadSynchroStart();
         F.BGlobals.BPrj.ThreadSynchroEnde();
      }

      /// <summary>
      /// ruft einen Handler des Fensters, wie Windows Forms ihn ruft
      /// </summary>
      protected void Ereignis(string Name, params object[] Werte)
      {
         // Private handlers are found as well; the arguments must match the handler's parameters
         // exactly.
         typeof(PERPETUUM_MOBILE).GetMethod(Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(F, Werte);
      }

      protected MenuItem Programmpunkt(int Index)
      {
         return F.BGlobals.BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Programm].MenuItems[Index];
      }

      protected MenuItem Kontextpunkt(int Index)
      {
         return F.BGlobals.BasisKontextMenue.MenuItems[Index];
      }

      protected MenuItem Hilfepunkt(int Index)
      {
         return F.BGlobals.BasisHauptMenue.MenuItems[BASIS_MENUE_TEXTE.Hilfe].MenuItems[Index];
      }

      protected int b
      {
         // User_Language counts from 1, while the text tables count from 0.
         get { return F.BGlobals.User_Language - 1; }
      }

      protected BASIS_GLOBALS.PointF3D[] Positionen()
      {
         return F.PPMobile.Kugeln.Select(K => K.Position).ToArray();
      }

      /// <summary>
      /// ein Ball an der Stelle mit der Geschwindigkeit; ohne Schwerkraft
      /// </summary>
      protected PPMOBILE.KUGEL Ball(float X, float Y, float Z, float vX)
      {
         F.PPMGlobals.Mit_Schwerkraft = false;
         PPMOBILE.KUGEL K = new PPMOBILE.KUGEL();
         K.Position.X = X;
         K.Position.Y = Y;
         K.Position.Z = Z;
         K.Geschwindigkeit.X = vX;
         // All other balls are removed, so frame results depend on this ball alone.
         F.PPMobile.Kugeln = new[] { K };
         return K;
      }

      protected static IEnumerable<Control> Alle(Control Eltern)
      {
         // Depth first, with each parent listed before its children.
         return Eltern.Controls.Cast<Control>().SelectMany(C => new[] { C }.Concat(Alle(C)));
      }

      /// <summary>
      /// führt die Aktion aus, die ein modales Fenster öffnet, liest das Fenster und schließt es
      /// </summary>
      protected static string Modal(Action Aktion, Func<Form, string> Lesen)
      {
         string Gelesen = null;
         // A Windows Forms timer ticks in the message loop that the modal form runs on this
         // thread, so it can read and close that form while Aktion blocks.
         System.Windows.Forms.Timer Takt = new System.Windows.Forms.Timer();
         Takt.Interval = 50;
         Takt.Tick += (s, e) =>
         {
            Form M = Application.OpenForms.Cast<Form>().FirstOrDefault(O => O.Modal);
            if (M != null)
            {
               Takt.Stop();
               Gelesen = Lesen(M);
               M.Close();
            }
         };
         Takt.Start();
         // Returns once the modal form is closed. If no modal form opens, Gelesen stays null.
         Aktion();
         Takt.Dispose();
         return Gelesen;
      }
   }
}
