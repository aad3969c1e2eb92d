/*
 * Holds the menu enumerations and the six-language text tables of the PPM program. Each table has
 * one row per language, in PPM_LANGUAGE order with German first. Its columns follow the index list
 * in the table's summary, so a lookup reads Table[language, column]. The row order matches the
 * language list in BASISPROJEKT, so a 1-based language number minus one selects the row. Each menu
 * enum shares positions with the data enum it feeds: PPM_RAUMGR at the same index,
 * PPM_POSITIONSMODUS shifted up by one.
 */
#region Using-Direktiven

using System;

#endregion

namespace PPM
{
   #region Indizes

   /// <summary>
   /// The member order is also the row order of ProjektTexte and DialogTexte. For example, English
   /// (1) selects the English row, and casting a zero-based row number to this enum names its
   /// language.
   /// </summary>
   public enum PPM_LANGUAGE { German, English, Spanish, Portugese, Italian, French }

   /// <summary>
   /// Punkte des Programm- und des Kontextmenüs (5 Trennlinie, 6 Beenden)
   /// </summary>
   public enum PPM_CONTEXT_MENU { sAblauf, sRotation, sRaumgrafik, sDialog, sPosition }

   /// <summary>
   /// Keep the same member order as PPM_RAUMGR, because a value is carried across by its number.
   /// For example, Patterns (1) corresponds to Muster (1) and Lines (4) to Linien (4); reordering
   /// one enum without the other would change that mapping.
   /// </summary>
   public enum PPM_RAUM_MENU { Brush, Patterns, Colors, Transparent, Lines }

   /// <summary>
   /// A position mode is this index plus one. For example, Fahrstuhl (2) becomes
   /// Mehrfachbewegung_2D (3) and Bildschirm (0) becomes Bildschirm (1), so no mode has the value
   /// 0.
   /// </summary>
   public enum PPM_POSITION_MENU { Bildschirm, Raummitte, Fahrstuhl, Ball, Raumecke }

   /// <summary>
   /// die Grafikarten des Raums, wie PPM_RAUM_MENU
   /// </summary>
   public enum PPM_RAUMGR { Bis_255_MaengelbehheftetKadinsky, Muster, Farben, Durchsichtig, Linien }

   /// <summary>
   /// die Position des Hörers, PPM_POSITION_MENU + 1
   /// </summary>
   public enum PPM_POSITIONSMODUS { Bildschirm = 1, Raummitte, Mehrfachbewegung_2D, Erster_Ball, Raumecke }

   #endregion

   /// <summary>
   /// Texte des Programms in 6 Sprachen
   /// </summary>
   [CLSCompliant(true)]
   public class PPM_TEXTE
   {
      public const int Short = 0;
      public const int Long = 1;

      /// <summary>
      /// 0 Titel, 1 Infotext mit Verweisen, 2 Statusleiste, 3 Titel der Testversion
      /// </summary>
      public static string[,] ProjektTexte = new string[6, 4]
      {
         { "Perpetuum mobile 6.0",
           "Perpetuum mobile 6.0: Bälle fliegen ohne Ende durch den Raum. Weitere Programme im Download-Shop, Neues für Entwickler: www.spielewerk.example",
           "Linke Maustaste: Blocker, rechte Maustaste/Esc: Blocker aus, Mausrad: Raumgröße, +/-: Anzahl der Bälle",
           "Perpetuum mobile 6.0 - Testversion" },
         { "Perpetuum mobile 6.0",
           "Perpetuum mobile 6.0: balls fly through the room without end. More programs in the Download-Shop, news for developers: www.spielewerk.example",
           "Left mouse button: blocker, right button/Esc: blocker off, wheel: room size, +/-: number of balls",
           "Perpetuum mobile 6.0 - Test version" },
         { "Perpetuum mobile 6.0",
           "Perpetuum mobile 6.0: las bolas vuelan sin fin por el espacio. Más programas en la Descargar-tienda, novedades para diseñadores: www.spielewerk.example",
           "Botón izquierdo: bloqueador, botón derecho/Esc: sin bloqueador, rueda: tamaño del espacio, +/-: número de bolas",
           "Perpetuum mobile 6.0 - Versión de prueba" },
         { "Perpetuum mobile 6.0",
           "Perpetuum mobile 6.0: as bolas voam sem fim pelo espaço. Mais programas na Baixar-loja, novidades para o fomentador: www.spielewerk.example",
           "Botão esquerdo: bloqueador, botão direito/Esc: sem bloqueador, roda: tamanho do espaço, +/-: número de bolas",
           "Perpetuum mobile 6.0 - Versão de teste" },
         { "Perpetuum mobile 6.0",
           "Perpetuum mobile 6.0: le palle volano senza fine nello spazio. Altri programmi nel Scarica-negozio, novità per lo sviluppatore: www.spielewerk.example",
           "Tasto sinistro: blocco, tasto destro/Esc: blocco spento, rotella: dimensione dello spazio, +/-: numero di palle",
           "Perpetuum mobile 6.0 - Versione di prova" },
         { "Perpetuum mobile 6.0",
           "Perpetuum mobile 6.0 : les balles volent sans fin dans l'espace. D'autres programmes : Téléchargez le magasin, nouveautés pour développeurs : www.spielewerk.example",
           "Bouton gauche : bloqueur, bouton droit/Échap : sans bloqueur, molette : taille de l'espace, +/- : nombre de balles",
           "Perpetuum mobile 6.0 - Version d'essai" }
      };

      /// <summary>
      /// 0 Gruppe Basis, 1 Anzahl der Bälle, 2 Geschwindigkeit, 3 Schwerkraft, 4 Gruppe Grafik, 5 Umgebungslicht
      /// </summary>
      public static string[,] DialogTexte = new string[6, 6]
      {
         { "Grundeinstellungen", "Anzahl der Bälle", "Geschwindigkeit", "Schwerkraft", "Grafik", "Umgebungslicht (Lux)" },
         { "Basic settings", "Number of balls", "Speed", "Gravity", "Graphics", "Ambient light (lux)" },
         { "Ajustes básicos", "Número de bolas", "Velocidad", "Gravedad", "Gráfico", "Luz ambiental (lux)" },
         { "Configurações básicas", "Número de bolas", "Velocidade", "Gravidade", "Gráfico", "Luz ambiente (lux)" },
         { "Impostazioni di base", "Numero di palle", "Velocità", "Gravità", "Grafica", "Luce ambientale (lux)" },
         { "Paramètres de base", "Nombre de balles", "Vitesse", "Gravité", "Graphique", "Lumière ambiante (lux)" }
      };
   }
}
