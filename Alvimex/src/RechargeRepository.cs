/*
 * Shares one data-access object for RechangeInfoEntity rows and adds a lookup of a customer's
 * current amount.
 */
using Alvimex.Db;
using Alvimex.Entity;

public sealed class RechargeRepository : DataDB<RechangeInfoEntity>
{
    private RechargeRepository()
    {
    }

    private static RechargeRepository instance = null;
    private static readonly object syncRoot = new object();

    public static RechargeRepository GetInstance()
    {
        // The outer check skips the lock once created; the inner one stops two waiting threads
        // from both constructing.
        if (instance == null)
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new RechargeRepository();
                }
            }
        }
        return instance;
    }

    public decimal? GetCurrentAmount(string custName)
    {
        RechangeInfoEntity entity = Get(x => x.CustName == custName);
        // When no entity is returned, the null-conditional yields null instead of throwing.
        return entity?.CurrentAmount;
    }
}
