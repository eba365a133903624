/// <summary>
/// Holds the release notes as one static string made by joining literals, with the newest version
/// first. Each entry is a version heading line, or a range such as "V7.10.2 - V7.10.8", followed by
/// lines that start with a dash. Entries are separated by a blank line made by "\n\n", and the last
/// entry ends without a trailing newline. A new version goes at the top in the same format and must
/// end with "\n\n" so that it stays apart from the entry below it.
/// </summary>
public static class Changelog
{    
    public static readonly string ChangeLog = 
       "V7.10.17 " + "\n" +
       "- Aggiunto archivio Tip. Oper. sulle manutenzioni." + "\n\n" +
       
       "V7.10.16 " + "\n" +
       "- Aggiunto stato N/A sui lavori." + "\n\n" +

       "V7.10.15 " + "\n" +
       "- Gestita la approvazione della programmazione." + "\n\n" +

       "V7.10.14 " + "\n" +
       "- Gestita l'obbligatorietà della priorità." + "\n\n" +

       "V7.10.13 " + "\n" +
       "- Aggiunta gestione ricambi su lavori." + "\n" +
       "- Aggiunta possiblità di firme multiple in consuntivazione (Vedi opzioni MIG)." + "\n\n" +

       "V7.10.12 " + "\n" +
       "- Aggiunta gestione resi." + "\n\n" +

       "V7.10.11 " + "\n" +
       "- Aggiunta gestione operatori sui lavori." + "\n\n" +

       "V7.10.10 " + "\n" +
       "- Aggiunta possibilità di inserire ente richiedente in creazione manutenzione e auto import se presente." + "\n\n" +

       "V7.10.9 " + "\n" +
       "- Possibilità di inserire allegati di tutti i tipi ed estensioni" + "\n" +
       "- Aggiunta gestione magazzino di default sui ricambi" + "\n\n" +

       "V7.10.2 - V7.10.8 " + "\n" +
       "- Allineamento a MIG e modifiche alla interfaccia" + "\n" +
       "- Migliorata lettura e scrittura NFC e scansione barcode" + "\n\n" +

       "V7.10.1 " + "\n" +
       "- Aggiunta la funzionalità di approvazione" + "\n" +
       "- Aggiunte le note sulla conferma" + "\n" +
       "- Ricerca ricambi per codice alternativo" + "\n\n" +

       "V7.10.0 " + "\n" +
       "- BugFix minori e Allineamento a MIG 7.10.0 " + "\n\n" +

       "V7.9.3.2 " + "\n" +
       "- Restyle di numerosi controlli, in linea con il Material Design" + "\n\n" +

       "V7.9.3.1 " + "\n" +
       "- BugFix su creazione manutenzione, in certi casi non la creava" + "\n\n" +

       "V7.9.3 " + "\n" +
       " - Gestione Firma CFR " + "\n" +
       "- Aggiunto changelog " + "\n" +
       "- Operatori e Ricambi filtrati per F_Attivo " + "\n" +
       "- BugFix sui popup in cui il messaggio non era scrollabile e quando troppo lungo nascondeva il tasto per chiuderlo";
}
