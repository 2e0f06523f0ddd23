/*
 * Dialog that lists the recipes of one course category from the Ricette table, lets the user
 * narrow them by exact code and by part of the name, and returns the chosen one through the static
 * Form1.risultato_scelta. The constructor fixes the category and the caller's row index, and Load
 * runs the first search. The Filtra and Tutte buttons rerun the search. A click on a row's
 * Seleziona button, or on Annulla, writes the result and closes the form. The result is a
 * four-element array of row index, recipe id, code and name, or null when cancelled.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using CreazioneOfferta.Properties;

namespace CreazioneOfferta
{
	/// <summary>
	/// Description of cercaRicetta.
	/// </summary>
	public class cercaRicetta : Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.TextBox fdes;
		private System.Windows.Forms.TextBox fcod;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Hidden column that holds the first column of each Ricette row, which is read back as the
		/// recipe id on selection.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn id;
		private System.Windows.Forms.DataGridViewTextBoxColumn codice;
		private System.Windows.Forms.DataGridViewTextBoxColumn descrizione;
		private System.Windows.Forms.DataGridViewButtonColumn scelta;
		private System.ComponentModel.IContainer components = null;
		
		private string indiceRigaTabella = "";	// Se cerco ricetta da costruttore di menù, allora l'indice di riga che ritorno è null.
		                                       // Se cerco ricetta da riga di tabella, allora l'indice di riga che ritorno è il numero di riga della tabella.
		
		private string categoriaRicetta = "";	// Se devo cercare solo i primi o solo i secondi o tutte le ricette
		
		
		/// <summary>
		/// Only the exact, case-sensitive strings PRIMO, SECONDO, CONTORNO, FRUTTA and DESSERT set
		/// the category; any other value leaves it empty, so searches then match rows whose
		/// categoriaRicetta is the empty string; a null argument throws on the first Equals.
		/// </summary>
		public cercaRicetta(string indice_Riga_Tabella, string categoria_Ricetta)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			// It comes first, so that the title set below is not overwritten by its default.
			//
			InitializeComponent();
			
			if (categoria_Ricetta.Equals("PRIMO"))
			{
				this.categoriaRicetta = "PRIMO";
				this.Text = "Cerca ricette per PRIMI";
			}
			
			if (categoria_Ricetta.Equals("SECONDO"))
			{
				this.categoriaRicetta = "SECONDO";
				this.Text = "Cerca ricette per SECONDI";
			}
			
			if (categoria_Ricetta.Equals("CONTORNO"))
			{
				this.categoriaRicetta = "CONTORNO";
				this.Text = "Cerca ricette per CONTORNI";
			}
			
			if (categoria_Ricetta.Equals("FRUTTA"))
			{
				this.categoriaRicetta = "FRUTTA";
				this.Text = "Cerca ricette per FRUTTA";
			}

			if (categoria_Ricetta.Equals("DESSERT"))
			{
				this.categoriaRicetta = "DESSERT";
				this.Text = "Cerca ricette per DESSERT";
			}

			
			// Copied verbatim into the first element of the returned array, so the caller can tell
			// which of its rows the choice belongs to.
			this.indiceRigaTabella = indice_Riga_Tabella;
		}
		
		//
		// Clean up any resources being used.
		//
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.codice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descrizione = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.scelta = new System.Windows.Forms.DataGridViewButtonColumn();
			this.button4 = new System.Windows.Forms.Button();
			this.fdes = new System.Windows.Forms.TextBox();
			this.fcod = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			this.button1.Location = new System.Drawing.Point(565, 430);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(107, 41);
			this.button1.TabIndex = 0;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button3.Location = new System.Drawing.Point(585, 14);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 29);
			this.button3.TabIndex = 3;
			this.button3.Text = "Tutte";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button2.Location = new System.Drawing.Point(306, 446);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(96, 29);
			this.button2.TabIndex = 4;
			this.button2.Text = "Annulla";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
						this.id,
						this.codice,
						this.descrizione,
						this.scelta});
			this.dataGridView1.Location = new System.Drawing.Point(35, 63);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.Size = new System.Drawing.Size(625, 361);
			this.dataGridView1.TabIndex = 13;
			this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
			this.id.HeaderText = "idderrata";
			this.id.Name = "id";
			this.id.ReadOnly = true;
			this.id.Visible = false;
			this.codice.HeaderText = "Codice";
			this.codice.Name = "codice";
			this.codice.ReadOnly = true;
			this.codice.Width = 150;
			this.descrizione.HeaderText = "Nome ricetta";
			this.descrizione.Name = "descrizione";
			this.descrizione.ReadOnly = true;
			this.descrizione.Width = 300;
			this.scelta.HeaderText = "Seleziona";
			this.scelta.Name = "scelta";
			this.scelta.ReadOnly = true;
			this.button4.Location = new System.Drawing.Point(497, 14);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(75, 29);
			this.button4.TabIndex = 2;
			this.button4.Text = "Filtra";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.fdes.Location = new System.Drawing.Point(307, 19);
			this.fdes.Name = "fdes";
			this.fdes.Size = new System.Drawing.Size(171, 20);
			this.fdes.TabIndex = 1;
			this.fcod.Location = new System.Drawing.Point(77, 19);
			this.fcod.Name = "fcod";
			this.fcod.Size = new System.Drawing.Size(143, 20);
			this.fcod.TabIndex = 0;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(241, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Nome ricetta";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(32, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "Codice";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(693, 483);
			this.ControlBox = false;
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.fdes);
			this.Controls.Add(this.fcod);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Name = "cercaRicetta";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cerca ricetta";
			this.Load += new System.EventHandler(this.cercaRicetta_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		void cercaRicetta_Load(object sender, EventArgs e)
		{
			this.eseguiRicerca();
		}
		
		void button1_Click(object sender, EventArgs e)
		{
			string indice_riga = indiceRigaTabella;	// Setto a priori l'indice di riga di tabella
			
			string id_ricetta = "1";
			string codice = "001";
			string descrizione = "pasta al pomodoro";
			
			string tutto = (indice_riga + "~" + id_ricetta + "~" + codice + "~" + descrizione);
			
			string[] risultato = tutto.Split('~');
       		
	 		// *****************************
			// Ritorno il valore al form chiamante
	 		Form1.risultato_scelta = risultato;
	 		// *****************************
	 		
	 		this.Close();
	 		
		}
		
		
		/// <summary>
		/// Rebuilds the grid from scratch: a code filter adds an exact match on codice, a name
		/// filter adds a substring LIKE on nomeRicetta, and a box that is blank after trimming adds
		/// nothing, so with both blank every recipe of the category is listed, sorted by name.
		/// </summary>
		private void eseguiRicerca()
		{
			string filtroCodice = "";
			string filtroNome = "";
				// Single quotes are doubled, so ragu' becomes ragu'' inside the literal; the
				// untrimmed text is used, so leading or trailing spaces take part in the match.
				if (this.fcod.Text.Trim().Equals("")) {;} else {filtroCodice = " and codice='" + this.fcod.Text.Replace("'", "''") + "' ";}
				if (this.fdes.Text.Trim().Equals("")) {;} else {filtroNome = " and nomeRicetta like '%" + this.fdes.Text.Replace("'", "''") + "%' ";}
			accesso_ai_dati a = new accesso_ai_dati();
			DataSet tabella = a.EseguiComandoSQL("select * from Ricette where categoriaRicetta='" + categoriaRicetta + "' " + filtroCodice + " " + filtroNome + " order by nomeRicetta asc");
			// Clearing first keeps a repeated search from appending to the previous results.
			this.dataGridView1.Rows.Clear();
			if (tabella == null)
			{
				MessageBox.Show("errore in fase di lettura", "Attenzione!");
				return;
			}
			foreach (DataRow riga in tabella.Tables[0].Rows)
			{
				// Four cells for id, codice, descrizione and the button column, whose caption
				// becomes seleziona.
				string [] vet = {riga[0].ToString(), riga["codice"].ToString(), riga["nomeRicetta"].ToString(), "seleziona"};
				this.dataGridView1.Rows.Add(vet);
			}
		}
		
		/// <summary>
		/// Tutte empties both filters before searching, which shows the whole category again.
		/// </summary>
		void button3_Click(object sender, EventArgs e)
		{
			this.fcod.Text = "";
			this.fdes.Text = "";
				this.eseguiRicerca();
		}
		
		void button4_Click(object sender, EventArgs e)
		{
			this.eseguiRicerca();
		}
		
		/// <summary>
		/// Null is the value that marks a cancelled choice for the caller.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
			// *********************************
			// Annullo
			Form1.risultato_scelta = null;
 			// *********************************
 			
 			this.Close();
		}

		
		void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		       if(dataGridView1.Rows.Count > 0 && e.RowIndex >= 0)
		       {
		       	// Column 3 is the Seleziona button column; clicks on any other cell are ignored.
		       	if (e.ColumnIndex == 3)
		       	{
		       		string id_ricetta = this.dataGridView1[0, e.RowIndex].Value.ToString();
		       	
		       		string cod = this.dataGridView1[1, e.RowIndex].Value.ToString();
		       		string descrizione = this.dataGridView1[2, e.RowIndex].Value.ToString();
		       	
		       		
            		// Example: row index 4 with recipe 12, code P01 and name Lasagne gives the
            		// array {"4", "12", "P01", "Lasagne"}.
            		string[] risultato = {indiceRigaTabella, id_ricetta, cod, descrizione};
            		
            		
            		
       		
	 		// *****************************
			// Ritorno il valore al form chiamante
	 		Form1.risultato_scelta = risultato;
	 		// *****************************
	 		
	 		this.Close();
		       	}
		       }
		}
	}
}
