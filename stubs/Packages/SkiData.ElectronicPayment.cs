// Stand-in for the card-terminal interface assemblies (SkiData.ElectronicPayment, BaseTerminalInterface).
using System;
using System.Diagnostics;
using SkiData.ElectronicPayment;

namespace SkiData.ElectronicPayment
{
    /// <summary>
    /// What the terminal needs to install itself. CommunicationChannel is driver-specific.
    /// </summary>
    public class TerminalConfiguration
    {
        public string Currency { get; set; }
        public string DeviceId { get; set; }
        public string TerminalId { get; set; }
        public string DeviceName { get; set; }
        public string CommunicationChannel { get; set; }
    }

    /// <summary>
    /// A debit or void request; ReferenceId names the transaction a void cancels.
    /// </summary>
    public class TransactionData
    {
        public decimal Amount { get; set; }
        public string ReferenceId { get; set; }
    }

    /// <summary>
    /// The outcome of a debit or void: ReferenceId identifies the transaction (a later void passes
    /// it back in TransactionData.ReferenceId), OperatorText is the terminal's message to the
    /// operator, also on failure.
    /// </summary>
    public class TransactionResult
    {
        public bool Success { get; set; }
        public string ReferenceId { get; set; }
        public string OperatorText { get; set; }
    }

    public class TraceEventArgs : EventArgs
    {
        public TraceEventArgs(TraceLevel level, string message)
        {
            Level = level;
            Message = message;
        }

        public TraceLevel Level { get; }
        public string Message { get; }
    }

    public delegate void TraceEventHandler(object sender, TraceEventArgs e);
}

namespace BaseTerminalInterface
{
    /// <summary>
    /// A card-terminal driver: BeginInstall once, then Debit or Void; Trace reports progress.
    /// </summary>
    public interface IBaseTerminal
    {
        event TraceEventHandler Trace;
        bool BeginInstall(TerminalConfiguration configuration);
        TransactionResult Debit(TransactionData data);
        TransactionResult Void(TransactionData data);
    }
}
