/*
 * Describes one field of a record: its name, its width in characters, the DbType given to its
 * SQLite parameter, and whether its text is trimmed. GestionBase uses these to slice fixed-width
 * lines and to type insert parameters.
 */
using System;
using System.Data;

namespace Quatevia.Pivoine.DAL
{
    public class Format
    {
        private string _nom;

        public string Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }

        private Int32 _longueur;

        /// <summary>
        /// InsertionParFichierParFormat also adds this width to its read offset after each field.
        /// </summary>
        public Int32 Longueur
        {
            get { return _longueur; }
            set { _longueur = value; }
        }

        private DbType _type;

        public DbType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private bool _trim;

        public bool Trim
        {
            get { return _trim; }
            set { _trim = value; }
        }

        public Format(string nom, Int32 longueur, DbType type, bool trim)
        {
            _nom = nom;
            _longueur = longueur;
            _type = type;
            _trim = trim;
        }
    }
}
