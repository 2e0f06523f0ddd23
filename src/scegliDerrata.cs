/*
 * Dialog for picking a food product: on load it fills the category list, clears the subcategory
 * list and shows every product. Each non-empty filter adds an AND condition to the query on
 * derrate, and the results replace the grid rows. Clicking a row's Seleziona button stores the id,
 * code and description in Form1.risultato_scelta and closes the dialog, while Annulla stores null.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CreazioneOfferta
{
    public partial class scegliDerrata : Form
    {
        public scegliDerrata()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Categories must be loaded first because popolaSubCategoria reads fcat.Text; at this
        /// point no category is selected, so the subcategory list is only cleared.
        /// </summary>
        private void scegliDerrata_Load(object sender, EventArgs e)
        {
            caricaElencoCategorieAlimentari();
            popolaSubCategoria();
            eseguiRicerca();
        }

        private void caricaElencoCategorieAlimentari()
        {
            accesso_ai_dati acc = new accesso_ai_dati();


            DataSet ds;



            ds = acc.EseguiComandoSQL("select * from categoriaAlimenti ");

            // The leading empty item lets the user go back to "any category"; the second column of
            // each row is the name shown.
            fcat.Items.Add("");
            if (ds == null) return;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                fcat.Items.Add(dr[1].ToString());
           

            }

            




        }

        /// <summary>
        /// The query starts with "where 1=1" so that each optional filter can be appended as " and
        /// ..." whatever combination is set.
        /// </summary>
        private void eseguiRicerca()
        {
            string cod = "";
            string prodotto = "";
            string categoria = "";
            string marchio = "";
            string subcat = "";



            if (!fcod.Text.Trim().Equals(""))
            {

                // Single quotes are doubled to stay inside the literal, and * becomes the LIKE
                // wildcard, so "PAS*" gives codice like 'PAS%'.
                cod = " and codice like '" + fcod.Text.Replace("'", "''").Replace("*", "%") + @"' ";
            }
            if (!fdes.Text.Trim().Equals(""))
            {

                prodotto = " and prodotto like '" + fdes.Text.Replace("'", "''").Replace("*", "%") + @"' ";
            }



            if (!fcat.Text.Trim().Equals(""))
            {

                // Category and subcategory use equality because their values come from the lists
                // loaded from the database.
                categoria = " and categoria = '" + fcat.Text.Replace("'", "''") + "' ";
            }

            if (!subClas.Text.Trim().Equals(""))
            {

                subcat = " and sub_cat ='" + subClas.Text.Replace("'", "''") + "' ";
            }

            if (!fMar.Text.Trim().Equals(""))
            {

                marchio = " and marchio like '" + fMar.Text.Replace("'", "''").Replace("*", "%") + @"' ";
            }


            accesso_ai_dati acc = new accesso_ai_dati();


            DataSet ds;



            ds = acc.EseguiComandoSQL("select * from derrate where 1=1 " + cod + prodotto + categoria + subcat + marchio + " ");


            // Results replace the previous rows.
            dataGridView1.Rows.Clear();
            if (ds == null)
            {
                MessageBox.Show("errore in fase di lettura", "Attenzione!");
                return;
            }



            foreach (DataRow dr in ds.Tables[0].Rows)
            {

                // The six values become the grid's six cells in column order: hidden id, code,
                // product, "categoria-sub_cat", brand and the button text.
                string[] item = { dr[0].ToString(), dr["codice"].ToString(), dr["prodotto"].ToString(), dr["categoria"].ToString() + "-" + dr["sub_cat"].ToString(), dr["marchio"].ToString(), "seleziona" };
                dataGridView1.Rows.Add(item);

            }





        }

        /// <summary>
        /// Clears every filter and reruns the query, which lists all products.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            fcod.Text = "";
            fdes.Text = "";
            fcat.Text = "";
            fMar.Text = "";
            subClas.Text = "";
            eseguiRicerca();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            eseguiRicerca();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            if (dataGridView1.Rows.Count > 0 && e.RowIndex >= 0)
            {

                // Column 5 is the Seleziona button column; clicks on other cells are ignored.
                if (e.ColumnIndex == 5)
                {
                    // The result array is [id, codice, prodotto] read from the first three cells
                    // of the clicked row.
                    string[] myResult = { dataGridView1[0, e.RowIndex].Value.ToString(), dataGridView1[1, e.RowIndex].Value.ToString(), dataGridView1[2, e.RowIndex].Value.ToString() };

                    Form1.risultato_scelta = myResult;
                    Close();
                }
            
            
            }






        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Null tells the caller that nothing was chosen.
            Form1.risultato_scelta = null;
            Close();
        }

        private void fdes_TextChanged(object sender, EventArgs e)
        {

        }

        private void fcod_TextChanged(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the subcategory list from the subCategoriaAlimenti rows of the selected
        /// category, showing their third column; with no category selected the list stays empty.
        /// </summary>
        private void popolaSubCategoria()
        {

            subClas.Items.Clear();
            string val = fcat.Text.Replace("'", "''");
            if (val.Trim().Equals(""))
            {
            


            }
            else
            {

                accesso_ai_dati acc = new accesso_ai_dati();


                DataSet ds;



                ds = acc.EseguiComandoSQL("select * from subCategoriaAlimenti where categoriaAlimento='"+val+"' ");

                subClas.Items.Add("");
                if (ds == null) return;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    subClas.Items.Add(dr[2].ToString());
                }


            }



        }

        /// <summary>
        /// Changing the category clears the subcategory list, so any previous subcategory choice is
        /// dropped.
        /// </summary>
        private void fcat_SelectedIndexChanged(object sender, EventArgs e)
        {
            popolaSubCategoria();
        }
    }
}
