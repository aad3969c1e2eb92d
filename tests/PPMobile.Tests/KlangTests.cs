/*
 * Checks where the sound listener stands for each room position and which sound a wall hit plays.
 * Position applies a room-position menu entry and lets one frame through, and Hoerer returns the
 * listener coordinates as an array so a whole position compares in one assertion. The wall tests
 * halt the thread, place one ball beside a wall and run a single step by calling PPMobile on the
 * test thread, then inspect the sound buffers.
 */
using System;
using System.Drawing;
using System.IO;
using PPM;
using Xunit;

namespace PPMobile.Tests
{
   /// <summary>
   /// der Hörer und die Klänge der Wände
   /// </summary>
   public class KlangTests : Fenstertest
   {
      /// <summary>
      /// The listener only moves during a frame, so the click alone is not enough and one frame
      /// follows it.
      /// </summary>
      private void Position(int Index)
      {
         F.RaumpositionMenueOnClick(Programmpunkt(PPM_MENUE_TEXTE.Raumposition).MenuItems[Index], EventArgs.Empty);
         Einzelbild();
      }

      private float[] Hoerer()
      {
         return new[] { F.PPMGlobals.DSound.Hoererposition.X, F.PPMGlobals.DSound.Hoererposition.Y, F.PPMGlobals.DSound.Hoererposition.Z };
      }

      [Fact]
      public void Hoerer_steht_an_jeder_der_fuenf_Positionen()
      {
         Starten();
         Anhalten();
         Rectangle R = F.PPMGlobals.KugelRect;
         // X and Y are the centre of the ball area and T the room depth.
         float X = R.Left + R.Width / 2f, Y = R.Top + R.Height / 2f, T = F.PPMGlobals.Raumtiefe.Y;

         Position(0);
         // Position 0 puts the listener in front of the room at depth -T.
         Assert.Equal(new[] { X, Y, -T }, Hoerer());
         Position(1);
         Assert.Equal(new[] { X, Y, T / 2 }, Hoerer());
         Assert.True(Kontextpunkt(PPM_MENUE_TEXTE.K_Raumposition).MenuItems[1].Checked);

         // In position 2 the listener moves up or down by 2 each frame while X and depth stay
         // fixed.
         Position(2);
         float[] Fahrstuhl = Hoerer();
         Einzelbild();
         Assert.Equal(2, Math.Abs(Hoerer()[1] - Fahrstuhl[1]));
         Assert.Equal(new[] { X, T / 2 }, new[] { Hoerer()[0], Hoerer()[2] });

         Position(3);
         // Position 3 puts the listener on the first ball.
         var Ball = F.PPMobile.Kugeln[0].Position;
         Assert.Equal(new[] { Ball.X, Ball.Y, Ball.Z }, Hoerer());
         Position(4);
         // Position 4 puts it at the bottom left corner at depth 0.
         Assert.Equal(new float[] { R.Left, R.Bottom, 0 }, Hoerer());
      }

      [Fact]
      public void Wandtreffer_spielt_den_Klang_des_Themas_3D_oder_einfach_und_Schliessen_gibt_frei()
      {
         Starten();
         Anhalten();
         Rectangle R = F.PPMGlobals.KugelRect;
         F.PPMGlobals.Klangthema = 3;
         DIRECTSOUND Klang = F.PPMGlobals.DSound;
         Assert.True(Klang.DirectSoundOK);

         // The ball starts one unit inside the right wall limit moving right, so the next step
         // hits the wall.
         Ball(R.Right - F.PPMobile.Radius - 1, R.Top + R.Height / 2, F.PPMGlobals.Raumtiefe.Y / 2, 5);
         F.PPMobile.PPMobile();
         Assert.True(F.PPMobile.Kugeln[0].Geschwindigkeit.X < 0);
         // With 3D sound a right-wall hit plays the buffer at theme plus one, and neither the
         // theme buffer nor the simple player sounds.
         Assert.True(Klang.Klaenge[3 + 1].Status.Playing);
         Assert.False(Klang.Klaenge[3].Status.Playing);
         Assert.False(Klang.MMSoundPlayer[3 + 1].Playing);

         F.PPMGlobals.Klang3D = false;
         // Without 3D sound a left-wall hit plays the simple player at the theme index instead.
         Ball(R.Left + F.PPMobile.Radius + 1, R.Top + R.Height / 2, F.PPMGlobals.Raumtiefe.Y / 2, -5);
         F.PPMobile.PPMobile();
         Assert.True(Klang.MMSoundPlayer[3].Playing);
         Assert.False(Klang.Klaenge[3].Status.Playing);

         F.Close();
         // Closing the window releases every sound buffer.
         Assert.All(Klang.Klaenge, Assert.Null);
      }

      [Fact]
      public void Ohne_Klangdateien_startet_es_und_protokolliert()
      {
         string Klaenge = Datei("Klaenge"), Weg = Datei("Klaenge_weg");
         // The sound folder is moved away and moved back in finally, even if an assertion fails.
         Directory.Move(Klaenge, Weg);
         try
         {
            Starten();
            Anhalten();
            Assert.All(F.PPMGlobals.DSound.Klaenge, Assert.Null);
            // Loading fails without the folder, and the log names the missing file.
            Assert.Contains("Klang01.wav", File.ReadAllText(Datei("Ausnahmeprotokoll.txt")));

            Rectangle R = F.PPMGlobals.KugelRect;
            Ball(R.Right - F.PPMobile.Radius - 1, R.Top + R.Height / 2, F.PPMGlobals.Raumtiefe.Y / 2, 5);
            F.PPMobile.PPMobile();
            // The wall still bounces the ball when no sound can be played.
            Assert.True(F.PPMobile.Kugeln[0].Geschwindigkeit.X < 0);
         }
         finally
         {
            F.Close();
            Directory.Move(Weg, Klaenge);
         }
      }
   }
}
