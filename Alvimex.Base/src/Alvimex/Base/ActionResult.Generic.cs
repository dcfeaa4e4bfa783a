/*
 * Holds a result of type T and a message, empty by default.
 */
namespace Alvimex.Base
{
    public class ActionResult<T>
    {
        public string Message { get; set; } = string.Empty;
        public ActionResult() { }
        public T Result { get; set; }
    }
}
