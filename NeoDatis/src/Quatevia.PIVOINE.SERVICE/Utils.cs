/*
 * Reads and writes processing settings in INI files, derives a quarter number and a day-count
 * identifier, checks date strings, and archives input and output files into timestamped zips.
 * Utils is all static: its INI readers and SaveParams build each path from RepTrav, the configured
 * directory setting and a file name, so RepTrav must be set before they run. OSauvegarde keeps its
 * names in fields that MajParam fills. Calls therefore go MajParam, then AjoutZipIn and
 * AjoutZipOut to copy files into the subfolders named by Constantes.STRING_CST_Input and
 * STRING_CST_Output, then CreaSauvegarde to zip them, then Dispose to empty and remove those
 * subfolders.
 */
using System;
using IMPORT;

using Quatevia.Pmsi.Pivoine.Metier;
using System.Configuration;
using QUATEVIA.API.PP.Commun.Utils;
using Quatevia.Pmsi.Intervenant.Logiciel.Application;
using QUATEVIA.DGF.Comp;

namespace Quatevia.PIVOINE.SERVICE
{
	public  class Utils
	{
        /// <summary>
        /// Path prefix shared by every INI read and write in this class; string concatenation
        /// treats a null value as empty.
        /// </summary>
        public static string RepTrav;

        /// <summary>
        /// déterminer le numéro de trimestre à partir de l'index sélectionné.
        /// </summary>
        /// <param name="noTrimestre"></param>
        /// <param name="selectindexcbx"></param>
		public static void CalcNoTrimestre( ref int  noTrimestre, int selectindexcbx   )
		{
			try
			{
				/// on ajouter un car. index ds la table commence avec 0
                Math.DivRem(selectindexcbx + 1, 5, out noTrimestre);
			}
			catch
			{
				noTrimestre = 0;
			}
		}

		public static string LireFINESS_GEO()
		{
            // Reads the P_PARAMETRES file, whereas LireFINESS_EJ reads the same section and key
            // from the P_ADELINE file.
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings[General.P_DIRCUR] + General.P_PARAMETRES);
			// Pads, then cuts to exactly 9 characters, so "12345" gains four trailing spaces and a
			// longer value keeps only its first 9.
			return ini.IniReadValue(ParametreIni.UTILISATEUR, ParametreIni.FINESS).PadRight(9).Substring( 0, 9 );
		}

		public static string LireFINESS_EJ()
		{
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings[General.P_DIRCUR] + General.P_ADELINE);
			return ini.IniReadValue(ParametreIni.UTILISATEUR, ParametreIni.FINESS).PadRight(9).Substring( 0, 9 );
		}

		public static string LireANNEE()
		{
            // Reads back, as unparsed text, the value SaveParams stores under the TRAITEMENT
            // section.
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings[General.P_DIRCUR] + General.P_ADELINE);
            return ini.IniReadValue(ParametreIni.TRAITEMENT, ParametreIni.ANNEE);
		}

		public static string LireTRIMESTRE()
		{
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings[General.P_DIRCUR] + General.P_ADELINE);
            return ini.IniReadValue(ParametreIni.TRAITEMENT, ParametreIni.TRIMESTRE);
		}


		public static void SaveParams(int noTrimestre, int Annee)
		{        
            IniFile ini = new IniFile(RepTrav + ConfigurationSettings.AppSettings[General.P_DIRCUR] + General.P_ADELINE);
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.TRIMESTRE, noTrimestre.ToString());
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.ANNEE, Annee.ToString());
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.STATUT, ParametreIni.STATUT_DGF);
            // The FINESS read from the UTILISATEUR section of this same file is copied, padded to
            // 9 characters, into the TRAITEMENT section.
            ini.IniWriteValue(ParametreIni.TRAITEMENT, ParametreIni.FINESS, LireFINESS_EJ());
		}


		public static bool CtlDatePsy(string DateToControl)
		{
			bool result;
			try
			{
                // Expects ddMMyyyy in the first 8 characters; shorter or null input throws and
                // yields false. The rebuilt "dd/MM/yyyy" text is parsed with the current culture,
                // so an impossible day or month also ends in the catch.
                DateTime.Parse(DateToControl.Substring(0, 2) + "/" + DateToControl.Substring(2, 2) + "/" + DateToControl.Substring(4, 4));
				// Reached only when the first 8 characters form a date. Exactly 8 characters pass;
				// longer text passes only if the unanchored pattern (8 digits, comma, time, comma,
				// 3 digits) appears somewhere in it.
				result = (DateToControl.Length == 8) || System.Text.RegularExpressions.Regex.IsMatch(DateToControl, "[0-9]{2}[0-9]{2}[0-9]{4},[0-9]{2}:[0-9]{2}:[0-9]{2},[0-9]{3}");
			}
			catch
			{
                result = false;
			}
			return result;
		}

		public static string calcidsej(string IPP, DateTime DateRef)
		{
            string s;
            DateTime dtNaiss;
            try
            {
                // Round-tripping DateRef through "dd/MM/yyyy" text drops its time of day, so the
                // later day difference is a whole number.
                s = DateRef.Day.ToString().PadLeft( 2, '0' )
                    + "/" 
                    + DateRef.Month.ToString().PadLeft(2, '0')
                    + "/"
                    + DateRef.Year.ToString().PadLeft(4, '0');
                dtNaiss = DateTime.Parse(s);
                // Years before 1940 get the fixed "0000X" without IPP being read.
                if (dtNaiss.Year < 1940) return "0000X";


                int j;
                int i = 0;
                int iDiv27;
                int iDiv11;
                int m;
                // Sums the character codes of the first 17 characters of IPP; a shorter or null
                // IPP throws and the method returns "*ERRNOR*".
                for (j = 0; j <= 16; j++) 
                    i = i + IPP[j];
                
                // The sum gives a reference date: day 1 to 27, valid in any month; month 1 to 11;
                // year 1940 to 1950. A sum of 100 gives day 20, month 2, year 1941.
                iDiv27 = (i % 27 ) + 1;
                iDiv11 = (i % 11) + 1;
                m = 1940 + (i % 11);
                s = iDiv27.ToString().PadLeft(2, '0') + "/" + iDiv11.ToString().PadLeft(2, '0') + "/" + m.ToString().PadLeft(4, '0');
                DateTime dtSej = DateTime.Parse(s);
                TimeSpan ts = dtNaiss.Subtract(dtSej);
                // Absolute day count between the two dates, zero-padded to at least 5 digits and
                // suffixed with "X", so 365 days gives "00365X".
                s = ts.Duration().TotalDays.ToString().PadLeft(5, '0') + "X";
            }
            catch
            {
                s = "*ERRNOR*";
            }
            return s;
		}

        /// <summary>
        /// Extension du fichier de transmission ePOP
        /// </summary>
        public static string getExtensionExportEPOP()
        {
            return ".tra";
        }

        #region Constructeur specifique STANDALONE
        /// <summary>
        /// Constructeur
        /// </summary>
        public Utils()
        {
        }
        #endregion Constructeur specifique STANDALONE
	}




    /// <summary>
    /// Méthodes pour la Sauvegarde
    /// </summary>
    public class OSauvegarde
    {
        #region Private Members

        /// <summary>
        /// Input archive name "Sauv.&lt;sParametres&gt;.&lt;timestamp&gt;.zip", built by MajParam;
        /// the next field is the same name ending ".Sav.zip" for outputs.
        /// </summary>
        private string _sZip;
        private string _sZipSav;
        private string _sRenom;
        /// <summary>
        /// Prefix placed before ".Sauv." in the names of copied files.
        /// </summary>
        private string _sFicIn;
        /// <summary>
        /// Base save directory; both subfolders and both zips sit under it, after ZipCom.sPRE_PATH.
        /// </summary>
        private string _sDirSav;

        #endregion Private Members

        #region Constructeur

        public OSauvegarde()
        {
        }
        #endregion

        #region Public Methods


        public void MajParam(string sDirCur, string sParametres)
        {
            // The timestamp gives each MajParam call new archive names, at one-second resolution.
            string sDateDuJ = HorodatageDuJour();
            string snomSur = sParametres + "." + sDateDuJ;
            _sZip = "Sauv." + snomSur + ".zip";
            _sZipSav = "Sauv." + snomSur + ".Sav.zip";
            _sRenom = snomSur;
            _sFicIn = sParametres;
            _sDirSav = sDirCur;


            if (!System.IO.Directory.Exists(_sDirSav))
            {
                System.IO.Directory.CreateDirectory(_sDirSav);
            }
        }

        ///  <summary>
        /// Horodatage du jour (jour, mois, année, heure, minute, seconde)
        /// </summary>
        /// <returns></returns>

        private string HorodatageDuJour()
        {
            char[] separateurs = { '/', ':' };
            DateTime dtDate = DateTime.Now;
            string[] sDate =  dtDate.Date.ToString("dd/MM/yyyy").Split(separateurs);          

            // Result is 14 digits: day, month, four-digit year, then 24-hour hour, minute and
            // second, each zero-padded.
            string s = sDate[0].PadLeft(2, '0')
                       + sDate[1].PadLeft(2, '0')
                       + sDate[2].PadLeft(4, '0')
                       + dtDate.Hour.ToString().PadLeft(2, '0')
                       + dtDate.Minute.ToString().PadLeft(2, '0')
                       + dtDate.Second.ToString().PadLeft(2, '0');
 
            return s;

        }


        /// <summary>
        /// Sauvegarde des paramètres
        /// </summary>
        public void CreaSauvegarde()
        {
            try
            {
                QuateviaZipNetLib zipLib = new QuateviaZipNetLib();
                zipLib.ZipFileName = _sDirSav + ZipCom.sPRE_PATH + _sZip;
                zipLib.OutputFolder = _sDirSav;    
                // GetFiles throws if the input subfolder does not exist, so AjoutZipIn must have
                // run at least once; the failure is then rethrown below.
                foreach (string sIn in System.IO.Directory.GetFiles(_sDirSav + ZipCom.sPRE_PATH + Constantes.STRING_CST_Input))
                {
                    zipLib.AddFileToZip(sIn);
                }
                zipLib.Zip();

                // The second archive collects the output subfolder the same way, so AjoutZipOut
                // must also have run at least once.
                QuateviaZipNetLib zipLibSav = new QuateviaZipNetLib();
                foreach (string sOut in System.IO.Directory.GetFiles(_sDirSav + ZipCom.sPRE_PATH + Constantes.STRING_CST_Output))
                {
                    zipLibSav.AddFileToZip(sOut);
                }
                zipLibSav.ZipFileName = _sDirSav + ZipCom.sPRE_PATH + _sZipSav;
                zipLibSav.Zip();
            }
            catch (Exception e)
            {
                // Only the original message text is carried; the caller receives a plain
                // Exception.
                throw new Exception("Impossible d'archiver les fichiers" + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// Sauvegarde du fichier Input
        /// </summary>
        /// <param name="sFicIn"></param>
        public void AjoutZipIn(string sFicIn)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(sFicIn);
            string sDestDir = _sDirSav + ZipCom.sPRE_PATH + Constantes.STRING_CST_Input;
            //---- création du répertoire si il n'existe pas
            if (!System.IO.Directory.Exists(sDestDir))
            {
                System.IO.Directory.CreateDirectory(sDestDir);
            }

            string sIn = sFicIn;
            string sOut = sDestDir + "\\" + _sFicIn + ".Sauv." + fi.Name ;
            System.IO.File.Copy(sIn, sOut);
        }

        /// <summary>
        /// Sauvegarde du fichier Output
        /// </summary>
        /// <param name="sFicOut"></param>
        /// <param name="bRenommage"></param>
        public void AjoutZipOut(string sFicOut, bool bRenommage)
        {
            //Copie des fichiers sortie dans le répertoire de sauvegarde <SavOut>
            System.IO.FileInfo fi = new System.IO.FileInfo(sFicOut);
            string sDestDir = _sDirSav + ZipCom.sPRE_PATH + Constantes.STRING_CST_Output;
            //---- création du répertoire si il n'existe pas
            if (!System.IO.Directory.Exists(sDestDir))
            {
                System.IO.Directory.CreateDirectory(sDestDir);
            }

            // Files whose extension is exactly ".inp" are skipped; the comparison is
            // case-sensitive.
            if (fi.Extension != ".inp")
            {
                if (bRenommage)
                {
                    string sIn = sFicOut;
                    // With renaming, the copy gets the same "<_sFicIn>.Sauv." prefix as inputs;
                    // without it, the file keeps its own name.
                    string sOut = sDestDir + "\\" + _sFicIn + ".Sauv." + fi.Name;

                    System.IO.File.Copy(sIn, sOut);
                    return;
                }
                System.IO.File.Copy(sFicOut, sDestDir + "\\" + fi.Name);
            }
        }

        /// <summary>
        /// Deletes the copied files and both subfolders but leaves the zips made by CreaSauvegarde,
        /// so it belongs after that call. Directory.Delete here is non-recursive, so a nested
        /// folder inside either subfolder makes it throw.
        /// </summary>
        public void Dispose()
        {

            _sZip = null;
            _sZipSav = null;
            _sRenom = null;
            _sFicIn = null;
            //Destruction additionnelle
            if (System.IO.Directory.Exists(_sDirSav + ZipCom.sPRE_PATH + Constantes.STRING_CST_Output)) //Destruction des rep fils
            {
                foreach (string sDel in System.IO.Directory.GetFiles(_sDirSav + ZipCom.sPRE_PATH + Constantes.STRING_CST_Output))
                {
                    System.IO.File.Delete(sDel);
                }
                System.IO.Directory.Delete(_sDirSav + ZipCom.sPRE_PATH + Constantes.STRING_CST_Output);
            }
            if (System.IO.Directory.Exists(_sDirSav + ZipCom.sPRE_PATH + Constantes.STRING_CST_Input))//Destruction des rep fils
            {
                foreach (string sDel in System.IO.Directory.GetFiles(_sDirSav + ZipCom.sPRE_PATH + Constantes.STRING_CST_Input))
                {
                    System.IO.File.Delete(sDel);
                }
                System.IO.Directory.Delete(_sDirSav + ZipCom.sPRE_PATH + Constantes.STRING_CST_Input);
            }
            // Cleared last because the deletions above still build their paths from it.
            _sDirSav = null;
        }
        #endregion
    }
}
