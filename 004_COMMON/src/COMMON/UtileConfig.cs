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
            XmlElement racine = _document.DocumentElement;

            foreach (XmlNode noeud in racine.ChildNodes)
            {
                XmlElement element = noeud as XmlElement;
                if (element == null || element.Name != "Groupe" || element.GetAttribute("nom") != groupe)
                {
                    continue;
                }

                List<string> valeurs = new List<string>();
                foreach (XmlNode enfant in element.ChildNodes)
                {
                    if (enfant.NodeType == XmlNodeType.Element && enfant.Name == "Valeur")
                    {
                        valeurs.Add(enfant.InnerText.Trim());
                    }
                }
                return valeurs.ToArray();
            }

            throw new XmlException("Le groupe « " + groupe + " » est absent du paramétrage.");
        }
    }
}
