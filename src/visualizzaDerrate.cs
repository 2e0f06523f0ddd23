/*
 * On load, reads the product list from selDerrate and turns it into an HTML table with a print
 * link above and below it. The page is written to a new timestamped file beside the executable and
 * shown in a WebBrowser that fills the maximized window. The header has nineteen fixed titles,
 * while each data row writes every result column except the first, so the view's column order and
 * count decide what appears under each title. Rows alternate between two attribute strings chosen
 * by getTipoRiga, and getCurrentFolder supplies the output directory without needing an instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using CreazioneOfferta.Properties;

namespace CreazioneOfferta
{
	/// <summary>
	/// Description of visualizzaDerrate.
	/// </summary>
	public class visualizzaDerrate : Form
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Browser docked to fill the form; it shows the generated file once Load navigates to it.
		/// </summary>
		private System.Windows.Forms.WebBrowser vb1;
		
		public visualizzaDerrate()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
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
			this.vb1 = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			this.vb1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vb1.Location = new System.Drawing.Point(0, 0);
			this.vb1.MinimumSize = new System.Drawing.Size(20, 20);
			this.vb1.Name = "vb1";
			this.vb1.Size = new System.Drawing.Size(1208, 733);
			this.vb1.TabIndex = 0;
			this.vb1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.vb1_DocumentCompleted);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1208, 733);
			this.Controls.Add(this.vb1);
			this.Name = "visualizzaDerrate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "visualizzazione Derrate";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.visualizzaDerrate_Load);
			this.ResumeLayout(false);
		}

		void visualizzaDerrate_Load(object sender, EventArgs e)
		{
			accesso_ai_dati a = new accesso_ai_dati();
			// Sorted by categoria, sub_cat and prodotto, so products of the same category and
			// subcategory sit together.
			DataSet dsDerrate = a.EseguiComandoSQL("select * from selDerrate order by categoria,sub_cat,prodotto");
			if (dsDerrate == null)
			{
				MessageBox.Show("errore in fase di lettura", "Attenzione!");
				return;
			}
			StringBuilder sb_html = new StringBuilder();
			
			// The link calls the page's window.print, so printing is handled by the browser
			// control and not by this form.
			sb_html.AppendLine("<div align='center' style='padding:20px;'><a href='javascript:window.print();' style='color:silver;font-family:Trebuchet MS;font-size:12px;'>stampa</a></div>");
			sb_html.AppendLine("<table border='1' style='border:solid silver 1px;border-collapse: collapse;'>");
			// Nineteen header cells follow, in the order the data columns are expected to come
			// after column 0.
			sb_html.AppendLine("<tr>");
				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Codice");
				sb_html.AppendLine("</td>");
				
				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Classificazione1");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Classificazione2");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Descrizione Prodotto");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Azienda produttrice/marchio");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Prodotto LOCALE");
				sb_html.AppendLine("</td>");


				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Prodotto Dop");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Prodotto Igp");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Prodotto Equo-Solidale");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Prodotto Biologico");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Tipologia di gamma");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Tipo conservazione");
				sb_html.AppendLine("</td>");


				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Proveniente da pesca sostenibile");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Prodotto coltivato in Italia");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Materiale imballaggio primario");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Materiale imballaggio secondario");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Materiale imballaggio terziario");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Altre Classificazioni");
				sb_html.AppendLine("</td>");

				sb_html.AppendLine("<td style='text-align:center;padding:20px;font-family:Trebuchet MS;font-size:12px;font-weight:bold;background-color:silver;color:white''>Note");
				sb_html.AppendLine("</td>");
			sb_html.AppendLine("</tr>");
			
			string rigaPari = "";
			string rigaDispari = "";
			
			
			// Starts at dispari, so the first data row takes rigaDispari, the second rigaPari, and
			// so on.
			string pariDispari = "dispari";
			
			foreach (DataRow riga in dsDerrate.Tables[0].Rows)
			{
				sb_html.AppendLine("<tr " + this.getTipoRiga(pariDispari, rigaDispari, rigaPari) + ">");
				
				// Starts at 1 and skips the result's first column; with 20 columns in selDerrate,
				// this writes 19 cells, one per header title.
				for (int t=1; t<dsDerrate.Tables[0].Columns.Count; t++)
				{
					sb_html.AppendLine("<td style='text-align:center;padding:8px;font-family:Trebuchet MS;font-size:12px;'>");
						// Each value is HTML-encoded, so characters such as < and & in product
						// text show literally instead of breaking the markup; a DBNull value
						// becomes an empty cell.
						sb_html.AppendLine(System.Net.WebUtility.HtmlEncode(riga[t].ToString()));
					sb_html.AppendLine("</td>");
				}
			
				
				// Fine colonne riga normale
				sb_html.AppendLine("</tr>");
			
			
				// Flips the marker after every row so that successive rows alternate.
				if (pariDispari.Equals("dispari")) {pariDispari = "pari";} else {pariDispari = "dispari";}
			}
			
			

			sb_html.AppendLine("</table><div align='center' style='padding:20px;'><a href='javascript:window.print();' style='color:silver;font-family:Trebuchet MS;font-size:12px;'>stampa</a></div>");
			
			
			// Creo file principale
			string nome_file_principale = visualizzaDerrate.getCurrentFolder() + "\\Estrazione_Derrate_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".html";
			// The name carries the time formatted as yyyyMMddHHmmssfff, so each load writes a new
			// file in the executable's folder and only two loads within the same millisecond would
			// share a name; nothing shown deletes older files, and if the folder can't be written,
			// WriteAllText throws out of Load.
			System.IO.File.WriteAllText(nome_file_principale, sb_html.ToString());
			// Navigating to the local path opens the file just written.
			vb1.Navigate(nome_file_principale);
			
			
		}
		
		
		/// <summary>
		/// Returns rigaDispari when the marker is exactly dispari and rigaPari for any other value.
		/// </summary>
		private string getTipoRiga(string tipoRiga, string rigaDispari, string rigaPari)
		{
			string ritorno = "";
			
			if (tipoRiga.Equals("dispari"))
			{
				ritorno = rigaDispari;
			}
			else
			{
				ritorno = rigaPari;
			}
			
			return ritorno;
		}
		
		
		
		/// <summary>
		/// Directory of the running assembly's file, not the process's working directory, so the
		/// output location doesn't depend on how the program was started.
		/// </summary>
		public static string getCurrentFolder()
	    {
	        string codebase = Assembly.GetExecutingAssembly().Location;
	        string currentFolder = Path.GetDirectoryName(codebase);
	        return currentFolder;
	    }
		void vb1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			
		}
		
	}
}
