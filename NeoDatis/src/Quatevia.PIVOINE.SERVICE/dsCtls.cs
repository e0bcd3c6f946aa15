using System.Data;

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// Contrôles du fichier RPS : une ligne par erreur
    /// </summary>
    public class dsCtls : DataSet
    {
        private ControleDataTable _table;

        public dsCtls()
        {
            DataSetName = "dsCtls";
            // The table name "ficrpss" is the one the RPS controls fill through
            // TraitementRPS.CtlsLog.
            _table = new ControleDataTable("ficrpss");
            Tables.Add(_table);
        }

        public ControleDataTable ficrpss
        {
            get { return _table; }
        }
    }
}
