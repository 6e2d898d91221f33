/*
 * Printer contract: open and close a connection, and print page arrays from either service
 * namespace, each call returning an AlertMessage.
 */
using MobileGate.Models;
using SkidataFormsSalesService;

namespace MobileGate.Services.Printer
{
    public interface IPrintService
    {
        void CloseConnecion();
        void OpenConnection();
        AlertMessage Print(SkidataFormsAuthenticationService.PrintPage[] printPages);
        AlertMessage Print(SkidataFormsSalesService.PrintPage[] printPages);
    }
}
