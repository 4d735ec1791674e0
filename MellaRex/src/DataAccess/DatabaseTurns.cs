using System.Data;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Threading;

namespace MellaRex.DataAccess
{
    /// <summary>
    /// For Effort's in-memory store (README): it makes the row types of a query with Reflection.Emit in one
    /// module, which Mono does not keep safe across threads, and a query first run on two threads at once got
    /// a broken row type for the rest of the run (FieldAccessException). So the database's work takes turns:
    /// each command, and a transaction from its first command to its end, as it holds its tables until then.
    /// </summary>
    internal class DatabaseTurns : DbCommandInterceptor, IDbTransactionInterceptor
    {
        private static readonly object turn = new object();

        [System.ThreadStatic]
        private static DbTransaction held;

        private static void Take(DbCommand command)
        {
            Monitor.Enter(turn);
            if (command.Transaction == null || held != null) return;
            Monitor.Enter(turn);
            held = command.Transaction;
        }

        private static void Give(DbTransaction transaction)
        {
            if (held == null || transaction != held) return;
            held = null;
            Monitor.Exit(turn);
        }

        public override void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> context) { Take(command); }
        public override void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> context) { Monitor.Exit(turn); }
        public override void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> context) { Take(command); }
        public override void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> context) { Monitor.Exit(turn); }
        public override void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> context) { Take(command); }
        public override void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> context) { Monitor.Exit(turn); }

        public void Committed(DbTransaction transaction, DbTransactionInterceptionContext context) { Give(transaction); }
        public void RolledBack(DbTransaction transaction, DbTransactionInterceptionContext context) { Give(transaction); }
        public void Disposed(DbTransaction transaction, DbTransactionInterceptionContext context) { Give(transaction); }
        public void Committing(DbTransaction transaction, DbTransactionInterceptionContext context) { }
        public void RollingBack(DbTransaction transaction, DbTransactionInterceptionContext context) { }
        public void Disposing(DbTransaction transaction, DbTransactionInterceptionContext context) { }
        public void ConnectionGetting(DbTransaction transaction, DbTransactionInterceptionContext<DbConnection> context) { }
        public void ConnectionGot(DbTransaction transaction, DbTransactionInterceptionContext<DbConnection> context) { }
        public void IsolationLevelGetting(DbTransaction transaction, DbTransactionInterceptionContext<IsolationLevel> context) { }
        public void IsolationLevelGot(DbTransaction transaction, DbTransactionInterceptionContext<IsolationLevel> context) { }
    }
}
