/*
 * Prints receipt pages on a Zebra printer by building one ZPL label from the page objects and
 * writing it over the printer's connection. The printer, the connection and the last status are
 * static, and each Print overload and the close task take the same static lock. As a result, all
 * instances share one connection and jobs run one at a time. Print opens and checks the printer
 * through Open, then SendZplReceipt lays out text, new lines and barcodes from top to bottom,
 * tracking a running Y. Failures come back as AlertMessage values, and null means the job was sent
 * or there was nothing to print.
 */
using AutoMapper;
using LinkOS.Plugin;
using LinkOS.Plugin.Abstractions;
using MobileGate.Constants;
using MobileGate.Helper;
using MobileGate.Localization;
using MobileGate.Models;
using MobileGate.PrinterFields;
using MobileGate.PrinterFields.ZPL;
using Newtonsoft.Json;
using SkidataFormsAuthenticationService;
using SkidataFormsSalesService;
using System;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;
using PrintBarcode = SkidataFormsAuthenticationService.PrintBarcode;
using PrintPage = SkidataFormsAuthenticationService.PrintPage;
using PrintText = SkidataFormsAuthenticationService.PrintText;

namespace MobileGate.Services.Printer
{
    public class ZebraPrintService : IPrintService
    {
        /// <summary>
        /// The mapping overload calls the other overload while holding this lock. Monitor locks are
        /// re-entrant, so the same thread takes the lock again without blocking.
        /// </summary>
        private static object _object = new object();
        private static IPrinterStatus _printerStatus;
        private static IDiscoveredPrinter _discoverPrinter;
        /// <summary>
        /// Reused across jobs. It is reset to null after a print error so that the next job takes
        /// it from the printer again.
        /// </summary>
        private static IConnection _connection;

        public AlertMessage Print(PrintPage[] printPages)
        {
            lock (_object)
            {
                // Converts the authentication-service page types to the sales-service types that
                // the layout code reads, through AutoMapper.
                SkidataFormsSalesService.PrintPage[] lPrintPages = Mapper.Map<PrintPage[], SkidataFormsSalesService.PrintPage[]>(printPages);
                return Print(lPrintPages);
            }
        }

        public void CloseConnecion()
        {
            // The close runs on a background task, so the caller does not wait for a print that
            // holds the lock.
            Task.Run(() =>
            {
                lock (_object)
                {
                    if (_connection != null && _connection.IsConnected)
                    {
                        _connection.Close();
                    }
                }
            });
        }


        public void OpenConnection()
        {
        }

        public AlertMessage Print(SkidataFormsSalesService.PrintPage[] printPages)
        {
            lock (_object)
            {
                try
                {
                    // Null or empty page arrays print nothing and give no alert.
                    if (printPages == null)
                        return null;
                    if (printPages.Length == 0)
                        return null;
                    // A non-null alert means there is no printer or it is not ready, and nothing
                    // is sent.
                    var al = Open();
                    if (al != null)
                        return al;
                    SendZplReceipt(_connection, printPages);
                }
                catch (Exception ex)
                {
                    App.Logger.Fatal("Printer error: {0}", new object[] { JsonConvert.SerializeObject(ex) });
                    // After any failure the connection is closed and dropped and the printer is
                    // re-read, so the next Print starts fresh.
                    if (_connection != null && _connection.IsConnected)
                        _connection.Close();
                    _discoverPrinter = Common.Current.DiscoveredPrinter;
                    _connection = null;
                    return AlertUnknownErrorPrintWhilePrinting();
                }

                return null;
            }
        }

        private AlertMessage Open()
        {
            _discoverPrinter = Common.Current.DiscoveredPrinter;
            if (_discoverPrinter == null)
            {
                _discoverPrinter = Common.Current.DiscoveredPrinter;
                if (_discoverPrinter == null)
                    return AlertNoPrinter();
            }
            // An existing connection is kept; only a missing one is taken from the printer.
            if (_connection == null)
                _connection = _discoverPrinter.Connection;

            if (!_connection.IsConnected)
                _connection.Open();
            var printer = ZebraPrinterFactory.Current.GetInstance(_connection);
            // If the printer does not report ready, its status is stored for the alert text.
            if (!PreCheckPrinterStatus(printer))
                return AlertCannotPrintShowStatus();
            return null;
        }

        /// <summary>
        /// Adds the last font size to Y, or Normal's 27 if no text has set a size yet. For example,
        /// Y 115 with no text yet gives 142.
        /// </summary>
        private int CalcNewLineYPos(int lastPosY, int lastFontSize)
        {
            int fontSize = lastFontSize == 0 ? ZplLabel.GetFontSizeInPoints(SkidataFormsSalesService.FontSizeEnum.Normal) : lastFontSize;
            return lastPosY + fontSize;
        }

        private void SendZplReceipt(IConnection printerConnection, SkidataFormsSalesService.PrintPage[] pages)
        {
            // Values are in dots: the label is 813 wide, the logo stored on the printer's E: drive
            // is drawn at X 103 from the top, and the first line starts at Y 115.
            int labelWidth = 813;
            int posXLogo = 103;
            string zpl = $"^FO{posXLogo.ToString()},0^XGE:{ZPLConstants.Logo}^FS";
            int posY = 115;
            // Zero until a text or barcode is laid out, then that object's point size. It is used
            // for new-line steps and the label's bottom margin.
            int LastFontSizeInPoints = 0;

            foreach (var page in pages)
            {
                for (int i = 0; i < page.PrintObjects.Length; i++)
                {
                    // Objects are matched by exact runtime type, so subclasses and other types
                    // produce no output.
                    if (page.PrintObjects[i].GetType() == typeof(SkidataFormsSalesService.PrintNewLine))
                    {
                        posY = CalcNewLineYPos(posY, LastFontSizeInPoints);
                    }
                    else if (page.PrintObjects[i].GetType() == typeof(SkidataFormsSalesService.PrintText))
                    {
                        SkidataFormsSalesService.PrintText printObject = (SkidataFormsSalesService.PrintText)page.PrintObjects[i];
                        string nl = "\n";
                        if (printObject.Text.Contains(nl))
                        {
                            // Each embedded line is printed as its own field; Y moves by this
                            // object's font size.
                            string[] lines = printObject.Text.Split(new string[] { nl }, StringSplitOptions.None);
                            foreach (string line in lines)
                            {
                                zpl += FieldGenFactory.GetText(new ZplLabel()
                                {
                                    PosYAsix = posY,
                                    PosXAsix = printObject.Position,
                                    FontSizeEnum = printObject.FontSize,
                                    Text = line,
                                    Alignment = printObject.Alignment
                                });
                                // For example, Normal text with two lines at Y 115 prints them at
                                // 115 and 142 and leaves Y at 169.
                                posY = CalcNewLineYPos(posY, ZplLabel.GetFontSizeInPoints(printObject.FontSize));
                            }
                        }
                        else
                        {
                            // A single line leaves posY unchanged; only a later new-line object
                            // moves it down.
                            zpl += FieldGenFactory.GetText(new ZplLabel()
                            {
                                PosYAsix = posY,
                                PosXAsix = printObject.Position,
                                FontSizeEnum = printObject.FontSize,
                                Text = printObject.Text,
                                Alignment = printObject.Alignment
                            });
                        }
                        // Stored after either branch, so the next new line steps by this text's
                        // size.
                        LastFontSizeInPoints = ZplLabel.GetFontSizeInPoints(printObject.FontSize);
                    }
                    else if (page.PrintObjects[i].GetType() == typeof(SkidataFormsSalesService.PrintBarcode))
                    {
                        SkidataFormsSalesService.PrintBarcode printObject = (SkidataFormsSalesService.PrintBarcode)page.PrintObjects[i];
                        SkidataFormsSalesService.FontSizeEnum fontSize = SkidataFormsSalesService.FontSizeEnum.Normal;
                        if (Common.Current.PrintBarcodeType == Models.EnumTypes.PrintBarcodeType.QrCode)
                        {
                            // In ZPL, ^BQN,2,10 draws a model 2 QR code at magnification 10. The
                            // data prefix MA selects error correction level M and automatic input.
                            zpl = $"{zpl}^FO{printObject.Position.ToString()},{posY.ToString()}^BY2,3,{posY.ToString()}^BQN,2,10^FDMA,{printObject.BarcodeValue}^FS";
                            // The QR code gets a fixed 219 dots, and its value is then printed
                            // centred below it in Normal size.
                            posY += 219;
                            zpl += FieldGenFactory.GetText(new ZplLabel()
                            {
                                PosYAsix = posY,
                                Text = printObject.BarcodeValue,
                                FontSizeEnum = fontSize,
                                Alignment = SkidataFormsSalesService.AlignmentEnum.Center
                            });
                            // This step uses the size remembered before the barcode, or 0 if there
                            // is none. Only after it does Normal become the remembered size.
                            posY += LastFontSizeInPoints;
                            LastFontSizeInPoints = ZplLabel.GetFontSizeInPoints(fontSize);

                        }
                        else
                        {
                            // Module width 3, ratio 2 and height 110, drawn at the fixed X 69
                            // whatever the object's Position is.
                            int posBarcode = 69;
                            int barcodeHeight = 110;
                            zpl = $"{zpl}^FO{posBarcode.ToString()},{posY.ToString()}^BY3,2,{barcodeHeight.ToString()}^B2N^FD{printObject.BarcodeValue}^FS";
                            // Y drops by the barcode height and then by Normal's 27, so 115
                            // becomes 252.
                            posY += barcodeHeight;
                            LastFontSizeInPoints = ZplLabel.GetFontSizeInPoints(fontSize);
                        }

                        // A QR code at Y 115 after Normal text leaves the next object at
                        // 115+219+27+27 = 388.
                        posY += ZplLabel.GetFontSizeInPoints(fontSize);
                    }
                }
            }
            // ^CI28 selects UTF-8, which matches GetBytes. ^POI inverts the print and ^MNN sets
            // continuous media. The length adds five times the last font size as a bottom margin,
            // so Y 388 with size 27 gives ^LL523.
            string zplHeader = $"^XA^CI28^POI^PW{labelWidth.ToString()}^MNN^LL{posY + LastFontSizeInPoints * 5}^LH0,0";
            string zplLable = $"{zplHeader}{zpl}^XZ";
            {
                string dateFormat = "yyyy/MM/dd";
                // In a custom format the slash is the current culture's date separator, so the
                // printed date may use another character.
                var dateNow = DateTime.Now.ToString(dateFormat);
                // Any {0} in the label text is replaced by the date; other braces are printed as
                // they are.
                var zplData = zplLable.Replace("{0}", dateNow);
                printerConnection.Write(GetBytes(zplData));
            }
        }

        /// <summary>
        /// Queries device.languages with an SGD command. An answer containing line_print gives
        /// false, and one containing zpl gives true. Otherwise the method sets zpl and returns
        /// whether a second query confirms it. The first wait allows 5000 ms and the second only
        /// 500.
        /// </summary>
        private bool CheckPrinterLanguage(IConnection connection)
        {
            if (!connection.IsConnected)
                connection.Open();

            byte[] responseBytes = connection.SendAndWaitForResponse(GetBytes("! U1 getvar \"device.languages\"\r\n"), 5000, 1000, null);
            string response = Encoding.UTF8.GetString(responseBytes, 0, responseBytes.Length);
            if (response.Contains("line_print"))
            {
                return false;
            }
            else if (response.Contains("zpl"))
            {
                return true;
            }
            connection.Write(GetBytes("! U1 setvar \"device.languages\" \"zpl\"\r\n"));
            responseBytes = connection.SendAndWaitForResponse(GetBytes("! U1 getvar \"device.languages\"\r\n"), 500, 100, null);
            response = Encoding.UTF8.GetString(responseBytes, 0, responseBytes.Length);
            if (!response.Contains("zpl"))
            {
                return false;
            }
            return true;
        }

        private byte[] GetBytes(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        private bool PreCheckPrinterStatus(IZebraPrinter printer)
        {
            IPrinterStatus printerStatus = printer.CurrentStatus;

            if (!printerStatus.IsReadyToPrint)
            {
                _printerStatus = printerStatus;
                return false;
            }
            return true;
        }

        private AlertMessage AlertNoPrinter()
        {
            return HelperClass.CreateErrorAlert($"{LocalizedValues.PrintRetryOrConnectionViaSettingTxt}");
        }

        private AlertMessage AlertNoZplPrinter()
        {
            return HelperClass.CreateErrorAlert($"{LocalizedValues.NoZplPrinterTxt}");
        }

        private AlertMessage AlertCannotPrintShowStatus()
        {
            // Adds the status stored by a failed PreCheckPrinterStatus after the not-ready texts.
            return HelperClass.CreateErrorAlert($"{FormatString.AddSpace($"{LocalizedValues.PrinterNotReady}{LocalizedValues.PrinterIsInStatusTxt}", _printerStatus.Status)}");
        }

        private AlertMessage AlertUnknownErrorPrintWhilePrinting()
        {
            return HelperClass.CreateErrorAlert($"{LocalizedValues.UnknownErrorPrintTxt}");
        }
    }
}
