/*
 * Drives the program through its windows, one test for each job. Each test seeds tables with Sql,
 * clicks a button on the main window, and scripts the windows that follow with the handlers given
 * to Rispondi, written in the order those windows open; Premi answers message boxes. Values read
 * inside handlers go into locals and are checked after Esegui returns, along with database rows
 * from Righe and report HTML from Html. Seeded rows take ids in insert order, so the first recipe
 * and the first food product are both 1.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CreazioneOfferta.Tests.Ui;

namespace CreazioneOfferta.Tests
{
    /// <summary>
    /// One test for each job of the program, started from the main window.
    /// </summary>
    public class Lavori
    {
        [Fact]
        public void Avvio_elenca_i_menu_di_menu_xml()
        {
            object[] menu = null;
            // The XML passed to Esegui is what Form1_Load reads as menu.xml, so fmenu lists the
            // descrizioneMenu values in document order.
            Esegui(form1 => menu = C<ComboBox>(form1, "fmenu").Items.Cast<object>().ToArray(),
                "<struttura nomeMensa='Test'><menu descrizioneMenu='Estivo'/><menu descrizioneMenu='Invernale'/></struttura>");
            Assert.Equal(new object[] { "Estivo", "Invernale" }, menu);
        }

        [Fact]
        public void Cerca_ricette_di_una_categoria()
        {
            string titolo = null;
            string[] perCodice = null, perNome = null, tutte = null, scelta = null;
            string codiceAperto = null;
            Esegui(form1 =>
            {
                // The two recipes get ids 1 and 2, the first column of each grid row checked
                // below.
                Sql("insert into Ricette (categoriaRicetta, codice, nomeRicetta) values ('PRIMO', 'P01', 'Lasagne'), ('PRIMO', 'P02', 'Pasta al pomodoro')");
                C<ComboBox>(form1, "fcat").Text = "PRIMO";
                Rispondi(f =>
                {
                    titolo = f.Text;
                    C<TextBox>(f, "fcod").Text = "P02";
                    // Code P02 leaves only recipe 2; the name filter 'sagn' matches Lasagne by
                    // part of its name; button3 then lists both.
                    Clicca(f, "button4");
                    perCodice = Griglia(f);
                    C<TextBox>(f, "fcod").Text = "";
                    C<TextBox>(f, "fdes").Text = "sagn";
                    Clicca(f, "button4");
                    perNome = Griglia(f);
                    Clicca(f, "button3");
                    tutte = Griglia(f);
                    // The header click at row -1 chooses nothing, so the choice read after it is
                    // that of row 1: {"", "2", "P02", "Pasta al pomodoro"}.
                    CliccaCella(f, 3, -1);
                    CliccaCella(f, 3, 1);
                    scelta = Form1.risultato_scelta;
                },
                f => { codiceAperto = C<TextBox>(f, "t2").Text; Clicca(f, "button2"); });
                Clicca(form1, "bCercaRicetta");

                // Closing the search with button2 leaves risultato_scelta null, and Form1 then
                // opens no edit form.
                Rispondi(f => Clicca(f, "button2"));
                Clicca(form1, "bCercaRicetta");
                Assert.Null(Form1.risultato_scelta);
            });
            Assert.Equal("Cerca ricette per PRIMI", titolo);
            Assert.Equal(new[] { "2|P02|Pasta al pomodoro|seleziona" }, perCodice);
            Assert.Equal(new[] { "1|P01|Lasagne|seleziona" }, perNome);
            Assert.Equal(2, tutte.Length);
            Assert.Equal(new[] { "", "2", "P02", "Pasta al pomodoro" }, scelta);
            Assert.Equal("P02", codiceAperto);
        }

        /// <summary>
        /// D01 Farina and D02 Uova become food products 1 and 2.
        /// </summary>
        const string Derrate = "insert into derrate (codice, prodotto, categoria, sub_cat, marchio) values " +
            "('D01', 'Farina', 'Cereali', 'Farine', 'Molino'), ('D02', 'Uova', 'Uova e latte', 'Uova', 'Aia')";

        [Fact]
        public void Nuova_ricetta_con_i_suoi_ingredienti()
        {
            Esegui(form1 =>
            {
                Sql(Derrate);
                // The saved row ends "A) Asciutta|B) Al forno": classes are stored as letter, ") "
                // and description.
                Sql("insert into classificazioneRicetta values ('PRIMO', 1, 'A', 'Asciutta'), ('PRIMO', 2, 'B', 'Al forno')");
                Rispondi(f =>
                {
                    C<TextBox>(f, "t2").Text = "P10";
                    C<TextBox>(f, "t3").Text = "Lasagne";
                    C<ComboBox>(f, "t1").Text = "PRIMO";
                    C<ComboBox>(f, "clas1").SelectedIndex = 1;
                    C<ComboBox>(f, "clas2").SelectedIndex = 1;
                    C<ComboBox>(f, "cb5").Text = "si";
                    // button1 opens the ingredient dialog scripted next; its bScegli opens the
                    // product list, where the cell at column 5 of row 0 picks Farina, id 1.
                    Clicca(f, "button1");
                    Clicca(f, "salvaModifica");
                },
                f =>
                {
                    Clicca(f, "bScegli");
                    C<TextBox>(f, "tUm").Text = "g";
                    C<TextBox>(f, "tQta").Text = "200";
                    Clicca(f, "bSalva");
                },
                f => CliccaCella(f, 5, 0),
                Premi("OK"));
                Clicca(form1, "bNuovaRicetta");
            });
            // Of the flag columns only perCeliaci, set through cb5, is 'si'; the rest are stored
            // as 'no'.
            Assert.Equal(new[] { "1|PRIMO|P10|Lasagne||si|no|no|no|no|no|no|A) Asciutta|B) Al forno" }, Righe("select * from Ricette"));
            // The ingredient row is recipe 1, product 1, unit g, quantity 200.
            Assert.Equal(new[] { "1|1|g|200" }, Righe("select * from relazioneRicettaDerrate"));
        }

        [Fact]
        public void Modifica_di_una_ricetta()
        {
            string caricata = null;
            string[] ingredienti = null;
            Esegui(form1 =>
            {
                Sql(Derrate);
                Sql("insert into classificazioneRicetta values ('SECONDO', 1, 'C', 'Carne')");
                Sql("insert into Ricette (categoriaRicetta, codice, nomeRicetta, perCeliaci, perVegani, clas1) values ('SECONDO', 'S01', 'Pollo', 'si', 'no', 'C) Carne')");
                Sql("insert into relazioneRicettaDerrate values (1, 2, 'pz', '2')");
                C<ComboBox>(form1, "fcat").Text = "SECONDO";
                Rispondi(f => CliccaCella(f, 3, 0),
                f =>
                {
                    // The loaded fields join as t2|t3|t1|clas1|cb5|cb7, so perCeliaci 'si' shows
                    // in cb5 and perVegani 'no' in cb7.
                    caricata = string.Join("|", new[] { "t2", "t3", "t1", "clas1", "cb5", "cb7" }.Select(n => C<Control>(f, n).Text));
                    ingredienti = Griglia(f);
                    C<TextBox>(f, "t3").Text = "Pollo arrosto";
                    C<ComboBox>(f, "cb7").Text = "si";
                    Clicca(f, "salvaModifica");
                },
                Premi("OK"));
                Clicca(form1, "bCercaRicetta");
            });
            Assert.Equal("S01|Pollo|SECONDO|C) Carne|si|no", caricata);
            // A grid row holds idRigaTabella 1, product code and name, unit, quantity, the two
            // action cells and product id 2.
            Assert.Equal(new[] { "1|D02|Uova|pz|2|Modifica|Elimina|2" }, ingredienti);
            Assert.Equal(new[] { "Pollo arrosto|si|si|C) Carne" }, Righe("select nomeRicetta, perCeliaci, perVegani, clas1 from Ricette"));
            // The ingredient comes back unchanged, since salvaIngredienti deletes and reinserts
            // the list as loaded.
            Assert.Equal(new[] { "1|2|pz|2" }, Righe("select * from relazioneRicettaDerrate"));
        }

        [Fact]
        public void Eliminazione_di_una_ricetta()
        {
            List<string> messaggi = new List<string>();
            Esegui(form1 =>
            {
                Sql("insert into Ricette (categoriaRicetta, codice, nomeRicetta) values ('PRIMO', 'P01', 'Lasagne'), ('PRIMO', 'P02', 'Pasta')");
                Sql("insert into relazioneRicettaDerrate values (1, 1, 'g', '100'), (2, 1, 'g', '80')");
                C<ComboBox>(form1, "fcat").Text = "PRIMO";
                // Recipe 1 is named in the menu XML, so elimina_b shows only the refusal, and
                // button2 then closes the form.
                Rispondi(f => CliccaCella(f, 3, 0),
                f => { Clicca(f, "elimina_b"); Clicca(f, "button2"); },
                Premi("OK", messaggi));
                Clicca(form1, "bCercaRicetta");
                // Recipe 2 is in no menu, so elimina_b asks for confirmation, and Yes deletes it.
                Rispondi(f => CliccaCella(f, 3, 1),
                f => Clicca(f, "elimina_b"),
                Premi("Yes", messaggi));
                Clicca(form1, "bCercaRicetta");
            }, "<struttura nomeMensa='Test'><menu descrizioneMenu='M'><ricette><ricetta idRicetta='1'/></ricette></menu></struttura>");
            Assert.StartsWith("Non è possibile eliminare la ricetta", messaggi[0]);
            Assert.Equal("Vuoi veramente eliminare questa ricetta?", messaggi[1]);
            Assert.Equal(new[] { "P01" }, Righe("select codice from Ricette"));
            // Deleting recipe 2 also removes its ingredient row (2, 1, 'g', '80'); recipe 1's row
            // stays.
            Assert.Equal(new[] { "1|1|g|100" }, Righe("select * from relazioneRicettaDerrate"));
        }

        [Fact]
        public void Ingredienti_aggiunti_modificati_ed_eliminati()
        {
            string[] dopoAggiunta = null;
            string codiceInModifica = null;
            List<string> messaggi = new List<string>();
            Esegui(form1 =>
            {
                Sql(Derrate);
                Sql("insert into Ricette (categoriaRicetta, codice, nomeRicetta) values ('FRUTTA', 'F01', 'Macedonia')");
                Sql("insert into relazioneRicettaDerrate values (1, 1, 'g', '100')");
                C<ComboBox>(form1, "fcat").Text = "FRUTTA";
                Rispondi(f => CliccaCella(f, 3, 0),
                f =>
                {
                    // Saving the dialog opened by button1 adds Uova with idRigaTabella 2, one more
                    // than the largest, 1.
                    Clicca(f, "button1");
                    dopoAggiunta = Griglia(f);
                    // Column 5 of row 1 edits Uova; column 6 deletes, and its header click asks
                    // nothing, since only one confirmation is recorded before row 0, Farina, is
                    // deleted.
                    CliccaCella(f, 5, 1);
                    CliccaCella(f, 6, -1);
                    CliccaCella(f, 6, 0);
                    Clicca(f, "salvaModifica");
                },
                f =>
                {
                    Clicca(f, "bScegli");
                    C<TextBox>(f, "tUm").Text = "pz";
                    C<TextBox>(f, "tQta").Text = "2";
                    Clicca(f, "bSalva");
                },
                f => CliccaCella(f, 5, 1),
                f =>
                {
                    codiceInModifica = C<TextBox>(f, "tCodice").Text;
                    C<TextBox>(f, "tQta").Text = "3";
                    Clicca(f, "bSalva");
                },
                Premi("Yes", messaggi),
                Premi("OK"));
                Clicca(form1, "bCercaRicetta");
            });
            Assert.Equal(new[] { "1|D01|Farina|g|100|Modifica|Elimina|1", "2|D02|Uova|pz|2|Modifica|Elimina|2" }, dopoAggiunta);
            Assert.Equal("D02", codiceInModifica);
            Assert.Equal(new[] { "Vuoi veramente eliminare questo ingrediente?" }, messaggi);
            // The saved list is the edited one: Uova with quantity 3, and no Farina.
            Assert.Equal(new[] { "1|2|pz|3" }, Righe("select * from relazioneRicettaDerrate"));
        }

        [Fact]
        public void Scelta_di_una_derrata()
        {
            object[] sottocategorie = null;
            string[] filtrate = null, tutte = null, scelta = null;
            string codiceScelto = null, codiceDopoAnnulla = null;
            Esegui(form1 =>
            {
                Sql(Derrate);
                Sql("insert into categoriaAlimenti (categoria) values ('Cereali'), ('Uova e latte')");
                Sql("insert into subCategoriaAlimenti (categoriaAlimento, subCategoria) values ('Cereali', 'Farine'), ('Uova e latte', 'Uova')");
                // button1 on the new recipe form opens the ingredient dialog; button2 then closes
                // the recipe form.
                Rispondi(f => { Clicca(f, "button1"); Clicca(f, "button2"); },
                f =>
                {
                    Clicca(f, "bScegli");
                    scelta = Form1.risultato_scelta;
                    codiceScelto = C<TextBox>(f, "tCodice").Text;
                    // This second choice is cancelled with button2, so the product chosen before
                    // stays.
                    Clicca(f, "bScegli");
                    codiceDopoAnnulla = C<TextBox>(f, "tCodice").Text;
                    Clicca(f, "bAnnulla");
                },
                f =>
                {
                    C<ComboBox>(f, "fcat").Text = "Cereali";
                    // Choosing Cereali fills subClas with an empty entry and its one subcategory,
                    // Farine.
                    sottocategorie = C<ComboBox>(f, "subClas").Items.Cast<object>().ToArray();
                    C<ComboBox>(f, "subClas").Text = "Farine";
                    Clicca(f, "button1");
                    filtrate = Griglia(f);
                    Clicca(f, "button3");
                    tutte = Griglia(f);
                    // After the header click, row 1 chooses Uova: element 0 is id 2, element 1 the
                    // code, element 2 the name, as bScegli_Click reads them.
                    CliccaCella(f, 5, -1);
                    CliccaCella(f, 5, 1);
                },
                f => Clicca(f, "button2"));
                Clicca(form1, "bNuovaRicetta");
                // The last choice was cancelled, so risultato_scelta is null again.
                Assert.Null(Form1.risultato_scelta);
            });
            Assert.Equal(new object[] { "", "Farine" }, sottocategorie);
            Assert.Equal(new[] { "1|D01|Farina|Cereali-Farine|Molino|seleziona" }, filtrate);
            Assert.Equal(2, tutte.Length);
            Assert.Equal(new[] { "2", "D02", "Uova" }, scelta);
            Assert.Equal("D02", codiceScelto);
            Assert.Equal("D02", codiceDopoAnnulla);
        }

        [Fact]
        public void Elenco_delle_derrate()
        {
            Esegui(form1 =>
            {
                Sql(Derrate);
                Clicca(form1, "bDerrate");
            });
            string html = Html("Derrate");
            Assert.Contains("Farina", html);
            Assert.Contains("Uova e latte", html);
            // Each product is one "<tr >" row; splitting on it gives one piece more than there are
            // rows, 3 for 2.
            Assert.Equal(2, html.Split(new[] { "<tr >" }, System.StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void Visualizzazione_di_un_menu()
        {
            Esegui(form1 =>
            {
                C<ComboBox>(form1, "fmenu").Text = "Estivo";
                Clicca(form1, "bVisualizzaMenu");
            }, "<struttura nomeMensa='Test'><menu descrizioneMenu='Estivo'><settimane><settimana nomeSettimana='Prima'><giorni>" +
               "<giorno nomeGiorno='lun'><pasti><pasto nomePasto='Pranzo'><categoriePortata>" +
               "<categoriaPortata nomeCategoriaPortata='PRIMO'><ricette><ricetta idRicetta='1' codiceRicetta='P01' descrizioneRicetta='Lasagne'/></ricette></categoriaPortata>" +
               "</categoriePortata></pasto></pasti></giorno></giorni></settimana></settimane></menu></struttura>");
            // The day 'lun' comes out as LUNEDI, and every code and name cell ends with the entity
            // &#160;.
            string html = Html("menu");
            Assert.Contains("Menu' Estivo", html);
            Assert.Contains("Prima Settimana", html);
            Assert.Contains("LUNEDI<br/>Pranzo", html);
            Assert.Contains("<td class='campoDettaglio2'>P01&#160;</td><td class='campoDettaglio'>Lasagne&#160;</td>", html);
        }
    }
}
