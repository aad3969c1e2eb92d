// Stand-in for Windows.Devices.Sensors, which cannot be had here.
// A sensor exists only when an environment variable gives the device's values:
// STUB_ACCELEROMETER "x,y,z" (g), STUB_LIGHTSENSOR "lux", STUB_ORIENTATION a SimpleOrientation name.
// Accelerometer and light sensor then report those values every ReportInterval milliseconds.

#region Using-Direktiven

using System;
using System.Globalization;
using System.Threading;

#endregion

namespace Windows.Devices.Sensors
{
   public enum SimpleOrientation
   {
      NotRotated,
      Rotated90DegreesCounterclockwise,
      Rotated180DegreesCounterclockwise,
      Rotated270DegreesCounterclockwise,
      Faceup,
      Facedown
   }

   /// <summary>
   /// meldet alle ReportInterval Millisekunden einen Messwert, solange jemand zuhört
   /// </summary>
   public abstract class SENSOR<TArgs>
   {
      private EventHandler<TArgs> Meldungen;
      private Timer Takt;
      private uint Intervall = 100;

      public uint ReportInterval
      {
         get { return Intervall; }
         set
         {
            Intervall = value;
            lock (this)
            {
               if (Takt != null)
               {
                  Takt.Change(value, value);
               }
            }
         }
      }

      public event EventHandler<TArgs> ReadingChanged
      {
         add
         {
            lock (this)
            {
               Meldungen += value;
               if (Takt == null)
               {
                  Takt = new Timer(Melden, null, Intervall, Intervall);
               }
            }
         }
         remove
         {
            lock (this)
            {
               Meldungen -= value;
               if (Meldungen == null && Takt != null)
               {
                  Takt.Dispose();
                  Takt = null;
               }
            }
         }
      }

      private void Melden(object Zustand)
      {
         EventHandler<TArgs> Empfaenger = Meldungen;
         if (Empfaenger != null)
         {
            Empfaenger(this, Messen());
         }
      }

      protected abstract TArgs Messen();

      internal static double[] Werte(string Variable)
      {
         string Text = Environment.GetEnvironmentVariable(Variable);
         if (string.IsNullOrEmpty(Text))
         {
            return null;
         }
         return Array.ConvertAll(Text.Split(','), W => double.Parse(W, CultureInfo.InvariantCulture));
      }
   }

   /// <summary>
   /// This reading has no Timestamp, and Accelerometer has no GetCurrentReading, unlike Windows,
   /// whose readings carry a Timestamp and whose sensor can also be polled with GetCurrentReading.
   /// </summary>
   public class AccelerometerReading
   {
      public double AccelerationX { get; internal set; }
      public double AccelerationY { get; internal set; }
      public double AccelerationZ { get; internal set; }
   }

   public class AccelerometerReadingChangedEventArgs : EventArgs
   {
      public AccelerometerReading Reading { get; internal set; }
   }

   /// <summary>
   /// Beschleunigung in g
   /// </summary>
   public class Accelerometer : SENSOR<AccelerometerReadingChangedEventArgs>
   {
      private double[] G;

      public static Accelerometer GetDefault()
      {
         double[] G = Werte("STUB_ACCELEROMETER");
         return G == null ? null : new Accelerometer { G = G };
      }

      protected override AccelerometerReadingChangedEventArgs Messen()
      {
         AccelerometerReading Messwert = new AccelerometerReading { AccelerationX = G[0], AccelerationY = G[1], AccelerationZ = G[2] };
         return new AccelerometerReadingChangedEventArgs { Reading = Messwert };
      }
   }

   public class LightSensorReading
   {
      public float IlluminanceInLux { get; internal set; }
   }

   public class LightSensorReadingChangedEventArgs : EventArgs
   {
      public LightSensorReading Reading { get; internal set; }
   }

   /// <summary>
   /// Umgebungslicht in Lux
   /// </summary>
   public class LightSensor : SENSOR<LightSensorReadingChangedEventArgs>
   {
      private float Lux;

      public static LightSensor GetDefault()
      {
         double[] Lux = Werte("STUB_LIGHTSENSOR");
         return Lux == null ? null : new LightSensor { Lux = (float)Lux[0] };
      }

      protected override LightSensorReadingChangedEventArgs Messen()
      {
         return new LightSensorReadingChangedEventArgs { Reading = new LightSensorReading { IlluminanceInLux = Lux } };
      }
   }

   /// <summary>
   /// die Lage des Displays
   /// </summary>
   public class SimpleOrientationSensor
   {
      private SimpleOrientation Lage;

      public static SimpleOrientationSensor GetDefault()
      {
         string Name = Environment.GetEnvironmentVariable("STUB_ORIENTATION");
         if (string.IsNullOrEmpty(Name))
         {
            return null;
         }
         return new SimpleOrientationSensor { Lage = (SimpleOrientation)Enum.Parse(typeof(SimpleOrientation), Name) };
      }

      /// <summary>
      /// Always returns the orientation parsed from STUB_ORIENTATION in GetDefault, and the class
      /// has no OrientationChanged event. On Windows, the value follows the device and that event
      /// is raised when it changes.
      /// </summary>
      public SimpleOrientation GetCurrentOrientation()
      {
         return Lage;
      }
   }
}
