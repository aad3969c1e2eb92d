#region Using-Direktiven

using System;
using System.Drawing;
using System.IO;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;
using Microsoft.DirectX.AudioVideoPlayback;
using zenraTra;

#endregion

namespace PPM
{
   /// <summary>
   /// Der Klang: jede Wand klingt, wenn ein Ball sie trifft; mit Klang3D dort, wo der Ball ist,
   /// gehört von der gewählten Position des Hörers.
   /// </summary>
   [CLSCompliant(true)]
   public class DIRECTSOUND
   {
      #region Attribute

      /// <summary>
      /// die 3D-Klänge Klaenge/Klang01.wav ...
      /// </summary>
      public SecondaryBuffer[] Klaenge;

      /// <summary>
      /// dieselben Dateien ohne 3D
      /// </summary>
      public Audio[] MMSoundPlayer;

      public int Klangdateien;
      public int Klangthemen;
      public bool DirectSoundOK;

      /// <summary>
      /// die Position des Hörers im Raum
      /// </summary>
      public BASIS_GLOBALS.PointF3D Hoererposition;

      private PPMOBILE_GLOBALS PPMGlobals;
      private int Backbuffer;
      private Device Geraet;
      private Listener3D Hoerer;

      /// <summary>
      /// Backbuffer Kopien jedes Klangs, damit mehrere Baelle zugleich klingen
      /// </summary>
      private SecondaryBuffer[,] Kopien;
      private Buffer3D[,] Kopien3D;

      private float Fahrstuhl_Y;
      private float Fahrstuhl_Schritt = 2;

      #endregion

      /// <summary>
      /// 
      /// </summary>
      /// <param name="Handle">das Fenster, dem der Klang gehört</param>
      /// <param name="Klangdateien">Anzahl der Dateien in Klaenge</param>
      /// <param name="Klangthemen">Anzahl der Klangthemen: Thema + Wand ist die Datei</param>
      /// <param name="Backbuffer">Kopien je Klang</param>
      public DIRECTSOUND(BASIS_GLOBALS BGlobals, PPMOBILE_GLOBALS PPMGlobals, IntPtr Handle, int Klangdateien, int Klangthemen, int Backbuffer)
      {
         this.PPMGlobals = PPMGlobals;
         this.Klangdateien = Klangdateien;
         this.Klangthemen = Klangthemen;
         this.Backbuffer = Backbuffer;

         Klaenge = new SecondaryBuffer[Klangdateien];
         MMSoundPlayer = new Audio[Klangdateien];
         Kopien = new SecondaryBuffer[Klangdateien, Backbuffer];
         Kopien3D = new Buffer3D[Klangdateien, Backbuffer];

         try
         {
            Geraet = new Device();
            Geraet.SetCooperativeLevel(Handle, CooperativeLevel.Priority);
            BufferDescription Primaer = new BufferDescription();
            Primaer.PrimaryBuffer = true;
            Primaer.Control3D = true;
            Hoerer = new Listener3D(new Microsoft.DirectX.DirectSound.Buffer(Primaer, Geraet));
            DirectSoundOK = true;
         }
         catch (Exception ex)
         {
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, false);
         }

         for (int i = 0; i < Klangdateien; i++)
         {
            string Datei = Path.Combine(BASISPROJEKT.Programmordner, "Klaenge", "Klang" + (i + 1).ToString("00") + ".wav");
            try
            {
               if (DirectSoundOK)
               {
                  BufferDescription Beschreibung = new BufferDescription();
                  Beschreibung.Control3D = true;
                  Klaenge[i] = new SecondaryBuffer(Datei, Beschreibung, Geraet);
                  for (int k = 0; k < Backbuffer; k++)
                  {
                     Kopien[i, k] = k == 0 ? Klaenge[i] : Klaenge[i].Clone(Geraet);
                     Kopien3D[i, k] = new Buffer3D(Kopien[i, k]);
                  }
               }
               MMSoundPlayer[i] = new Audio(Datei);
            }
            catch (Exception ex)
            {
               BGlobals.BPrj.Ausnahmeprotokollierung(ex, false);
            }
         }
      }

      /// <summary>
      /// der Klang der Wand im aktuellen Klangthema
      /// </summary>
      /// <param name="Wand">0 links, 1 rechts, 2 oben, 3 unten, 4 vorn, 5 hinten</param>
      /// <param name="Position">der Ball, der die Wand trifft</param>
      public void Abspielen(int Wand, BASIS_GLOBALS.PointF3D Position)
      {
         int Index = PPMGlobals.Klangthema + Wand;

         if (PPMGlobals.Klang3D && DirectSoundOK)
         {
            if (Kopien[Index, 0] == null)
            {
               return;
            }
            int k = 0;
            while (k < Backbuffer - 1 && Kopien[Index, k].Status.Playing)
            {
               k++;
            }
            Kopien3D[Index, k].Position = new Vector3(Position.X, Position.Y, Position.Z);
            Kopien[Index, k].SetCurrentPosition(0);
            Kopien[Index, k].Play(0, BufferPlayFlags.Default);
         }
         else if (MMSoundPlayer[Index] != null)
         {
            MMSoundPlayer[Index].Stop();
            MMSoundPlayer[Index].Play();
         }
      }

      /// <summary>
      /// setzt den Hörer: 1 vor den Bildschirm, 2 in die Raummitte, 3 in den Fahrstuhl, der je Aufruf
      /// einen Schritt auf und ab fährt, 4 an den ersten Ball, 5 in eine vordere Raumecke
      /// </summary>
      public void Set3DListener(Rectangle KugelRect, int Positionsmodus, PointF Raumtiefe)
      {
         float X = KugelRect.Left + KugelRect.Width / 2f, Y = KugelRect.Top + KugelRect.Height / 2f, Z = Raumtiefe.Y / 2;

         switch ((PPM_POSITIONSMODUS)Positionsmodus)
         {
            case PPM_POSITIONSMODUS.Bildschirm:
               Z = -Raumtiefe.Y;
               break;
            case PPM_POSITIONSMODUS.Mehrfachbewegung_2D:
               Fahrstuhl_Y = Math.Max(KugelRect.Top, Math.Min(KugelRect.Bottom, Fahrstuhl_Y + Fahrstuhl_Schritt));
               if (Fahrstuhl_Y <= KugelRect.Top)
               {
                  Fahrstuhl_Schritt = Math.Abs(Fahrstuhl_Schritt);
               }
               else if (Fahrstuhl_Y >= KugelRect.Bottom)
               {
                  Fahrstuhl_Schritt = -Math.Abs(Fahrstuhl_Schritt);
               }
               Y = Fahrstuhl_Y;
               break;
            case PPM_POSITIONSMODUS.Erster_Ball:
               PPMOBILE Baelle = PPMGlobals.Perpetuum_Mobile.PPMobile;
               if (Baelle != null && Baelle.Kugeln.Length > 0)
               {
                  X = Baelle.Kugeln[0].Position.X;
                  Y = Baelle.Kugeln[0].Position.Y;
                  Z = Baelle.Kugeln[0].Position.Z;
               }
               break;
            case PPM_POSITIONSMODUS.Raumecke:
               X = KugelRect.Left;
               Y = KugelRect.Bottom;
               Z = 0;
               break;
         }

         Hoererposition.X = X;
         Hoererposition.Y = Y;
         Hoererposition.Z = Z;
         if (DirectSoundOK)
         {
            Hoerer.Position = new Vector3(X, Y, Z);
         }
      }
   }
}
