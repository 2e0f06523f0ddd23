/*
 * Edits one recipe: its code, name and category, seven yes/no flags, up to two classifications and
 * a list of ingredients. Built without an id the form inserts; built with an id, Load fills the
 * fields from the recipes row and its ingredient list, and saving runs an update. Ingredients are
 * added or edited in a dettaglioIngrediente dialog. The list is handed over through the static
 * Form1.elencoIngredientiDiPassaggio before ShowDialog and read back after it, and the grid is
 * then rebuilt from ElencoIngredienti. The chosen category decides which classification combos are
 * shown and filled, and formValido requires only the visible ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CreazioneOfferta
{
    /// <summary>
    /// The form's mode is carried by idRicetta: empty means a new recipe, and a value means an
    /// existing one. After a successful insert it holds the new id.
    /// </summary>
    public class frmInsModRicette : Form
    {
        /// <summary>
        /// Disposed only when it is not null. InitializeComponent below never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox t1;
        private System.Windows.Forms.TextBox t3;
        private System.Windows.Forms.TextBox t2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button elimina_b;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button salvaModifica;
        private System.Windows.Forms.ComboBox cb8;
        private System.Windows.Forms.ComboBox cb7;
        private System.Windows.Forms.ComboBox cb6;
        private System.Windows.Forms.ComboBox cb5;
        private System.Windows.Forms.ComboBox cb9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cb10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn indiceTabella;
        private System.Windows.Forms.DataGridViewTextBoxColumn codiceDerrata;
        private System.Windows.Forms.DataGridViewTextBoxColumn desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn um;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantita;
        private System.Windows.Forms.DataGridViewButtonColumn modifica;
        private System.Windows.Forms.DataGridViewButtonColumn elimina;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDerrata;
        private System.Windows.Forms.ComboBox clas1;
        private System.Windows.Forms.Label lclas1;
        private System.Windows.Forms.ComboBox clas2;
        private System.Windows.Forms.Label lclas2;
        private System.Windows.Forms.Label label19;

        /// <summary>
        /// Working copy of the ingredients and the only source the grid is rebuilt from. It is
        /// replaced as a whole after each dialog or delete, and it is written to the database only
        /// by a successful save.
        /// </summary>
        public List<ingrediente> ElencoIngredienti = new List<ingrediente>();
        /// <summary>
        /// The category string starts with a separator, so index 0 of the split is an empty string.
        /// That gives t1 a blank first item, which formValido rejects.
        /// </summary>
        string[] categoriaRicetta;

        /// <summary>
        /// Stays empty in insert mode. salvaModifica_Click compares it with "" exactly, while Load
        /// trims it first.
        /// </summary>
        string idRicetta = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order in the grid fixes the indexes used in CellContentClick: 0 is the hidden row
        /// id, 1 to 4 are the code, description, unit and quantity, 5 and 6 are the Modifica and
        /// Elimina buttons, and 7 is the hidden idDerrata. The grid is read-only and users cannot
        /// add or delete rows in it, so every change goes through the dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            this.t1 = new System.Windows.Forms.ComboBox();
            this.t3 = new System.Windows.Forms.TextBox();
            this.t2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.elimina_b = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.salvaModifica = new System.Windows.Forms.Button();
            this.cb8 = new System.Windows.Forms.ComboBox();
            this.cb7 = new System.Windows.Forms.ComboBox();
            this.cb6 = new System.Windows.Forms.ComboBox();
            this.cb5 = new System.Windows.Forms.ComboBox();
            this.cb9 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cb10 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb11 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.indiceTabella = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codiceDerrata = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.um = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifica = new System.Windows.Forms.DataGridViewButtonColumn();
            this.elimina = new System.Windows.Forms.DataGridViewButtonColumn();
            this.idDerrata = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clas1 = new System.Windows.Forms.ComboBox();
            this.lclas1 = new System.Windows.Forms.Label();
            this.clas2 = new System.Windows.Forms.ComboBox();
            this.lclas2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // t1
            // 
            this.t1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t1.FormattingEnabled = true;
            this.t1.Location = new System.Drawing.Point(119, 96);
            this.t1.Name = "t1";
            this.t1.Size = new System.Drawing.Size(321, 21);
            this.t1.TabIndex = 2;
            this.t1.Tag = "2";
            this.t1.SelectedIndexChanged += new System.EventHandler(this.t1_SelectedIndexChanged);
            // 
            // t3
            // 
            this.t3.Location = new System.Drawing.Point(119, 59);
            this.t3.Name = "t3";
            this.t3.Size = new System.Drawing.Size(321, 20);
            this.t3.TabIndex = 1;
            this.t3.Tag = "3";
            // 
            // t2
            // 
            this.t2.Location = new System.Drawing.Point(119, 28);
            this.t2.Name = "t2";
            this.t2.Size = new System.Drawing.Size(321, 20);
            this.t2.TabIndex = 0;
            this.t2.Tag = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Nome ricetta *";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Categoria *";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Codice *";
            // 
            // elimina_b
            // 
            this.elimina_b.Location = new System.Drawing.Point(735, 296);
            this.elimina_b.Name = "elimina_b";
            this.elimina_b.Size = new System.Drawing.Size(125, 34);
            this.elimina_b.TabIndex = 13;
            this.elimina_b.Text = "Elimina Ricetta";
            this.elimina_b.UseVisualStyleBackColor = true;
            this.elimina_b.Visible = false;
            this.elimina_b.Click += new System.EventHandler(this.elimina_b_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(735, 421);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(125, 34);
            this.button2.TabIndex = 15;
            this.button2.Text = "Annulla";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // salvaModifica
            // 
            this.salvaModifica.Location = new System.Drawing.Point(735, 381);
            this.salvaModifica.Name = "salvaModifica";
            this.salvaModifica.Size = new System.Drawing.Size(125, 34);
            this.salvaModifica.TabIndex = 14;
            this.salvaModifica.Text = "Salva Modifiche";
            this.salvaModifica.UseVisualStyleBackColor = true;
            this.salvaModifica.Click += new System.EventHandler(this.salvaModifica_Click);
            // 
            // cb8
            // 
            this.cb8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb8.FormattingEnabled = true;
            this.cb8.Items.AddRange(new object[] {
            "no",
            "si"});
            this.cb8.Location = new System.Drawing.Point(793, 27);
            this.cb8.Name = "cb8";
            this.cb8.Size = new System.Drawing.Size(67, 21);
            this.cb8.TabIndex = 8;
            this.cb8.Tag = "8";
            // 
            // cb7
            // 
            this.cb7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb7.FormattingEnabled = true;
            this.cb7.Items.AddRange(new object[] {
            "no",
            "si"});
            this.cb7.Location = new System.Drawing.Point(582, 93);
            this.cb7.Name = "cb7";
            this.cb7.Size = new System.Drawing.Size(67, 21);
            this.cb7.TabIndex = 7;
            this.cb7.Tag = "7";
            // 
            // cb6
            // 
            this.cb6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb6.FormattingEnabled = true;
            this.cb6.Items.AddRange(new object[] {
            "no",
            "si"});
            this.cb6.Location = new System.Drawing.Point(582, 60);
            this.cb6.Name = "cb6";
            this.cb6.Size = new System.Drawing.Size(67, 21);
            this.cb6.TabIndex = 6;
            this.cb6.Tag = "6";
            // 
            // cb5
            // 
            this.cb5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb5.FormattingEnabled = true;
            this.cb5.Items.AddRange(new object[] {
            "no",
            "si"});
            this.cb5.Location = new System.Drawing.Point(582, 28);
            this.cb5.Name = "cb5";
            this.cb5.Size = new System.Drawing.Size(67, 21);
            this.cb5.TabIndex = 5;
            this.cb5.Tag = "5";
            // 
            // cb9
            // 
            this.cb9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb9.FormattingEnabled = true;
            this.cb9.Items.AddRange(new object[] {
            "no",
            "si"});
            this.cb9.Location = new System.Drawing.Point(793, 60);
            this.cb9.Name = "cb9";
            this.cb9.Size = new System.Drawing.Size(67, 21);
            this.cb9.TabIndex = 9;
            this.cb9.Tag = "9";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(680, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 13);
            this.label11.TabIndex = 35;
            this.label11.Text = "Conforme Kashèr *";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(677, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "Conforme Halàl *";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(460, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Idoneo per Vegani *";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(460, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(121, 13);
            this.label7.TabIndex = 32;
            this.label7.Text = "Idoneo per Vegetariani *";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(460, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "Idoneo per Celiaci *";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // cb10
            // 
            this.cb10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb10.FormattingEnabled = true;
            this.cb10.Items.AddRange(new object[] {
            "no",
            "si"});
            this.cb10.Location = new System.Drawing.Point(793, 93);
            this.cb10.Name = "cb10";
            this.cb10.Size = new System.Drawing.Size(67, 21);
            this.cb10.TabIndex = 10;
            this.cb10.Tag = "9";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(680, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "Con carne di bovino *";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // cb11
            // 
            this.cb11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb11.FormattingEnabled = true;
            this.cb11.Items.AddRange(new object[] {
            "no",
            "si"});
            this.cb11.Location = new System.Drawing.Point(793, 125);
            this.cb11.Name = "cb11";
            this.cb11.Size = new System.Drawing.Size(67, 21);
            this.cb11.TabIndex = 11;
            this.cb11.Tag = "9";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(680, 132);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 13);
            this.label9.TabIndex = 43;
            this.label9.Text = "Con carne di suino *";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(735, 211);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(125, 34);
            this.button1.TabIndex = 12;
            this.button1.Text = "Aggiungi Ingrediente";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.indiceTabella,
            this.codiceDerrata,
            this.desc,
            this.um,
            this.quantita,
            this.modifica,
            this.elimina,
            this.idDerrata});
            this.dataGridView1.Location = new System.Drawing.Point(27, 211);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(691, 244);
            this.dataGridView1.TabIndex = 45;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // indiceTabella
            // 
            this.indiceTabella.HeaderText = "indiceTabella";
            this.indiceTabella.Name = "indiceTabella";
            this.indiceTabella.ReadOnly = true;
            this.indiceTabella.Visible = false;
            // 
            // codiceDerrata
            // 
            this.codiceDerrata.HeaderText = "Cod. Derrata";
            this.codiceDerrata.Name = "codiceDerrata";
            this.codiceDerrata.ReadOnly = true;
            // 
            // desc
            // 
            this.desc.HeaderText = "Descrizione Ingrediente";
            this.desc.Name = "desc";
            this.desc.ReadOnly = true;
            this.desc.Width = 200;
            // 
            // um
            // 
            this.um.HeaderText = "U.M.";
            this.um.Name = "um";
            this.um.ReadOnly = true;
            this.um.Width = 50;
            // 
            // quantita
            // 
            this.quantita.HeaderText = "Q.tà";
            this.quantita.Name = "quantita";
            this.quantita.ReadOnly = true;
            this.quantita.Width = 50;
            // 
            // modifica
            // 
            this.modifica.HeaderText = "Modifica";
            this.modifica.Name = "modifica";
            this.modifica.ReadOnly = true;
            // 
            // elimina
            // 
            this.elimina.HeaderText = "Elimina";
            this.elimina.Name = "elimina";
            this.elimina.ReadOnly = true;
            // 
            // idDerrata
            // 
            this.idDerrata.HeaderText = "idDerrata";
            this.idDerrata.Name = "idDerrata";
            this.idDerrata.ReadOnly = true;
            this.idDerrata.Visible = false;
            // 
            // clas1
            // 
            this.clas1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clas1.FormattingEnabled = true;
            this.clas1.Location = new System.Drawing.Point(119, 127);
            this.clas1.Name = "clas1";
            this.clas1.Size = new System.Drawing.Size(530, 21);
            this.clas1.TabIndex = 3;
            this.clas1.Tag = "2";
            this.clas1.Visible = false;
            // 
            // lclas1
            // 
            this.lclas1.AutoSize = true;
            this.lclas1.Location = new System.Drawing.Point(28, 130);
            this.lclas1.Name = "lclas1";
            this.lclas1.Size = new System.Drawing.Size(89, 13);
            this.lclas1.TabIndex = 47;
            this.lclas1.Text = "Classificazione1 *";
            this.lclas1.Visible = false;
            // 
            // clas2
            // 
            this.clas2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clas2.FormattingEnabled = true;
            this.clas2.Location = new System.Drawing.Point(119, 160);
            this.clas2.Name = "clas2";
            this.clas2.Size = new System.Drawing.Size(530, 21);
            this.clas2.TabIndex = 4;
            this.clas2.Tag = "2";
            this.clas2.Visible = false;
            // 
            // lclas2
            // 
            this.lclas2.AutoSize = true;
            this.lclas2.Location = new System.Drawing.Point(28, 163);
            this.lclas2.Name = "lclas2";
            this.lclas2.Size = new System.Drawing.Size(89, 13);
            this.lclas2.TabIndex = 49;
            this.lclas2.Text = "Classificazione2 *";
            this.lclas2.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(660, 472);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(200, 13);
            this.label19.TabIndex = 50;
            this.label19.Text = "i campi con l'asterisco (*) sono obbligatori";
            // 
            // frmInsModRicette
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 494);
            this.ControlBox = false;
            this.Controls.Add(this.label19);
            this.Controls.Add(this.clas2);
            this.Controls.Add(this.lclas2);
            this.Controls.Add(this.clas1);
            this.Controls.Add(this.lclas1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cb11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cb10);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb8);
            this.Controls.Add(this.cb7);
            this.Controls.Add(this.cb6);
            this.Controls.Add(this.cb5);
            this.Controls.Add(this.cb9);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.elimina_b);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.salvaModifica);
            this.Controls.Add(this.t1);
            this.Controls.Add(this.t3);
            this.Controls.Add(this.t2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmInsModRicette";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dettaglio Ricette";
            this.Load += new System.EventHandler(this.frmInsModRicette_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Insert-mode constructor. The categories must exist before the Load handler copies them
        /// into t1.
        /// </summary>
        public frmInsModRicette()
        {
            categoriaRicetta = ";PRIMO;SECONDO;CONTORNO;FRUTTA;DESSERT".Split(';');
             InitializeComponent();
        }

        /// <summary>
        /// Edit-mode constructor. It only stores the id; the data itself is read in Load.
        /// </summary>
        public frmInsModRicette(string idricetta)
        {
            categoriaRicetta = ";PRIMO;SECONDO;CONTORNO;FRUTTA;DESSERT".Split(';');
            idRicetta = idricetta;
            InitializeComponent();
        }

        /// <summary>
        /// Matches ignoring case and surrounding spaces, and returns the last matching index. When
        /// nothing matches it returns 0, the blank entry; for example " secondo" gives 2.
        /// </summary>
        int getIndiceCategoriaRicetta(string val)
        {
            int indice = 0;
            int i = 0;

            foreach (string ric in categoriaRicetta)
	        {
            if (ric.Trim().ToUpper().Equals(val.Trim().ToUpper()))
            {
                indice = i;
            }
                i ++;
	        }
            return indice;
        }

        /// <summary>
        /// Clears first so that a repeated call does not duplicate items. The blank first entry is
        /// included.
        /// </summary>
        void caricaElencoCategorieRicetta()
        {
            t1.Items.Clear();
            foreach (string ric in categoriaRicetta)
            {
                t1.Items.Add(ric);
            }
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, for example
        /// l'uovo becomes l''uovo.
        /// </summary>
        string valorePerDb(string valIn)
        {
            return valIn.Replace("'", "''");
        }

        /// <summary>
        /// The array order must follow the grid's column order, because CellContentClick reads
        /// cells by index. The literals "Modifica" and "Elimina" become the button captions.
        /// </summary>
        void caricaTabellaIngredienti()
        {
            dataGridView1.Rows.Clear();

            foreach (ingrediente ing in ElencoIngredienti)
            {
                string[] riga = { ing.idRigaTabella, ing.codiceDerrata, ing.descrizioneDerrata, ing.unitaDiMisura, ing.quantita, "Modifica", "Elimina", ing.idDerrata };

                dataGridView1.Rows.Add(riga);
            }
        }

        /// <summary>
        /// Categories are loaded first so that setting t1.Text later can match an existing item.
        /// </summary>
        private void frmInsModRicette_Load(object sender, EventArgs e)
        {
            caricaElencoCategorieRicetta();
            // A non-blank id means an existing recipe is being edited.
            if (!idRicetta.Trim().Equals(""))
            {
                //è un update
                //--- carica ingreditenti

                ElencoIngredienti = ingrediente.getElencoIngredienti(idRicetta);
                caricaTabellaIngredienti();

                elimina_b.Visible = true;
                salvaModifica.Text = "Salva modifiche alla Ricetta";

                accesso_ai_dati db = new accesso_ai_dati();
                // A null DataSet is treated as a read failure and closes the form. The code below
                // assumes at least one row is returned.
                DataSet dsRicetta = db.EseguiComandoSQL("select * from ricette where id=" + idRicetta);
                if (dsRicetta == null)
                {
                    MessageBox.Show("errore in fase di lettura", "Attenzione!");
                    this.Close();
                    return;
                }
                // Fields are read by column position, so r[1] to r[3] and r[5] to r[11] depend on
                // the column order of the ricette table.
                DataRow r = dsRicetta.Tables[0].Rows[0];
                t2.Text = r[2].ToString(); //codice
                t1.Text = r[1].ToString(); //categoria ricetta
                // Called explicitly so the classification combos are filled before clas1 and clas2
                // get their text below; in DropDownList mode the text can only match items that
                // already exist.
                verificaVisualizzazioneClassificazione();
                t3.Text = r[3].ToString(); //nome ricetta

                // An empty flag falls back to index 0, which is "no". Any other value is assigned
                // as text so that it selects the matching "no" or "si" item.
                if (r[5].ToString().Trim().Equals(""))
                {
                    cb5.SelectedIndex = 0;
                }
                else
                {
                    cb5.Text = r[5].ToString();
                }

                if (r[6].ToString().Trim().Equals(""))
                {
                    cb6.SelectedIndex = 0;
                }
                else
                {
                    cb6.Text = r[6].ToString();
                }

                if (r[7].ToString().Trim().Equals(""))
                {
                    cb7.SelectedIndex = 0;
                }
                else
                {
                    cb7.Text = r[7].ToString();
                }

                if (r[8].ToString().Trim().Equals(""))
                {
                    cb8.SelectedIndex = 0;
                }
                else
                {
                    cb8.Text = r[8].ToString();
                }

                if (r[9].ToString().Trim().Equals(""))
                {
                    cb9.SelectedIndex = 0;
                }
                else
                {
                    cb9.Text = r[9].ToString();
                }

                if (r[10].ToString().Trim().Equals(""))
                {
                    cb10.SelectedIndex = 0;
                }
                else
                {
                    cb10.Text = r[10].ToString();
                }

                if (r[11].ToString().Trim().Equals(""))
                {
                    cb11.SelectedIndex = 0;
                }
                else
                {
                    cb11.Text = r[11].ToString();
                }

                //--imposta classificazione
                clas1.Text = r["clas1"].ToString();
                // Must run after verificaVisualizzazioneClassificazione has filled the items, so
                // the stored text can match one of them.
                clas2.Text = r["clas2"].ToString();
            }
            else
            {
                //insert
                salvaModifica.Text = "Salva nuova Ricetta";

                // A new recipe starts with every flag at "no". t1 is left without a selection, so
                // the classification combos stay hidden until a category is chosen.
                cb5.SelectedIndex = 0;
                cb6.SelectedIndex = 0;
                cb7.SelectedIndex = 0;
                cb8.SelectedIndex = 0;

                cb10.SelectedIndex = 0;
                cb9.SelectedIndex = 0;
                cb11.SelectedIndex = 0;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The form stays open when validation or saving fails, so the user can correct the input
        /// and try again.
        /// </summary>
        private void salvaModifica_Click(object sender, EventArgs e)
        {

            if (idRicetta.Equals(""))
            {
                //insert
                if (nuovoInserimentoEffettuato())
                {
                    this.Close();
                }
            }
            else
            {
                //update
                if (modificaEffettuata())
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Saves the whole list under the current idRicetta. In insert mode it must run only after
        /// idRicetta holds the new row's id.
        /// </summary>
        void inserisciIngredienti()
        {
            ingrediente.salvaIngredienti(ElencoIngredienti, this.idRicetta);
        }
        /// <summary>
        /// Looks for another recipe with the same code. In edit mode the current row is excluded
        /// with id &lt;&gt;, so saving without changing the code does not count as a duplicate. A
        /// null DataSet counts as not present.
        /// </summary>
        bool codiceGiaPresente()
        {
            bool ret = false;
            string sql = "";
            if (idRicetta.Trim().Equals(""))
            {
                sql = "Select * from Ricette where codice='" + t2.Text.Replace("'", "''") + "'";
            }
            else
            {
                sql = "Select * from Ricette where codice='" + t2.Text.Replace("'", "''") + "' and id <>" + idRicetta;

            }
            accesso_ai_dati db = new accesso_ai_dati();
            DataSet ds = db.EseguiComandoSQL(sql);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }

            return ret;

        }
        /// <summary>
        /// Collects every message into one string so that the user sees all problems in a single
        /// box. The ingredient check counts grid rows, which mirror ElencoIngredienti after each
        /// rebuild. The duplicate-code query runs on every call.
        /// </summary>
        bool formValido()
        {
            bool ret = true;

            string messaggioErrore = "";

            if (dataGridView1.Rows.Count == 0)
            {
                messaggioErrore += "Inserire almeno un ingrediente!\r\n";
            }

            if (codiceGiaPresente())
            {
                messaggioErrore += "Il codice ricetta inserito risulta già presente in memoria!\r\n";
            }

            if (t1.Text.Trim().Equals(""))
            {
                messaggioErrore += "Selezionare una Categoria ricetta!\r\n";
            }

            // A classification is required only when its combo is shown: both for PRIMO, only the
            // first for SECONDO and CONTORNO. Hidden combos are never checked.
            if (clas1.Visible)
            {
                if (clas1.Text.Trim().Equals(""))
                {
                    messaggioErrore += "Selezionare la Classificazione1!\r\n";
                }
            }
             if (clas2.Visible)
            {
                 if (clas2.Text.Trim().Equals(""))
                {
                    messaggioErrore += "Selezionare la Classificazione2!\r\n";
                }
            }

             if (t2.Text.Trim().Equals(""))
            {
                messaggioErrore += "Indicare un codice ricetta\r\n";
            }
             if (t3.Text.Trim().Equals(""))
            {
                messaggioErrore += "Assegnare un nome alla ricetta\r\n";
            }


            if (messaggioErrore.Trim().Equals(""))
            {
                ret = true;
            }
            else
            {
            MessageBox.Show(messaggioErrore,"Attenzione!");
            ret = false;
            }

            

            return ret;

        }

        /// <summary>
        /// Validates, inserts the row, then takes the new id and saves the ingredients under it. An
        /// empty error string from the out parameter means success.
        /// </summary>
        bool nuovoInserimentoEffettuato()
        {
            bool ret = false;
            if (!formValido())
            {
                return false;
            }

            // Free-text fields and classifications go through valorePerDb. The flag values come
            // from the fixed "no"/"si" items of the combos and are inserted as they are.
            string sql = string .Format ("insert into Ricette (categoriaRicetta,codice,nomeRicetta,perCeliaci,perVegetariani,perVegani,conformeHALAL,conformeKASHER,presenzaCarneMucca,presenzaCarneMaiale,clas1,clas2)" +
                "values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}')",
                valorePerDb(t1.Text),
                valorePerDb(t2.Text),
                valorePerDb(t3.Text),
                cb5.Text,
                cb6.Text,
                cb7.Text,
                cb8.Text,
                cb9.Text,
                cb10.Text,
                cb11.Text,
                 valorePerDb(clas1.Text),
                 valorePerDb(clas2.Text)
                );

            string errore = "";
            accesso_ai_dati db = new accesso_ai_dati();
            db.EseguiComandoSQL(sql, out errore);
            if (errore.Equals(""))
            {
                ret = true;
                //prendo l'id
                DataSet ds = new accesso_ai_dati().EseguiComandoSQL("select max(id) from Ricette");
                string id = ds.Tables[0].Rows[0][0].ToString();
                // Set before inserisciIngredienti, which reads idRicetta. It also switches later
                // saves to update mode.
                idRicetta = id;
                inserisciIngredienti();
                MessageBox.Show("Ricetta inserita con successo", "info");
            }
            else
            {
                ret = false;
                MessageBox.Show("errore in fase di inserimento", "Attenzione!");
            }
            return ret;
        }
        /// <summary>
        /// Same validation as insert. The ingredients are saved only after the row update succeeds;
        /// on failure nothing further is written.
        /// </summary>
        bool modificaEffettuata()
        {
            bool ret = false;
            if (!formValido())
            {
                return false;
            }

            string sql = string.Format("update Ricette set categoriaRicetta='{0}'," +
                "codice='{1}'," +
                "nomeRicetta='{2}'," +
                "perCeliaci='{3}'," +
                "perVegetariani='{4}'," +
                "perVegani='{5}'," +
                "conformeHALAL='{6}'," +
                "conformeKASHER='{7}'," +
                "presenzaCarneMucca='{8}'," +
                "presenzaCarneMaiale='{9}'," +
                "clas1='{10}'," +
                "clas2='{11}' where id={12}",
                valorePerDb(t1.Text),
                valorePerDb(t2.Text),
                valorePerDb(t3.Text),
                cb5.Text,
                cb6.Text,
                cb7.Text,
                cb8.Text,
                cb9.Text,
                cb10.Text,
                cb11.Text,
                 valorePerDb(clas1.Text),
                 valorePerDb(clas2.Text),
                idRicetta
                );

            string errore = "";
            accesso_ai_dati db = new accesso_ai_dati();
            db.EseguiComandoSQL(sql, out errore);
            if (errore.Equals(""))
            {
                ret = true;
                inserisciIngredienti();
                MessageBox.Show("Ricetta modificata con successo", "info");
            }
            else
            {
                ret = false;
                MessageBox.Show("errore in fase di salvataggio", "Attenzione!");
            }
            return ret;
        }

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. Only columns 6 (Elimina) and 5
        /// (Modifica) trigger an action. Column 0 holds the row id that identifies the ingredient
        /// in the list.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
            if (dataGridView1.Rows.Count > 0 && e.RowIndex >= 0)
            {
                string idRigaTabella = dataGridView1[0, e.RowIndex].Value.ToString();

            if (e.ColumnIndex == 6)
	        {
                //elimina
                DialogResult dr = MessageBox.Show("Vuoi veramente eliminare questo ingrediente?",
                                  "Conferma cancellazione",
                                  MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // eliminaIngrediente returns the list to use from now on, and the grid is then
                    // rebuilt from it.
                    ElencoIngredienti = ingrediente.eliminaIngrediente(idRigaTabella, ElencoIngredienti);
                    caricaTabellaIngredienti();
                }
                else
                {
                    
                }
	        }
            if (e.ColumnIndex == 5)
	        {
                //modifica
                Form1.elencoIngredientiDiPassaggio = ElencoIngredienti;

                // The ingredient is rebuilt from the row's cells by column index, so these indexes
                // must follow the grid's column order.
                ingrediente ing = new ingrediente();
                ing.idRigaTabella = dataGridView1[0, e.RowIndex].Value.ToString();
                ing.idDerrata = dataGridView1[7, e.RowIndex].Value.ToString();
                ing.codiceDerrata = dataGridView1[1, e.RowIndex].Value.ToString();
                ing.descrizioneDerrata = dataGridView1[2, e.RowIndex].Value.ToString();
                ing.unitaDiMisura = dataGridView1[3, e.RowIndex].Value.ToString();
                ing.quantita = dataGridView1[4, e.RowIndex].Value.ToString();


                dettaglioIngrediente dettaglioIngrediente =
                        new dettaglioIngrediente(idRicetta, dataGridView1[0, e.RowIndex].Value.ToString(), ing);
                        
                        dettaglioIngrediente.ShowDialog(); //mostro la form
                        ElencoIngredienti = Form1.elencoIngredientiDiPassaggio;
                        caricaTabellaIngredienti();
	        }
            }
        }

        /// <summary>
        /// Same handoff as editing, but the dialog gets only the recipe id, so it starts without an
        /// existing ingredient. In insert mode that id is still empty.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Form1.elencoIngredientiDiPassaggio = ElencoIngredienti;
            dettaglioIngrediente dettaglioIngrediente =
                       new dettaglioIngrediente(idRicetta);   //creo la nuova form

            dettaglioIngrediente.ShowDialog(); //mostro la form
            ElencoIngredienti = Form1.elencoIngredientiDiPassaggio;
            caricaTabellaIngredienti();
        }

        /// <summary>
        /// Any ricetta element under ricette in Form1.XMENU whose idRicetta attribute matches
        /// counts as a use. One or more matches returns true.
        /// </summary>
        bool ricettaUtilizzataNeiMenu(string idRicetta)
        {
            bool ret = false;
            System.Xml.XmlNodeList menuRicetteXML = Form1.XMENU.SelectNodes("//ricette/ricetta[@idRicetta='" + idRicetta + "']");
            int ntotMenu = menuRicetteXML.Count;
            if (ntotMenu == 0)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }

            return ret;

        }
        
        /// <summary>
        /// Refused while any menu refers to the recipe. Otherwise, after confirmation, the recipe's
        /// ingredient relations are deleted before the recipe row, and the form closes.
        /// </summary>
        private void elimina_b_Click(object sender, EventArgs e)
        {
            //verifica se è stata utilizzata nei menù
            if (ricettaUtilizzataNeiMenu(idRicetta))
            {
                MessageBox.Show("Non è possibile eliminare la ricetta in quanto è stata assegnata ai menù.\r\nEliminare prima la ricetta dall'interno di tutti i menù e riprovare.", "Attenzione");
            }
            else
            {
                DialogResult dr = MessageBox.Show("Vuoi veramente eliminare questa ricetta?",
                                 "Conferma cancellazione",
                                 MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    accesso_ai_dati db = new accesso_ai_dati();
                    db.EseguiComandoSQL("delete * from relazioneRicettaDerrate where idRicetta =" + this.idRicetta);
                    db.EseguiComandoSQL("delete * from ricette where id=" + this.idRicetta);

                    this.Close();
                }
            }
        }

        /// <summary>
        /// Repopulating the combos on every category change clears any classification chosen
        /// earlier.
        /// </summary>
        private void t1_SelectedIndexChanged(object sender, EventArgs e)
        {
            verificaVisualizzazioneClassificazione();
        }

        /// <summary>
        /// A blank category hides and empties both combos. Any other category refills them, then
        /// shows them by category: PRIMO shows both, SECONDO and CONTORNO show only the first, and
        /// all other categories hide both.
        /// </summary>
        void verificaVisualizzazioneClassificazione()
        {
            //mostra solo per:
            // - primo
            // - secondo
            // - contorno

            if (t1.Text.Trim().Equals(""))
            {
                //non presente
                lclas1.Visible = false;
                lclas2.Visible = false;
                clas1.Visible = false;
                clas2.Visible = false;
                clas1.Items.Clear();
                clas2.Items.Clear();
            }
            else
            {
                //riempio le combo
                popolaComboClassificazione();

                if (t1.Text.Trim().ToUpper().Equals("PRIMO"))
                {
                    lclas1.Visible = true;
                    lclas2.Visible = true;
                    clas1.Visible = true;
                    clas2.Visible = true;
                }
                else if(t1.Text.Trim().ToUpper().Equals("SECONDO")){
                    lclas1.Visible = true;
                    lclas2.Visible = false;
                    clas1.Visible = true;
                    clas2.Visible = false;
                }
                else if (t1.Text.Trim().ToUpper().Equals("CONTORNO"))
                {
                    lclas1.Visible = true;
                    lclas2.Visible = false;
                    clas1.Visible = true;
                    clas2.Visible = false;
                }
                else
                {
                    lclas1.Visible = false;
                    lclas2.Visible = false;
                    clas1.Visible = false;
                    clas2.Visible = false;
                }
            }


        }

        /// <summary>
        /// Adds a blank first item to each combo so that "no choice" can be selected and formValido
        /// can detect it. Items read "third column) fourth column", so a row holding 4 and X
        /// becomes "4) X".
        /// </summary>
        void popolaComboClassificazione()
        {
            //in base alla categoria ricetta carica le due classificazioni
            clas1.Items.Clear();
            clas2.Items.Clear();

            clas1.Items.Add("");
            clas2.Items.Add("");

            accesso_ai_dati db = new accesso_ai_dati();
            DataSet ds;
            if (t1.Text.Trim().ToUpper().Equals("PRIMO"))
            {
                ds = db.EseguiComandoSQL("select * from classificazioneRicetta where portata = '" + t1.Text.Trim().Replace("'", "''") + "' and classificazione =1");
                // A failed query stops filling at that point. For PRIMO, a failure of the second
                // query leaves clas1 filled and clas2 with only its blank item.
                if (ds == null) return;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    clas1.Items.Add(row[2].ToString()+") "+  row[3].ToString());
                } 

                ds = db.EseguiComandoSQL("select * from classificazioneRicetta where portata = '" + t1.Text.Trim().Replace("'", "''") + "' and classificazione =2");
                if (ds == null) return;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    clas2.Items.Add(row[2].ToString()+") "+  row[3].ToString());
                } 
            }
            // SECONDO and CONTORNO load only classification 1, because only clas1 is shown for
            // them.
            if (t1.Text.Trim().ToUpper().Equals("SECONDO"))
            {
                ds = db.EseguiComandoSQL("select * from classificazioneRicetta where portata = '" + t1.Text.Trim().Replace("'", "''") + "' and classificazione =1");
                if (ds == null) return;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    clas1.Items.Add(row[2].ToString() + ") " + row[3].ToString());
                } 

               
            }
            if (t1.Text.Trim().ToUpper().Equals("CONTORNO"))
            {
                ds = db.EseguiComandoSQL("select * from classificazioneRicetta where portata = '" + t1.Text.Trim().Replace("'", "''") + "' and classificazione =1");
                if (ds == null) return;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    clas1.Items.Add(row[2].ToString() + ") " + row[3].ToString());
                } 

                
            }

        }

       
    }
}
