using System.Data;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Contrôles du fichier RPA : une ligne par erreur
    /// </summary>
    public class dsCtla : DataSet
    {
        private ControleDataTable _table;

        public dsCtla()
        {
            DataSetName = "dsCtla";
            // The table name "ficrpac" is the one the RPA controls fill through
            // TraitementRPA.CtlaLog.
            _table = new ControleDataTable("ficrpac");
            Tables.Add(_table);
        }

        public ControleDataTable ficrpac
        {
            get { return _table; }
        }
    }
}
