namespace CreazioneOfferta
{
    partial class scegliDerrata
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fcod = new System.Windows.Forms.TextBox();
            this.fdes = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descrizione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Categoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Marchio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scelta = new System.Windows.Forms.DataGridViewButtonColumn();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.fMar = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fcat = new System.Windows.Forms.ComboBox();
            this.subClas = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Codice";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Descrizione";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // fcod
            // 
            this.fcod.Location = new System.Drawing.Point(179, 15);
            this.fcod.Name = "fcod";
            this.fcod.Size = new System.Drawing.Size(251, 20);
            this.fcod.TabIndex = 2;
            this.fcod.TextChanged += new System.EventHandler(this.fcod_TextChanged);
            // 
            // fdes
            // 
            this.fdes.Location = new System.Drawing.Point(179, 76);
            this.fdes.Name = "fdes";
            this.fdes.Size = new System.Drawing.Size(251, 20);
            this.fdes.TabIndex = 3;
            this.fdes.TextChanged += new System.EventHandler(this.fdes_TextChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(686, 138);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 29);
            this.button1.TabIndex = 4;
            this.button1.Text = "Filtra";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.codice,
            this.descrizione,
            this.Categoria,
            this.Marchio,
            this.scelta});
            this.dataGridView1.Location = new System.Drawing.Point(29, 183);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(826, 337);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // id
            // 
            this.id.HeaderText = "idderrata";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // codice
            // 
            this.codice.HeaderText = "Codice";
            this.codice.Name = "codice";
            this.codice.ReadOnly = true;
            this.codice.Width = 150;
            // 
            // descrizione
            // 
            this.descrizione.HeaderText = "Descrizione";
            this.descrizione.Name = "descrizione";
            this.descrizione.ReadOnly = true;
            this.descrizione.Width = 250;
            // 
            // Categoria
            // 
            this.Categoria.HeaderText = "Classificazione";
            this.Categoria.Name = "Categoria";
            this.Categoria.ReadOnly = true;
            this.Categoria.Width = 150;
            // 
            // Marchio
            // 
            this.Marchio.HeaderText = "Prod./Marchio";
            this.Marchio.Name = "Marchio";
            this.Marchio.ReadOnly = true;
            // 
            // scelta
            // 
            this.scelta.HeaderText = "Seleziona";
            this.scelta.Name = "scelta";
            this.scelta.ReadOnly = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(400, 532);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(96, 29);
            this.button2.TabIndex = 6;
            this.button2.Text = "Annulla";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(780, 138);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 29);
            this.button3.TabIndex = 7;
            this.button3.Text = "Tutte";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // fMar
            // 
            this.fMar.Location = new System.Drawing.Point(179, 45);
            this.fMar.Name = "fMar";
            this.fMar.Size = new System.Drawing.Size(251, 20);
            this.fMar.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(147, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Azienda produttrice / Marchio";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Classificazione1";
            // 
            // fcat
            // 
            this.fcat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fcat.FormattingEnabled = true;
            this.fcat.Location = new System.Drawing.Point(179, 109);
            this.fcat.Name = "fcat";
            this.fcat.Size = new System.Drawing.Size(466, 21);
            this.fcat.TabIndex = 12;
            this.fcat.SelectedIndexChanged += new System.EventHandler(this.fcat_SelectedIndexChanged);
            // 
            // subClas
            // 
            this.subClas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subClas.FormattingEnabled = true;
            this.subClas.Location = new System.Drawing.Point(179, 143);
            this.subClas.Name = "subClas";
            this.subClas.Size = new System.Drawing.Size(466, 21);
            this.subClas.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Classificazione2";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(684, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(171, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "* come carattere jolly nelle ricerche";
            // 
            // scegliDerrata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 573);
            this.ControlBox = false;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.subClas);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.fcat);
            this.Controls.Add(this.fMar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.fdes);
            this.Controls.Add(this.fcod);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "scegliDerrata";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scelta Derrata";
            this.Load += new System.EventHandler(this.scegliDerrata_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox fcod;
        private System.Windows.Forms.TextBox fdes;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox fMar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox fcat;
        private System.Windows.Forms.ComboBox subClas;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn codice;
        private System.Windows.Forms.DataGridViewTextBoxColumn descrizione;
        private System.Windows.Forms.DataGridViewTextBoxColumn Categoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn Marchio;
        private System.Windows.Forms.DataGridViewButtonColumn scelta;
        private System.Windows.Forms.Label label6;
    }
}
