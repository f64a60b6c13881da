using System;
using System.Collections.Specialized;

namespace Alvilix.Common
{
  /// <summary>
  /// IApplicationLogFileNameFormatter - Interface pro formatování aplikačních log souborů
  /// </summary>
  public interface IApplicationLogFileNameFormatter
  {

    /// <summary>
    /// Jméno log souboru (souboru v adresáři aplikace). Bez pripony ! (napr log1.txt -> log1).
    /// </summary>
    /// <param name="aCurrentDate">datum pro kterz bude log soubor vytvoren</param>
    /// <returns>log1</returns>
    string FormatFileName(DateTime aCurrentDate);

    /// <summary>
    /// Jmeno adresare pro log soubor
    /// </summary>
    /// <param name="aCurrentDate">datum pro jmeno adresare</param>
    /// <returns>Log\2010\2 (relativni cesta k adresari, bez uvodniho lomitka nebo backlashe)</returns>
    string FormatFileDir(DateTime aCurrentDate);

    /// <summary>
    /// Naparsuj nazev adresare z metody FormatFileDir. Vrati datum, ktere bylo pouzito pro vytvoreni adresare (rok, mesic pouziti)
    /// </summary>
    /// <param name="aFileDir">relative path to folder with log files</param>
    /// <returns>Datum pouzite pro naformatovani adresare.</returns>
    DateTime ParseFileDirName(string aFileDir);

    /// <summary>
    /// Popis formatu nazvu adresare (yyyy/m) nebo jenom rok (yyyy)
    /// </summary>
    string DirectoryNameFormat();

    /// <summary>
    /// Popis formatu nazvu souboru (dddd) - nazev dne bez pripony
    /// </summary>
    string FileNameFormat();

    /// <summary>
    /// Vraci nazvy vsech log souboru bez zadani jejich casti (.xml)
    /// </summary>
    /// <param name="aFromDate">zacatek vyberu log souboru (included)</param>
    /// <param name="aToDate">konec vyberu log souboru (neincluded)</param>
    /// <param name="aFileNames">list log souboru</param>
    void GetRangeLogFilenames(DateTime aFromDate, DateTime aToDate, StringCollection aFileNames);

  }
}
