using System;
using AutoMapper;
using AuthenticationService = MobileGate.Droid.TorvozoAuthenticationService;
using SalesService = MobileGate.Droid.TorvozoSalesService;
using VersionService = MobileGate.Droid.TorvozoVersionService;
using BarcodeIdentification = TorvozoFormsSalesService.BarcodeIdentification;
using BarcodeSymbologyEnum = TorvozoFormsAuthenticationService.BarcodeSymbologyEnum;
using CultureDescriptor = TorvozoFormsInfrastructureService.CultureDescriptor;
using EDWSVersionInfo = TorvozoFormsVersionService.EDWSVersionInfo;
using EDWSWebserviceInfo = TorvozoFormsVersionService.EDWSWebserviceInfo;
using Identification = TorvozoFormsSalesService.Identification;
using LoginInfo = TorvozoFormsAuthenticationService.LoginInfo;
using LoginResponse = TorvozoFormsAuthenticationService.LoginResponse;
using StateInfo = TorvozoFormsInfrastructureService.StateInfo;

namespace MobileGate.Droid.Mapping
{
    /// <summary>
    /// Registers every AutoMapper map between the web-service proxy types and the shared app types,
    /// in both directions where needed.
    /// </summary>
    public class MappingDefinition
    {
        /// <summary>
        /// Reset comes before Initialize so that calling Init again rebuilds the static
        /// configuration instead of failing or stacking maps.
        /// </summary>
        public static void Init()
        {
            Mapper.Reset();
            Mapper.Initialize(cfg =>
            {
                #region Sales

                cfg.CreateMap<SalesService.BarcodeIdentification, BarcodeIdentification>();
                cfg.CreateMap<SalesService.PrintPage, TorvozoFormsSalesService.PrintPage>();
                // Include makes mapping through a base PrintObject keep the runtime subtype. Each
                // included pair also needs its own CreateMap, which follows.
                cfg.CreateMap<SalesService.PrintObject, TorvozoFormsSalesService.PrintObject>()
                    .Include<SalesService.PrintItem, TorvozoFormsSalesService.PrintItem>()
                    .Include<SalesService.PrintNewLine, TorvozoFormsSalesService.PrintNewLine>();
                cfg.CreateMap<SalesService.PrintNewLine, TorvozoFormsSalesService.PrintNewLine>();
                // PrintItem is itself a base, so its subtypes are included here as well as on
                // PrintObject, giving a two-level hierarchy.
                cfg.CreateMap<SalesService.PrintItem, TorvozoFormsSalesService.PrintItem>()
                    .Include<SalesService.PrintBarcode, TorvozoFormsSalesService.PrintBarcode>()
                    .Include<SalesService.PrintText, TorvozoFormsSalesService.PrintText>()
                    .Include<SalesService.PrintPicture, TorvozoFormsSalesService.PrintPicture>();

                cfg.CreateMap<SalesService.PrintBarcode, TorvozoFormsSalesService.PrintBarcode>();
                cfg.CreateMap<SalesService.PrintText, TorvozoFormsSalesService.PrintText>();
                cfg.CreateMap<SalesService.PrintPicture, TorvozoFormsSalesService.PrintPicture>();
               
                #endregion

                #region Autentication

                cfg.CreateMap<AuthenticationService.PrintPage, TorvozoFormsAuthenticationService.PrintPage>();
                cfg.CreateMap<AuthenticationService.PrintObject, TorvozoFormsAuthenticationService.PrintObject>()
                   .Include<AuthenticationService.PrintItem, TorvozoFormsAuthenticationService.PrintItem>()
                   .Include<AuthenticationService.PrintNewLine, TorvozoFormsAuthenticationService.PrintNewLine>();
                cfg.CreateMap<AuthenticationService.PrintNewLine, TorvozoFormsAuthenticationService.PrintNewLine>();
                cfg.CreateMap<AuthenticationService.PrintItem, TorvozoFormsAuthenticationService.PrintItem>()
                    .Include<AuthenticationService.PrintBarcode, TorvozoFormsAuthenticationService.PrintBarcode>()
                    .Include<AuthenticationService.PrintText, TorvozoFormsAuthenticationService.PrintText>()
                    .Include<AuthenticationService.PrintPicture, TorvozoFormsAuthenticationService.PrintPicture>();

                cfg.CreateMap<AuthenticationService.PrintBarcode, TorvozoFormsAuthenticationService.PrintBarcode>();
                cfg.CreateMap<AuthenticationService.PrintText, TorvozoFormsAuthenticationService.PrintText>();
                cfg.CreateMap<AuthenticationService.PrintPicture, TorvozoFormsAuthenticationService.PrintPicture>();

                #endregion

                #region Authentication convert to sales service
                // Print pages from the authentication service are converted into the sales-service
                // types, so both can be handled by the same code that takes the sales form.
                cfg.CreateMap<TorvozoFormsAuthenticationService.PrintPage, TorvozoFormsSalesService.PrintPage>();
                cfg.CreateMap<TorvozoFormsAuthenticationService.PrintObject, TorvozoFormsSalesService.PrintObject>()
                   .Include<TorvozoFormsAuthenticationService.PrintItem, TorvozoFormsSalesService.PrintItem>()
                   .Include<TorvozoFormsAuthenticationService.PrintNewLine, TorvozoFormsSalesService.PrintNewLine>();
                cfg.CreateMap<TorvozoFormsAuthenticationService.PrintNewLine, TorvozoFormsSalesService.PrintNewLine>();
                cfg.CreateMap<TorvozoFormsAuthenticationService.PrintItem, TorvozoFormsSalesService.PrintItem>()
                    .Include<TorvozoFormsAuthenticationService.PrintBarcode, TorvozoFormsSalesService.PrintBarcode>()
                    .Include<TorvozoFormsAuthenticationService.PrintText, TorvozoFormsSalesService.PrintText>()
                    .Include<TorvozoFormsAuthenticationService.PrintPicture, TorvozoFormsSalesService.PrintPicture>();

                cfg.CreateMap<TorvozoFormsAuthenticationService.PrintBarcode, TorvozoFormsSalesService.PrintBarcode>();
                cfg.CreateMap<TorvozoFormsAuthenticationService.PrintText, TorvozoFormsSalesService.PrintText>();
                cfg.CreateMap<TorvozoFormsAuthenticationService.PrintPicture, TorvozoFormsSalesService.PrintPicture>();
                #endregion

                #region Version

                cfg.CreateMap<VersionService.EDWSVersionInfo, EDWSVersionInfo>();
                cfg.CreateMap<VersionService.EDWSWebserviceInfo, EDWSWebserviceInfo>();

                #endregion

                #region Authentication

                cfg.CreateMap<AuthenticationService.LoginResponse, LoginResponse>();
                cfg.CreateMap<AuthenticationService.LoginInfo, LoginInfo>();

                #endregion


                #region TransactionDialog

                // Transaction info keeps its concrete subtype, pay-on-entry or payment, when
                // mapped from the service.
                cfg.CreateMap<SalesService.TransactionInfo, TorvozoFormsSalesService.TransactionInfo>()
                    .Include<SalesService.PayOnEntryTransactionInfo, TorvozoFormsSalesService.PayOnEntryTransactionInfo>()
                    .Include<SalesService.PaymentTransactionInfo, TorvozoFormsSalesService.PaymentTransactionInfo>();

                cfg.CreateMap<SalesService.PaymentTransactionInfo, TorvozoFormsSalesService.PaymentTransactionInfo>();

                cfg.CreateMap<SalesService.PayOnEntryTransactionInfo, TorvozoFormsSalesService.PayOnEntryTransactionInfo>();


                #endregion

                #region Convert Forms types to sales service type

                // Identifications go toward the service by their concrete type. A new
                // identification subtype needs both an Include here and its own map.
                cfg.CreateMap<TorvozoFormsSalesService.Identification, SalesService.Identification>()
                    .Include<TorvozoFormsSalesService.BarcodeIdentification, SalesService.BarcodeIdentification>()
                    .Include<TorvozoFormsSalesService.LicensePlateIdentification, SalesService.LicensePlateIdentification>()
                    .Include<TorvozoFormsSalesService.GenericIdentification, SalesService.GenericIdentification>();

                cfg.CreateMap<TorvozoFormsSalesService.BarcodeIdentification, SalesService.BarcodeIdentification>();
                cfg.CreateMap<TorvozoFormsSalesService.LicensePlateIdentification, SalesService.LicensePlateIdentification>();
                cfg.CreateMap<TorvozoFormsSalesService.GenericIdentification, SalesService.GenericIdentification>();
                #endregion

                #region Infrastructure Service

                cfg.CreateMap<TorvozoInfrastructureService.ConfigurationInfo, TorvozoFormsInfrastructureService.ConfigurationInfo>();
                cfg.CreateMap<TorvozoInfrastructureService.StateInfo, StateInfo>();

                cfg.CreateMap<TorvozoInfrastructureService.CultureDescriptor, CultureDescriptor>();

                #endregion

                #region Sales Service


                cfg.CreateMap<SalesService.Money, TorvozoFormsSalesService.Money>();


                // Only respite items are included in this direction. Cash and credit-card items
                // map only toward the service, below.
                cfg.CreateMap<SalesService.PaymentItem, TorvozoFormsSalesService.PaymentItem>()
                    .Include<SalesService.RespitePaymentItem, TorvozoFormsSalesService.RespitePaymentItem>();


                cfg.CreateMap<SalesService.RespitePaymentItem, TorvozoFormsSalesService.RespitePaymentItem>();


                // The PaymentInfo map is registered again at a later point in the same
                // configuration.
                cfg.CreateMap<TorvozoFormsSalesService.PaymentInfo, SalesService.PaymentInfo>();

                cfg.CreateMap<TorvozoFormsSalesService.Money, SalesService.Money>();
                cfg.CreateMap<TorvozoFormsSalesService.PaymentItem, SalesService.PaymentItem>().Include<TorvozoFormsSalesService.RespitePaymentItem, SalesService.RespitePaymentItem>()
                                                                                                .Include<TorvozoFormsSalesService.CashPaymentItem, SalesService.CashPaymentItem>()
                                                                                                .Include<TorvozoFormsSalesService.CreditCardPaymentItem, SalesService.CreditCardPaymentItem>();
                cfg.CreateMap<TorvozoFormsSalesService.RespitePaymentItem, SalesService.RespitePaymentItem>();
                cfg.CreateMap<TorvozoFormsSalesService.CashPaymentItem, SalesService.CashPaymentItem>();

                cfg.CreateMap<TorvozoFormsSalesService.PaymentInfo, SalesService.PaymentInfo>();

                cfg.CreateMap<TorvozoFormsSalesService.CreditCardPaymentItem, SalesService.CreditCardPaymentItem>();
                #endregion


                #region conversions sale to forms

                // In this direction only barcode identifications keep their subtype. Other
                // subtypes map as the base Identification.
                cfg.CreateMap<SalesService.Identification, TorvozoFormsSalesService.Identification>()
                    .Include<SalesService.BarcodeIdentification, TorvozoFormsSalesService.BarcodeIdentification>();


                cfg.CreateMap<SalesService.BarcodeIdentification, TorvozoFormsSalesService.BarcodeIdentification>();
                #endregion
            });
        }
    }
}
