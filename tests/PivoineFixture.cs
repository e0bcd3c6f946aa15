using System;
using System.IO;
using System.Text;
using Quatevia.Pmsi.Pivoine.Metier;
using Quatevia.PIVOINE.COMMON;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Répertoires de travail posés comme au démarrage de frmPivoine ; état statique partagé (Folders,
    /// base SQLite de GestionBase, log4net de PivoineManager) : tous les tests dans une collection, en séquence
    /// </summary>
    public class PivoineFixture
    {
        public const string Finess = "123456789";
        public const string FinessGeo = "987654321";

        public string Entrees;

        public PivoineFixture()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            Folders.Demarrage = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "\\";
            Folders.Travail = appData + "\\Quatevia\\Pivoine\\";
            Folders.Sauvegarde = appData + "\\Quatevia\\Archives\\Pivoine\\";
            Assert.True(Moteur.InitialiserRep());
            Entrees = appData + "\\Entrees\\";
            Directory.CreateDirectory(Entrees);
        }

        /// <summary>
        /// Début d'un traitement, comme btnLancer_Click : nettoyage puis période (2024, 2e trimestre)
        /// </summary>
        public void Demarrer()
        {
            Assert.True(Moteur.NettoyageRepAvantTraitement());
            Moteur.Initialiser(Finess, "2024", "6");
            Moteur.ChaineNoFinessGeo = FinessGeo;
        }

        public string Fichier(string nom, params string[] lignes)
        {
            File.WriteAllLines(Entrees + nom, lignes, Encoding.Default);
            return Entrees + nom;
        }

        /// <summary>
        /// Contenu d'un fichier que log4net peut tenir ouvert
        /// </summary>
        public static string Lire(string chemin)
        {
            using (FileStream flux = new FileStream(chemin, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (StreamReader lecteur = new StreamReader(flux, Encoding.Default))
            {
                return lecteur.ReadToEnd();
            }
        }

        /// <summary>RPS de 97 caractères (période 2024, 2e trimestre)</summary>
        public static string Rps(string sejour, string seq, string entree, string sortie, string debut, string fin, string forme = "01", string naissance = "01011980", string geo = FinessGeo)
        {
            return Finess + geo + sejour.PadRight(20) + seq + entree.PadRight(8) + sortie.PadRight(8) + debut.PadRight(8) + fin + forme + "1" + naissance + "75001" + "F200    ";
        }

        /// <summary>RPA de 74 caractères</summary>
        public static string Rpa(string patient, string dateActe)
        {
            return Finess + FinessGeo + patient.PadRight(20) + dateActe + "E01" + "L01" + "2" + "02021975" + "69001" + "F329    ";
        }

        /// <summary>Ligne ANO-HOSP de 135 caractères, signée (ou non) par MagicSign_8 des caractères 16 à 134</summary>
        public static string AnoHosp(string anonyme, string administratif, bool signee = true)
        {
            string corps = "0001" + anonyme.PadRight(17) + administratif.PadRight(20) + "NDA".PadRight(78);
            string signature = signee ? QUATEVIA.API.PP.COMMUN.MAGIC.MagicSign.MagicSign_8(corps) : "00000000";
            return "ANOHOSP1" + signature + corps;
        }

        public static string HospPmsi(string sejour, string administratif)
        {
            return sejour.PadRight(20) + administratif;
        }
    }

    [CollectionDefinition("Pivoine")]
    public class PivoineCollection : ICollectionFixture<PivoineFixture>
    {
    }
}
