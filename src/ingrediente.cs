/*
 * One ingredient of a recipe: a food product (derrata) with its unit and quantity, as a row of
 * relazioneRicettaDerrate. idRigaTabella only tells apart the rows of the list that the recipe form
 * is editing. The static calls read, save and trim a recipe's list of ingredients.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CreazioneOfferta
{
    public class ingrediente
    {
        public string idRigaTabella = "";
        public string idDerrata = "";
        public string codiceDerrata = "";
        public string descrizioneDerrata = "";
        public string unitaDiMisura = "";
        public string quantita = "";

        /// <summary>
        /// Gli ingredienti della ricetta, ciascuno con codice e descrizione della sua derrata
        /// </summary>
        public static List<ingrediente> getElencoIngredienti(string idRicetta)
        {
            List<ingrediente> elenco = new List<ingrediente>();
            accesso_ai_dati db = new accesso_ai_dati();
            DataSet ds = db.EseguiComandoSQL("select r.idDerrata, d.codice, d.prodotto, r.unitaDiMisura, r.quantita " +
                "from relazioneRicettaDerrate r left join derrate d on d.id = r.idDerrata where r.idRicetta = ?", idRicetta);
            if (ds == null) return elenco;
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                ingrediente ing = new ingrediente();
                ing.idRigaTabella = (elenco.Count + 1).ToString();
                ing.idDerrata = r[0].ToString();
                ing.codiceDerrata = r[1].ToString();
                ing.descrizioneDerrata = r[2].ToString();
                ing.unitaDiMisura = r[3].ToString();
                ing.quantita = r[4].ToString();
                elenco.Add(ing);
            }
            return elenco;
        }

        /// <summary>
        /// Gli ingredienti salvati per la ricetta diventano quelli dell'elenco
        /// </summary>
        public static void salvaIngredienti(List<ingrediente> elenco, string idRicetta)
        {
            accesso_ai_dati db = new accesso_ai_dati();
            db.EseguiComandoSQL("delete from relazioneRicettaDerrate where idRicetta = ?", idRicetta);
            foreach (ingrediente ing in elenco)
            {
                db.EseguiComandoSQL("insert into relazioneRicettaDerrate (idRicetta, idDerrata, unitaDiMisura, quantita) values (?, ?, ?, ?)",
                    idRicetta, ing.idDerrata, ing.unitaDiMisura, ing.quantita);
            }
        }

        /// <summary>
        /// L'elenco senza la riga indicata
        /// </summary>
        public static List<ingrediente> eliminaIngrediente(string idRigaTabella, List<ingrediente> elenco)
        {
            return elenco.Where(ing => !ing.idRigaTabella.Equals(idRigaTabella)).ToList();
        }
    }
}
