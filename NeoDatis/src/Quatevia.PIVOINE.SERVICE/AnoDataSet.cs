/*
 * Typed DataSet for the chaining report with two tables: TYPE_ERREUR holds one row per control
 * with its error count, and ERREUR holds one row per error with its stay and control number. The
 * constructor creates both tables and adds them to the set. NumControl appears in both tables, but
 * no DataRelation links them, so matching rows are found by comparing that column. Each table
 * overrides row creation, so NewRow yields its own row class.
 */
using System;
using System.Data;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Compte rendu du chaînage : nombre d'erreurs par contrôle et erreurs par séjour
    /// </summary>
    public class AnoDataSet : DataSet
    {
        private TYPE_ERREURDataTable _tableTypeErreur;
        private ERREURDataTable _tableErreur;

        public AnoDataSet()
        {
            // DataSetName becomes the root element name when the set is written with WriteXml.
            DataSetName = "AnoDataSet";
            _tableTypeErreur = new TYPE_ERREURDataTable();
            // Adding the table to Tables makes it part of the set, so it is serialised along with
            // it.
            Tables.Add(_tableTypeErreur);
            _tableErreur = new ERREURDataTable();
            Tables.Add(_tableErreur);
        }

        public TYPE_ERREURDataTable TYPE_ERREUR
        {
            get { return _tableTypeErreur; }
        }

        public ERREURDataTable ERREUR
        {
            get { return _tableErreur; }
        }

        /// <summary>
        /// Un contrôle : numéro, libellé, nombre d'erreurs
        /// </summary>
        public class TYPE_ERREURDataTable : DataTable
        {
            public TYPE_ERREURDataTable() : base("TYPE_ERREUR")
            {
                // Column names must match the strings used by the row properties below, which
                // index the row by name.
                Columns.Add("NumControl", typeof(int));
                Columns.Add("LibType", typeof(string));
                Columns.Add("NbErreur", typeof(int));
            }

            /// <summary>
            /// The cast is valid because NewRowFromBuilder returns a TYPE_ERREURRow; the row is
            /// only created here, and the caller must add it to Rows.
            /// </summary>
            public TYPE_ERREURRow NewTYPE_ERREURRow()
            {
                return (TYPE_ERREURRow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(TYPE_ERREURRow);
            }

            /// <summary>
            /// NewRow calls this override, which is what gives every row of the table the typed
            /// class.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TYPE_ERREURRow(builder);
            }
        }

        public class TYPE_ERREURRow : DataRow
        {
            internal TYPE_ERREURRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Casting to int throws InvalidCastException while the column still holds DBNull, as
            /// in a new row before the value is set.
            /// </summary>
            public int NumControl
            {
                get { return (int)this["NumControl"]; }
                set { this["NumControl"] = value; }
            }

            public string LibType
            {
                // The as cast turns DBNull into null instead of throwing.
                get { return this["LibType"] as string; }
                set { this["LibType"] = value; }
            }

            public int NbErreur
            {
                get { return (int)this["NbErreur"]; }
                set { this["NbErreur"] = value; }
            }
        }

        /// <summary>
        /// Une erreur : séjour, numéro séquentiel, libellé du code retour, contrôle
        /// </summary>
        public class ERREURDataTable : DataTable
        {
            public ERREURDataTable() : base("ERREUR")
            {
                Columns.Add("NumSejour", typeof(string));
                Columns.Add("NumSequentiel", typeof(string));
                Columns.Add("LibCodeRetour", typeof(string));
                Columns.Add("NumControl", typeof(int));
            }

            public ERREURRow NewERREURRow()
            {
                return (ERREURRow)NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(ERREURRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ERREURRow(builder);
            }
        }

        public class ERREURRow : DataRow
        {
            internal ERREURRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string NumSejour
            {
                get { return this["NumSejour"] as string; }
                set { this["NumSejour"] = value; }
            }

            public string NumSequentiel
            {
                get { return this["NumSequentiel"] as string; }
                set { this["NumSequentiel"] = value; }
            }

            public string LibCodeRetour
            {
                get { return this["LibCodeRetour"] as string; }
                set { this["LibCodeRetour"] = value; }
            }

            /// <summary>
            /// Same rule as TYPE_ERREURRow.NumControl: reading it before assignment throws.
            /// </summary>
            public int NumControl
            {
                get { return (int)this["NumControl"]; }
                set { this["NumControl"] = value; }
            }
        }
    }
}
