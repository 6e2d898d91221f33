/*
 * Carries either a value or a failure: the value constructor keeps IsSuccess at its true default,
 * while the exception constructor clears it and stores the exception.
 */
using System;

namespace PaymentExpressTerminal.Models
{
    public class Result<T>
    {
        public bool IsSuccess { get; protected set; } = true;
        public Result(Exception e, string showErrorMessageText = null)
        {
            IsSuccess = false;
            Exception = e;
            // A null message text falls back to the exception's own Message.
            if (showErrorMessageText == null)
            {
                ShowErrorMessageText = e.Message;
            }
            else
            {
                ShowErrorMessageText = showErrorMessageText;
            }
        }

        public Result(T value)
        {
            Value = value;
        }

        public string ShowErrorMessageText { get; protected set; }

        public T Value { get; }
        public Exception Exception { get; }
    }
}
