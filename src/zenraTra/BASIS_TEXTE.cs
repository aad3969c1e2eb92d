/*
 * Stores the base project's fixed user texts as static arrays: messages about reading or saving
 * settings, the message title, and the captions with hints for the main, program, context and help
 * menus. The first index of every array picks one of six rows, written in the order German,
 * English, Spanish, Portuguese, Italian, French. This matches the 1..6 language codes listed at
 * BASIS_GLOBALS.User_Language, so row n holds the texts for code n+1. In the menu classes, the
 * named constants give the remaining indices. Nothing is computed, and every lookup is a plain
 * array access.
 */
#region Using-Direktiven

using System;

#endregion

namespace zenraTra
{
   /// <summary>
   /// Meldungen des Basisprojekts in 6 Sprachen
   /// </summary>
   [CLSCompliant(true)]
   public class BASIS_TEXTE
   {
      /// <summary>
      /// 0/1: Basisteil der Einstellungen nicht gelesen/gespeichert, 2/3: Programmteil nicht gelesen/gespeichert
      /// </summary>
      public static string[,] MessageBoxTexte = new string[6, 4]
      {
         { "Die Grundeinstellungen konnten nicht gelesen werden.", "Die Grundeinstellungen konnten nicht gespeichert werden.",
           "Die Programmeinstellungen konnten nicht gelesen werden.", "Die Programmeinstellungen konnten nicht gespeichert werden." },
         { "The basic settings could not be read.", "The basic settings could not be saved.",
           "The program settings could not be read.", "The program settings could not be saved." },
         { "No se pudieron leer los ajustes básicos.", "No se pudieron guardar los ajustes básicos.",
           "No se pudieron leer los ajustes del programa.", "No se pudieron guardar los ajustes del programa." },
         { "Não foi possível ler as configurações básicas.", "Não foi possível gravar as configurações básicas.",
           "Não foi possível ler as configurações do programa.", "Não foi possível gravar as configurações do programa." },
         { "Impossibile leggere le impostazioni di base.", "Impossibile salvare le impostazioni di base.",
           "Impossibile leggere le impostazioni del programma.", "Impossibile salvare le impostazioni del programma." },
         { "Les paramètres de base n'ont pas pu être lus.", "Les paramètres de base n'ont pas pu être enregistrés.",
           "Les paramètres du programme n'ont pas pu être lus.", "Les paramètres du programme n'ont pas pu être enregistrés." }
      };

      /// <summary>
      /// 0: Titel der Meldungen
      /// </summary>
      public static string[,] BasisTexte = new string[6, 1]
      {
         { "Hinweis" }, { "Notice" }, { "Aviso" }, { "Aviso" }, { "Avviso" }, { "Avertissement" }
      };
   }

   /// <summary>
   /// Menütexte des Basisprojekts: 6 Sprachen, Menüpunkte, Text und Statusleistentext
   /// </summary>
   [CLSCompliant(true)]
   public class BASIS_MENUE_TEXTE
   {
      #region Indizes

      /// <summary>
      /// Texte and Statustexte select the last dimension of every menu array. Index 0 is the menu
      /// caption, where &amp; marks the following letter as the Windows Forms access key
      /// ("&amp;Pause" underlines P). Index 1 is the hint.
      /// </summary>
      public const int Texte = 0;
      public const int Statustexte = 1;

      /// <summary>
      /// Programm and Hilfe index the middle dimension of HauptMenueTexte. For example,
      /// HauptMenueTexte[1, Hilfe, Statustexte] is "help and information about the program". Every
      /// constant in this class is a plain int, so passing one group's constant to another array
      /// compiles and silently picks a different entry.
      /// </summary>
      public const int Programm = 0;
      public const int Hilfe = 1;

      /// <summary>
      /// Pause and Hauptmenue index ProgrammMenueTexte, and also the first two entries of
      /// KontextMenueTexte, which repeat the same texts. A wording change there must be made in
      /// both arrays to keep the two menus alike.
      /// </summary>
      public const int Pause = 0;
      public const int Hauptmenue = 1;

      /// <summary>
      /// Inhalt through About index the middle dimension of HilfeMenueTexte. The order of the
      /// constants has to follow the order of the entries within each language row.
      /// </summary>
      public const int Inhalt = 0;
      public const int Hilfe_Programm = 1;
      public const int Update = 2;
      public const int About = 3;

      #endregion

      /// <summary>
      /// The sizes written in the new expression must match the initializer exactly, or the code
      /// will not compile. Adding a language or a menu item therefore means changing the size and
      /// adding an entry to every row.
      /// </summary>
      public static string[,,] HauptMenueTexte = new string[6, 2, 2]
      {
         { { "&Programm", "Befehle des Programms" }, { "&?", "Hilfe und Informationen zum Programm" } },
         { { "&Program", "commands of the program" }, { "&?", "help and information about the program" } },
         { { "&Programa", "órdenes del programa" }, { "&?", "ayuda e información sobre el programa" } },
         { { "&Programa", "comandos do programa" }, { "&?", "ajuda e informações sobre o programa" } },
         { { "&Programma", "comandi del programma" }, { "&?", "aiuto e informazioni sul programma" } },
         { { "&Programme", "commandes du programme" }, { "&?", "aide et informations sur le programme" } }
      };

      public static string[,,] ProgrammMenueTexte = new string[6, 2, 2]
      {
         { { "&Pause", "hält das Programm an oder setzt es fort" }, { "&Hauptmenü", "zeigt oder verbirgt Hauptmenü und Statusleiste" } },
         { { "&Pause", "pauses or resumes the program" }, { "&Main menu", "shows or hides the main menu and the status bar" } },
         { { "&Pausa", "detiene o reanuda el programa" }, { "&Menú principal", "muestra u oculta el menú principal y la barra de estado" } },
         { { "&Pausa", "pausa ou retoma o programa" }, { "&Menu principal", "mostra ou oculta o menu principal e a barra de estado" } },
         { { "&Pausa", "sospende o riprende il programma" }, { "&Menu principale", "mostra o nasconde il menu principale e la barra di stato" } },
         { { "&Pause", "suspend ou reprend le programme" }, { "&Menu principal", "affiche ou masque le menu principal et la barre d'état" } }
      };

      /// <summary>
      /// Each row has four items: Pause and main menu as in ProgrammMenueTexte, then file search at
      /// index 2 and connect process data at index 3. Those last two indices have no named constant
      /// in this class. Reordering items shifts these indices for every caller.
      /// </summary>
      public static string[,,] KontextMenueTexte = new string[6, 4, 2]
      {
         { { "&Pause", "hält das Programm an oder setzt es fort" }, { "&Hauptmenü", "zeigt oder verbirgt Hauptmenü und Statusleiste" },
           { "&Dateisuche", "sucht Dateien" }, { "&Prozessdaten verbinden", "verbindet mit Prozessdaten" } },
         { { "&Pause", "pauses or resumes the program" }, { "&Main menu", "shows or hides the main menu and the status bar" },
           { "&File search", "searches files" }, { "&Connect process data", "connects to process data" } },
         { { "&Pausa", "detiene o reanuda el programa" }, { "&Menú principal", "muestra u oculta el menú principal y la barra de estado" },
           { "&Búsqueda de archivos", "busca archivos" }, { "&Conectar datos de proceso", "conecta con datos de proceso" } },
         { { "&Pausa", "pausa ou retoma o programa" }, { "&Menu principal", "mostra ou oculta o menu principal e a barra de estado" },
           { "&Pesquisa de arquivos", "pesquisa arquivos" }, { "&Conectar dados de processo", "conecta com dados de processo" } },
         { { "&Pausa", "sospende o riprende il programma" }, { "&Menu principale", "mostra o nasconde il menu principale e la barra di stato" },
           { "&Ricerca file", "cerca file" }, { "&Collega dati di processo", "collega con dati di processo" } },
         { { "&Pause", "suspend ou reprend le programme" }, { "&Menu principal", "affiche ou masque le menu principal et la barre d'état" },
           { "&Recherche de fichiers", "recherche des fichiers" }, { "&Connecter données de processus", "connecte aux données de processus" } }
      };

      /// <summary>
      /// The access-key letter is not always the first one; "Ü&amp;ber ..." and "A&amp;cerca de
      /// ..." mark a later letter. Only the character after &amp; counts.
      /// </summary>
      public static string[,,] HilfeMenueTexte = new string[6, 4, 2]
      {
         { { "&Inhalt", "zeigt das Inhaltsverzeichnis der Hilfe" }, { "&Hilfe zum Programm", "zeigt die Hilfe zu diesem Programm" },
           { "&Update", "sucht nach einer neuen Version" }, { "Ü&ber ...", "zeigt Programmname, Version und Verweise" } },
         { { "&Contents", "shows the table of contents of the help" }, { "&Program help", "shows the help for this program" },
           { "&Update", "looks for a new version" }, { "&About ...", "shows program name, version and links" } },
         { { "&Contenido", "muestra el índice de la ayuda" }, { "&Ayuda del programa", "muestra la ayuda de este programa" },
           { "&Actualización", "busca una versión nueva" }, { "A&cerca de ...", "muestra nombre, versión y enlaces" } },
         { { "&Conteúdo", "mostra o índice da ajuda" }, { "&Ajuda do programa", "mostra a ajuda deste programa" },
           { "A&tualização", "procura uma versão nova" }, { "&Sobre ...", "mostra nome, versão e ligações" } },
         { { "&Sommario", "mostra il sommario della guida" }, { "&Guida del programma", "mostra la guida di questo programma" },
           { "&Aggiornamento", "cerca una nuova versione" }, { "&Informazioni su ...", "mostra nome, versione e collegamenti" } },
         { { "&Sommaire", "affiche le sommaire de l'aide" }, { "&Aide du programme", "affiche l'aide de ce programme" },
           { "&Mise à jour", "cherche une nouvelle version" }, { "À &propos de ...", "affiche nom, version et liens" } }
      };
   }
}
