/*
 * Carries an operation's ResultCode and message; the generic form adds a typed result value.
 */
using JallaNex.EnumClass;

namespace NorvaLin
{
    public class OperationResult
    {
        public ResultCode Code { get; set; }

        public string ResultString { get; set; }
    }

    public class OperationResult<T> : OperationResult
    {
        public T ResultContext { get; set; }
    }
}
