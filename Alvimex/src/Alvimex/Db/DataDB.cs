/*
 * Builds a database service for any entity type, filling the inherited connection settings from
 * DataAccess2 and choosing a matching dialect.
 */
using System.Linq.Expressions;
using Dapper;


using Alvimex.Entity;


namespace Alvimex.Db
{
    public class DataDB<T>: DBService<T> where T:BaseEntity,new()
    { 
        public DataDB()
        {
            // Every instance runs FixTableStruct during construction.
            FixTableStruct();
        }

        public override DbConfig GetConnString()
        {
            dbSet.SetDbType(DataAccess2.GetDatabaseType());
            dbSet.SetServer(DataAccess2.GetServerAddress());
            dbSet.SetDatabase(DataAccess2.GetDatabaseName());
            dbSet.SetUserId(DataAccess2.GetUserId());
            dbSet.SetPassword(DataAccess2.GetPassword());
            dbSet.SetPort(DataAccess2.GetPort());
            dbSet.SetFlag(false);
            // Created after SetDbType so the dialect reads the type just stored.
            Functions = new DatabaseDialect(dbSet.GetDbType());
            return dbSet;
        }
    }    
}
