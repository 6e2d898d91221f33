/*
 * Configures AutoMapper's static Mapper in a single Init call, which resets it and registers maps
 * between the Torvozo web-service proxy types and the SkidataForms types used by shared code. Most
 * maps run from proxy to forms so service responses can be read, while identification and payment
 * maps also run from forms to proxy so objects can be sent back. Base-type maps name their
 * subtypes with Include and each subtype pair gets its own CreateMap, so mapping through a base
 * keeps the runtime type. Authentication print pages are also mapped onward into the sales forms
 * types. Init has to run before any Mapper.Map call that relies on these maps.
 */
using System;
using AutoMapper;
using AuthenticationService = MobileGate.Droid.TorvozoAuthenticationService;
using SalesService = MobileGate.Droid.TorvozoSalesService;
using VersionService = MobileGate.Droid.TorvozoVersionService;
using BarcodeIdentification = SkidataFormsSalesService.BarcodeIdentification;
using BarcodeSymbologyEnum = SkidataFormsAuthenticationService.BarcodeSymbologyEnum;
using CultureDescriptor = SkidataFormsInfrastructureService.CultureDescriptor;
using EDWSVersionInfo = SkidataFormsVersionService.EDWSVersionInfo;
using EDWSWebserviceInfo = SkidataFormsVersionService.EDWSWebserviceInfo;
using Identification = SkidataFormsSalesService.Identification;
using LoginInfo = SkidataFormsAuthenticationService.LoginInfo;
using LoginResponse = SkidataFormsAuthenticationService.LoginResponse;
using StateInfo = SkidataFormsInfrastructureService.StateInfo;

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
            // Reset clears the whole static configuration, so any map registered elsewhere before
            // Init is dropped as well.
            Mapper.Reset();
            // Every map lives in this one lambda; Initialize builds the configuration from it
            // once, so a map added anywhere else would not be part of it.
            Mapper.Initialize(cfg =>
            {
                #region Sales

                // The destination here is the SkidataFormsSalesService type through the
                // BarcodeIdentification alias declared in the usings.
                cfg.CreateMap<SalesService.BarcodeIdentification, BarcodeIdentification>();
                // Maps are by matching member names, so a property renamed on only one side stops
                // being copied.
                cfg.CreateMap<SalesService.PrintPage, SkidataFormsSalesService.PrintPage>();
                // Include makes mapping through a base PrintObject keep the runtime subtype. Each
                // included pair also needs its own CreateMap, which follows.
                cfg.CreateMap<SalesService.PrintObject, SkidataFormsSalesService.PrintObject>()
                    .Include<SalesService.PrintItem, SkidataFormsSalesService.PrintItem>()
                    .Include<SalesService.PrintNewLine, SkidataFormsSalesService.PrintNewLine>();
                cfg.CreateMap<SalesService.PrintNewLine, SkidataFormsSalesService.PrintNewLine>();
                // PrintItem is itself a base, so its subtypes are included here as well as on
                // PrintObject, giving a two-level hierarchy.
                cfg.CreateMap<SalesService.PrintItem, SkidataFormsSalesService.PrintItem>()
                    .Include<SalesService.PrintBarcode, SkidataFormsSalesService.PrintBarcode>()
                    .Include<SalesService.PrintText, SkidataFormsSalesService.PrintText>()
                    .Include<SalesService.PrintPicture, SkidataFormsSalesService.PrintPicture>();

                // Leaf types of the print hierarchy: these maps have no Include, so the subtype
                // chain ends here.
                cfg.CreateMap<SalesService.PrintBarcode, SkidataFormsSalesService.PrintBarcode>();
                cfg.CreateMap<SalesService.PrintText, SkidataFormsSalesService.PrintText>();
                cfg.CreateMap<SalesService.PrintPicture, SkidataFormsSalesService.PrintPicture>();
               
                #endregion

                #region Autentication

                // The authentication proxy has its own print classes, distinct from the sales ones
                // even though the names match, so the whole hierarchy is registered again for
                // them.
                cfg.CreateMap<AuthenticationService.PrintPage, SkidataFormsAuthenticationService.PrintPage>();
                cfg.CreateMap<AuthenticationService.PrintObject, SkidataFormsAuthenticationService.PrintObject>()
                   .Include<AuthenticationService.PrintItem, SkidataFormsAuthenticationService.PrintItem>()
                   .Include<AuthenticationService.PrintNewLine, SkidataFormsAuthenticationService.PrintNewLine>();
                cfg.CreateMap<AuthenticationService.PrintNewLine, SkidataFormsAuthenticationService.PrintNewLine>();
                cfg.CreateMap<AuthenticationService.PrintItem, SkidataFormsAuthenticationService.PrintItem>()
                    .Include<AuthenticationService.PrintBarcode, SkidataFormsAuthenticationService.PrintBarcode>()
                    .Include<AuthenticationService.PrintText, SkidataFormsAuthenticationService.PrintText>()
                    .Include<AuthenticationService.PrintPicture, SkidataFormsAuthenticationService.PrintPicture>();

                cfg.CreateMap<AuthenticationService.PrintBarcode, SkidataFormsAuthenticationService.PrintBarcode>();
                cfg.CreateMap<AuthenticationService.PrintText, SkidataFormsAuthenticationService.PrintText>();
                cfg.CreateMap<AuthenticationService.PrintPicture, SkidataFormsAuthenticationService.PrintPicture>();

                #endregion

                #region Authentication convert to sales service
                // Print pages from the authentication service are converted into the sales-service
                // types, so both can be handled by the same code that takes the sales form.
                cfg.CreateMap<SkidataFormsAuthenticationService.PrintPage, SkidataFormsSalesService.PrintPage>();
                // The two forms namespaces also hold separate print classes, so every level needs
                // a map here too; without the Include chain a PrintText inside an authentication
                // page would arrive as a plain sales PrintObject.
                cfg.CreateMap<SkidataFormsAuthenticationService.PrintObject, SkidataFormsSalesService.PrintObject>()
                   .Include<SkidataFormsAuthenticationService.PrintItem, SkidataFormsSalesService.PrintItem>()
                   .Include<SkidataFormsAuthenticationService.PrintNewLine, SkidataFormsSalesService.PrintNewLine>();
                cfg.CreateMap<SkidataFormsAuthenticationService.PrintNewLine, SkidataFormsSalesService.PrintNewLine>();
                cfg.CreateMap<SkidataFormsAuthenticationService.PrintItem, SkidataFormsSalesService.PrintItem>()
                    .Include<SkidataFormsAuthenticationService.PrintBarcode, SkidataFormsSalesService.PrintBarcode>()
                    .Include<SkidataFormsAuthenticationService.PrintText, SkidataFormsSalesService.PrintText>()
                    .Include<SkidataFormsAuthenticationService.PrintPicture, SkidataFormsSalesService.PrintPicture>();

                // Leaf maps for the authentication-to-sales conversion, one per included subtype.
                cfg.CreateMap<SkidataFormsAuthenticationService.PrintBarcode, SkidataFormsSalesService.PrintBarcode>();
                cfg.CreateMap<SkidataFormsAuthenticationService.PrintText, SkidataFormsSalesService.PrintText>();
                cfg.CreateMap<SkidataFormsAuthenticationService.PrintPicture, SkidataFormsSalesService.PrintPicture>();
                #endregion

                #region Version

                // Version types map only from proxy to forms; no map sends version data back to
                // the service.
                cfg.CreateMap<VersionService.EDWSVersionInfo, EDWSVersionInfo>();
                cfg.CreateMap<VersionService.EDWSWebserviceInfo, EDWSWebserviceInfo>();

                #endregion

                #region Authentication

                // Login types likewise map only toward the forms types, through the aliases from
                // the usings.
                cfg.CreateMap<AuthenticationService.LoginResponse, LoginResponse>();
                cfg.CreateMap<AuthenticationService.LoginInfo, LoginInfo>();

                #endregion


                #region TransactionDialog

                // Transaction info keeps its concrete subtype, pay-on-entry or payment, when
                // mapped from the service.
                cfg.CreateMap<SalesService.TransactionInfo, SkidataFormsSalesService.TransactionInfo>()
                    .Include<SalesService.PayOnEntryTransactionInfo, SkidataFormsSalesService.PayOnEntryTransactionInfo>()
                    .Include<SalesService.PaymentTransactionInfo, SkidataFormsSalesService.PaymentTransactionInfo>();

                // Both subtype maps back the Include on TransactionInfo; a transaction of any
                // other runtime subtype would be mapped as the base TransactionInfo.
                cfg.CreateMap<SalesService.PaymentTransactionInfo, SkidataFormsSalesService.PaymentTransactionInfo>();

                cfg.CreateMap<SalesService.PayOnEntryTransactionInfo, SkidataFormsSalesService.PayOnEntryTransactionInfo>();


                #endregion

                #region Convert Forms types to sales service type

                // Identifications go toward the service by their concrete type. A new
                // identification subtype needs both an Include here and its own map.
                cfg.CreateMap<SkidataFormsSalesService.Identification, SalesService.Identification>()
                    .Include<SkidataFormsSalesService.BarcodeIdentification, SalesService.BarcodeIdentification>()
                    .Include<SkidataFormsSalesService.LicensePlateIdentification, SalesService.LicensePlateIdentification>()
                    .Include<SkidataFormsSalesService.GenericIdentification, SalesService.GenericIdentification>();

                // Leaf maps for each identification subtype named in the Include above, in the
                // forms-to-service direction.
                cfg.CreateMap<SkidataFormsSalesService.BarcodeIdentification, SalesService.BarcodeIdentification>();
                cfg.CreateMap<SkidataFormsSalesService.LicensePlateIdentification, SalesService.LicensePlateIdentification>();
                cfg.CreateMap<SkidataFormsSalesService.GenericIdentification, SalesService.GenericIdentification>();
                #endregion

                #region Infrastructure Service

                // ConfigurationInfo is written with its full namespace because no alias exists for
                // it, while StateInfo and CultureDescriptor use the aliases from the usings.
                cfg.CreateMap<TorvozoInfrastructureService.ConfigurationInfo, SkidataFormsInfrastructureService.ConfigurationInfo>();
                cfg.CreateMap<TorvozoInfrastructureService.StateInfo, StateInfo>();

                cfg.CreateMap<TorvozoInfrastructureService.CultureDescriptor, CultureDescriptor>();

                #endregion

                #region Sales Service


                // Money maps in both directions, here toward the forms types and again below
                // toward the service.
                cfg.CreateMap<SalesService.Money, SkidataFormsSalesService.Money>();


                // Only respite items are included in this direction. Cash and credit-card items
                // map only toward the service, below.
                cfg.CreateMap<SalesService.PaymentItem, SkidataFormsSalesService.PaymentItem>()
                    .Include<SalesService.RespitePaymentItem, SkidataFormsSalesService.RespitePaymentItem>();


                // Leaf map backing the single Include on PaymentItem in this direction.
                cfg.CreateMap<SalesService.RespitePaymentItem, SkidataFormsSalesService.RespitePaymentItem>();


                // The PaymentInfo map is registered again at a later point in the same
                // configuration.
                cfg.CreateMap<SkidataFormsSalesService.PaymentInfo, SalesService.PaymentInfo>();

                // The reverse Money map, toward the service proxy type.
                cfg.CreateMap<SkidataFormsSalesService.Money, SalesService.Money>();
                // Toward the service all three payment item subtypes keep their type: respite,
                // cash and credit card; a PaymentItem of any other runtime type would map as the
                // base.
                cfg.CreateMap<SkidataFormsSalesService.PaymentItem, SalesService.PaymentItem>().Include<SkidataFormsSalesService.RespitePaymentItem, SalesService.RespitePaymentItem>()
                                                                                                .Include<SkidataFormsSalesService.CashPaymentItem, SalesService.CashPaymentItem>()
                                                                                                .Include<SkidataFormsSalesService.CreditCardPaymentItem, SalesService.CreditCardPaymentItem>();
                cfg.CreateMap<SkidataFormsSalesService.RespitePaymentItem, SalesService.RespitePaymentItem>();
                cfg.CreateMap<SkidataFormsSalesService.CashPaymentItem, SalesService.CashPaymentItem>();

                cfg.CreateMap<SkidataFormsSalesService.PaymentInfo, SalesService.PaymentInfo>();

                // This leaf map comes after PaymentInfo; the order inside the lambda does not
                // matter because the configuration is built only after every map is registered.
                cfg.CreateMap<SkidataFormsSalesService.CreditCardPaymentItem, SalesService.CreditCardPaymentItem>();
                #endregion


                #region conversions sale to forms

                // In this direction only barcode identifications keep their subtype. Other
                // subtypes map as the base Identification.
                cfg.CreateMap<SalesService.Identification, SkidataFormsSalesService.Identification>()
                    .Include<SalesService.BarcodeIdentification, SkidataFormsSalesService.BarcodeIdentification>();


                // Leaf map backing the single Include on Identification in the service-to-forms
                // direction.
                cfg.CreateMap<SalesService.BarcodeIdentification, SkidataFormsSalesService.BarcodeIdentification>();
                #endregion
            });
        }
    }
}
