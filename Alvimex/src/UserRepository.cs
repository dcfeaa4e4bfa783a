/*
 * Finds the user whose stored name and password both equal the given values, through the base data
 * class's Get method. Null or blank input skips the query and returns null.
 */
using Alvimex.BLL;
using Alvimex.Db;
using Alvimex.Devices;
using Alvimex.Entity;
using System.Linq.Expressions;

public sealed class UserRepository : DataDB<UserEntity>
{
    public UserRepository()
    {

    }
    public UserEntity FindByCredentials(string userName, string password)
    {
        UserEntity userEntity = null;
        if (!string.IsNullOrWhiteSpace(userName) && !string.IsNullOrWhiteSpace(password))
        {
            // The lambda captures both parameters, and the base class receives the comparison as
            // an expression.
            userEntity = base.Get((UserEntity m) => m.UserName == userName && m.Password == password);
        }
        return userEntity;
    }
}
