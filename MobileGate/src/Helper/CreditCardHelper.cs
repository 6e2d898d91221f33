using BaseTerminalInterface;
using MobileGate.Models;
using SkiData.ElectronicPayment;
using SkidataFormsSalesService;
using System;
using System.Linq;

namespace MobileGate.Helper
{
    public class CreditCardHelper
    {
        private const string DllExtension = "dll";
        private const char UserNameKeySeperator = ';';

        public static TransactionResult ExecuteDebit(Money money)
        {
            return ExecutePayment(money);
        }

        public static TransactionResult ExecuteVoid(Money money, string txnRef)
        {
            return ExecutePayment(money, true, txnRef);
        }

        /// <summary>
        /// Refer to the IBaseTerminal interface and sample code for correct usage of initialisation of terminal.
        /// This may be a lengthy process depending on what the terminal has to do to install itself using the minimum of information provided here.
        /// The Terminal device would need to be activated and supplied with password / username etc via the communication channel
        /// </summary>
        /// <param name="money">money info</param>
        /// <param name="cancellation">is cancellation request</param>
        /// <param name="txnRef">transaction reference ID for cancellation (Void) only</param>
        private static TransactionResult ExecutePayment(Money money, bool cancellation = false, string txnRef = null)
        {
            // get terminal dll and class name
            string terminalNamespaceClassName = GetTerminalDllAndClassName();

            if (terminalNamespaceClassName == null)
            {
                // Callers get null rather than an exception when no terminal is configured.
                return null;
            }

            // only accept supported paymenet terminal type
            if (!Common.Current.SupportedTerminalTypes.Contains(terminalNamespaceClassName))
            {
                return null;
            }

            // The assembly is found by the first dot-separated segment of the name, so the name
            // must be namespace-qualified and that segment must occur in a loaded assembly's full
            // name.
            IBaseTerminal terminal = Activator.CreateInstance(AppDomain.CurrentDomain.GetAssemblies().Where(s => s.FullName.Contains(terminalNamespaceClassName.Split('.')[0])).FirstOrDefault().GetType(terminalNamespaceClassName)) as IBaseTerminal;

            TransactionResult result = null;
            TerminalConfiguration terminfo = new TerminalConfiguration
            {
                Currency = Common.Current.TerminalSettings.CurrencyRegionInfo.ISOCurrencySymbol?.Trim(),
                DeviceId = Common.Current.TerminalSettings.DeviceId?.Trim(),
                TerminalId = Common.Current.TerminalSettings.TerminalId?.Trim(),
                DeviceName = Common.Current.TerminalSettings.TerminalDeviceName?.Trim(),
                CommunicationChannel = Common.Current.TerminalSettings.IPPort + UserNameKeySeperator + Common.Current.TerminalSettings.UserName?.Trim() + UserNameKeySeperator + Common.Current.TerminalSettings.Key?.Trim()
            };

            // Subscribe before install so install messages are logged too; unsubscribe afterwards
            // so this static handler does not keep a reference to the terminal.
            terminal.Trace += PaymentExpress_Trace;
            // Install the Terminal ... Connect to it and define the Merchant ID etc
            if (terminal.BeginInstall(terminfo))
            {
                // Make the call to the payment terminal
                if (cancellation)
                {
                    result = terminal.Void(
                        new TransactionData()
                        {
                            Amount = money.Amount,
                            ReferenceId = txnRef
                        });
                }
                else
                result = terminal.Debit(new TransactionData
                {
                    Amount = money.Amount
                });
            }
            terminal.Trace -= PaymentExpress_Trace;

            // Null here means the terminal could not be installed or no terminal is configured.
            return result;
        }

        private static string GetTerminalDllAndClassName()
        {
            TerminalSettings terminalSettings = Common.Current.TerminalSettings;
            if (string.IsNullOrEmpty(terminalSettings.DllName))
            {
                return null;
            }
            if (string.IsNullOrEmpty(terminalSettings.ClassName))
            {
                return null;
            }
            // if DllName contains the extension then remove it
            if (!terminalSettings.DllName.Contains(DllExtension))
            {
                return null;
            }

            // The extension text is removed wherever it occurs, so "Vendor.dll" plus "Terminal"
            // gives "Vendor.Terminal"; DllName must keep its trailing dot for this to form a full
            // type name.
            return terminalSettings.DllName.Replace(DllExtension, "") + terminalSettings.ClassName;
        }

        private static void PaymentExpress_Trace(object sender, TraceEventArgs e)
        {
            // Only error and info messages are logged; other levels are dropped.
            switch (e.Level)
            {
                case System.Diagnostics.TraceLevel.Error:
                    App.Logger.Error(e.Message);
                    break;

                case System.Diagnostics.TraceLevel.Info:
                    App.Logger.Info(e.Message);
                    break;
            }
        }
    }
}
