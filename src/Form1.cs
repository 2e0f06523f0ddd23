/*
 * Main window: it loads the canteen's menus (menu.xml beside the executable) into XMENU and opens
 * the other forms: a new recipe, the search of a category's recipes and the chosen one's detail,
 * the food products report and the report of a chosen menu. Its statics carry what the dialogs
 * hand back to their callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CreazioneOfferta
{
    /// <summary>
    /// The statics risultato_scelta and elencoIngredientiDiPassaggio carry results from a dialog
    /// back to the form that opened it, so the caller reads them after ShowDialog returns.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// La scelta fatta in cercaRicetta o in scegliDerrata; null se annullata
        /// </summary>
        public static string[] risultato_scelta;
        /// <summary>
        /// Gli ingredienti passati da frmInsModRicette a dettaglioIngrediente e ritorno
        /// </summary>
        public static List<ingrediente> elencoIngredientiDiPassaggio = new List<ingrediente>();
        /// <summary>
        /// Form1_Load fills it once, and vis_menu receives it as loaded, so every menu report shows
        /// the menus as they were at startup.
        /// </summary>
        public static XmlDocument XMENU = new XmlDocument();

        private System.Windows.Forms.Button bNuovaRicetta;
        private System.Windows.Forms.ComboBox fcat;
        private System.Windows.Forms.Button bCercaRicetta;
        private System.Windows.Forms.Button bDerrate;
        private System.Windows.Forms.ComboBox fmenu;
        private System.Windows.Forms.Button bVisualizzaMenu;

        public Form1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.bNuovaRicetta = new System.Windows.Forms.Button();
            this.fcat = new System.Windows.Forms.ComboBox();
            this.bCercaRicetta = new System.Windows.Forms.Button();
            this.bDerrate = new System.Windows.Forms.Button();
            this.fmenu = new System.Windows.Forms.ComboBox();
            this.bVisualizzaMenu = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.bNuovaRicetta.Location = new System.Drawing.Point(20, 20);
            this.bNuovaRicetta.Name = "bNuovaRicetta";
            this.bNuovaRicetta.Size = new System.Drawing.Size(150, 29);
            this.bNuovaRicetta.Text = "Nuova ricetta";
            this.bNuovaRicetta.Click += new System.EventHandler(this.bNuovaRicetta_Click);
            this.fcat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fcat.Items.AddRange(new object[] { "PRIMO", "SECONDO", "CONTORNO", "FRUTTA", "DESSERT" });
            this.fcat.Location = new System.Drawing.Point(20, 65);
            this.fcat.Name = "fcat";
            this.fcat.Size = new System.Drawing.Size(200, 21);
            this.bCercaRicetta.Location = new System.Drawing.Point(240, 60);
            this.bCercaRicetta.Name = "bCercaRicetta";
            this.bCercaRicetta.Size = new System.Drawing.Size(150, 29);
            this.bCercaRicetta.Text = "Cerca ricetta";
            this.bCercaRicetta.Click += new System.EventHandler(this.bCercaRicetta_Click);
            this.bDerrate.Location = new System.Drawing.Point(20, 105);
            this.bDerrate.Name = "bDerrate";
            this.bDerrate.Size = new System.Drawing.Size(150, 29);
            this.bDerrate.Text = "Elenco derrate";
            this.bDerrate.Click += new System.EventHandler(this.bDerrate_Click);
            this.fmenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fmenu.Location = new System.Drawing.Point(20, 155);
            this.fmenu.Name = "fmenu";
            this.fmenu.Size = new System.Drawing.Size(200, 21);
            this.bVisualizzaMenu.Location = new System.Drawing.Point(240, 150);
            this.bVisualizzaMenu.Name = "bVisualizzaMenu";
            this.bVisualizzaMenu.Size = new System.Drawing.Size(150, 29);
            this.bVisualizzaMenu.Text = "Visualizza menu";
            this.bVisualizzaMenu.Click += new System.EventHandler(this.bVisualizzaMenu_Click);
            this.ClientSize = new System.Drawing.Size(410, 200);
            this.Controls.Add(this.bNuovaRicetta);
            this.Controls.Add(this.fcat);
            this.Controls.Add(this.bCercaRicetta);
            this.Controls.Add(this.bDerrate);
            this.Controls.Add(this.fmenu);
            this.Controls.Add(this.bVisualizzaMenu);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Creazione Offerta";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Index 0 is PRIMO, so the recipe search gets a category even if the user never
            // touches the list.
            fcat.SelectedIndex = 0;
            // XmlDocument.Load throws if menu.xml is missing or malformed, and nothing here
            // catches it.
            XMENU.Load(Path.Combine(accesso_ai_dati.getCurrentFolder(), "menu.xml"));
            foreach (XmlNode menu in XMENU.SelectNodes("//menu"))
            {
                // A menu element without descrizioneMenu gives a null attribute here and throws.
                fmenu.Items.Add(menu.Attributes["descrizioneMenu"].Value);
            }
            // With no menus the list stays empty, and vis_menu gets an empty name.
            if (fmenu.Items.Count > 0)
            {
                fmenu.SelectedIndex = 0;
            }
        }

        private void bNuovaRicetta_Click(object sender, EventArgs e)
        {
            new frmInsModRicette().ShowDialog();
        }

        private void bCercaRicetta_Click(object sender, EventArgs e)
        {
            new cercaRicetta("", fcat.Text).ShowDialog();
            if (risultato_scelta != null)
            {
                // Element 1 is the recipe id; a choice of {"", "2", "P02", ...} opens recipe 2 for
                // editing.
                new frmInsModRicette(risultato_scelta[1]).ShowDialog();
            }
        }

        private void bDerrate_Click(object sender, EventArgs e)
        {
            // Show, not ShowDialog: the report opens modeless and hands nothing back.
            new visualizzaDerrate().Show();
        }

        private void bVisualizzaMenu_Click(object sender, EventArgs e)
        {
            new vis_menu(XMENU, fmenu.Text).Show();
        }
    }
}
