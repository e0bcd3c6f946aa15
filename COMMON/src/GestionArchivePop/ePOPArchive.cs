/*
 * Builds a zipped transmission archive from the paths registered with ajoutFichier.
 * construitArchive appends the bytes of each file, in the order they were added, to one data file
 * in RepertoireTemporaire. It writes an xml description beside that file, holding the archive
 * properties plus each file's name and byte size. It then zips the data file and the description
 * into ArchiveFilePath. Callers set the properties and add the files before calling
 * construitArchive.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using QUATEVIA.API.PP.Commun.Utils;

namespace GestionArchivePop
{
    /// <summary>
    /// Archive de transmission (.tra) : un fichier de données et sa description xml, compressés
    /// </summary>
    public class ePOPArchive
    {
        /// <summary>
        /// Insertion order matters: it sets both the order of bytes in the data file and the order
        /// of the Fichier entries.
        /// </summary>
        private List<string> _fichiers = new List<string>();

        public string Finess { get; set; }
        public string Annee { get; set; }
        public string Periode { get; set; }
        public string ArchiveFilePath { get; set; }
        public string ApplicationCible { get; set; }
        public string ChampPMSI { get; set; }
        public string Statut { get; set; }
        public string TypeArchive { get; set; }
        public string ApplicationGeneratrice { get; set; }
        public string SignatureApplicationGeneratrice { get; set; }
        public string NbPartiesArchive { get; set; }
        public string NumeroArchive { get; set; }
        public string DatafileName { get; set; }
        public string RepertoireTemporaire { get; set; }
        public string ArchiveID { get; set; }

        /// <summary>
        /// Ajoute un fichier aux données de l'archive
        /// </summary>
        public void ajoutFichier(string cheminFichier)
        {
            _fichiers.Add(cheminFichier);
        }

        /// <summary>
        /// Construit l'archive dans ArchiveFilePath
        /// </summary>
        public bool construitArchive()
        {
            // RepertoireTemporaire and DatafileName must be set first, because Path.Combine throws
            // on null.
            string fichierDonnees = Path.Combine(RepertoireTemporaire, DatafileName);
            // The description is named after the data file, so "donnees.dat" gives
            // "donnees.dat.xml".
            string fichierDescription = fichierDonnees + ".xml";

            // Both writers must be disposed before zipping, so that the data and the xml are
            // flushed to disk. File.Create overwrites a data file left by an earlier call.
            using (FileStream donnees = File.Create(fichierDonnees))
            using (XmlWriter xml = XmlWriter.Create(fichierDescription, new XmlWriterSettings { Indent = true }))
            {
                xml.WriteStartElement("Archive");
                xml.WriteElementString("ArchiveID", ArchiveID);
                xml.WriteElementString("Finess", Finess);
                xml.WriteElementString("Annee", Annee);
                xml.WriteElementString("Periode", Periode);
                xml.WriteElementString("ApplicationCible", ApplicationCible);
                xml.WriteElementString("ChampPMSI", ChampPMSI);
                xml.WriteElementString("Statut", Statut);
                xml.WriteElementString("TypeArchive", TypeArchive);
                xml.WriteElementString("ApplicationGeneratrice", ApplicationGeneratrice);
                xml.WriteElementString("SignatureApplicationGeneratrice", SignatureApplicationGeneratrice);
                xml.WriteElementString("NbPartiesArchive", NbPartiesArchive);
                xml.WriteElementString("NumeroArchive", NumeroArchive);
                xml.WriteElementString("DatafileName", DatafileName);
                xml.WriteStartElement("Fichiers");
                // Files are appended with no separator, so Taille is what locates each one. With
                // sizes of 100 and 250 bytes, the first occupies bytes 0 to 99 and the second
                // bytes 100 to 349.
                foreach (string fichier in _fichiers)
                {
                    // Each file is read whole into memory. A missing path throws, leaving a
                    // partial data file.
                    byte[] contenu = File.ReadAllBytes(fichier);
                    donnees.Write(contenu, 0, contenu.Length);
                    xml.WriteStartElement("Fichier");
                    xml.WriteAttributeString("Nom", Path.GetFileName(fichier));
                    xml.WriteAttributeString("Taille", contenu.Length.ToString());
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
                xml.WriteEndElement();
            }

            // Zip deletes any existing ArchiveFilePath first. Entries are stored under their bare
            // file names.
            QuateviaZipNetLib zip = new QuateviaZipNetLib();
            zip.ZipFileName = ArchiveFilePath;
            zip.AddFileToZip(fichierDonnees);
            zip.AddFileToZip(fichierDescription);
            zip.Zip();
            // Only reports whether the zip exists. Exceptions from reading, writing or zipping
            // propagate instead of returning false.
            return File.Exists(ArchiveFilePath);
        }
    }
}
