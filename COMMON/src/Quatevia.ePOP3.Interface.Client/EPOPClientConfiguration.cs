using System;
using System.IO;
using System.Xml;

namespace Quatevia.ePOP3.Interface.Client
{
    /// <summary>
    /// Configuration du client ePOP : adresse du serveur et identifiant de l'utilisateur,
    /// enregistrés dans LocalApplicationData\Quatevia\ePOP\EPOPClient.xml
    /// </summary>
    public class EPOPClientConfiguration
    {
        /// <summary>
        /// Chemin du fichier de configuration sous LocalApplicationData
        /// </summary>
        private const string CHEMIN_RELATIF = "\\Quatevia\\ePOP\\EPOPClient.xml";

        private const string NOEUD_RACINE = "EPOPClient";
        private const string NOEUD_URL = "Url";
        private const string NOEUD_IDENTIFIANT = "Identifiant";

        private string _url = string.Empty;
        private string _identifiant = string.Empty;
        private string _fileName = string.Empty;

        /// <summary>
        /// Adresse du serveur ePOP
        /// </summary>
        public string Url
        {
            get { return _url; }
            // null becomes "", so these properties never return null.
            set { _url = value ?? string.Empty; }
        }

        /// <summary>
        /// Identifiant de l'utilisateur auprès du serveur ePOP
        /// </summary>
        public string Identifiant
        {
            get { return _identifiant; }
            set { _identifiant = value ?? string.Empty; }
        }

        /// <summary>
        /// Chemin du fichier de configuration lu ou écrit, "" si aucun
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value ?? string.Empty; }
        }

        /// <summary>
        /// Chemin du fichier de configuration du client
        /// </summary>
        public static string CheminFichier
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + CHEMIN_RELATIF;
            }
        }

        /// <summary>
        /// Lit le fichier de configuration s'il existe (FileName prend alors son chemin, sinon "").
        /// Un fichier illisible est traité comme absent.
        /// </summary>
        public void LoadFromFile()
        {
            string chemin = CheminFichier;

            // Cleared first, so any failed load leaves empty values rather than the previous ones.
            _url = string.Empty;
            _identifiant = string.Empty;
            _fileName = string.Empty;

            if (!File.Exists(chemin))
            {
                return;
            }

            XmlDocument document = new XmlDocument();
            try
            {
                // Malformed XML, IO and access errors count as a missing file; other exceptions
                // propagate.
                document.Load(chemin);
            }
            catch (Exception ex) when (ex is XmlException || ex is IOException || ex is UnauthorizedAccessException)
            {
                return;
            }

            XmlElement racine = document.DocumentElement;
            // A file whose root is not EPOPClient is ignored.
            if (racine == null || racine.Name != NOEUD_RACINE)
            {
                return;
            }

            _url = LireNoeud(racine, NOEUD_URL);
            _identifiant = LireNoeud(racine, NOEUD_IDENTIFIANT);
            // Set last, so a non-empty FileName means the file was read in full.
            _fileName = chemin;
        }

        /// <summary>
        /// Écrit le fichier de configuration (crée son répertoire au besoin) ; FileName prend son chemin
        /// </summary>
        public void SaveToFile()
        {
            string chemin = CheminFichier;

            // Has no effect when the directory already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(chemin));

            XmlWriterSettings reglages = new XmlWriterSettings();
            reglages.Indent = true;

            // Overwrites any existing file. An error propagates and leaves FileName unchanged.
            using (XmlWriter xml = XmlWriter.Create(chemin, reglages))
            {
                xml.WriteStartElement(NOEUD_RACINE);
                xml.WriteElementString(NOEUD_URL, _url);
                xml.WriteElementString(NOEUD_IDENTIFIANT, _identifiant);
                xml.WriteEndElement();
            }

            _fileName = chemin;
        }

        private static string LireNoeud(XmlElement racine, string nom)
        {
            XmlNode noeud = racine.SelectSingleNode(nom);
            if (noeud == null)
            {
                // A missing node reads as "", the same as an empty one.
                return string.Empty;
            }
            return noeud.InnerText.Trim();
        }
    }
}
