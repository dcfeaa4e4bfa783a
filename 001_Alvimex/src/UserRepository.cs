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
        bool flag = !string.IsNullOrWhiteSpace(userName) && !string.IsNullOrWhiteSpace(password);
        if (flag)
        {
            userEntity = base.Get((UserEntity m) => m.UserName == userName && m.Password == password);
        }
        return userEntity;
    }
}
