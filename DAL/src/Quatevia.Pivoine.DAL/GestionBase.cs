/*
 * Wraps one SQLite database file behind methods that run SQL text passed in by callers: existence
 * checks, table creation, bulk loads from delimited or fixed-width text readers, single
 * statements, and selections returned as lists. Its path is built once from Folders.DatabaseFolder
 * and the NOM_BD app setting. Each method that touches the database opens its own connection
 * through ConnectionBase, or CreationBase when the file is absent, and closes it in its finally
 * block, so no connection is held between calls. The connection, command and reader live in public
 * instance fields that every call overwrites, so calls on one instance must not overlap. Insert,
 * update and delete methods run inside a transaction that is committed only after every statement
 * succeeds. On any error they roll back, build a PivoineException with the SQL as context, and
 * rethrow the original exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Quatevia.Pmsi.Pivoine.Metier;
using Quatevia.PIVOINE.COMMON;
using System.IO;
using System.Configuration;
using System.Data;

namespace Quatevia.Pivoine.DAL
{
    public class GestionBase
    {
        /// <summary>
        /// Static, so the path is computed once when the type is first used and is shared by every
        /// instance. Later changes to NOM_BD or the database folder are not picked up.
        /// </summary>
        private static string _cheminBase = Folders.DatabaseFolder + ConfigurationSettings.AppSettings["NOM_BD"];
        /// <summary>
        /// The two connection strings differ only in the New flag. CreationBase opens with this
        /// one, ConnectionBase with the New=False one below.
        /// </summary>
        private static string _strconnexionNew = "Data Source=" + _cheminBase + ";Version=3;New=True;Compress=True;";
        private static string _strconnexion = "Data Source=" + _cheminBase + ";Version=3;New=False;Compress=True;";


        /// <summary>
        /// Overwritten by every call. Each method closes the connection stored by its own
        /// ConnectionBase or CreationBase call, which is why calls on one instance must not
        /// overlap.
        /// </summary>
        public SQLiteConnection _connexion;
        public SQLiteCommand _cmd;
        /// <summary>
        /// Only Selection assigns it. Both SelectionScalar and Selection close whatever it holds in
        /// their finally blocks.
        /// </summary>
        public SQLiteDataReader _datareader;


        /// <summary>
        /// No setup is needed: paths are static and connections are opened per call.
        /// </summary>
        public GestionBase()
        { }

        /// <summary>
        /// permet de tester la connection à la base de données lorsque celle-ci existe
        /// </summary>
        private void ConnectionBase()
        {
            // Opens the existing file with the New=False string and leaves _connexion open. The
            // caller owns it and closes it, as each public caller does in its finally block.
            try
            {
                if (string.IsNullOrEmpty(_strconnexion))
                {
                    throw new Exception(MessageErreur.ERR_CONFIG_BASE);
                }

                _connexion = new SQLiteConnection(_strconnexion);
                if (_connexion == null)
                {
                    throw new Exception(MessageErreur.ERR_CNX_BASE);
                }

                _connexion.Open();
            }
            catch (Exception excep)
            {
                // The PivoineException gets the original message and exception plus the method
                // name and connection string as context. It is the original exception, not this
                // wrapper, that propagates.
                PivoineException pe = new PivoineException(excep.Message, excep, "ConnectionBase()" + _strconnexion);
                throw excep;
            }
        }

        /// <summary>
        /// permet de créer une connection à la base de données lorsque celle-ci n'existe pas
        /// </summary>
        public void CreationBase()
        {
            try
            {
                // The folder ensured here is ApplicationData plus REP_TRAVAIL and REP_BD. It is
                // assembled independently of _cheminBase, which comes from Folders.DatabaseFolder.
                if (!Directory.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + ConfigurationSettings.AppSettings["REP_TRAVAIL"] + ConfigurationSettings.AppSettings["REP_BD"]))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + ConfigurationSettings.AppSettings["REP_TRAVAIL"] + ConfigurationSettings.AppSettings["REP_BD"]);
                }

                if (string.IsNullOrEmpty(_strconnexionNew))
                {
                    throw new Exception(MessageErreur.ERR_CONFIG_BASE_NEW);
                }

                // Uses the New=True string. Like ConnectionBase, it leaves the connection open for
                // the caller to close.
                _connexion = new SQLiteConnection(_strconnexionNew);
                if (_connexion == null)
                {
                    throw new Exception(MessageErreur.ERR_CNX_BASE_NEW);
                }

                _connexion.Open();
            }
            catch (Exception excep)
            {
                // Same wrapping as in ConnectionBase, with the New=True string as context, before
                // the original exception is rethrown.
                PivoineException pe = new PivoineException(excep.Message, excep, "CreationBase()" + _strconnexionNew);
                throw excep;
            }
        }

        /// <summary>
        /// Permet de supprimer la base de données
        /// </summary>
        /// <returns>True => l'opération est réussi / False => l'opération n'a pas fonctionné</returns>
        public bool SuppressionBase()
        {
            try
            {
                // A missing file counts as success, so true means the file is absent afterwards,
                // not that one was deleted.
                if (File.Exists(_cheminBase))
                {
                    File.Delete(_cheminBase);
                }

                return true;
            }
            catch (Exception excep)
            {
                // Failures such as a file still in use are reported as false rather than thrown,
                // unlike the other methods.
                PivoineException pe = new PivoineException(excep.Message, excep, "SuppressionBase()");

                return false;
            }
        }

        /// <summary>
        /// Permet de vérifier si la table existe ou non 
        /// </summary>
        /// <param name="NomTable">Nom de la table a tester</param>
        /// <returns>True => la table existe / False => la table n'existe pas</returns>
        public bool VerificationTableExist(string NomTable)
        {
            bool existe = false;
            try
            {
                // When the file does not exist yet, the check goes through CreationBase. So asking
                // about a table also ensures the working folder and opens a new database.
                if (VerificationBaseExist())
                {
                    ConnectionBase();
                }
                else
                {
                    CreationBase();
                }

                _cmd = _connexion.CreateCommand();
                // The table name is bound as a parameter. ExecuteScalar returns null when
                // sqlite_master has no matching row, which gives false.
                _cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name=@nomTable";
                _cmd.Parameters.AddWithValue("@nomTable", NomTable);

                if (_cmd.ExecuteScalar() == null)
                {
                    existe = false;
                }
                else
                {
                    existe = true;
                }
            }
            catch (Exception excep)
            {
                // Any error, including a failed connection, is swallowed and reported as "table
                // absent".
                PivoineException pe = new PivoineException(excep.Message, excep, _cmd.CommandText);
                existe = false;
            }
            finally
            {
                // Runs on both paths, so the connection opened above is closed before returning.
                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return existe;
        }

        /// <summary>
        /// Permet de vérifier si la base existe
        /// </summary>
        /// <returns>True => la base existe / False => la base n'existe pas</returns>
        public bool VerificationBaseExist()
        {
            bool existe = false;
            try
            {
                if (File.Exists(_cheminBase))
                {
                    existe = true;
                }
            }
            catch (Exception excep)
            {
                PivoineException pe = new PivoineException(excep.Message, excep, "VérificationBaseExist()" + _cheminBase);
                throw excep;
            }

            return existe;
        }

        /// <summary>
        /// Permet de créer une table
        /// </summary>
        /// <param name="Requete"></param>
        public bool CreationNouvelleTable(string Requete)
        {
            bool res = false;
            try
            {
                // Same automatic creation as in VerificationTableExist when the file is missing.
                if (VerificationBaseExist())
                {
                    ConnectionBase();
                }
                else
                {
                    CreationBase();
                }

                // Runs the caller's statement as-is, outside any transaction. Because the catch
                // rethrows, the method either returns true or throws; it never returns false.
                _cmd = _connexion.CreateCommand();
                _cmd.CommandText = Requete;
                _cmd.ExecuteNonQuery();

                res = true;
            }
            catch (Exception excep)
            {
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return res;
        }

        /// <summary>
        /// Permet d'inserer des données contenu dans un fichier plat vers une base
        /// </summary>
        /// <param name="Requete"></param>
        public bool InsertionParFichier(string Requete, StreamReader reader, List<DbType> listType)
        {
            // Loads every line of the reader in one transaction, reusing the same command and
            // parameters. A failure on any line rolls back all lines already inserted from this
            // reader.
            SQLiteTransaction transact = null;
            bool res = false;

            try
            {
                ConnectionBase();
                // The transaction starts right after opening, so every line's insert belongs to
                // it.
                transact = _connexion.BeginTransaction();

                _cmd = _connexion.CreateCommand();

                // One positional parameter per entry of listType, in order. Requete must bind them
                // by position, one placeholder per type.
                for (int i = 0; i < listType.Count; i++)
                {
                    SQLiteParameter param = new SQLiteParameter();
                    param.DbType = listType[i];
                    _cmd.Parameters.Add(param);
                }

                _cmd.CommandText = Requete;

                string Ligne = "";
                while ((Ligne = reader.ReadLine()) != null)
                {
                    // Fields are split on ';' with no quoting, so a ';' inside a value starts a
                    // new field. A line with more fields than listType fails on listType[m] and
                    // rolls back everything. A line with fewer leaves the trailing parameters
                    // holding the previous line's values.
                    string[] Values = Ligne.Split(";".ToCharArray());
                    int m = 0;
                    foreach (string donnees in Values)
                    {
                        // Blank fields become NULL, except in String columns, which get an empty
                        // string; other values are sent trimmed. Example with types Int32, String,
                        // DateTime and the line " 7 ; ;": the Int32 gets "7", the String gets ""
                        // and the DateTime gets DBNull.
                        if (string.IsNullOrEmpty(donnees.Trim()) && listType[m] != DbType.String)
                        {
                            _cmd.Parameters[m].Value = System.DBNull.Value;
                        }
                        else
                        {
                            _cmd.Parameters[m].Value = donnees.Trim();
                        }

                        m++;
                    }

                    // A line whose statement affects no row is treated as a failure, which aborts
                    // the load and rolls back every line.
                    int nbrow = _cmd.ExecuteNonQuery();

                    if (nbrow == 0)
                    {
                        throw new Exception(string.Format(MessageErreur.ERR_INSERTION_TABLE, _cmd.CommandText + _cmd.Parameters.ToString()));
                    }
                }

                res = true;
            }
            catch (Exception excep)
            {
                // Rollback happens here, before the finally block. res stays false on this path,
                // so the finally never commits.
                if (transact != null)
                {
                    transact.Rollback();
                }
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                // Commit happens only once the whole reader was consumed without error. The
                // transaction is then disposed and the connection closed.
                if (res)
                {
                    transact.Commit();
                }

                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (transact != null)
                {
                    transact.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return res;
        }

        /// <summary>
        /// Permet d'inserer des données contenu dans un fichier plat vers une base
        /// </summary>
        /// <param name="Requete"></param>
        public bool InsertionParFichier(string Requete, StreamReader reader, List<DbType> listType, string delimiter)
        {
            // Same steps as the ';' overload, except that fields are separated by the caller's
            // delimiter string.
            SQLiteTransaction transact = null;
            bool res = false;

            try
            {
                ConnectionBase();
                transact = _connexion.BeginTransaction();

                _cmd = _connexion.CreateCommand();

                for (int i = 0; i < listType.Count; i++)
                {
                    SQLiteParameter param = new SQLiteParameter();
                    param.DbType = listType[i];
                    _cmd.Parameters.Add(param);
                }

                _cmd.CommandText = Requete;

                string Ligne = "";
                while ((Ligne = reader.ReadLine()) != null)
                {
                    // Each character of delimiter separates fields, so ";|" splits on either ';'
                    // or '|', not on the pair.
                    string[] Values = Ligne.Split(delimiter.ToCharArray());
                    int m = 0;
                    foreach (string donnees in Values)
                    {
                        if (string.IsNullOrEmpty(donnees.Trim()) && listType[m] != DbType.String)
                        {
                            _cmd.Parameters[m].Value = System.DBNull.Value;
                        }
                        else
                        {
                            _cmd.Parameters[m].Value = donnees.Trim();
                        }
                        m++;
                    }

                    int nbrow = _cmd.ExecuteNonQuery();

                    if (nbrow == 0)
                    {
                        throw new Exception(string.Format(MessageErreur.ERR_INSERTION_TABLE, _cmd.CommandText + _cmd.Parameters.ToString()));
                    }
                }

                res = true;
            }
            catch (Exception excep)
            {
                if (transact != null)
                {
                    transact.Rollback();
                }
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                if (res)
                {
                    transact.Commit();
                }

                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (transact != null)
                {
                    transact.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return res;
        }

        /// <summary>
        /// Permet d'inserer des données contenu dans un fichier plat vers une base
        /// </summary>
        /// <param name="Requete"></param>
        public bool InsertionParFichier(string Requete, StreamReader reader, Int32[] debutdecoup, Int32[] longueurdecoup)
        {
            // Reads fixed-width lines where field i starts at the 1-based column debutdecoup[i]
            // and spans longueurdecoup[i] characters. longueurdecoup needs at least as many
            // entries as debutdecoup, and all lines go into one transaction.
            SQLiteTransaction transact = null;
            bool res = false;

            try
            {
                ConnectionBase();
                transact = _connexion.BeginTransaction();

                _cmd = _connexion.CreateCommand();

                for (int i = 0; i < debutdecoup.Length; i++)
                {
                    SQLiteParameter param = new SQLiteParameter();
                    // These parameters get no DbType, so every field is bound as its trimmed text.
                    _cmd.Parameters.Add(param);
                }


                _cmd.CommandText = Requete;

                string Ligne = "";
                while ((Ligne = reader.ReadLine()) != null)
                {

                    for (int donnees = 0; donnees < debutdecoup.Length; donnees++)
                    {
                        // The -1 turns the 1-based start into a Substring index: start 1 with
                        // length 5 takes characters 0-4, and start 6 with length 3 takes 5-7. A
                        // line too short for a field throws ArgumentOutOfRangeException and rolls
                        // back the whole load. Blank fields stay empty strings, never NULL.
                        _cmd.Parameters[donnees].Value = Ligne.Substring(debutdecoup[donnees] - 1, longueurdecoup[donnees]).Trim();
                    }

                    int nbrow = _cmd.ExecuteNonQuery();

                    if (nbrow == 0)
                    {
                        throw new Exception(string.Format(MessageErreur.ERR_INSERTION_TABLE, _cmd.CommandText + _cmd.Parameters.ToString()));
                    }
                }

                res = true;
            }
            catch (Exception excep)
            {
                if (transact != null)
                {
                    transact.Rollback();
                }
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                if (res)
                {
                    transact.Commit();
                }

                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (transact != null)
                {
                    transact.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return res;
        }

        /// <summary>
        /// Permet d'inserer des données contenu dans un fichier plat vers une base avec un format
        /// </summary>
        /// <param name="Requete"></param>
        public bool InsertionParFichierParFormat(string Requete, StreamReader reader, List<Format> listFormat)
        {
            // Reads fixed-width lines whose fields follow one another in listFormat order, each
            // Longueur characters wide. Dates and integers are converted before binding, and all
            // lines share one transaction.
            SQLiteTransaction transact = null;
            bool res = false;

            try
            {
                ConnectionBase();
                transact = _connexion.BeginTransaction();

                _cmd = _connexion.CreateCommand();

                for (int i = 0; i < listFormat.Count; i++)
                {
                    SQLiteParameter param = new SQLiteParameter();
                    param.DbType = listFormat[i].Type;
                    _cmd.Parameters.Add(param);
                }

                _cmd.CommandText = Requete;

                string Ligne = "";
                // Offset of the current field within the line. The for header adds each field's
                // Longueur after reading it, so widths 3, 8 and 5 are read at offsets 0, 3 and 11
                // and leave m at 16 until the reset below.
                int m = 0; // conteur de longueur

                while ((Ligne = reader.ReadLine()) != null)
                {
                    for (int i = 0; i < listFormat.Count; m += listFormat[i].Longueur, i++)
                    {
                        if (listFormat[i].Type == DbType.DateTime)
                        {
                            // The first two, next two and next four characters are joined with
                            // slashes and parsed by DateTime.Parse under the current culture,
                            // which decides which part is day and which is month. A blank or
                            // unparsable date becomes NULL. A field shorter than 8 characters
                            // throws ArgumentOutOfRangeException, which is not caught here and
                            // rolls back the load.
                            string date = Ligne.Substring(m, listFormat[i].Longueur);
                            if (date.Trim() == string.Empty)
                            {
                                _cmd.Parameters[i].Value = DBNull.Value;
                            }
                            else
                            {
                                try
                                {
                                    _cmd.Parameters[i].Value = DateTime.Parse(date.Substring(0, 2) + "/" + date.Substring(2, 2) + "/" + date.Substring(4, 4));
                                }
                                catch (FormatException)
                                {
                                    _cmd.Parameters[i].Value = DBNull.Value;
                                }
                            }
                        }
                        else if (listFormat[i].Type == DbType.Int32)
                        {
                            try
                            {
                                // Only FormatException maps to NULL. A blank or non-numeric field
                                // therefore gives NULL, while a number beyond Int32's range throws
                                // OverflowException and rolls back the load.
                                _cmd.Parameters[i].Value = Int32.Parse(Ligne.Substring(m, listFormat[i].Longueur).Trim());
                            }
                            catch (FormatException)
                            {
                                _cmd.Parameters[i].Value = DBNull.Value;
                            }
                        }
                        else if (listFormat[i].Trim)
                        {
                            _cmd.Parameters[i].Value = Ligne.Substring(m, listFormat[i].Longueur).Trim();
                        }
                        else
                        {
                            _cmd.Parameters[i].Value = Ligne.Substring(m, listFormat[i].Longueur);
                        }
                    }

                    // Reset so the next line is read from its first character again.
                    m = 0;

                    int nbrow = _cmd.ExecuteNonQuery();

                    if (nbrow == 0)
                    {
                        throw new Exception(string.Format(MessageErreur.ERR_INSERTION_TABLE, _cmd.CommandText + _cmd.Parameters.ToString()));
                    }
                }

                res = true;
            }
            catch (Exception excep)
            {
                if (transact != null)
                {
                    transact.Rollback();
                }
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                if (res)
                {
                    transact.Commit();
                }

                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (transact != null)
                {
                    transact.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return res;
        }

        /// <summary>
        /// Permet de mettre à jour les données d'une base
        /// </summary>
        /// <param name="Requete"></param>
        public bool Update(string Requete)
        {
            // Runs one caller-supplied statement in a transaction. The affected-row count is
            // ignored, so a statement that matches nothing still returns true.
            SQLiteTransaction transact = null;
            bool res = false;

            try
            {
                ConnectionBase();
                transact = _connexion.BeginTransaction();

                _cmd = _connexion.CreateCommand();
                _cmd.CommandText = Requete;
                _cmd.ExecuteNonQuery();

                res = true;
            }
            catch (Exception excep)
            {
                if (transact != null)
                {
                    transact.Rollback();
                }
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                if (res)
                {
                    transact.Commit();
                }

                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (transact != null)
                {
                    transact.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return res;
        }

        /// <summary>
        /// Permet de supprimer des données d'une base
        /// </summary>
        /// <param name="Requete"></param>
        public bool Delete(string Requete)
        {
            // Same pattern as Update: one statement in a transaction, with the row count ignored.
            SQLiteTransaction transact = null;
            bool res = false;

            try
            {
                ConnectionBase();
                transact = _connexion.BeginTransaction();

                _cmd = _connexion.CreateCommand();
                _cmd.CommandText = Requete;
                _cmd.ExecuteNonQuery();

                res = true;
            }
            catch (Exception excep)
            {
                if (transact != null)
                {
                    transact.Rollback();
                }
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                if (res)
                {
                    transact.Commit();
                }

                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (transact != null)
                {
                    transact.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return res;
        }

        /// <summary>
        /// Permet d'inserer des données dans une table
        /// </summary>
        /// <param name="Requete"></param>
        public bool Insertion(string Requete)
        {
            // Unlike the file loaders, only a row count of -1 is treated as failure, so a
            // statement that inserts zero rows still returns true.
            SQLiteTransaction transact = null;
            bool res = false;

            try
            {
                ConnectionBase();
                transact = _connexion.BeginTransaction();

                _cmd = _connexion.CreateCommand();
                _cmd.CommandText = Requete;

                int nbRow = _cmd.ExecuteNonQuery();

                if (nbRow == -1)
                {
                    throw new Exception(string.Format(MessageErreur.ERR_INSERTION_TABLE, _cmd.CommandText + _cmd.Parameters.ToString()));
                }

                res = true;
            }
            catch (Exception excep)
            {
                if (transact != null)
                {
                    transact.Rollback();
                }
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                if (res)
                {
                    transact.Commit();
                }

                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (transact != null)
                {
                    transact.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return res;
        }

        /// <summary>
        /// Permet d'inserer des données dans une table
        /// </summary>
        /// <param name="Requete"></param>
        /// <param name="lstparam"></param>
        /// <param name="lstFormat"></param>
        /// <returns></returns>
        public bool Insertion(string Requete, List<object> lstparam, List<Format> lstFormat)
        {
            // Runs Requete once per element of lstparam within one transaction. Each element must
            // be an object[] with at least lstFormat.Count entries, matched to parameters by
            // position.
            SQLiteTransaction transact = null;
            bool res = false;

            try
            {
                ConnectionBase();
                transact = _connexion.BeginTransaction();

                _cmd = _connexion.CreateCommand();

                // Only each Format's Type is used here; Longueur and Trim play no part.
                for (int i = 0; i < lstFormat.Count; i++)
                {
                    SQLiteParameter param = new SQLiteParameter();
                    param.DbType = lstFormat[i].Type;
                    _cmd.Parameters.Add(param);
                }

                _cmd.CommandText = Requete;

                // The foreach casts every element to Object[], so any other element type throws
                // InvalidCastException and rolls back all rows.
                foreach (Object[] o in lstparam)
                {
                    for (int i = 0; i < lstFormat.Count; i++)
                    {
                        // Every value is sent as its ToString() text, so a null entry throws
                        // NullReferenceException and aborts the batch.
                        _cmd.Parameters[i].Value = o[i].ToString();
                    }

                    int nbRow = _cmd.ExecuteNonQuery();

                    if (nbRow == -1)
                    {
                        throw new Exception(string.Format(MessageErreur.ERR_INSERTION_TABLE, _cmd.CommandText + _cmd.Parameters.ToString()));
                    }
                }

                res = true;
            }
            catch (Exception excep)
            {
                if (transact != null)
                {
                    transact.Rollback();
                }
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                if (res)
                {
                    transact.Commit();
                }

                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (transact != null)
                {
                    transact.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return res;
        }

        /// <summary>
        /// Permet de sélectionner une donnée d'une base
        /// </summary>
        /// <param name="Requete"></param>
        /// <returns></returns>
        public Object SelectionScalar(string Requete)
        {
            // Returns the first column of the first row. A query returning no row makes
            // ExecuteScalar yield null, which is turned into an exception. A row whose value is
            // NULL comes back as DBNull.Value and passes.
            Object donnees = null;
            try
            {
                ConnectionBase();

                _cmd = _connexion.CreateCommand();
                _cmd.CommandText = Requete;
                donnees = _cmd.ExecuteScalar();

                if (donnees == null)
                {
                    throw new Exception(string.Format(MessageErreur.ERR_SELECTION_TABLE, Requete));
                }
            }
            catch (Exception excep)
            {
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                // _datareader is the shared field, so this closes a reader left by an earlier
                // Selection call, if any; this method opens none.
                if (_datareader != null)
                {
                    _datareader.Close();
                }

                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return donnees;
        }

        /// <summary>
        /// Permet de sélectionner des données d'une base
        /// </summary>
        /// <param name="Requete"></param>
        /// <returns></returns>
        public List<List<object>> Selection(string Requete)
        {
            // Each row becomes a list of its column values in column order, with DBNull.Value for
            // NULLs. A query with no rows returns an empty list.
            List<List<object>> donnees = new List<List<object>>();
            try
            {
                ConnectionBase();

                _cmd = _connexion.CreateCommand();
                _cmd.CommandText = Requete;
                _datareader = _cmd.ExecuteReader();

                if (_datareader == null)
                {
                    throw new Exception(string.Format(MessageErreur.ERR_SELECTION_TABLE, Requete));
                }

                _cmd.Prepare();

                while (_datareader.Read())
                {
                    List<object> recup = new List<object>();
                    for (int i = 0; i < _datareader.FieldCount; i++)
                    {
                        recup.Add(_datareader.GetValue(i));
                    }
                    donnees.Add(recup);
                }
            }
            catch (Exception excep)
            {
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                // The reader is closed before the command is disposed and the connection closed.
                if (_datareader != null)
                {
                    _datareader.Close();
                }

                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return donnees;
        }

        /// <summary>
        /// Permet de sélectionner le nombre de ligne d'une table
        /// </summary>
        /// <param name="Requete"></param>
        /// <returns></returns>
        public int SelectionCount(string Requete)
        {
            // Stays 0 if the scalar comes back null.
            int count = 0;
            try
            {
                ConnectionBase();

                _cmd = _connexion.CreateCommand();
                _cmd.CommandText = Requete;

                // Convert.ToInt32 turns a null result (no row) into 0. It throws
                // InvalidCastException on DBNull and OverflowException on a value beyond Int32's
                // range.
                count = Convert.ToInt32(_cmd.ExecuteScalar());
            }
            catch (Exception excep)
            {
                PivoineException pe = new PivoineException(excep.Message, excep, Requete);
                throw excep;
            }
            finally
            {
                if (_cmd != null)
                {
                    _cmd.Dispose();
                }

                if (_connexion != null)
                {
                    _connexion.Close();
                }
            }

            return count;
        }
    }
}
