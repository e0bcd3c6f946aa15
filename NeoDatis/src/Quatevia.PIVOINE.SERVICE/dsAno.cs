/*
 * A DataSet with one table, anologm, which Chainer_RPS fills with one row per chaining error. Each
 * row holds a control number, its type label, the séjour and sequential numbers, and a return
 * label.
 */
using System;
using System.Data;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Erreurs du chaînage (FAno) : une ligne par erreur de séjour, avec le libellé de son contrôle
    /// </summary>
    public class dsAno : DataSet
    {
        private anologmDataTable _table;

        public dsAno()
        {
            DataSetName = "dsAno";
            _table = new anologmDataTable();
            Tables.Add(_table);
        }

        public anologmDataTable anologm
        {
            get { return _table; }
        }

        /// <summary>
        /// The table name and its five columns are fixed in the constructor. The anologmRow
        /// properties read cells by these same names, so renaming a column means changing both.
        /// </summary>
        public class anologmDataTable : DataTable
        {
            public anologmDataTable() : base("anologm")
            {
                Columns.Add("NumControl", typeof(int));
                Columns.Add("LibType", typeof(string));
                Columns.Add("NumSejour", typeof(string));
                Columns.Add("NumSequentiel", typeof(string));
                Columns.Add("LibCodeRetour", typeof(string));
            }

            /// <summary>
            /// Builds the row through NewRow, sets every column, and only then adds it to Rows.
            /// </summary>
            public anologmRow AddanologmRow(int NumControl, string LibType, string NumSejour, string NumSequentiel, string LibCodeRetour)
            {
                anologmRow ligne = (anologmRow)NewRow();
                ligne.NumControl = NumControl;
                ligne.LibType = LibType;
                ligne.NumSejour = NumSejour;
                ligne.NumSequentiel = NumSequentiel;
                ligne.LibCodeRetour = LibCodeRetour;
                Rows.Add(ligne);
                return ligne;
            }

            protected override Type GetRowType()
            {
                return typeof(anologmRow);
            }

            /// <summary>
            /// Together with GetRowType, this makes NewRow create anologmRow instances, which the
            /// cast in AddanologmRow relies on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new anologmRow(builder);
            }
        }

        public class anologmRow : DataRow
        {
            internal anologmRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int NumControl
            {
                // The (int) cast throws if the cell holds DBNull. The string getters use "as" and
                // return null in that case instead.
                get { return (int)this["NumControl"]; }
                set { this["NumControl"] = value; }
            }

            public string LibType
            {
                get { return this["LibType"] as string; }
                set { this["LibType"] = value; }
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
        }
    }
}
