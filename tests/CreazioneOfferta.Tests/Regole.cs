/*
 * Drives the recipe program through its forms and checks the rules, branches and error paths
 * behind them. Each test seeds db.mdb with Sql and may pass a menu.xml to Esegui. It then queues
 * one answer per modal form with Rispondi and clicks a Form1 button whose modal form takes those
 * answers in the order forms open. Nested dialogs and MessageBoxes draw from the same queue, so
 * each list of actions must match the exact order in which they appear. Premi records MessageBox
 * texts, and the assertions after Esegui compare them, rows read back with Righe, grids captured
 * with Griglia, or the HTML report read with Html.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static CreazioneOfferta.Tests.Ui;

namespace CreazioneOfferta.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class Regole
    {
        /// <summary>
        /// Three derrate shared by several tests: X01 has the same category and brand as D01 but
        /// its own sub-category, so the filters on category, sub-category and brand can tell the
        /// rows apart.
        /// </summary>
        const string Derrate = "insert into derrate (codice, prodotto, categoria, sub_cat, marchio) values " +
            "('D01', 'Farina', 'Cereali', 'Farine', 'Molino'), ('D02', 'Uova', 'Uova e latte', 'Uova', 'Aia'), ('X01', 'Semola', 'Cereali', 'Semole', 'Molino')";

        [Fact]
        public void Un_nuovo_inserimento_non_valido_non_viene_salvato()
        {
            // Texts of the three MessageBoxes, one per save attempt, in the order they appear.
            List<string> messaggi = new List<string>();
            Esegui(form1 =>
            {
                Sql(Derrate);
                Sql("insert into Ricette (categoriaRicetta, codice, nomeRicetta) values ('FRUTTA', 'F01', 'Mela')");
                Sql("insert into classificazioneRicetta values ('PRIMO', 1, 'A', 'Asciutta'), ('PRIMO', 2, 'B', 'Al forno')");
                // The queue holds the recipe form's body, the first OK, the ingredient dialog, the
                // derrate list, then the OKs for the second and third saves.
                Rispondi(f =>
                {
                    // An empty save collects all four validation texts into one message.
                    Clicca(f, "salvaModifica");
                    // button1 opens the ingredient dialog, whose bScegli opens the list where the
                    // first row is picked; the recipe then holds an ingredient in memory, which is
                    // why that message is absent from the second save.
                    Clicca(f, "button1");
                    // F01 already belongs to the seeded recipe, and PRIMO has classifications at
                    // two levels, so the second save reports the duplicate code and both
                    // classifications.
                    C<TextBox>(f, "t2").Text = "F01";
                    C<TextBox>(f, "t3").Text = "Lasagne";
                    C<ComboBox>(f, "t1").Text = "PRIMO";
                    Clicca(f, "salvaModifica");
                    C<TextBox>(f, "t2").Text = "P01";
                    // Index 1 is the first real classification, because each classification combo
                    // starts with an empty item; clas2 stays empty, so only Classificazione2 is
                    // still reported.
                    C<ComboBox>(f, "clas1").SelectedIndex = 1;
                    Clicca(f, "salvaModifica");
                    Clicca(f, "button2");
                },
                Premi("OK", messaggi),
                f => { Clicca(f, "bScegli"); Clicca(f, "bSalva"); },
                f => CliccaCella(f, 5, 0),
                Premi("OK", messaggi),
                Premi("OK", messaggi));
                Clicca(form1, "bNuovaRicetta");
            });
            Assert.Equal("Inserire almeno un ingrediente!\r\nSelezionare una Categoria ricetta!\r\nIndicare un codice ricetta\r\nAssegnare un nome alla ricetta\r\n", messaggi[0]);
            Assert.Equal("Il codice ricetta inserito risulta già presente in memoria!\r\nSelezionare la Classificazione1!\r\nSelezionare la Classificazione2!\r\n", messaggi[1]);
            Assert.Equal("Selezionare la Classificazione2!\r\n", messaggi[2]);
            // Only the seeded recipe remains, and the ingredient chosen in memory was never
            // written.
            Assert.Equal(new[] { "F01" }, Righe("select codice from Ricette"));
            Assert.Empty(Righe("select * from relazioneRicettaDerrate"));
        }

        [Fact]
        public void In_modifica_il_codice_di_un_altra_ricetta_e_rifiutato_il_proprio_no()
        {
            List<string> messaggi = new List<string>();
            Esegui(form1 =>
            {
                Sql("insert into Ricette (categoriaRicetta, codice, nomeRicetta) values ('FRUTTA', 'F01', 'Mela'), ('FRUTTA', 'F02', 'Pera')");
                // Gives recipe 2 an ingredient so its save passes the ingredient check; FRUTTA has
                // no classifications to select.
                Sql("insert into relazioneRicettaDerrate values (2, 1, 'pz', '1')");
                C<ComboBox>(form1, "fcat").Text = "FRUTTA";
                // In this data row 1 of the FRUTTA list is F02, as the accepted save under code
                // F02 shows.
                Rispondi(f => CliccaCella(f, 3, 1),
                f =>
                {
                    // F01 belongs to the other recipe, so this save is refused.
                    C<TextBox>(f, "t2").Text = "F01";
                    Clicca(f, "salvaModifica");
                    // The recipe's own code is accepted and the new name is stored.
                    C<TextBox>(f, "t2").Text = "F02";
                    C<TextBox>(f, "t3").Text = "Pera cotta";
                    Clicca(f, "salvaModifica");
                },
                Premi("OK", messaggi),
                Premi("OK", messaggi));
                Clicca(form1, "bCercaRicetta");
            });
            Assert.Equal(new[] { "Il codice ricetta inserito risulta già presente in memoria!\r\n", "Ricetta modificata con successo" }, messaggi);
            Assert.Equal(new[] { "F01|Mela", "F02|Pera cotta" }, Righe("select codice, nomeRicetta from Ricette order by id"));
        }

        [Fact]
        public void Le_classificazioni_seguono_la_categoria()
        {
            List<string> viste = new List<string>();
            Esegui(form1 =>
            {
                Sql("insert into classificazioneRicetta values ('PRIMO', 1, 'A', 'Asciutta'), ('PRIMO', 2, 'B', 'Al forno'), " +
                    "('SECONDO', 1, 'C', 'Carne'), ('CONTORNO', 1, 'D', 'Verdura'), ('FRUTTA', 1, 'E', 'Fresca'), ('DESSERT', 2, 'F', 'Dolce')");
                Rispondi(f =>
                {
                    // Each change of t1 refills the classification combos for that category.
                    foreach (string categoria in new[] { "PRIMO", "SECONDO", "CONTORNO", "FRUTTA", "DESSERT" })
                    {
                        C<ComboBox>(f, "t1").Text = categoria;
                        // Keeps only visible combos: items are joined by commas inside a combo and
                        // by semicolons between combos, and the empty first item gives the leading
                        // comma.
                        viste.Add(string.Join(";", new[] { "clas1", "clas2" }.Select(n => C<ComboBox>(f, n))
                            .Where(c => c.Visible).Select(c => string.Join(",", c.Items.Cast<object>()))));
                    }
                    Clicca(f, "button2");
                });
                Clicca(form1, "bNuovaRicetta");
            });
            // PRIMO shows both levels, SECONDO and CONTORNO one each, while FRUTTA and DESSERT
            // show no combo even though the table has rows for them.
            Assert.Equal(new[] { ",A) Asciutta;,B) Al forno", ",C) Carne", ",D) Verdura", "", "" }, viste);
        }

        [Fact]
        public void Una_ricetta_usata_in_un_menu_non_si_elimina_e_il_no_non_elimina()
        {
            List<string> messaggi = new List<string>();
            Esegui(form1 =>
            {
                Sql("insert into Ricette (categoriaRicetta, codice, nomeRicetta) values ('DESSERT', 'D1', 'Budino'), ('DESSERT', 'D2', 'Torta')");
                Sql("insert into relazioneRicettaDerrate values (1, 1, 'g', '100'), (2, 1, 'g', '80')");
                C<ComboBox>(form1, "fcat").Text = "DESSERT";
                // The first search opens row 1 (D2), which menu B references by idRicetta 2, so
                // deletion is refused; the second opens row 0 (D1) and the confirmation is
                // answered No.
                Rispondi(f => CliccaCella(f, 3, 1),
                f => { Clicca(f, "elimina_b"); Clicca(f, "button2"); },
                Premi("OK", messaggi),
                f => CliccaCella(f, 3, 0),
                f => { Clicca(f, "elimina_b"); Clicca(f, "button2"); },
                Premi("No", messaggi));
                // Each click returns only after its modal search form closes, so the second search
                // consumes the later actions.
                Clicca(form1, "bCercaRicetta");
                Clicca(form1, "bCercaRicetta");
            }, "<struttura nomeMensa='Test'><menu descrizioneMenu='A'/><menu descrizioneMenu='B'><settimane><settimana><giorni><giorno><pasti><pasto>" +
               "<categoriePortata><categoriaPortata><ricette><ricetta idRicetta='2'/></ricette></categoriaPortata></categoriePortata>" +
               "</pasto></pasti></giorno></giorni></settimana></settimane></menu></struttura>");
            Assert.StartsWith("Non è possibile eliminare la ricetta", messaggi[0]);
            Assert.Equal("Vuoi veramente eliminare questa ricetta?", messaggi[1]);
            // Both recipes and their ingredient rows survive the refusal and the No.
            Assert.Equal(2, Righe("select * from Ricette").Length);
            Assert.Equal(2, Righe("select * from relazioneRicettaDerrate").Length);
        }

        [Fact]
        public void Ricerca_delle_ricette_per_codice_e_per_nome()
        {
            List<string[]> risultati = new List<string[]>();
            string[] filtri = null;
            Esegui(form1 =>
            {
                // The doubled quote is SQL escaping, so the stored name ends in an apostrophe;
                // SECONDO also has a P01 to test the category filter.
                Sql("insert into Ricette (categoriaRicetta, codice, nomeRicetta) values ('PRIMO', 'P011', 'Zuppa'), ('PRIMO', 'P01', 'Pasta al ragu'''), " +
                    "('SECONDO', 'P01', 'Arrosto'), ('PRIMO', 'P02', 'Minestra')");
                C<ComboBox>(form1, "fcat").Text = "PRIMO";
                Rispondi(f =>
                {
                    // Only the three PRIMO recipes are listed, each row as
                    // id|codice|nome|seleziona.
                    risultati.Add(Griglia(f));
                    // P01 finds only the exact code: neither P011 nor SECONDO's P01 is returned.
                    C<TextBox>(f, "fcod").Text = "P01";
                    Clicca(f, "button4");
                    risultati.Add(Griglia(f));
                    C<TextBox>(f, "fcod").Text = "";
                    // A filter text containing an apostrophe still finds its row.
                    C<TextBox>(f, "fdes").Text = "ragu'";
                    Clicca(f, "button4");
                    risultati.Add(Griglia(f));
                    C<TextBox>(f, "fcod").Text = "P0";
                    // button3 restores the full list and clears both filter boxes, as the captured
                    // filtri show.
                    Clicca(f, "button3");
                    risultati.Add(Griglia(f));
                    filtri = new[] { C<TextBox>(f, "fcod").Text, C<TextBox>(f, "fdes").Text };
                    Clicca(f, "button2");
                });
                Clicca(form1, "bCercaRicetta");
            });
            string[] tutte = { "4|P02|Minestra|seleziona", "2|P01|Pasta al ragu'|seleziona", "1|P011|Zuppa|seleziona" };
            Assert.Equal(tutte, risultati[0]);
            Assert.Equal(new[] { "2|P01|Pasta al ragu'|seleziona" }, risultati[1]);
            Assert.Equal(new[] { "2|P01|Pasta al ragu'|seleziona" }, risultati[2]);
            Assert.Equal(tutte, risultati[3]);
            Assert.Equal(new[] { "", "" }, filtri);
        }

        [Fact]
        public void Filtri_della_scelta_di_una_derrata()
        {
            List<string> codici = new List<string>();
            List<string> sottocategorie = new List<string>();
            Esegui(form1 =>
            {
                Sql(Derrate);
                Sql("insert into categoriaAlimenti (categoria) values ('Cereali'), ('Uova e latte')");
                Sql("insert into subCategoriaAlimenti (categoriaAlimento, subCategoria) values ('Cereali', 'Farine'), ('Uova e latte', 'Uova'), ('Cereali', 'Semole')");
                // The recipe form opens the ingredient dialog and closes, the dialog opens the
                // list and cancels, and the third action runs the filters on the list.
                Rispondi(f => { Clicca(f, "button1"); Clicca(f, "button2"); },
                f => { Clicca(f, "bScegli"); Clicca(f, "bAnnulla"); },
                f =>
                {
                    // Sets one filter, searches, records column 1 (the codes) and clears the
                    // filter, so each filter runs alone.
                    System.Action<string, string> filtra = (nome, testo) =>
                    {
                        C<Control>(f, nome).Text = testo;
                        Clicca(f, "button1");
                        codici.Add(string.Join(",", Griglia(f).Select(r => r.Split('|')[1])));
                        C<Control>(f, nome).Text = "";
                    };
                    // An asterisk is a wildcard: D0* gives D01 and D02, *rina only Farina, and
                    // Mol* on the brand gives D01 and X01.
                    filtra("fcod", "D0*");
                    filtra("fdes", "*rina");
                    filtra("fMar", "Mol*");
                    ComboBox fcat = C<ComboBox>(f, "fcat"), subClas = C<ComboBox>(f, "subClas");
                    fcat.Text = "Cereali";
                    // Choosing Cereali limits subClas to that category's sub-categories after an
                    // empty item: ",Farine,Semole".
                    sottocategorie.Add(string.Join(",", subClas.Items.Cast<object>()));
                    subClas.Text = "Semole";
                    // With sub-category Semole only X01 remains.
                    Clicca(f, "button1");
                    codici.Add(string.Join(",", Griglia(f).Select(r => r.Split('|')[1])));
                    fcat.Text = "Uova e latte";
                    // Switching category empties subClas's text, hence the expected "|,Uova".
                    sottocategorie.Add(subClas.Text + "|" + string.Join(",", subClas.Items.Cast<object>()));
                    C<TextBox>(f, "fcod").Text = "D01";
                    C<TextBox>(f, "fdes").Text = "x";
                    C<TextBox>(f, "fMar").Text = "x";
                    // button3 ignores the three filled text boxes and the chosen category and
                    // lists all three codes.
                    Clicca(f, "button3");
                    codici.Add(string.Join(",", Griglia(f).Select(r => r.Split('|')[1])));
                    Clicca(f, "button2");
                });
                Clicca(form1, "bNuovaRicetta");
            });
            Assert.Equal(new[] { "D01,D02", "D01", "D01,X01", "X01", "D01,D02,X01" }, codici);
            Assert.Equal(new[] { ",Farine,Semole", "|,Uova" }, sottocategorie);
        }

        [Fact]
        public void Gli_ingredienti_salvati_sono_quelli_dell_elenco()
        {
            List<string> messaggi = new List<string>();
            string[] dopoNo = null, dopoAnnulla = null, finale = null;
            Esegui(form1 =>
            {
                Sql(Derrate);
                Sql("insert into Ricette (categoriaRicetta, codice, nomeRicetta) values ('FRUTTA', 'F01', 'Macedonia'), ('FRUTTA', 'F02', 'Pera')");
                // Recipe 1 has derrate 1, 2 and 3; recipe 2's row with quantity 9 must come
                // through unchanged.
                Sql("insert into relazioneRicettaDerrate values (1, 1, 'g', '1'), (1, 2, 'g', '2'), (2, 1, 'g', '9'), (1, 3, 'g', '3')");
                C<ComboBox>(form1, "fcat").Text = "FRUTTA";
                Rispondi(f => CliccaCella(f, 3, 0),
                f =>
                {
                    // Column 6 deletes a row; the No answer keeps all three.
                    CliccaCella(f, 6, 0);
                    dopoNo = Griglia(f);
                    // Yes removes row 1, D02.
                    CliccaCella(f, 6, 1);
                    // bSalva with nothing chosen shows "Selezionare una derrata!", then bAnnulla
                    // closes the dialog.
                    Clicca(f, "button1");
                    // Column 5 edits a row; the dialog sets 99 and cancels, so dopoAnnulla still
                    // shows quantity 1.
                    CliccaCella(f, 5, 0);
                    dopoAnnulla = Griglia(f);
                    // Adds D02 back through row 1 of the list; the new row's first column is 4,
                    // not 3, so numbers are not reused after a deletion.
                    Clicca(f, "button1");
                    finale = Griglia(f);
                    Clicca(f, "salvaModifica");
                },
                Premi("No"),
                Premi("Yes"),
                f => { Clicca(f, "bSalva"); Clicca(f, "bAnnulla"); },
                Premi("OK", messaggi),
                f => { C<TextBox>(f, "tQta").Text = "99"; Clicca(f, "bAnnulla"); },
                f => { Clicca(f, "bScegli"); Clicca(f, "bSalva"); },
                f => CliccaCella(f, 5, 1),
                Premi("OK"));
                Clicca(form1, "bCercaRicetta");
            });
            Assert.Equal(new[] { "Selezionare una derrata!" }, messaggi);
            Assert.Equal(3, dopoNo.Length);
            Assert.Equal(new[] { "1|D01|Farina|g|1|Modifica|Elimina|1", "3|X01|Semola|g|3|Modifica|Elimina|3" }, dopoAnnulla);
            Assert.Equal(new[] { "1", "3", "4" }, finale.Select(r => r.Split('|')[0]));
            // The re-added D02 is saved with empty unit and quantity, the cancelled 99 never
            // reaches the table, and recipe 2 is untouched.
            Assert.Equal(new[] { "1|1|g|1", "1|2||", "1|3|g|3", "2|1|g|9" }, Righe("select * from relazioneRicettaDerrate order by idRicetta, idDerrata"));
        }

        [Fact]
        public void Il_menu_scelto_con_giorni_portate_e_testo_codificato()
        {
            Esegui(form1 =>
            {
                // The XML also holds " ESTIVO " and Invernale, to check which menus the report
                // includes.
                C<ComboBox>(form1, "fmenu").Text = "Estivo";
                Clicca(form1, "bVisualizzaMenu");
            }, "<struttura nomeMensa='Test'><menu descrizioneMenu='Estivo'/><menu descrizioneMenu='Invernale'><settimane><settimana nomeSettimana='Terza'/></settimane></menu>" +
               "<menu descrizioneMenu=' ESTIVO '><settimane><settimana nomeSettimana='Prima'><giorni>" +
               "<giorno nomeGiorno='mar'><pasti><pasto nomePasto='Pranzo'><categoriePortata>" +
               "<categoriaPortata nomeCategoriaPortata='DESSERT'><ricette><ricetta codiceRicetta='A&amp;B' descrizioneRicetta='&lt;b&gt;Torta'/></ricette></categoriaPortata>" +
               "<categoriaPortata nomeCategoriaPortata='SECONDO'><ricette><ricetta codiceRicetta='S01' descrizioneRicetta='Pollo'/></ricette></categoriaPortata>" +
               "</categoriePortata></pasto></pasti></giorno>" +
               "<giorno nomeGiorno=' Dom'><pasti><pasto nomePasto='Cena'/></pasti></giorno>" +
               "</giorni></settimana></settimane></menu></struttura>");
            string html = Html("menu");
            Assert.Contains("Menu' Estivo", html);
            // Two spaces: one after "Menu'" and the leading space kept from " ESTIVO ";
            // Invernale's week Terza stays out.
            Assert.Contains("Menu'  ESTIVO ", html);
            Assert.DoesNotContain("Terza", html);
            // Day names are expanded, and " Dom" with a leading space still gives DOMENICA.
            Assert.Contains("MARTEDI<br/>Pranzo", html);
            Assert.Contains("DOMENICA<br/>Cena", html);
            // SECONDO's S01 falls in an earlier piece than DESSERT's recipe, though DESSERT comes
            // first in the XML.
            string[] colonne = html.Split(new[] { "<td width='20%'>" }, System.StringSplitOptions.None);
            Assert.Contains("S01", colonne[2]);
            // The attributes decode to A&B and <b>Torta when read and must appear escaped again,
            // each followed by &#160;.
            Assert.Contains(">A&amp;B&#160;</td><td class='campoDettaglio'>&lt;b&gt;Torta&#160;", colonne[5]);
            Assert.Equal(2, Regex.Matches(html, "campoDettaglio2'>").Count);
        }

        [Fact]
        public void L_elenco_delle_derrate_in_ordine_con_i_valori_sotto_i_titoli()
        {
            Esegui(form1 =>
            {
                // Three rows with only four columns set; C4 and C3 tie on categories and differ in
                // description.
                Sql("insert into derrate (codice, categoria, sub_cat, prodotto) values ('C3', 'B', 'A', 'Z'), ('C2', 'A', 'B', 'A'), ('C4', 'B', 'A', 'Y')");
                // A full row: the first column is null and the 19 others carry values, two of them
                // with & and <.
                Sql("insert into derrate values (null, 'C1', 'A', 'A', 'Pane & burro', 'm', 'l', 'dop', 'igp', 'eq', 'bio', 'g', 'c', 'p', 'i', 'i1', 'i2', 'i3', 'ac', '<n>')");
                Clicca(form1, "bDerrate");
            });
            string html = Html("Derrate");
            string[] titoli = Regex.Matches(html, "color:white''>(.*)").Cast<Match>().Select(m => m.Groups[1].Value.Trim()).ToArray();
            // Each value sits on its own line between the cell's opening and closing tags.
            string[] valori = Regex.Matches(html, "font-size:12px;'>\\r?\\n(.*)\\r?\\n</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            // 19 titles, so the table's null first column is not in the report.
            Assert.Equal(19, titoli.Length);
            Assert.Equal(4 * 19, valori.Length);
            // Rows sort by Classificazione1, Classificazione2 and description: C4 (Y) precedes C3
            // (Z) because both are B/A.
            Assert.Equal(new[] { "C1", "C2", "C4", "C3" }, Enumerable.Range(0, 4).Select(i => valori[i * 19]));
            // & and < in the data are escaped in the HTML.
            Assert.Equal(new[] { "C1", "A", "A", "Pane &amp; burro", "m", "l", "dop", "igp", "eq", "bio", "g", "c", "p", "i", "i1", "i2", "i3", "ac", "&lt;n&gt;" }, valori.Take(19));
            Assert.Equal(new[] { "Codice", "Classificazione1", "Classificazione2", "Descrizione Prodotto" }, titoli.Take(4));
        }

        [Fact]
        public void Senza_database_ogni_lettura_mostra_un_errore_e_nessun_form_si_interrompe()
        {
            List<string> messaggi = new List<string>();
            string db = Path.Combine(Cartella, "db.mdb");
            string ricetta = "insert into Ricette (categoriaRicetta, codice, nomeRicetta) values ('PRIMO', 'P01', 'Lasagne')";
            Esegui(form1 =>
            {
                Sql(ricetta);
                C<ComboBox>(form1, "fcat").Text = "PRIMO";
                // The database disappears while the search form is open, so the search shows a
                // read error.
                Rispondi(f => { File.Delete(db); Clicca(f, "button4"); Clicca(f, "button2"); }, Premi("OK", messaggi));
                Clicca(form1, "bCercaRicetta");

                // Opening the connection creates the missing file, and db.sql rebuilds the schema
                // before the recipe is added again.
                Sql(File.ReadAllText(Path.Combine(Cartella, "db.sql")) + ricetta);
                // The file is deleted before the first row is opened; the recipe form gets no
                // action and the read error that follows is answered.
                Rispondi(f => { File.Delete(db); CliccaCella(f, 3, 0); }, f => { }, Premi("OK", messaggi));
                Clicca(form1, "bCercaRicetta");

                // The file is still missing, so the derrate report gives the third read error.
                Rispondi(Premi("OK", messaggi));
                Clicca(form1, "bDerrate");

                // One category is seeded so the list's category combo can offer Cereali.
                Sql(File.ReadAllText(Path.Combine(Cartella, "db.sql")) + "insert into categoriaAlimenti (categoria) values ('Cereali')");
                Rispondi(f =>
                {
                    Clicca(f, "button1");
                    C<ComboBox>(f, "t1").Text = "PRIMO";
                    C<TextBox>(f, "t2").Text = "P02";
                    Clicca(f, "salvaModifica");
                    Clicca(f, "button2");
                },
                f => { Clicca(f, "bScegli"); Clicca(f, "bAnnulla"); },
                f =>
                {
                    // Deleted after the list opened, so choosing the category and searching give
                    // one read error.
                    File.Delete(db);
                    C<ComboBox>(f, "fcat").Text = "Cereali";
                    Clicca(f, "button1");
                    Clicca(f, "button2");
                },
                Premi("OK", messaggi),
                Premi("OK", messaggi));
                Clicca(form1, "bNuovaRicetta");
            });
            // One read error each from the search, the recipe form, the report and the derrate
            // list.
            Assert.Equal(Enumerable.Repeat("errore in fase di lettura", 4), messaggi.Take(4));
            // The last message is the save's validation, with no ingredient because the list was
            // cancelled.
            Assert.StartsWith("Inserire almeno un ingrediente!\r\nSelezionare la Classificazione1!", messaggi[4]);
        }
    }
}
