/*
 * Sets up a set of log4net loggers that write to files in a working log folder, and offers one
 * static method per logger. The static constructor builds that folder's path from the user's
 * application data folder plus two settings. It creates or empties the folder, loads the log4net
 * configuration, then points each file appender at a file chosen by the appender's name.
 * ReConfigure repeats this under RepTrav, which callers must set first. PivoineException writes
 * its details to the error logger as it is built.
 */
using System;
using System.IO;
using System.Configuration;
using log4net;
using log4net.Config;

namespace Quatevia.PIVOINE.COMMON
{
	public class PivoineManager
	{
		/// <summary>
		/// Base folder used only by ReConfigure. REP_LOG is appended to it with no separator added,
		/// so it must end with one when that setting does not start with one. A null value
		/// concatenates as empty, which leaves a relative path.
		/// </summary>
		public static string RepTrav;
		/// <summary>
		/// Loggers are looked up by name when the type initializes. They only produce output once
		/// the configuration loaded below attaches appenders to these names.
		/// </summary>
		private static readonly ILog _rapport_chainage_sejour=LogManager.GetLogger("rapport_chainage_sejourLogger");
		private static readonly ILog _erreur_ano_hosp_chainage_sejour=LogManager.GetLogger("erreur_ano_hosp_chainage_sejourLogger");
		private static readonly ILog _erreur_hosp_pmsi_chainage_sejour=LogManager.GetLogger("erreur_hosp_pmsi_chainage_sejourLogger");
		private static readonly ILog _rapport_preliminaire_rps=LogManager.GetLogger("rapport_preliminaire_rpsLogger");
		private static readonly ILog _rapport_liste_erreur_enregist_pre_rps=LogManager.GetLogger("rapport_liste_erreur_enregist_pre_rpsLogger");
		private static readonly ILog _rapport_format_rps=LogManager.GetLogger("rapport_format_rpsLogger");
		private static readonly ILog _enregistrement_erreur_format_rps=LogManager.GetLogger("enregistrement_erreur_format_rpsLogger");
		private static readonly ILog _rapport_preliminaire_rpa=LogManager.GetLogger("rapport_preliminaire_rpaLogger");
		private static readonly ILog _liste_erreur_enregist_pre_rpa=LogManager.GetLogger("liste_erreur_enregist_pre_rpaLogger");
		private static readonly ILog _rapport_format_rpa=LogManager.GetLogger("rapport_format_rpaLogger");
		private static readonly ILog _enregistrement_erreur_format_rpa=LogManager.GetLogger("enregistrement_erreur_format_rpaLogger");
		private static readonly ILog traceLogger = LogManager.GetLogger("traceLogger");
		private static readonly ILog errorLogger = LogManager.GetLogger("errorLogger");
		private static readonly ILog queryLogger = LogManager.GetLogger("queryLogger");

		/// <summary>
		/// Runs once, before the first use of any member, including the first PivoineException. If
		/// it throws, the runtime reports a TypeInitializationException, and the class stays
		/// unusable for the rest of the process.
		/// </summary>
		static PivoineManager()
		{
			try
			{
				// Plain concatenation: the application data path has no trailing separator, so
				// REP_TRAVAIL has to begin with one. A missing setting yields null, which
				// concatenates as empty.
				string pathTrav=System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
					ConfigurationSettings.AppSettings["REP_TRAVAIL"]+
					ConfigurationSettings.AppSettings["REP_LOG"];

				// Each run starts with empty log files. Only files directly in the folder are
				// deleted, and subfolders are left alone. A file that cannot be deleted raises an
				// exception, which is rethrown below.
				if (!Directory.Exists(pathTrav))
				{
					Directory.CreateDirectory(pathTrav);
				}
				else 
				{
					string[] listeFichier=Directory.GetFiles(pathTrav);
					foreach(string nomfich in listeFichier)
					{
						File.Delete(nomfich);
					}
				}

				// Reads the log4net section of the application configuration. The file paths
				// written there are replaced by the loop that follows.
				XmlConfigurator.Configure();

				// The typed foreach casts every appender in the shared repository, so every
				// configured appender must be a RollingFileAppender, or the cast throws.
				foreach(log4net.Appender.RollingFileAppender Appender in _rapport_chainage_sejour.Logger.Repository.GetAppenders() )
				{
					// Names are compared case-sensitively. The first three names get fixed file
					// names, and each of the others reads the upper-case setting of the same name.
					string strFileName="";
					if ( Appender.Name=="traceAppender")
						strFileName="trace.log.txt";
					else if ( Appender.Name=="errorAppender")
						strFileName="error.log.txt";
					else if ( Appender.Name=="queryAppender")
						strFileName="query.log.txt";
					else if ( Appender.Name=="rapport_chainage_sejour")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_CHAINAGE_SEJOUR"];
					else if ( Appender.Name=="erreur_ano_hosp_chainage_sejour")
						strFileName=ConfigurationSettings.AppSettings["ERREUR_ANO_HOSP_CHAINAGE_SEJOUR"];
					else if ( Appender.Name=="erreur_hosp_pmsi_chainage_sejour")
						strFileName=ConfigurationSettings.AppSettings["ERREUR_HOSP_PMSI_CHAINAGE_SEJOUR"];
					else if ( Appender.Name=="rapport_preliminaire_rps")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_PRELIMINAIRE_RPS"];
					else if ( Appender.Name=="rapport_liste_erreur_enregist_pre_rps")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_LISTE_ERREUR_ENREGIST_PRE_RPS"]; 
					else if ( Appender.Name=="rapport_format_rps")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_FORMAT_RPS"]; 
					else if ( Appender.Name=="enregistrement_erreur_format_rps")
						strFileName=ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPS"]; 
					else if ( Appender.Name=="rapport_preliminaire_rpa")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_PRELIMINAIRE_RPA"];
					else if ( Appender.Name=="liste_erreur_enregist_pre_rpa")
						strFileName=ConfigurationSettings.AppSettings["LISTE_ERREUR_ENREGIST_PRE_RPA"]; 
					else if ( Appender.Name=="rapport_format_rpa")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_FORMAT_RPA"]; 
					else if ( Appender.Name=="enregistrement_erreur_format_rpa")
						strFileName=ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPA"]; 

					// Assigning File alone does not move output; ActivateOptions reopens the
					// appender on the new path.
					Appender.File=pathTrav+strFileName;
					Appender.ActivateOptions();
				}
			}
			catch(Exception e)
			{
				// Keeps the original message and attaches the original exception as the inner
				// exception.
				throw new Exception(e.Message, e);
			}
		}

		/// <summary>
		/// Written at Debug level, so it appears only if the configured level of traceLogger lets
		/// Debug through.
		/// </summary>
		public static void trace(string message)
		{
			traceLogger.Debug(message);
		}

		/// <summary>
		/// Logs at Fatal level to the error logger; PivoineException also uses it.
		/// </summary>
		public static void fatal(string message)
		{
			errorLogger.Fatal(message);
		}

		/// <summary>
		/// Logs the given text at Info level to the query logger.
		/// </summary>
		public static void query(string query)
		{
			queryLogger.Info(query);
		}

		/// <summary>
		/// This method and each one below write at Info level to their own report logger; which
		/// file receives the text depends on the appender setup above.
		/// </summary>
		public static void RapportChainageSejour(string message)
		{
			_rapport_chainage_sejour.Info(message);
		}

		public static void ErreurAnoHospChainageSejour(string message)
		{
			_erreur_ano_hosp_chainage_sejour.Info(message);
		}

		public static void ErreurHospPmsiChainageSejour(string message)
		{
			_erreur_hosp_pmsi_chainage_sejour.Info(message);
		}

		public static void RapportPreliminaireRPS(string message)
		{
			_rapport_preliminaire_rps.Info(message);
		}

		public static void RapportListeErreurEnregistPreRPS(string message)
		{
			_rapport_liste_erreur_enregist_pre_rps.Info(message);
		}
		
		public static void RapportFormatRPS(string message)
		{
			_rapport_format_rps.Info(message);
		}

		public static void EnregistrementErreurFormatRPS (string message)
		{
			_enregistrement_erreur_format_rps.Info(message);
		}

		public static void RapportPreliminaireRPA(string message)
		{
			_rapport_preliminaire_rpa.Info(message);
		}

		public static void ListeErreurEnregistPreRPA(string message)
		{
			_liste_erreur_enregist_pre_rpa.Info(message);
		}
		
		public static void RapportFormatRPA(string message)
		{
			_rapport_format_rpa.Info(message);
		}

		public static void EnregistrementErreurFormatRPA(string message)
		{
			_enregistrement_erreur_format_rpa.Info(message);
		}

		/// <summary>
		/// Shuts log4net down first so the log files are closed and can be deleted. Then it runs
		/// the same steps as the static constructor, with the base folder taken from RepTrav
		/// instead.
		/// </summary>
		public static void ReConfigure ()
		{
			try
			{
				LogManager.Shutdown();

				// Unlike the static constructor, this path does not use the application data
				// folder or REP_TRAVAIL.
				string pathTrav=RepTrav+ConfigurationSettings.AppSettings["REP_LOG"];

				if (!Directory.Exists(pathTrav))
				{
					Directory.CreateDirectory(pathTrav);
				}
				else 
				{
					string[] listeFichier=Directory.GetFiles(pathTrav);
					foreach(string nomfich in listeFichier)
					{
						File.Delete(nomfich);
					}
				}

				XmlConfigurator.Configure();

				foreach(log4net.Appender.RollingFileAppender Appender in _rapport_chainage_sejour.Logger.Repository.GetAppenders() )
				{
					string strFileName="";
					// Same name-to-file mapping as the static constructor, plus two extra names,
					// control_sequence_ctls and control_sequence_ctla, read from their own
					// upper-case settings.
					if ( Appender.Name=="traceAppender")
						strFileName="trace.log.txt";
					else if ( Appender.Name=="errorAppender")
						strFileName="error.log.txt";
					else if ( Appender.Name=="queryAppender")
						strFileName="query.log.txt";
					else if ( Appender.Name=="rapport_chainage_sejour")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_CHAINAGE_SEJOUR"];
					else if ( Appender.Name=="erreur_ano_hosp_chainage_sejour")
						strFileName=ConfigurationSettings.AppSettings["ERREUR_ANO_HOSP_CHAINAGE_SEJOUR"];
					else if ( Appender.Name=="erreur_hosp_pmsi_chainage_sejour")
						strFileName=ConfigurationSettings.AppSettings["ERREUR_HOSP_PMSI_CHAINAGE_SEJOUR"];
					else if ( Appender.Name=="rapport_preliminaire_rps")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_PRELIMINAIRE_RPS"];
					else if ( Appender.Name=="rapport_liste_erreur_enregist_pre_rps")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_LISTE_ERREUR_ENREGIST_PRE_RPS"]; 
					else if ( Appender.Name=="rapport_format_rps")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_FORMAT_RPS"]; 
					else if ( Appender.Name=="enregistrement_erreur_format_rps")
						strFileName=ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPS"]; 
					else if ( Appender.Name=="control_sequence_ctls")
						strFileName=ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLS"];
					else if ( Appender.Name=="rapport_preliminaire_rpa")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_PRELIMINAIRE_RPA"];
					else if ( Appender.Name=="liste_erreur_enregist_pre_rpa")
						strFileName=ConfigurationSettings.AppSettings["LISTE_ERREUR_ENREGIST_PRE_RPA"]; 
					else if ( Appender.Name=="rapport_format_rpa")
						strFileName=ConfigurationSettings.AppSettings["RAPPORT_FORMAT_RPA"]; 
					else if ( Appender.Name=="enregistrement_erreur_format_rpa")
						strFileName=ConfigurationSettings.AppSettings["ENREGISTREMENT_ERREUR_FORMAT_RPA"]; 
					else if ( Appender.Name=="control_sequence_ctla")
						strFileName=ConfigurationSettings.AppSettings["CONTROL_SEQUENCE_CTLA"];

					Appender.File=pathTrav+strFileName;
					Appender.ActivateOptions();
				}
			}
			catch(Exception e)
			{
				throw new Exception(e.Message, e);
			}
		}
	}
	/// <summary>
	/// Constructing this exception writes three Fatal entries: message, context, then the inner
	/// stack trace.
	/// </summary>
	public class PivoineException : Exception
	{
		/// <summary>
		/// innerException must not be null: the third line reads its StackTrace, which would throw
		/// a NullReferenceException after the first two entries are already written.
		/// </summary>
		public PivoineException (string message,Exception innerException,string Context): base (message,innerException)
		{
			PivoineManager.fatal("EXCEPTION : " + message);
			PivoineManager.fatal("CONTEXT : " + Context);
			PivoineManager.fatal("STACK_TRACE : " + innerException.StackTrace);
		}

	}
}
