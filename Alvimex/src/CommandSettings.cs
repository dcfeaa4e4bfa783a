/*
 * Holds the text, argument object, transaction, timeout and command type for one database command.
 */
using System.Data;

public sealed class CommandSettings
{
    public string CommandText { get; set; }

    public object Argument { get; set; }

    public IDbTransaction Transaction { get; set; }

    public int? Timeout { get; set; }

    public CommandType? CommandKind { get; set; }
}
