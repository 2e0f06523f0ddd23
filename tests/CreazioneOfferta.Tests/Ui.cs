using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace CreazioneOfferta.Tests
{
    /// <summary>
    /// Runs a test as a user would: on a UI thread of its own, with a fresh db.mdb made from db.sql
    /// and a menu.xml beside the program, and with the modal forms the code opens (dialogs and
    /// MessageBoxes) answered in the order they open.
    /// </summary>
    static class Ui
    {
        public static readonly string Cartella = accesso_ai_dati.getCurrentFolder();
        static readonly Queue<Action<Form>> risposte = new Queue<Action<Form>>();
        static readonly List<Form> risposti = new List<Form>();
        static Exception errore;

        static Ui()
        {
            Application.ThreadException += (s, e) => errore = errore ?? e.Exception;
        }

        /// <summary>
        /// Shows Form1 with the given menu.xml and hands it to the test's body.
        /// </summary>
        public static void Esegui(Action<Form> corpo, string menu = "<struttura nomeMensa='Test'/>")
        {
            string db = Path.Combine(Cartella, "db.mdb");
            File.Delete(db);
            Sql(File.ReadAllText(Path.Combine(Cartella, "db.sql")));
            File.WriteAllText(Path.Combine(Cartella, "menu.xml"), menu);
            foreach (string html in Directory.GetFiles(Cartella, "Estrazione_*.html")) File.Delete(html);
            risposte.Clear();
            risposti.Clear();
            errore = null;

            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Rispondi();
                timer.Start();
                Form1 form1 = new Form1();
                try
                {
                    form1.Show();
                    corpo(form1);
                }
                catch (Exception ex)
                {
                    errore = errore ?? ex;
                }
                timer.Stop();
                foreach (Form aperta in Application.OpenForms.Cast<Form>().ToList()) aperta.Close();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(20)))
            {
                foreach (Form aperta in Application.OpenForms.Cast<Form>().ToList()) aperta.BeginInvoke((Action)aperta.Close);
                thread.Join(TimeSpan.FromSeconds(10));
                throw new TimeoutException("a form was left open", errore);
            }
            if (errore != null) throw new Exception("test failed: " + errore.Message, errore);
            if (risposte.Count > 0) throw new Exception(risposte.Count + " expected dialogs did not open");
        }

        /// <summary>
        /// The answers to the next modal forms, one each, in the order they open.
        /// </summary>
        public static void Rispondi(params Action<Form>[] azioni)
        {
            foreach (Action<Form> azione in azioni) risposte.Enqueue(azione);
        }

        static void Rispondi()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || risposti.Contains(f)) continue;
                risposti.Add(f);
                if (risposte.Count == 0)
                {
                    errore = errore ?? new Exception("unexpected dialog " + f.GetType().Name + ": " + Messaggio(f));
                    f.BeginInvoke((Action)f.Close);
                    continue;
                }
                Action<Form> azione = risposte.Dequeue();
                f.BeginInvoke((Action)(() =>
                {
                    try { azione(f); }
                    catch (Exception ex) { errore = errore ?? (ex.InnerException ?? ex); if (f.Visible) f.Close(); }
                }));
            }
        }

        public static T C<T>(Form f, string nome) where T : Control
        {
            return (T)f.Controls.Find(nome, true).Single();
        }

        public static void Clicca(Form f, string nome)
        {
            C<Button>(f, nome).PerformClick();
        }

        /// <summary>
        /// A click on a button cell of the form's dataGridView1.
        /// </summary>
        public static void CliccaCella(Form f, int colonna, int riga)
        {
            f.GetType().GetMethod("dataGridView1_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { f, new DataGridViewCellEventArgs(colonna, riga) });
        }

        /// <summary>
        /// The cells of dataGridView1, a row each, joined by |.
        /// </summary>
        public static string[] Griglia(Form f)
        {
            return C<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        /// <summary>
        /// The text of a MessageBox (Mono draws it, so it is read from the form's field).
        /// </summary>
        public static string Messaggio(Form f)
        {
            FieldInfo testo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return testo == null ? f.Text : (string)testo.GetValue(f);
        }

        /// <summary>
        /// Answers a MessageBox with the given button, and keeps its text.
        /// </summary>
        public static Action<Form> Premi(string bottone, List<string> messaggi = null)
        {
            return f =>
            {
                if (messaggi != null) messaggi.Add(Messaggio(f));
                f.Controls.OfType<Button>().Single(b => b.Text == bottone).PerformClick();
            };
        }

        public static void Sql(string sql)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Path.Combine(Cartella, "db.mdb")))
            {
                con.Open();
                new SqliteCommand(sql, con).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The rows of a query, each with its values joined by |.
        /// </summary>
        public static string[] Righe(string sql)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Path.Combine(Cartella, "db.mdb")))
            {
                DataTable t = new DataTable();
                new SqliteDataAdapter(sql, con).Fill(t);
                return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
            }
        }

        /// <summary>
        /// The text of the newest report of that kind written beside the program.
        /// </summary>
        public static string Html(string tipo)
        {
            return File.ReadAllText(Directory.GetFiles(Cartella, "Estrazione_" + tipo + "_*.html").OrderBy(n => n).Last());
        }
    }
}
