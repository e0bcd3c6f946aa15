/*
 * Runs the main-window jobs against the real components: it starts the executable under mono with
 * redirected XDG folders, calls private members of frmPivoine and frmReportView through
 * reflection, and calls Moteur, Basket, ClientTransmitter, SignatureApplication and
 * ParamRepertoire directly. The class belongs to the "Pivoine" collection, so its tests run one
 * after another with the other tests that share static state such as Folders, Moteur and
 * PivoineManager.RepTrav. Several tests put that state back in finally blocks. Temporaire gives
 * each test its own random directory, and Md5 produces the digest format that the signature checks
 * compare against.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using EpopServeur;
using Quatevia.Commun.ParametrageRepertoire;
using Quatevia.Commun.ParametrageRepertoire.Properties;
using Quatevia.ePOP3;
using Quatevia.ePOP3.Interface.Client;
using Quatevia.PIVOINE;
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.SERVICE;
using Quatevia.Pmsi.Pivoine.Metier;
using Quatevia.Pmsi.Pivoine.Metier.Versionnalisation;
using UtilPOP;
using Xunit;

namespace Quatevia.PIVOINE.Tests
{
    /// <summary>
    /// Jobs de la fenêtre principale : démarrage, ePOP, signatures, tables de contrôle, paramètres
    /// </summary>
    [Collection("Pivoine")]
    public class ProgrammeTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, and GetValue then throws
        /// NullReferenceException, so a renamed private field makes the test fail here rather than
        /// at the assertion.
        /// </summary>
        private static T Champ<T>(object objet, string nom)
        {
            return (T)objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objet);
        }

        private static string Md5(byte[] octets)
        {
            using (MD5 md5 = MD5.Create())
            {
                // BitConverter gives uppercase pairs joined by dashes, for example bytes 0x0A,0xFF
                // become "0A-FF" and then "0AFF", so a digest is 32 uppercase hex characters.
                return BitConverter.ToString(md5.ComputeHash(octets)).Replace("-", "");
            }
        }

        private static string Temporaire()
        {
            // The random name keeps tests from sharing a folder. Nothing deletes these directories
            // afterwards.
            string rep = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(rep);
            return rep;
        }

        [Fact]
        public void Demarrage_CreeLesDossiersEtReselectionneLaPeriodeEnregistree()
        {
            // Le programme lui-même, comme l'utilisateur le lance : son dossier de démarrage est celui de l'exe
            string config = Temporaire(), donnees = Temporaire();
            // Under mono, SpecialFolder.ApplicationData follows XDG_CONFIG_HOME, so this path is
            // the one the launched program uses as its working folder.
            string travail = config + "\\Quatevia\\Pivoine\\";
            Directory.CreateDirectory(travail + "System");
            // Seeds a saved period (quarter 3, 2025) that the program must select again at
            // startup.
            File.WriteAllLines(travail + "System\\Adeline.ini", new[] { "[TRAITEMENT]", "TRIMESTRE=3", "ANNEE=2025" });
            Directory.CreateDirectory(donnees + "\\Quatevia\\ePOP");
            // The ePOP client configuration goes under XDG_DATA_HOME, which the child process
            // receives as its local application data.
            File.WriteAllText(donnees + "\\Quatevia\\ePOP\\EPOPClient.xml", "<EPOPClient><Url>http://127.0.0.1:8643/</Url><Identifiant>dim</Identifiant></EPOPClient>");
            // UseShellExecute must be false for EnvironmentVariables to reach the child process.
            ProcessStartInfo info = new ProcessStartInfo("mono", "TraitementRPS.exe");
            info.UseShellExecute = false;
            info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
            info.EnvironmentVariables["XDG_DATA_HOME"] = donnees;
            using (Process programme = Process.Start(info))
            {
                // SaveParams réécrit Adeline.ini une fois la période re-sélectionnée
                for (int i = 0; i < 300 && !File.ReadAllText(travail + "System\\Adeline.ini").Contains("STATUT"); i++)
                {
                    // Polls up to 300 times, 100 ms apart, so it waits about 30 seconds for
                    // SaveParams to add STATUT to the ini.
                    Thread.Sleep(100);
                }
                // The process must still be alive when the ini has been rewritten, which shows
                // that startup did not crash. Kill ends it before the files are checked.
                Assert.False(programme.HasExited);
                programme.Kill();
            }
            string ini = File.ReadAllText(travail + "System\\Adeline.ini");
            Assert.Contains("TRIMESTRE=3", ini);
            Assert.Contains("ANNEE=2025", ini);
            Assert.Contains("STATUT=DGF", ini);
            // Startup must have created each of these subfolders under the working folder and
            // placed RPS.fmt in Reference.
            foreach (string dossier in new[] { "Work", "Log", "Export", "BD", "inbox", "session\\in" })
            {
                Assert.True(Directory.Exists(travail + dossier), dossier);
            }
            Assert.True(File.Exists(travail + "Reference\\RPS.fmt"));
        }

        [Fact]
        public void Rapports_EcritsDansLeDossierLogDuDossierDeTravail()
        {
            string travail = Temporaire() + "\\";
            try
            {
                // ReConfigure has to follow each change of RepTrav so that the log4net reports
                // move to the new Log folder.
                PivoineManager.RepTrav = travail;
                PivoineManager.ReConfigure();
                PivoineManager.RapportChainageSejour("ligne du rapport");
            }
            finally
            {
                // Restores the fixture's working folder so that later tests in the collection
                // write their reports where they expect them.
                PivoineManager.RepTrav = Folders.Travail;
                PivoineManager.ReConfigure();
            }
            // The report's file name comes from the RAPPORT_CHAINAGE_SEJOUR app setting and sits
            // in the Log subfolder.
            Assert.Contains("ligne du rapport", File.ReadAllText(travail + "Log\\" + ConfigurationManager.AppSettings["RAPPORT_CHAINAGE_SEJOUR"]));
        }

        [Fact]
        public void ChoixDuFichier_AfficheLeFinessOuRefuseUnFinessInvalide()
        {
            string rep = Temporaire();
            // The first 9 characters are read as the FINESS and the next 9 as the geographic
            // FINESS. In "mauvais", the FINESS contains a letter.
            File.WriteAllText(Path.Combine(rep, "bon.txt"), "123456789987654321SEJ1");
            File.WriteAllText(Path.Combine(rep, "mauvais.txt"), "12345A789987654321SEJ1");
            // Because the method is private and called through reflection, its exceptions arrive
            // wrapped in TargetInvocationException, and the original message is on InnerException.
            MethodInfo lireFiness = typeof(frmPivoine).GetMethod("getInfoFinessFromFichier", BindingFlags.NonPublic | BindingFlags.Instance);
            using (frmPivoine fenetre = new frmPivoine())
            {
                lireFiness.Invoke(fenetre, new object[] { Path.Combine(rep, "bon.txt") });
                Assert.Equal("123456789", Champ<TextBox>(fenetre, "txtNoFiness").Text);
                Assert.Equal("987654321", Moteur.ChaineNoFinessGeo);
                TargetInvocationException erreur = Assert.Throws<TargetInvocationException>(() => lireFiness.Invoke(fenetre, new object[] { Path.Combine(rep, "mauvais.txt") }));
                Assert.Contains("12345A789", erreur.InnerException.Message);
            }
        }

        [Fact]
        public void GenererEpop_CopieLeTraEtRefuseUnFichierAbsent()
        {
            // This period makes ChaineRacineNomTraitement produce the "123456789_2025_3" root that
            // the export file name must match.
            Moteur.Initialiser("123456789", "2025", "3");
            byte[] contenu = { 1, 2, 3, 250 };
            // The byte 250 lies outside ASCII, so any text re-encoding during the copy would
            // change the content.
            File.WriteAllBytes(Folders.Export + "123456789_2025_3.tra", contenu);
            string dest = Temporaire();
            Assert.True(Moteur.GenererFichierExport(dest, Moteur.ChaineRacineNomTraitement));
            Assert.Equal(contenu, File.ReadAllBytes(Path.Combine(dest, "123456789_2025_3.tra")));

            // Exporting a basket that names a missing file must throw FileNotFoundException
            // instead of skipping the file.
            Basket panier = new Basket("");
            panier.AddFile(Folders.Export + "absent.tra");
            Assert.Throws<FileNotFoundException>(() => panier.Export(dest));
        }

        [Fact]
        public void EnvoyerParEpop_LeTraArriveAuServeurEtUnServeurArreteEstSignale()
        {
            string recus = Temporaire();
            string fichier = Path.Combine(Temporaire(), "123456789_2025_3" + Utils.getExtensionExportEPOP());
            File.WriteAllBytes(fichier, new byte[] { 80, 75, 3, 4, 0, 255 });
            EPOPClientConfiguration conf = new EPOPClientConfiguration();
            // Port 8644 differs from the 8643 used in the startup test's client configuration.
            conf.Url = "http://127.0.0.1:8644/";
            conf.Identifiant = "dim";
            Basket panier = new Basket("");
            panier.AddFile(fichier);

            // The local server writes received files into recus. Arreter runs in finally so that
            // the listener stops even if the transmission fails.
            Serveur serveur = new Serveur(recus, conf.Url);
            serveur.Demarrer();
            try
            {
                ClientTransmitter.TransmitBasket(panier, conf);
            }
            finally
            {
                serveur.Arreter();
            }
            Assert.Equal(File.ReadAllBytes(fichier), File.ReadAllBytes(Path.Combine(recus, Path.GetFileName(fichier))));
            // Once the server is stopped, sending the same basket again must throw.
            Assert.ThrowsAny<Exception>(() => ClientTransmitter.TransmitBasket(panier, conf));
        }

        [Fact]
        public void Signatures_EpopEtVersion()
        {
            // The ePOP signature must equal the MD5 of the assembly file that contains Basket.
            Assert.Equal(Md5(File.ReadAllBytes(typeof(Basket).Assembly.Location)), Basket.CalculateEpopSigning());

            string demarrage = Folders.Demarrage;
            try
            {
                // In an empty startup folder neither DLL exists, and CalcCtlVersion then returns
                // the VersionApp setting.
                Folders.Demarrage = Temporaire() + "\\";
                Assert.Equal(ConfigurationManager.AppSettings["VersionApp"], SignatureApplication.CalcCtlVersion());
                File.WriteAllText(Folders.Demarrage + "CEGedi.dll", "a");
                File.WriteAllText(Folders.Demarrage + "Quatevia.Pmsi.Pivoine.MCO.dll", "b");
                // With both files present, the signature is the MD5 of their contents joined in
                // this order, CEGedi.dll then the MCO DLL: "a" followed by "b".
                Assert.Equal(Md5(new byte[] { (byte)'a', (byte)'b' }), SignatureApplication.CalcCtlVersion());
            }
            finally
            {
                Folders.Demarrage = demarrage;
            }
        }

        [Fact]
        public void ImprimerLesControles_AfficheLesLignesEtEcritLeXml()
        {
            dsCtls controles = new dsCtls();
            controles.ficrpss.AddControleRow(3, "DATE_ENTREE", "Date incorrecte", "ligne 3");
            string rep = Temporaire() + "\\";
            using (frmReportView vue = new frmReportView())
            {
                vue.ModuleRapport = frmReportView.Module.Ctls;
                vue.RepertoireTravail = rep;
                vue.TitreReport = "Contrôles RPS";
                vue.DataSetXml = controles;
                vue.NomDataTable = "ficrpss";
                // Show loads the DataSet into the grid and sets the window title from TitreReport.
                vue.Show();
                Assert.Equal("Contrôles RPS", vue.Text);
                DataGridView grille = Champ<DataGridView>(vue, "grdRapport");
                Assert.Equal("DATE_ENTREE", grille.Rows[0].Cells["Champ"].Value);
            }
            // The view writes Ctls.xml into RepertoireTravail. It is read after the form has been
            // disposed.
            Assert.Contains("Date incorrecte", File.ReadAllText(rep + "Ctls.xml"));
        }

        [Fact]
        public void Parametrage_ExportImportEtImportRefuse()
        {
            string rep = Temporaire();
            Settings.Default.RepertoireTravail = rep + "\\";
            Settings.Default.Save();
            // The export must succeed once the working-folder setting has been saved.
            Assert.True(ParamRepertoire.ExporterParametre("ParamDir.xml", Path.Combine(rep, "ParamDir.xml")));

            Settings.Default.RepertoireTravail = "";
            Settings.Default.Save();
            // Imports back into Settings.CheminFichier. Reload is needed so that Settings.Default
            // re-reads the imported file rather than keeping the emptied value in memory.
            Assert.True(ParamRepertoire.ImporterParametre(Path.Combine(rep, "ParamDir.xml"), Settings.CheminFichier));
            Settings.Default.Reload();
            Assert.Equal(rep + "\\", Settings.Default.RepertoireTravail);

            File.WriteAllText(Path.Combine(rep, "autre.txt"), "pas un paramétrage");
            // A file that is not a settings export is refused with false and no exception.
            Assert.False(ParamRepertoire.ImporterParametre(Path.Combine(rep, "autre.txt"), Settings.CheminFichier));
            // Empties the setting again so that it does not carry into later runs.
            Settings.Default.RepertoireTravail = "";
            Settings.Default.Save();
        }
    }
}
