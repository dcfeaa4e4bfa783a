using Dapper;
using System;
using System.Data;

/// <summary>
/// Lets Dapper store a Guid as its text and read it back from text or binary columns.
/// </summary>
public sealed class GuidTypeHandler : SqlMapper.TypeHandler<Guid>
{
    public override Guid Parse(object value)
    {
        return value is byte[] bytes ? new Guid(bytes) : Guid.Parse(value.ToString());
    }

    public override void SetValue(IDbDataParameter parameter, Guid value)
    {
        parameter.Value = value.ToString();
    }
}
