/*
 * Exercises the room simulation and its inputs: frames keep balls inside the box, gravity and tilt
 * change velocity, the mouse wheel scales the room or moves the blocker in depth, mouse and keys
 * drive the blocker and the ball count, and each room graphic renders its own picture that low
 * light dims. Most tests halt the thread with Anhalten and then step the simulation themselves, by
 * calling PPMobile directly or through Einzelbild, so each result follows from a known number of
 * steps. Raumbild saves the rendered room as BMP bytes for whole-picture comparison.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PPM;
using Xunit;

namespace PPMobile.Tests
{
   /// <summary>
   /// der Raum, die Bälle, der Blocker, Mausrad und Tasten
   /// </summary>
   public class RaumTests : Fenstertest
   {
      [Fact]
      public void Bilder_bewegen_die_Baelle_und_halten_sie_im_Raum()
      {
         Starten();
         Anhalten();
         PPMOBILE P = F.PPMobile;
         var Vorher = Positionen();
         // After 300 direct steps every ball must lie inside the area shrunk by its radius and
         // within the room depth.
         for (int i = 0; i < 300; i++)
         {
            P.PPMobile();
         }

         Rectangle R = F.PPMGlobals.KugelRect;
         foreach (PPMOBILE.KUGEL K in P.Kugeln)
         {
            Assert.InRange(K.Position.X, R.Left + P.Radius, R.Right - P.Radius);
            Assert.InRange(K.Position.Y, R.Top + P.Radius, R.Bottom - P.Radius);
            Assert.InRange(K.Position.Z, P.Radius, F.PPMGlobals.Raumtiefe.Y - P.Radius);
         }
         Assert.NotEqual(Vorher, Positionen());
      }

      [Fact]
      public void Schwerkraft_und_Neigung_beschleunigen_den_Ball()
      {
         Starten();
         Anhalten();
         Rectangle R = F.PPMGlobals.KugelRect;
         // One ball rests in the centre of the room, so any velocity after a step comes from
         // gravity and tilt.
         Ball(R.Left + R.Width / 2, R.Top + R.Height / 2, F.PPMGlobals.Raumtiefe.Y / 2, 0);
         F.PPMGlobals.Mit_Schwerkraft = true;
         F.PPMGlobals.Ballbewegung.X = 100;

         F.PPMobile.PPMobile();
         // One step adds 0.15 times the gravity factor to the Y velocity, and a tilt of 100 adds
         // 0.2 to X.
         Assert.Equal(0.15f * F.PPMGlobals.PPMSchwerkraftfaktor, F.PPMobile.Kugeln[0].Geschwindigkeit.Y, 4);
         Assert.Equal(0.2f, F.PPMobile.Kugeln[0].Geschwindigkeit.X, 4);

         F.PPMGlobals.Mit_Schwerkraft = false;
         F.PPMGlobals.Ballbewegung.X = 0;
         F.PPMobile.PPMobile();
         // With gravity and tilt off the velocity stays as it was, so a step adds no drag.
         Assert.Equal(0.15f * F.PPMGlobals.PPMSchwerkraftfaktor, F.PPMobile.Kugeln[0].Geschwindigkeit.Y, 4);
      }

      [Fact]
      public void Mausrad_aendert_den_Raum_zwischen_1_und_25_Fuenfundzwanzigsteln()
      {
         Starten();
         Size Flaeche = F.BGlobals.FormPanel.ClientSize;
         // Thirty notches down are more than enough to reach the lower limit of 1.
         for (int i = 0; i < 30; i++)
         {
            Ereignis("OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
         }
         Assert.Equal(1, F.PPMGlobals.Raumfaktor.X);
         // At factor 1 the area is a twenty-fifth of the panel: a width of 800 gives 32.
         Assert.Equal(Flaeche.Width / 25, F.PPMGlobals.KugelRect.Width);

         for (int i = 0; i < 30; i++)
         {
            Ereignis("OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
         }
         Assert.Equal(25, F.PPMGlobals.Raumfaktor.Y);
         // At factor 25 the ball area fills the whole panel.
         Assert.Equal(F.BGlobals.FormPanel.ClientRectangle, F.PPMGlobals.KugelRect);

         F.PPMGlobals.Formgroesse_aktiv = true;
         // While Formgroesse_aktiv is set the wheel leaves the room factor unchanged.
         Ereignis("OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
         Assert.Equal(25, F.PPMGlobals.Raumfaktor.X);
      }

      [Fact]
      public void Blocker_folgt_der_Maus_und_die_Baelle_prallen_ab()
      {
         Starten();
         Anhalten();
         Rectangle R = F.PPMGlobals.KugelRect;
         Point Mitte = new Point(R.Left + R.Width / 2, R.Top + R.Height / 2);
         // A left press turns the blocker on and centres it horizontally on the cursor.
         Ereignis("PanelOnMouseDown", F.BGlobals.FormPanel, new MouseEventArgs(MouseButtons.Left, 1, Mitte.X, Mitte.Y, 0));
         Assert.True(F.PPMGlobals.Mit_Blocker);
         Assert.Equal(Mitte.X, F.PPMGlobals.CursorRect.Left + F.PPMGlobals.BlGr.Width / 2);

         Ereignis("PanelOnMouseMove", F.BGlobals.FormPanel, new MouseEventArgs(MouseButtons.None, 0, R.Right + 500, Mitte.Y, 0));
         Rectangle B = F.PPMGlobals.CursorRect;
         // Far beyond the room the blocker stops with its right edge on the room edge.
         Assert.Equal(R.Right, B.Right);

         float r = F.PPMobile.Radius;
         // The ball sits just left of the blocker at the blocker's middle depth, moving toward it.
         Ball(B.Left - r - 1, Mitte.Y, F.PPMGlobals.CursorPos_Diff + F.PPMGlobals.BlGr.Width / 2, 3);
         F.PPMobile.PPMobile();
         Assert.True(F.PPMobile.Kugeln[0].Geschwindigkeit.X < 0);
         // The ball bounces and ends outside the blocker, not in it.
         Assert.True(F.PPMobile.Kugeln[0].Position.X <= B.Left - r);

         Ereignis("OnKeyDown", new KeyEventArgs(Keys.Escape));
         Assert.False(F.PPMGlobals.Mit_Blocker);
         Ereignis("PanelOnMouseDown", F.BGlobals.FormPanel, new MouseEventArgs(MouseButtons.Left, 1, Mitte.X, Mitte.Y, 0));
         Ereignis("PanelOnMouseDown", F.BGlobals.FormPanel, new MouseEventArgs(MouseButtons.Right, 1, Mitte.X, Mitte.Y, 0));
         // After Escape, a left press followed by a right press leaves the blocker off.
         Assert.False(F.PPMGlobals.Mit_Blocker);
      }

      [Fact]
      public void Plus_und_Minus_aendern_die_Anzahl_der_Baelle_in_ihren_Grenzen()
      {
         Starten();
         for (int i = 0; i < 30; i++)
         {
            // Thirty presses of plus stop at the allowed maximum.
            Ereignis("OnKeyDown", new KeyEventArgs(Keys.Add));
         }
         Assert.Equal(F.PPMGlobals.PPMKUGELMAX_ANZ, F.PPMGlobals.Kugelmax);
         // The ball array catches up on later frames, so the test waits.
         Warten(() => F.PPMobile.Kugeln.Length == F.PPMGlobals.PPMKUGELMAX_ANZ);

         for (int i = 0; i < 30; i++)
         {
            Ereignis("OnKeyDown", new KeyEventArgs(Keys.OemMinus));
         }
         // Minus never goes below one ball.
         Assert.Equal(1, F.PPMGlobals.Kugelmax);
         Warten(() => F.PPMobile.Kugeln.Length == 1);
      }

      [Fact]
      public void Jede_Raumgrafik_gibt_ihr_Bild_und_wenig_Licht_dimmt_es()
      {
         Starten();
         Anhalten();
         Point Mitte = new Point(F.PPMGlobals.KugelRect.Left + F.PPMGlobals.KugelRect.Width / 2, F.PPMGlobals.KugelRect.Top + F.PPMGlobals.KugelRect.Height / 2);
         string[] Bilder = new string[5];
         // Graphics 1 to 4 are drawn in turn; entry 0 is skipped.
         for (int i = 1; i < 5; i++)
         {
            F.RaumgrafikMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Raumgrafik).MenuItems[i], EventArgs.Empty);
            Einzelbild();
            Assert.True(Kontextpunkt(PPM_MENUE_TEXTE.K_Raumgrafik).MenuItems[i].Checked);
            Bitmap Bild = F.PPMGlobals.DDraw.Raumbild;
            // Four hundred pixels at spread positions, k*7 and k*13 wrapped by the picture size,
            // give a fingerprint of each picture.
            Bilder[i] = string.Join(",", Enumerable.Range(0, 400).Select(k => Bild.GetPixel(k * 7 % Bild.Width, k * 13 % Bild.Height).ToArgb()));
         }
         // The four fingerprints must all differ, so each graphic draws its own picture.
         Assert.Equal(4, Bilder.Skip(1).Distinct().Count());

         F.RaumgrafikMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Raumgrafik).MenuItems[(int)PPM_RAUMGR.Farben], EventArgs.Empty);
         Einzelbild();
         Color Hell = F.PPMGlobals.DDraw.Raumbild.GetPixel(Mitte.X, Mitte.Y);
         F.PPMGlobals.Umgebungslichtwert = 40;
         // The flag makes the next frame apply the new light value of 40.
         F.PPMGlobals.neuer_Umgebungslichtwert = true;
         Einzelbild();
         Color Dunkel = F.PPMGlobals.DDraw.Raumbild.GetPixel(Mitte.X, Mitte.Y);
         // The centre pixel must lose more than half its brightness.
         Assert.True(Dunkel.R + Dunkel.G + Dunkel.B < (Hell.R + Hell.G + Hell.B) / 2);
      }

      [Fact]
      public void Vollversion_Showablauf_Raumrotation_und_Blockertiefe()
      {
         Starten();
         Anhalten();
         // One frame renders the baseline picture before any option changes.
         Einzelbild();
         byte[] Mittig = Raumbild();
         // Show and rotation need the full version.
         F.BGlobals.TESTVERSION = false;
         F.RaumpositionMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Raumposition).MenuItems[(int)PPM_POSITION_MENU.Fahrstuhl], EventArgs.Empty);
         Ereignis("ProgrammMenueOnClick", Programmpunkt(PPM_MENUE_TEXTE.Showablauf), EventArgs.Empty);
         Assert.True(Kontextpunkt(PPM_MENUE_TEXTE.K_Showablauf).Checked);
         Einzelbild();
         byte[] Fahrstuhl = Raumbild();
         Einzelbild();
         // With the show on the picture differs from the baseline and changes from frame to frame.
         Assert.NotEqual(Mittig, Fahrstuhl);
         Assert.NotEqual(Fahrstuhl, Raumbild());

         Ereignis("ProgrammMenueOnClick", Programmpunkt(PPM_MENUE_TEXTE.Showablauf), EventArgs.Empty);
         Einzelbild();
         // Turning the show off renders the same bytes as the baseline again.
         Assert.Equal(Mittig, Raumbild());

         Ereignis("ProgrammMenueOnClick", Programmpunkt(PPM_MENUE_TEXTE.Raumrotation), EventArgs.Empty);
         Einzelbild();
         Einzelbild();
         // Each frame with rotation adds one step, so two frames give twice Raumumdrehungen.
         Assert.Equal(2 * F.PPMGlobals.Raumumdrehungen, F.PPMProcs.Raumwinkel);
         Ereignis("ProgrammMenueOnClick", Programmpunkt(PPM_MENUE_TEXTE.Raumrotation), EventArgs.Empty);
         Einzelbild();
         // With rotation off a further frame leaves the angle where it was.
         Assert.Equal(2 * F.PPMGlobals.Raumumdrehungen, F.PPMProcs.Raumwinkel);

         Ereignis("ProgrammMenueOnClick", Programmpunkt(PPM_MENUE_TEXTE.Showablauf), EventArgs.Empty);
         F.BGlobals.Pause = false;
         // With the show on the wheel moves the blocker depth by 30 per notch instead of scaling
         // the room.
         Ereignis("OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
         Assert.Equal(30, F.PPMGlobals.CursorPos_Diff);
         for (int i = 0; i < 30; i++)
         {
            Ereignis("OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
         }
         // Thirty more notches would reach 930, but the depth stops at 600.
         Assert.Equal(600, F.PPMGlobals.CursorPos_Diff);
         for (int i = 0; i < 30; i++)
         {
            Ereignis("OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
         }
         // Thirty notches down from 600 would give -300, but the depth stops at -200 while the
         // room factor stays 25.
         Assert.Equal(-200, F.PPMGlobals.CursorPos_Diff);
         Assert.Equal(25, F.PPMGlobals.Raumfaktor.X);
      }

      private byte[] Raumbild()
      {
         // The BMP bytes allow a byte-for-byte comparison of whole pictures.
         using (MemoryStream Strom = new MemoryStream())
         {
            F.PPMGlobals.DDraw.Raumbild.Save(Strom, ImageFormat.Bmp);
            return Strom.ToArray();
         }
      }
   }
}
