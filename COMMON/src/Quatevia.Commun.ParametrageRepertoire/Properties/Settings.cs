using System;
using System.Configuration;
using System.IO;
using System.Xml;

namespace Quatevia.Commun.ParametrageRepertoire.Properties
{
    /// <summary>
    /// Paramètres des répertoires du programme (travail, sauvegarde), enregistrés en xml dans
    /// LocalApplicationData\ + appSettings CheminParamDir
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Clé appSettings du chemin du fichier de paramètres, relatif à LocalApplicationData
        /// </summary>
        public const string CLE_CHEMIN_PARAM_DIR = "CheminParamDir";

        internal const string NOEUD_RACINE = "ParametrageRepertoire";
        private const string NOEUD_TRAVAIL = "RepertoireTravail";
        private const string NOEUD_SAUVEGARDE = "RepertoireSauvegarde";

        /// <summary>
        /// Created and read on first access. Later changes to the file are only seen after Reload.
        /// </summary>
        private static Settings _default;

        private string _repertoireTravail = string.Empty;
        private string _repertoireSauvegarde = string.Empty;

        private Settings()
        {
        }

        /// <summary>
        /// Paramètres lus dans le fichier de paramètres au premier accès
        /// </summary>
        public static Settings Default
        {
            get
            {
                if (_default == null)
                {
                    _default = new Settings();
                    _default.Reload();
                }
                return _default;
            }
        }

        /// <summary>
        /// Répertoire de travail, "" s'il n'a pas été paramétré
        /// </summary>
        public string RepertoireTravail
        {
            get { return _repertoireTravail; }
            // Null is stored as "", so these properties never return null.
            set { _repertoireTravail = value ?? string.Empty; }
        }

        /// <summary>
        /// Répertoire de sauvegarde, "" s'il n'a pas été paramétré
        /// </summary>
        public string RepertoireSauvegarde
        {
            get { return _repertoireSauvegarde; }
            set { _repertoireSauvegarde = value ?? string.Empty; }
        }

        /// <summary>
        /// Chemin du fichier de paramètres : LocalApplicationData\ + appSettings CheminParamDir
        /// </summary>
        public static string CheminFichier
        {
            get
            {
                // The path is built by concatenation. If the CheminParamDir key is missing,
                // AppSettings gives null and the path is just the LocalApplicationData folder with
                // a trailing backslash.
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\"
                    + ConfigurationManager.AppSettings[CLE_CHEMIN_PARAM_DIR];
            }
        }

        /// <summary>
        /// Relit le fichier de paramètres ("" pour chaque répertoire absent, ou si le fichier
        /// est absent ou n'est pas un fichier de paramètres)
        /// </summary>
        public void Reload()
        {
            // Lire resets both fields to "" before any check, so a missing or invalid file clears
            // values already loaded.
            Lire(CheminFichier, out _repertoireTravail, out _repertoireSauvegarde);
        }

        /// <summary>
        /// Enregistre les paramètres dans le fichier de paramètres (crée son répertoire au besoin)
        /// </summary>
        public void Save()
        {
            string chemin = CheminFichier;

            // XmlWriter.Create fails if the directory is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(chemin));

            XmlWriterSettings reglages = new XmlWriterSettings();
            reglages.Indent = true;

            // The whole file is replaced. The writer escapes the directory text as element
            // content.
            using (XmlWriter xml = XmlWriter.Create(chemin, reglages))
            {
                xml.WriteStartElement(NOEUD_RACINE);
                xml.WriteElementString(NOEUD_TRAVAIL, _repertoireTravail);
                xml.WriteElementString(NOEUD_SAUVEGARDE, _repertoireSauvegarde);
                xml.WriteEndElement();
            }
        }

        /// <summary>
        /// Lit un fichier de paramètres ; faux si le fichier est absent ou n'est pas un fichier
        /// de paramètres (xml illisible ou d'une autre racine)
        /// </summary>
        internal static bool Lire(string chemin, out string travail, out string sauvegarde)
        {
            // The out values are set before any return, so callers get "" on every failure.
            travail = string.Empty;
            sauvegarde = string.Empty;

            if (string.IsNullOrEmpty(chemin) || !File.Exists(chemin))
            {
                return false;
            }

            XmlDocument document = new XmlDocument();
            try
            {
                // Only malformed xml is turned into false. Read errors such as denied access are
                // thrown to the caller.
                document.Load(chemin);
            }
            catch (XmlException)
            {
                return false;
            }

            XmlElement racine = document.DocumentElement;
            // The root name is compared with case, so any other xml file is rejected.
            if (racine == null || racine.Name != NOEUD_RACINE)
            {
                return false;
            }

            travail = LireNoeud(racine, NOEUD_TRAVAIL);
            sauvegarde = LireNoeud(racine, NOEUD_SAUVEGARDE);
            return true;
        }

        private static string LireNoeud(XmlElement racine, string nom)
        {
            // A bare name selects only a direct child of the root, and the first one if it is
            // repeated.
            XmlNode noeud = racine.SelectSingleNode(nom);
            if (noeud == null)
            {
                return string.Empty;
            }
            return noeud.InnerText.Trim();
        }
    }
}
