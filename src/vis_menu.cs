/*
 * Renders one named menu from the given XML as an HTML page, saves it to a file beside the
 * executable and shows it in the docked browser control. The constructor only stores the document
 * and the menu name, and all the work happens when the form loads. The load walks each matching
 * menu from week to day to meal, and for each meal it emits a header row and then a row of five
 * nested tables, one per course. Two helpers expand day abbreviations and HTML-encode dish text.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace CreazioneOfferta
{
    public partial class vis_menu : Form
    {
        /// <summary>
        /// Replaced by the constructor argument, so the empty instance created here is never read.
        /// </summary>
        XmlDocument xdoc = new XmlDocument();
        /// <summary>
        /// Compared trimmed and case-insensitively with each menu's descrizioneMenu attribute.
        /// </summary>
        string tipoMenuDaVisualizzare = "";
        
        /// <summary>
        /// Only stores its arguments; nothing is read from the document until the Load event fires.
        /// </summary>
        public vis_menu(XmlDocument Xdoc, string TipoMenuDaVisualizzare)
        {
            tipoMenuDaVisualizzare = TipoMenuDaVisualizzare;
            xdoc = Xdoc;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the whole page in one StringBuilder; every attribute is read through
        /// Attributes[...].Value, so a missing element or attribute throws and the page is not
        /// produced.
        /// </summary>
        private void vis_menu_Load(object sender, EventArgs e)
        {
            StringBuilder buf = new StringBuilder();

            // testata1 to testata6 style the headings from menu title down to the meal label, and
            // campoDettaglio2 is the 20%-wide code column of each dish table.
            buf.AppendLine("<style>");
            buf.AppendLine(".testata1{text-align:center;font-weight:bold;font-size:24px;background-color:silver;color:white;font-family:'Arial Narrow',Arial; }");
            buf.AppendLine(".testata2{text-align:left;font-weight:bold;font-size:20px;background-color:yellow;color:black;font-family:'Arial Narrow',Arial; padding:15px;margin-top:5px;}");
            buf.AppendLine(".testata3{text-align:center;font-weight:bold;font-size:18px;background-color:silver;color:white;font-family:'Arial Narrow',Arial; }");
            buf.AppendLine(".testata4{text-align:center;font-weight:bold;font-size:16px;background-color:#ADD8E6;color:black;font-family:'Arial Narrow',Arial; }");
            buf.AppendLine(".testata5{text-align:center;font-weight:bold;font-size:14px;background-color:silver;color:white;font-family:'Arial Narrow',Arial; }");
            buf.AppendLine(".testata6{text-align:left;font-weight:bold;font-size:16px;background-color:#ADD8E6;color:black;font-family:'Arial Narrow',Arial; padding-left:15px;padding-top:2px;padding-bottom:2px;}");
            buf.AppendLine(".campoDettaglio{text-align:left;font-weight:normal;font-size:14px;background-color:white;color:black;font-family:'Arial Narrow',Arial; padding-left:5px;padding-right:5px}");
            buf.AppendLine(".campoDettaglio2{text-align:left;font-weight:normal;font-size:14px;background-color:white;color:black;font-family:'Arial Narrow',Arial; padding-left:5px;padding-right:5px;width:20%}"); 

            buf.AppendLine("</style>");

            // The same print link is emitted again after the table, so printing is reachable from
            // both ends of a long page.
            buf.AppendLine("<div align='center' style='padding:20px;'><a href='javascript:window.print();' style='color:silver;font-family:\"Arial Narrow\",Arial; font-size:12px;'>stampa</a></div>");

            // Six columns: a day/meal label column followed by the five course columns.
            buf.Append("<table width='100%' border='1' style='border:solid silver 1px;border-collapse: collapse;'>");

            // Takes the first struttura element anywhere in the document; its nomeMensa attribute
            // only feeds the window title.
            string nomeMensa = xdoc.SelectSingleNode("//struttura").Attributes["nomeMensa"].Value;
            this.Text = "Visualizzazione menu' mensa della facoltà di " + nomeMensa;

            // "//menu" matches menu elements at any depth, and every one whose description matches
            // is rendered in document order.
            XmlNodeList ListaMenu = xdoc.SelectNodes("//menu");
            foreach (XmlNode menu in ListaMenu)
            {
                string nomeMenu = menu.Attributes["descrizioneMenu"].Value;
                // For example, " pranzo " matches "PRANZO" because both sides are trimmed and
                // upper-cased.
                if (nomeMenu.Trim().ToUpper().Equals(tipoMenuDaVisualizzare.Trim().ToUpper()))
                {
                    buf.AppendLine("<tr><td colspan='6' class='testata1'>Menu' " + nomeMenu + "</td></tr>");


                    // A relative path, so only weeks under this menu are listed.
                    XmlNodeList ListaSettimane = menu.SelectNodes("settimane/settimana");

                    foreach (XmlNode settimana in ListaSettimane)
                    {
                        string nomeSettimana = settimana.Attributes["nomeSettimana"].Value;
                        // The week name is followed by " Settimana", so "Prima" is shown as "Prima
                        // Settimana".
                        buf.AppendLine("<tr><td colspan='6' class='testata2'>" + nomeSettimana + " Settimana</td></tr>");

                        XmlNodeList ListaGiorni = settimana.SelectNodes("giorni/giorno");
                        foreach (XmlNode giorno in ListaGiorni)
                        {
                            // Days get no row of their own; the expanded day name is repeated in
                            // the header of each of that day's meals.
                            string nomeGiorno = giorno.Attributes["nomeGiorno"].Value;

                            XmlNodeList ListaPasti = giorno.SelectNodes("pasti/pasto");
                            foreach (XmlNode pasto in ListaPasti)
                            {
                                string nomePasto = pasto.Attributes["nomePasto"].Value;
                                // The five headings are in the same order as the five course cells
                                // emitted below, and the two must stay aligned.
                                buf.AppendLine("<tr><td class='testata6'>" + getNomeIntero(nomeGiorno) + "<br/>" + nomePasto + "</td><td class='testata4'>PRIMI</td><td class='testata4'>SECONDI</td><td class='testata4'>CONTORNI</td><td class='testata4'>FRUTTA</td><td class='testata4'>DESSERT</td></tr>");

                                // XPath attribute comparison is case-sensitive, so only the exact
                                // upper-case category names are matched; a category with no dishes
                                // still produces a table holding just its header row.
                                XmlNodeList ListaPrimi = pasto.SelectNodes("categoriePortata/categoriaPortata[@nomeCategoriaPortata='PRIMO']/ricette/ricetta");
                                XmlNodeList ListaSecondi = pasto.SelectNodes("categoriePortata/categoriaPortata[@nomeCategoriaPortata='SECONDO']/ricette/ricetta");
                                XmlNodeList ListaContorni = pasto.SelectNodes("categoriePortata/categoriaPortata[@nomeCategoriaPortata='CONTORNO']/ricette/ricetta");
                                XmlNodeList ListaFrutta = pasto.SelectNodes("categoriePortata/categoriaPortata[@nomeCategoriaPortata='FRUTTA']/ricette/ricetta");
                                XmlNodeList ListaDessert = pasto.SelectNodes("categoriePortata/categoriaPortata[@nomeCategoriaPortata='DESSERT']/ricette/ricetta");

                                buf.AppendLine("<tr>");
                                // The empty first cell sits under the day/meal label so that each
                                // course table lines up with its heading.
                                buf.AppendLine(" <td>&#160;</td>");
                                buf.AppendLine("<td width='20%'>");
                                buf.AppendLine("<table border='1' width='100%' style='border:solid silver 1px;border-collapse: collapse;'>");
                                buf.AppendLine("<tr><td class='testata5' >Codice</td><td class='testata5' >Ricetta</td></tr>");
                                // Each dish becomes a code/description row, both HTML-encoded; the
                                // trailing &#160; keeps a cell with an empty value from
                                // collapsing.
                                foreach (XmlNode primo in ListaPrimi)
                                {
                                    buf.AppendLine("<tr><td class='campoDettaglio2'>" +getHtml(primo.Attributes["codiceRicetta"].Value)+ "&#160;</td><td class='campoDettaglio'>" + getHtml(primo.Attributes["descrizioneRicetta"].Value)+ "&#160;</td></tr>");

                                }
                                buf.AppendLine("</table>");
                                buf.AppendLine("</td>");

                                // Same layout as the PRIMI block; the five blocks differ only in
                                // the node list they read.
                                buf.AppendLine("<td width='20%'>");
                                buf.AppendLine("<table border='1' width='100%' style='border:solid silver 1px;border-collapse: collapse;'>");
                                buf.AppendLine("<tr><td class='testata5'>Codice</td><td class='testata5'>Ricetta</td></tr>");
                                foreach (XmlNode secondo in ListaSecondi)
                                {
                                    buf.AppendLine("<tr><td class='campoDettaglio2'>" + getHtml(secondo.Attributes["codiceRicetta"].Value)+ "&#160;</td><td class='campoDettaglio'>" + getHtml(secondo.Attributes["descrizioneRicetta"].Value)+ "&#160;</td></tr>");

                                }
                                buf.AppendLine("</table>");
                                buf.AppendLine("</td>");

                                buf.AppendLine("<td width='20%'>");
                                buf.AppendLine("<table border='1' width='100%' style='border:solid silver 1px;border-collapse: collapse;'>");
                                buf.AppendLine("<tr><td class='testata5'>Codice</td><td class='testata5'>Ricetta</td></tr>");
                                foreach (XmlNode contorno in ListaContorni)
                                {
                                    buf.AppendLine("<tr><td class='campoDettaglio2'>" + getHtml(contorno.Attributes["codiceRicetta"].Value)+ "&#160;</td><td class='campoDettaglio'>" + getHtml(contorno.Attributes["descrizioneRicetta"].Value)+ "&#160;</td></tr>");

                                }
                                buf.AppendLine("</table>");
                                buf.AppendLine("</td>");

                                buf.AppendLine("<td width='20%'>");
                                buf.AppendLine("<table border='1' width='100%' style='border:solid silver 1px;border-collapse: collapse;'>");
                                buf.AppendLine("<tr><td class='testata5'>Codice</td><td class='testata5'>Ricetta</td></tr>");
                                foreach (XmlNode frutta in ListaFrutta)
                                {
                                    buf.AppendLine("<tr><td class='campoDettaglio2'>" + getHtml(frutta.Attributes["codiceRicetta"].Value)+ "&#160;</td><td class='campoDettaglio'>" + getHtml(frutta.Attributes["descrizioneRicetta"].Value)+ "&#160;</td></tr>");

                                }
                                buf.AppendLine("</table>");
                                buf.AppendLine("</td>");

                                buf.AppendLine("<td width='20%'>");
                                buf.AppendLine("<table border='1' width='100%' style='border:solid silver 1px;border-collapse: collapse;'>");
                                buf.AppendLine("<tr><td class='testata5'>Codice</td><td class='testata5'>Ricetta</td></tr>");
                                foreach (XmlNode dessert in ListaDessert)
                                {
                                    buf.AppendLine("<tr><td class='campoDettaglio2'>" + getHtml(dessert.Attributes["codiceRicetta"].Value)+ "&#160;</td><td class='campoDettaglio'>" + getHtml(dessert.Attributes["descrizioneRicetta"].Value) + "&#160;</td></tr>");

                                }
                                buf.AppendLine("</table>");
                                buf.AppendLine("</td>");

                                buf.AppendLine("</tr>");

                                // Blank row separating one meal from the next.
                                buf.AppendLine("<tr><td colspan='6' style='height:40px;border-left:none;border-right:none'>&#160;</td></tr>");//spazio




                            }


                        }







                    }


                }
                // This row is outside the name check, so it is added once for every menu element,
                // including those that did not match.
                buf.AppendLine("<tr><td colspan='6' style='height:60px;border-left:none;border-right:none'>&#160;</td></tr>");//spazio
            }







            buf.AppendLine("</table>");


            buf.AppendLine("<div align='center' style='padding:20px;'><a href='javascript:window.print();' style='color:silver;font-family:\"Arial Narrow\",Arial; font-size:12px;'>stampa</a></div>");

            // The millisecond timestamp gives each load its own file in the executable's folder,
            // and earlier extractions are left on disk.
            string nomeFile = getCurrentFolder() + "\\Estrazione_menu_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".html";
            File.WriteAllText(nomeFile, buf.ToString());
            // The browser loads the saved file from disk, which is what the print links act on.
            vb1.Navigate(nomeFile);


        }

        /// <summary>
        /// Maps a three-letter weekday abbreviation, trimmed and case-insensitively, to the full
        /// upper-case name, so "gio" gives "GIOVEDI"; any other value gives an empty string,
        /// leaving only the meal name in the header.
        /// </summary>
        private string getNomeIntero(string ingresso)
        {
            string ritorno="";
            if (ingresso.ToUpper().Trim().Equals("LUN"))
                ritorno = "LUNEDI";
            if (ingresso.ToUpper().Trim().Equals("MAR"))
                ritorno = "MARTEDI";
            if (ingresso.ToUpper().Trim().Equals("MER"))
                ritorno = "MERCOLEDI";
            if (ingresso.ToUpper().Trim().Equals("GIO"))
                ritorno = "GIOVEDI";
            if (ingresso.ToUpper().Trim().Equals("VEN"))
                ritorno = "VENERDI";
            if (ingresso.ToUpper().Trim().Equals("SAB"))
                ritorno = "SABATO";
            if (ingresso.ToUpper().Trim().Equals("DOM"))
                ritorno = "DOMENICA";


            return ritorno;
        
        }

        /// <summary>
        /// Encoding makes characters such as &lt;, &amp; and quotes in codes and descriptions
        /// display as text instead of being parsed as markup.
        /// </summary>
        private string getHtml(string ingresso)
        {
            return System.Net.WebUtility.HtmlEncode(ingresso);
        
        }

        /// <summary>
        /// The folder of the running assembly, used as the destination of the HTML extraction.
        /// </summary>
        public static string getCurrentFolder() 
        {
                // Get the full path of the executing assembly.
                string currentDirectory = System.Reflection.Assembly.GetExecutingAssembly().Location;


                // Get the folder that's in. 
                string fatherDirectory = Path.GetDirectoryName(currentDirectory);
                return fatherDirectory;
        }

        private void vb1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }
    }
}
