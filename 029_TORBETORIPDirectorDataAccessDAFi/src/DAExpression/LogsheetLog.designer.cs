namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity;

    internal class LogsheetLog
    {
        public TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Log Log { get; set; }

        public TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Logsheet Logsheet { get; set; }
    }
}
