namespace CreazioneOfferta
{
    partial class dettaglioIngrediente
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
            this.tCodice = new System.Windows.Forms.TextBox();
            this.tDescrizione = new System.Windows.Forms.TextBox();
            this.bScegli = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tUm = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tQta = new System.Windows.Forms.TextBox();
            this.bSalva = new System.Windows.Forms.Button();
            this.bAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 22);
            this.label1.Name = "label1";
            this.label1.Text = "Derrata *";
            // 
            // tCodice
            // 
            this.tCodice.Location = new System.Drawing.Point(130, 19);
            this.tCodice.Name = "tCodice";
            this.tCodice.ReadOnly = true;
            this.tCodice.Size = new System.Drawing.Size(100, 20);
            // 
            // tDescrizione
            // 
            this.tDescrizione.Location = new System.Drawing.Point(240, 19);
            this.tDescrizione.Name = "tDescrizione";
            this.tDescrizione.ReadOnly = true;
            this.tDescrizione.Size = new System.Drawing.Size(250, 20);
            // 
            // bScegli
            // 
            this.bScegli.Location = new System.Drawing.Point(500, 15);
            this.bScegli.Name = "bScegli";
            this.bScegli.Size = new System.Drawing.Size(110, 29);
            this.bScegli.TabIndex = 0;
            this.bScegli.Text = "Scegli derrata";
            this.bScegli.UseVisualStyleBackColor = true;
            this.bScegli.Click += new System.EventHandler(this.bScegli_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 60);
            this.label2.Name = "label2";
            this.label2.Text = "Unità di misura";
            // 
            // tUm
            // 
            this.tUm.Location = new System.Drawing.Point(130, 57);
            this.tUm.Name = "tUm";
            this.tUm.Size = new System.Drawing.Size(100, 20);
            this.tUm.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 95);
            this.label3.Name = "label3";
            this.label3.Text = "Quantità";
            // 
            // tQta
            // 
            this.tQta.Location = new System.Drawing.Point(130, 92);
            this.tQta.Name = "tQta";
            this.tQta.Size = new System.Drawing.Size(100, 20);
            this.tQta.TabIndex = 2;
            // 
            // bSalva
            // 
            this.bSalva.Location = new System.Drawing.Point(390, 130);
            this.bSalva.Name = "bSalva";
            this.bSalva.Size = new System.Drawing.Size(105, 29);
            this.bSalva.TabIndex = 3;
            this.bSalva.Text = "Salva";
            this.bSalva.UseVisualStyleBackColor = true;
            this.bSalva.Click += new System.EventHandler(this.bSalva_Click);
            // 
            // bAnnulla
            // 
            this.bAnnulla.Location = new System.Drawing.Point(505, 130);
            this.bAnnulla.Name = "bAnnulla";
            this.bAnnulla.Size = new System.Drawing.Size(105, 29);
            this.bAnnulla.TabIndex = 4;
            this.bAnnulla.Text = "Annulla";
            this.bAnnulla.UseVisualStyleBackColor = true;
            this.bAnnulla.Click += new System.EventHandler(this.bAnnulla_Click);
            // 
            // dettaglioIngrediente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 175);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tCodice);
            this.Controls.Add(this.tDescrizione);
            this.Controls.Add(this.bScegli);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tUm);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tQta);
            this.Controls.Add(this.bSalva);
            this.Controls.Add(this.bAnnulla);
            this.Name = "dettaglioIngrediente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dettaglio Ingrediente";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tCodice;
        private System.Windows.Forms.TextBox tDescrizione;
        private System.Windows.Forms.Button bScegli;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tUm;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tQta;
        private System.Windows.Forms.Button bSalva;
        private System.Windows.Forms.Button bAnnulla;
    }
}
