/*
 * Dialog for one ingredient of a recipe: the food product chosen through scegliDerrata, its unit
 * and its quantity. Salva puts the ingredient into Form1.elencoIngredientiDiPassaggio, under a new
 * idRigaTabella or in place of the row being edited, and closes; Annulla closes and leaves the list
 * as it was.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CreazioneOfferta
{
    public partial class dettaglioIngrediente : Form
    {
        /// <summary>
        /// Vuoto per un nuovo ingrediente, che prende il primo indice libero della tabella
        /// </summary>
        private string idRigaTabella = "";
        private string idDerrata = "";

        /// <summary>
        /// Nuovo ingrediente della ricetta idRicetta
        /// </summary>
        public dettaglioIngrediente(string idRicetta)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Modifica dell'ingrediente alla riga idRigaTabella della ricetta idRicetta
        /// </summary>
        public dettaglioIngrediente(string idRicetta, string idRigaTabella, ingrediente ing)
        {
            InitializeComponent();
            this.idRigaTabella = idRigaTabella;
            idDerrata = ing.idDerrata;
            tCodice.Text = ing.codiceDerrata;
            tDescrizione.Text = ing.descrizioneDerrata;
            tUm.Text = ing.unitaDiMisura;
            tQta.Text = ing.quantita;
        }

        private void bScegli_Click(object sender, EventArgs e)
        {
            new scegliDerrata().ShowDialog();
            // null: scelta annullata, resta la derrata di prima
            if (Form1.risultato_scelta != null)
            {
                idDerrata = Form1.risultato_scelta[0];
                tCodice.Text = Form1.risultato_scelta[1];
                tDescrizione.Text = Form1.risultato_scelta[2];
            }
        }

        private void bSalva_Click(object sender, EventArgs e)
        {
            if (idDerrata.Equals(""))
            {
                MessageBox.Show("Selezionare una derrata!", "Attenzione!");
                return;
            }

            if (idRigaTabella.Equals(""))
            {
                idRigaTabella = (Form1.elencoIngredientiDiPassaggio.Select(i => int.Parse(i.idRigaTabella)).DefaultIfEmpty(0).Max() + 1).ToString();
            }

            ingrediente ing = new ingrediente();
            ing.idRigaTabella = idRigaTabella;
            ing.idDerrata = idDerrata;
            ing.codiceDerrata = tCodice.Text;
            ing.descrizioneDerrata = tDescrizione.Text;
            ing.unitaDiMisura = tUm.Text;
            ing.quantita = tQta.Text;

            int riga = Form1.elencoIngredientiDiPassaggio.FindIndex(i => i.idRigaTabella.Equals(idRigaTabella));
            if (riga >= 0)
            {
                Form1.elencoIngredientiDiPassaggio[riga] = ing;
            }
            else
            {
                Form1.elencoIngredientiDiPassaggio.Add(ing);
            }
            Close();
        }

        private void bAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
