#region Using-Direktiven

using System;
using System.Windows.Forms;

#endregion

namespace PPM
{
   /// <summary>
   /// Der Start des Programms
   /// </summary>
   static class Program
   {
      [STAThread]
      static void Main()
      {
         Application.Run(new PERPETUUM_MOBILE());
      }
   }
}
