/*
 * Runs the RPS and RPA processing the way frmPivoine does. The fixture's Demarrer cleans the
 * folders and sets the period, and its builders write fixed-width input files. TraitementRPS then
 * runs Tt_Preli_RPS, optionally Creer_HOSP_PMSI, then Anonymiser_RPS and Chainer_RPS, in that
 * order, and the full run adds TraitementRPA and Moteur.Lancer. Assertions read fixed offsets in
 * ENR_Finess.iph (ANO lines) and bdn7002a.in (transmission), the log files through F.Lire, the
 * control DataSets and the .tra zip. Every step shares the static Folders and Moteur state, so
 * most tests call Demarrer first.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Quatevia.PIVOINE.COMMON;
using Quatevia.Pmsi.Pivoine.Metier;
using Quatevia.PIVOINE.SERVICE;
using Xunit;
using F = Quatevia.PIVOINE.Tests.PivoineFixture;

namespace Quatevia.PIVOINE.Tests
{
    [Collection("Pivoine")]
    public class TraitementTests
    {
        /// <summary>
        /// 17 characters, the width that AnoHosp pads the anonymous number to and that the ANO line
        /// holds at offset 37.
        /// </summary>
        private const string Anonyme = "ANONYME0000000017";
        private readonly PivoineFixture _f;

        public TraitementTests(PivoineFixture fixture)
        {
            _f = fixture;
        }

        /// <summary>
        /// Year 2024 and combo index 1 are the same pair that the RPA processing receives in these
        /// tests.
        /// </summary>
        private TraitementRPS Rps(string rps, string anoHosp, string hospPmsi)
        {
            TraitementRPS traitement = new TraitementRPS();
            traitement.FichierRPS = rps;
            traitement.FichierAnoHosp = anoHosp;
            traitement.FichierHospPmsi = hospPmsi;
            traitement.Annee = 2024;
            traitement.IndexCombo = 1;
            return traitement;
        }

        private static string[] LignesAno()
        {
            // Read with Encoding.Default, the same encoding the fixture uses to write the inputs.
            return File.ReadAllLines(Folders.WorkspaceFolder + "ENR_Finess.iph", Encoding.Default);
        }

        // Job 3 : Démarrer avec RPS + ANO-HOSP + HOSP-PMSI et RPA, comme frmPivoine
        [Fact]
        public void Demarrer_produit_rapports_ano_transmission_sauvegardes_et_tra()
        {
            _f.Demarrer();
            // Empties Sauvegarde so that the Single checks on archives see only this run's zips.
            Array.ForEach(Directory.GetFiles(Folders.Sauvegarde), File.Delete);
            // 31022024 is not a real date, so this fourth line must be rejected on DATE_ENTREE.
            string ligneDateFausse = F.Rps("S3", "001", "31022024", "", "01042024", "30042024");
            Moteur.FichierRPS = _f.Fichier("rps.txt",
                F.Rps("S1", "001", "05012024", "20032024", "05012024", "31012024"),
                F.Rps("S1", "002", "05012024", "20032024", "01022024", "20032024"),
                F.Rps("S2", "001", "10042024", "", "10042024", "30062024"),
                ligneDateFausse);
            // The second ANO-HOSP line carries the "00000000" signature instead of MagicSign_8, so
            // it must not be used for chaining.
            Moteur.FichierAnoHosp = _f.Fichier("anohosp.txt", F.AnoHosp(Anonyme, "ADM1"), F.AnoHosp("ANONYME0000000099", "ADM2", false));
            Moteur.FichierHospPmsi = _f.Fichier("hosppmsi.txt", F.HospPmsi("S1", "ADM1"), F.HospPmsi("S2", "ADM2"));
            // The 15072024 act falls outside the period and becomes the only RPA control row
            // (DATE_ACTE). P1 and P2 are kept.
            Moteur.FichierRPA = _f.Fichier("rpa.txt", F.Rpa("P1", "15032024"), F.Rpa("P2", "02052024"), F.Rpa("P1", "15072024"));

            // The steps must run in this order: each one reads files written by the previous one.
            TraitementRPS rps = Rps(Moteur.FichierRPS, Moteur.FichierAnoHosp, Moteur.FichierHospPmsi);
            rps.Tt_Preli_RPS();
            rps.Anonymiser_RPS();
            rps.Chainer_RPS();
            TraitementRPA rpa = new TraitementRPA { RepTrav = Folders.Travail, FichierRPA = Moteur.FichierRPA, Annee = 2024, IndexComboTrimestre = 1 };
            rpa.Tt_Preli_RPA();
            rpa.Anonymiser_RPA();
            // These flags tell Lancer to put both RPS and RPA output into the transmission.
            Moteur.BoolTraitementRPS = true;
            Moteur.BoolTraitementRPA = true;
            Assert.True(Moteur.Lancer());

            // Lignes ANO : le séjour chaîné a le code 000000 et son numéro anonyme à l'offset 37
            string[] ano = LignesAno();
            // Two ANO lines: S1 (two sequences, one stay) and S2. The rejected S3 gives none. For
            // S1, offsets 30–35 hold code 000000, 37–53 the anonymous number, and 59–64 the
            // sequential number 000001.
            Assert.Equal(2, ano.Length);
            Assert.StartsWith(F.Finess + F.FinessGeo, ano[0]);
            Assert.Equal("000000", ano[0].Substring(30, 6));
            Assert.Equal(Anonyme, ano[0].Substring(37, 17));
            Assert.Equal("000001", ano[0].Substring(59, 6));

            // Transmission : RPS anonymes, lignes ANO, RPA anonymes
            string[] transmission = File.ReadAllLines(Folders.WorkspaceFolder + "bdn7002a.in", Encoding.Default);
            // At offset 18, the RPS lines carry the anonymised stay number: 000001 for both S1
            // sequences and 000002 for S2. The two ANO lines follow, then the RPA lines for P1 and
            // P2.
            Assert.Equal(new[] { "000001", "000001", "000002" }, transmission.Take(3).Select(l => l.Substring(18, 20).Trim()));
            Assert.Equal(ano, transmission.Skip(3).Take(2));
            Assert.Equal(new[] { "000001", "000002" }, transmission.Skip(5).Select(l => l.Substring(18, 20).Trim()));

            // La ligne rejetée est nommée dans les rapports ; la ligne RPA hors période dans la table de contrôle
            Assert.Contains("Ligne 4 - champ DATE_ENTREE", F.Lire(Folders.Log + "RapportFormatRPS.txt"));
            Assert.Contains(ligneDateFausse, F.Lire(Folders.Log + "EnregistrementErreurFormatRPS.txt"));
            // 4 lines read = 3 accepted + 1 rejected.
            Assert.Matches(@"4 ligne\(s\) lue\(s\), 3 ligne\(s\) accept.+, 1 ligne\(s\) rejet", F.Lire(Folders.Log + "RapportPreliminaireRPS.txt"));
            Assert.Equal("DATE_ACTE", rpa.CtlaLog.ficrpac.Rows.Cast<ControleRow>().Single().Champ);

            // Sauvegardes et archive de transmission
            Assert.Matches(@"PivoineIn_" + Moteur.ChaineRacineNomTraitement + @"\.\d{14}\.zip$", Assert.Single(Directory.GetFiles(Folders.Sauvegarde, "PivoineIn_*")));
            Assert.Single(Directory.GetFiles(Folders.Sauvegarde, "PivoineOut_" + Moteur.ChaineRacineNomTraitement + ".*_OUT.zip"));
            // The .tra is a zip named FINESS_2024_6. Its Pivoine.TRA.mco entry must be
            // byte-identical to bdn7002a.in, and its XML entry must name that file.
            using (ZipArchive tra = ZipFile.OpenRead(Folders.Export + F.Finess + "_2024_6.tra"))
            {
                Assert.Equal(File.ReadAllBytes(Folders.WorkspaceFolder + "bdn7002a.in"), Contenu(tra, "Pivoine.TRA.mco"));
                Assert.Contains("bdn7002a.in", Encoding.UTF8.GetString(Contenu(tra, "Pivoine.TRA.mco.xml")));
            }
        }

        private static byte[] Contenu(ZipArchive zip, string nom)
        {
            using (MemoryStream memoire = new MemoryStream())
            {
                // GetEntry returns null for a missing entry, so a wrong name fails here with
                // NullReferenceException.
                zip.GetEntry(nom).Open().CopyTo(memoire);
                return memoire.ToArray();
            }
        }

        // Contrôles : longueur, période, N, D, V, champ obligatoire ; champ optionnel vide accepté
        [Fact]
        public void Controles_rejettent_chaque_regle_et_acceptent_l_optionnel_vide()
        {
            _f.Demarrer();
            TraitementRPS rps = Rps(_f.Fichier("rps.txt",
                F.Rps("S1", "001", "05012024", "", "05012024", "31012024"),
                F.Rps("S1", "001", "05012024", "", "05012024", "31012024").Substring(1),
                F.Rps("S2", "001", "05012024", "", "05012024", "01072024"),
                F.Rps("S3", "001", "05012024", "", "05012024", "31012024", geo: "98765432A"),
                F.Rps("S4", "001", "05012024", "", "05012024", "31012024", naissance: "32011980"),
                F.Rps("S5", "001", "05012024", "", "05012024", "31012024", forme: "09"),
                F.Rps("S6", "001", "05012024", "", "", "31012024"),
                ""), null, null);
            rps.Tt_Preli_RPS();

            // The short line yields a row with an empty field name. The empty eighth line yields
            // no row at all.
            Assert.Equal(new[] { "2:", "3:DATE_FIN_SEQ", "4:FINESS_GEO", "5:DATE_NAISSANCE", "6:FORME_ACTIVITE", "7:DATE_DEBUT_SEQ" },
                rps.CtlsLog.ficrpss.Rows.Cast<ControleRow>().Select(e => e.NumLigne + ":" + e.Champ));
            Assert.Single(File.ReadAllLines(Folders.WorkspaceFolder + Moteur.CritCorrPmsi));
            Assert.Equal(6, File.ReadAllLines(Folders.WorkspaceFolder + Moteur.CritRejetPmsi).Length);
            // 96 = the 97-character RPS with its first character removed.
            Assert.Contains("Ligne 2 : La taille de l'enregistrement n'est pas valide. L'enregistrement est de taille 96 alors que la taille attendue est 97.", F.Lire(Folders.Log + "ListeErreurEnregistrementRPS.txt"));

            // Date suivie de l'heure : acceptée si la date est valide, seulement alors
            Assert.True(Utils.CtlDatePsy("05012024,10:20:30,123"));
            Assert.False(Utils.CtlDatePsy("32012024,10:20:30,123"));
        }

        // Dossier de travail dont le Log est un fichier : la reconfiguration des rapports échoue et le dit
        [Fact]
        public void Reconfiguration_impossible_leve_une_exception()
        {
            string travail = _f.Entrees + "travail\\";
            Directory.CreateDirectory(travail);
            // A file named Log blocks the creation of the Log folder under this working folder.
            File.WriteAllText(travail + "Log", "");
            PivoineManager.RepTrav = travail;
            try
            {
                Assert.ThrowsAny<Exception>(() => PivoineManager.ReConfigure());
            }
            finally
            {
                // Runs whether or not the assertion holds, so later tests start from a prepared
                // period and folders.
                _f.Demarrer();
            }
        }

        // Chaînage : séjour chaîné 000000 ; non chaîné 200000 avec ligne HOSP-PMSI, 210000 sans ; ligne ANO-HOSP mal signée écartée
        [Fact]
        public void Chainage_donne_le_code_de_controle_de_chaque_sejour()
        {
            _f.Demarrer();
            // S2 is linked through HOSP-PMSI to ADM2, but ADM2's ANO-HOSP line is unsigned, so S2
            // cannot be chained.
            string anoMalSignee = F.AnoHosp("ANONYME0000000099", "ADM2", false);
            TraitementRPS rps = Rps(_f.Fichier("rps.txt",
                    F.Rps("S1", "001", "05012024", "20032024", "05012024", "31012024"),
                    F.Rps("S2", "001", "06012024", "20032024", "06012024", "31012024"),
                    F.Rps("S3", "001", "07012024", "", "07012024", "31012024")),
                _f.Fichier("anohosp.txt", F.AnoHosp(Anonyme, "ADM1"), anoMalSignee),
                _f.Fichier("hosppmsi.txt", F.HospPmsi("S1", "ADM1"), F.HospPmsi("S2", "ADM2")));
            rps.Tt_Preli_RPS();
            rps.Anonymiser_RPS();
            rps.Chainer_RPS();

            string[] ano = LignesAno();
            // S1 is chained (000000 plus the anonymous number), S2 has a HOSP-PMSI line but no
            // usable ANO-HOSP (200000), and S3 has no HOSP-PMSI line (210000).
            Assert.Equal(new[] { "000001 000000 " + Anonyme, "000002 200000", "000003 210000" },
                ano.Select(l => (l.Substring(59, 6) + " " + l.Substring(30, 6) + " " + l.Substring(37, 17)).Trim()));
            // For the unchained S3, the 16 characters at offset 65 are the entry date 07012024
            // followed by 8 blanks for the empty exit date.
            Assert.Equal("07012024        ", ano[2].Substring(65, 16));
            // Control 1 is logged for sequential numbers 000002 and 000003. Control 2 is logged
            // only for 000003.
            Assert.Equal(new[] { "1:000002", "1:000003", "2:000003" }, rps.AnoLog.anologm.Rows.Cast<dsAno.anologmRow>().Select(e => e.NumControl + ":" + e.NumSequentiel));
            // The rejected line is copied verbatim into the ANO-HOSP chaining error log.
            Assert.Contains(anoMalSignee, F.Lire(Folders.Log + "ErreurAnoHospChainageSejour.txt"));
        }

        // Sans HOSP-PMSI (réponse oui à la question) : le fichier généré, un séjour par ligne, sert au chaînage
        [Fact]
        public void Sans_hosp_pmsi_le_fichier_genere_sert_au_chainage()
        {
            _f.Demarrer();
            // An empty HOSP-PMSI path is the case where Creer_HOSP_PMSI builds the file. The
            // ANO-HOSP administrative number "S1" equals the stay number, so chaining can match.
            TraitementRPS rps = Rps(_f.Fichier("rps.txt",
                    F.Rps("S1", "001", "05012024", "20032024", "05012024", "31012024"),
                    F.Rps("S1", "002", "05012024", "20032024", "01022024", "20032024")),
                _f.Fichier("anohosp.txt", F.AnoHosp(Anonyme, "S1")), "");
            rps.Tt_Preli_RPS();
            rps.Creer_HOSP_PMSI();
            Assert.Equal(Folders.WorkspaceFolder + Moteur.FichierHospPmsiGenere, rps.FichierHospPmsi);
            // S1's two sequences produce one line: the stay number padded to 20, repeated as the
            // administrative number.
            Assert.Equal(new[] { "S1".PadRight(20) + "S1".PadRight(20) }, File.ReadAllLines(rps.FichierHospPmsi));
            rps.Anonymiser_RPS();
            rps.Chainer_RPS();
            Assert.Equal(Anonyme, LignesAno().Single().Substring(37, 17));
        }

        // Aucune ligne acceptée : le RPS et le RPA sont inexploitables
        [Fact]
        public void Aucune_ligne_acceptee_leve_une_exception()
        {
            _f.Demarrer();
            // The only line is too short, so no line is accepted and the preliminary step throws
            // with code 1993.
            TraitementRPS rps = Rps(_f.Fichier("rps.txt", "trop court"), null, null);
            Assert.Contains("code 1993", Assert.Throws<Exception>(() => rps.Tt_Preli_RPS()).Message);
            // The only RPA act (July) is outside the period, so nothing is accepted and the
            // preliminary step throws with code 2000.
            TraitementRPA rpa = new TraitementRPA { FichierRPA = _f.Fichier("rpa.txt", F.Rpa("P1", "15072024")), Annee = 2024, IndexComboTrimestre = 1 };
            Assert.Contains("code 2000", Assert.Throws<Exception>(() => rpa.Tt_Preli_RPA()).Message);
        }

        // Fichier ANO-HOSP absent : le chaînage échoue et aucun fichier de transmission n'est écrit
        [Fact]
        public void Ano_hosp_absent_leve_une_exception()
        {
            _f.Demarrer();
            TraitementRPS rps = Rps(_f.Fichier("rps.txt", F.Rps("S1", "001", "05012024", "", "05012024", "31012024")),
                _f.Entrees + "absent.txt", _f.Fichier("hosppmsi.txt", F.HospPmsi("S1", "ADM1")));
            // The preliminary step and anonymisation do not read ANO-HOSP. The missing file only
            // surfaces in Chainer_RPS.
            rps.Tt_Preli_RPS();
            rps.Anonymiser_RPS();
            Assert.Contains("ANO-HOSP est introuvable", Assert.ThrowsAny<Exception>(() => rps.Chainer_RPS()).Message);
            Assert.False(File.Exists(Folders.WorkspaceFolder + "bdn7002a.in"));
        }
    }
}
