// Stand-in for Managed DirectX (Microsoft.DirectX, Microsoft.DirectX.DirectSound), which cannot be had here.
// The buffers keep the state their callers set and play nothing: a sound counts as playing
// for as long as its wav file lasts.

#region Using-Direktiven

using System;
using System.IO;
using System.Text;

#endregion

namespace Microsoft.DirectX
{
   /// <summary>
   /// ein Punkt oder eine Richtung im Raum
   /// </summary>
   public struct Vector3
   {
      public float X, Y, Z;

      public Vector3(float X, float Y, float Z)
      {
         this.X = X;
         this.Y = Y;
         this.Z = Z;
      }
   }
}

namespace Microsoft.DirectX.DirectSound
{
   public enum CooperativeLevel
   {
      Normal = 1,
      Priority = 2,
      WritePrimary = 3
   }

   [Flags]
   public enum BufferPlayFlags
   {
      Default = 0,
      Looping = 1
   }

   /// <summary>
   /// das Ausgabegerät
   /// </summary>
   public class Device
   {
      public void SetCooperativeLevel(IntPtr Owner, CooperativeLevel Level)
      {
         if (Owner == IntPtr.Zero)
         {
            throw new ArgumentException("Das Gerät braucht ein Fenster.", "Owner");
         }
      }
   }

   public class BufferDescription
   {
      public bool PrimaryBuffer { get; set; }
      public bool Control3D { get; set; }
   }

   public struct BufferStatus
   {
      public bool Playing;
   }

   /// <summary>
   /// ein Klangpuffer; der primäre Puffer hat keine Länge
   /// </summary>
   public class Buffer : IDisposable
   {
      protected TimeSpan Dauer;
      private DateTime Start;
      private bool Laeuft;
      private bool Schleife;

      public BufferDescription Description { get; private set; }
      public int PlayPosition { get; private set; }

      public Buffer(BufferDescription Description, Device Parent)
      {
         if (Description == null || Parent == null)
         {
            throw new ArgumentNullException(Description == null ? "Description" : "Parent");
         }
         this.Description = Description;
      }

      public BufferStatus Status
      {
         get
         {
            BufferStatus S;
            S.Playing = Laeuft && (Schleife || DateTime.UtcNow - Start < Dauer);
            return S;
         }
      }

      public void SetCurrentPosition(int NewPosition)
      {
         PlayPosition = NewPosition;
      }

      public void Play(int Priority, BufferPlayFlags Flags)
      {
         Start = DateTime.UtcNow;
         Laeuft = true;
         Schleife = (Flags & BufferPlayFlags.Looping) != 0;
      }

      public void Stop()
      {
         Laeuft = false;
      }

      public void Dispose()
      {
         Laeuft = false;
      }
   }

   /// <summary>
   /// ein Klangpuffer mit dem Inhalt einer wav-Datei
   /// </summary>
   public class SecondaryBuffer : Buffer
   {
      public SecondaryBuffer(string FileName, BufferDescription Description, Device Parent)
         : base(Description, Parent)
      {
         Dauer = Wavedatei.Dauer(FileName);
      }

      private SecondaryBuffer(SecondaryBuffer Original, Device Parent)
         : base(Original.Description, Parent)
      {
         Dauer = Original.Dauer;
      }

      /// <summary>
      /// eine Kopie, die unabhängig vom Original spielt
      /// </summary>
      public SecondaryBuffer Clone(Device Parent)
      {
         return new SecondaryBuffer(this, Parent);
      }
   }

   /// <summary>
   /// die Lage eines Klangs im Raum
   /// </summary>
   public class Buffer3D
   {
      public Vector3 Position { get; set; }

      public Buffer3D(SecondaryBuffer Buffer)
      {
         if (!Buffer.Description.Control3D)
         {
            throw new ArgumentException("Der Puffer hat keine 3D-Steuerung.");
         }
      }
   }

   /// <summary>
   /// die Lage des Hörers im Raum
   /// </summary>
   public class Listener3D
   {
      public Vector3 Position { get; set; }

      public Listener3D(Buffer PrimaryBuffer)
      {
         if (!PrimaryBuffer.Description.PrimaryBuffer || !PrimaryBuffer.Description.Control3D)
         {
            throw new ArgumentException("Der Hörer braucht den primären Puffer mit 3D-Steuerung.");
         }
      }
   }

   /// <summary>
   /// liest aus dem Kopf einer wav-Datei, wie lange sie klingt
   /// </summary>
   internal static class Wavedatei
   {
      internal static TimeSpan Dauer(string FileName)
      {
         using (BinaryReader R = new BinaryReader(File.OpenRead(FileName)))
         {
            if (Encoding.ASCII.GetString(R.ReadBytes(4)) != "RIFF" || R.ReadInt32() < 4 || Encoding.ASCII.GetString(R.ReadBytes(4)) != "WAVE")
            {
               throw new InvalidDataException(FileName + " ist keine wav-Datei.");
            }

            int Bytes_pro_Sekunde = 0;
            while (R.BaseStream.Position + 8 <= R.BaseStream.Length)
            {
               string Abschnitt = Encoding.ASCII.GetString(R.ReadBytes(4));
               int Laenge = R.ReadInt32();
               long Naechster = R.BaseStream.Position + Laenge + (Laenge & 1);
               if (Abschnitt == "fmt ")
               {
                  R.ReadInt64();   // Format, Kanäle, Abtastrate
                  Bytes_pro_Sekunde = R.ReadInt32();
               }
               else if (Abschnitt == "data" && Bytes_pro_Sekunde > 0)
               {
                  return TimeSpan.FromSeconds((double)Laenge / Bytes_pro_Sekunde);
               }
               R.BaseStream.Position = Naechster;
            }
            throw new InvalidDataException(FileName + " hat keine Klangdaten.");
         }
      }
   }
}
