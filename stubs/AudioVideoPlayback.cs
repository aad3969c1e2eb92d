// Stand-in for Managed DirectX AudioVideoPlayback, which cannot be had here.
// It keeps the state its callers set and plays nothing: a sound counts as playing
// for as long as its wav file lasts.

#region Using-Direktiven

using System;
using Microsoft.DirectX.DirectSound;

#endregion

namespace Microsoft.DirectX.AudioVideoPlayback
{
   /// <summary>
   /// ein einfacher Spieler für eine Klangdatei
   /// </summary>
   public class Audio : IDisposable
   {
      private TimeSpan Dauer;
      private DateTime Start;
      private bool Laeuft;

      public Audio(string FileName)
      {
         Dauer = Wavedatei.Dauer(FileName);
      }

      public bool Playing
      {
         get { return Laeuft && DateTime.UtcNow - Start < Dauer; }
      }

      public void Play()
      {
         Start = DateTime.UtcNow;
         Laeuft = true;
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
}
