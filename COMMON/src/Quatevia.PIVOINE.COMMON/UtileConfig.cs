using System.Collections.Generic;
using System.Xml;

namespace Quatevia.PIVOINE.COMMON
{
    /// <summary>
    /// Lecture du paramétrage xml du programme :
    /// &lt;Parametre&gt;&lt;Groupe nom="..."&gt;&lt;Valeur&gt;...&lt;/Valeur&gt;...&lt;/Groupe&gt;...&lt;/Parametre&gt;
    /// </summary>
    public class UtileConfig
    {
        private XmlDocument _document;

        public UtileConfig(string xml)
        {
            _document = new XmlDocument();
            _document.LoadXml(xml);
        }

        /// <summary>
        /// Valeurs du groupe, dans l'ordre du paramétrage ; lève une exception si le groupe est absent
        /// </summary>
        public string[] GetGroupeValeur(string groupe)
        {
            // Looks only at Groupe children of the root element. The name is placed between single
            // quotes in the XPath, so it must not contain one.
            XmlNode noeud = _document.DocumentElement.SelectSingleNode("Groupe[@nom='" + groupe + "']");
            if (noeud == null)
            {
                throw new XmlException("Le groupe « " + groupe + " » est absent du paramétrage.");
            }

            List<string> valeurs = new List<string>();
            // Values are trimmed, and a group with no Valeur yields an empty array.
            foreach (XmlNode valeur in noeud.SelectNodes("Valeur"))
            {
                valeurs.Add(valeur.InnerText.Trim());
            }
            return valeurs.ToArray();
        }
    }
}
