// Stand-in for Symbol.XamarinEMDK (the Zebra EMDK scanner API) that MobileGate.Droid/src/Services/ZebraBarcodeScanner.cs calls.
using System;
using System.Collections.Generic;
using Android.Content;
using Symbol.XamarinEMDK.Barcode;

namespace Symbol.XamarinEMDK
{
    /// <summary>
    /// Opens the EMDK service. Like the service connection on a device, OnOpened arrives later on
    /// the UI thread.
    /// </summary>
    public sealed class EMDKManager : Java.Lang.Object
    {
        BarcodeManager _barcodeManager;

        EMDKManager()
        {
        }

        public static EMDKResults GetEMDKManager(Context context, IEMDKListener listener)
        {
            var manager = new EMDKManager();
            Stubs.Host.AndroidHost.Post(() => listener.OnOpened(manager));
            return new EMDKResults(EMDKResults.STATUS_CODE.Success);
        }

        public object GetInstance(FEATURE_TYPE featureType)
        {
            if (featureType != FEATURE_TYPE.Barcode)
            {
                return null;
            }
            return _barcodeManager ?? (_barcodeManager = new BarcodeManager());
        }

        public void Release(FEATURE_TYPE featureType)
        {
            if (featureType == FEATURE_TYPE.Barcode && _barcodeManager != null)
            {
                _barcodeManager.Release();
                _barcodeManager = null;
            }
        }

        public void Release()
        {
            Release(FEATURE_TYPE.Barcode);
        }

        public interface IEMDKListener
        {
            void OnOpened(EMDKManager emdkManager);

            /// <summary>
            /// Nothing in this stub ever calls OnClosed; on a device the EMDK calls it when its
            /// service closes.
            /// </summary>
            void OnClosed();
        }

        public sealed class FEATURE_TYPE
        {
            public static readonly FEATURE_TYPE Barcode = new FEATURE_TYPE();

            FEATURE_TYPE()
            {
            }
        }
    }

    public sealed class EMDKResults
    {
        internal EMDKResults(STATUS_CODE statusCode)
        {
            StatusCode = statusCode;
        }

        public STATUS_CODE StatusCode { get; }

        public sealed class STATUS_CODE
        {
            public static readonly STATUS_CODE Success = new STATUS_CODE("SUCCESS");

            readonly string _name;

            STATUS_CODE(string name)
            {
                _name = name;
            }

            public override string ToString() => _name;
        }
    }
}

namespace Symbol.XamarinEMDK.Barcode
{
    public sealed class BarcodeManager : Java.Lang.Object
    {
        readonly List<Scanner> _scanners = new List<Scanner>();

        internal BarcodeManager()
        {
        }

        public Scanner GetDevice(DeviceIdentifier deviceIdentifier)
        {
            var scanner = new Scanner();
            _scanners.Add(scanner);
            return scanner;
        }

        internal void Release()
        {
            foreach (var scanner in _scanners)
            {
                scanner.Release();
            }
            _scanners.Clear();
        }

        public sealed class DeviceIdentifier
        {
            public static readonly DeviceIdentifier Default = new DeviceIdentifier();

            DeviceIdentifier()
            {
            }
        }
    }

    /// <summary>
    /// The scan engine. A read is pending from Read until data arrives or CancelRead; what the
    /// engine decodes (AndroidHost.Scan) goes to every scanner that is not released, and the app
    /// decides what to keep.
    /// </summary>
    public sealed class Scanner : Java.Lang.Object
    {
        internal static readonly List<Scanner> Open = new List<Scanner>();

        ScannerConfig _config = new ScannerConfig();

        internal Scanner()
        {
            lock (Open)
            {
                Open.Add(this);
            }
        }

        public event EventHandler<DataEventArgs> Data;

        public bool IsEnabled { get; private set; }

        public bool IsReadPending { get; private set; }

        public TriggerTypes TriggerType { get; set; } = TriggerTypes.Hard;

        public void Enable()
        {
            IsEnabled = true;
        }

        public void Disable()
        {
            IsEnabled = false;
            IsReadPending = false;
        }

        public void Release()
        {
            Disable();
            lock (Open)
            {
                Open.Remove(this);
            }
        }

        public void Read()
        {
            if (!IsEnabled)
            {
                throw new ScannerException(ScannerResults.ScannerNotEnabled);
            }
            if (IsReadPending)
            {
                throw new ScannerException(ScannerResults.AlreadyScanning);
            }
            IsReadPending = true;
        }

        public void CancelRead()
        {
            IsReadPending = false;
        }

        public ScannerConfig GetConfig() => _config;

        public void SetConfig(ScannerConfig config)
        {
            _config = config;
        }

        /// <summary>
        /// Data is raised whether or not a read is pending and whether or not the scanner is
        /// enabled; a device scanner only reports data for a pending read on an enabled scanner.
        /// </summary>
        internal void Deliver(ScanDataCollection collection)
        {
            IsReadPending = false;
            Data?.Invoke(this, new DataEventArgs(collection));
        }

        public class DataEventArgs : EventArgs
        {
            public DataEventArgs(ScanDataCollection p0)
            {
                P0 = p0;
            }

            public ScanDataCollection P0 { get; }
        }

        public sealed class TriggerTypes
        {
            public static readonly TriggerTypes Hard = new TriggerTypes("HARD");
            public static readonly TriggerTypes SoftAlways = new TriggerTypes("SOFT_ALWAYS");

            readonly string _name;

            TriggerTypes(string name)
            {
                _name = name;
            }

            public override string ToString() => _name;
        }
    }

    public sealed class ScannerConfig : Java.Lang.Object
    {
        public DecoderParameters DecoderParams { get; } = new DecoderParameters();

        public sealed class Decoder
        {
            /// <summary>
            /// Setting Enabled changes nothing in this stub, because Deliver passes on every label
            /// type; on a device a disabled decoder stops that symbology from being read.
            /// </summary>
            public bool Enabled { get; set; }
        }

        public sealed class DecoderParameters
        {
            public Decoder I2of5 { get; } = new Decoder();
            public Decoder Code128 { get; } = new Decoder();
            public Decoder Code39 { get; } = new Decoder();
            public Decoder Aztec { get; } = new Decoder();
            public Decoder DataMatrix { get; } = new Decoder();
            public Decoder Ean13 { get; } = new Decoder();
            public Decoder Ean8 { get; } = new Decoder();
            public Decoder MicroPDF { get; } = new Decoder();
            public Decoder Pdf417 { get; } = new Decoder();
            public Decoder QrCode { get; } = new Decoder();
            public Decoder D2of5 { get; } = new Decoder();
            public Decoder Upca { get; } = new Decoder();
            public Decoder Upce0 { get; } = new Decoder();
            public Decoder Upce1 { get; } = new Decoder();
            public Decoder Code93 { get; } = new Decoder();
            public Decoder Msi { get; } = new Decoder();
            public Decoder AustralianPostal { get; } = new Decoder();
            public Decoder CanadianPostal { get; } = new Decoder();
            public Decoder Chinese2of5 { get; } = new Decoder();
            public Decoder CodaBar { get; } = new Decoder();
            public Decoder Code11 { get; } = new Decoder();
            public Decoder CompositeAB { get; } = new Decoder();
            public Decoder CompositeC { get; } = new Decoder();
            public Decoder DutchPostal { get; } = new Decoder();
            public Decoder Gs1Databar { get; } = new Decoder();
            public Decoder Gs1DatabarExp { get; } = new Decoder();
            public Decoder Gs1DatabarLim { get; } = new Decoder();
            public Decoder HanXin { get; } = new Decoder();
            public Decoder JapanesePostal { get; } = new Decoder();
            public Decoder Korean3of5 { get; } = new Decoder();
            public Decoder MailMark { get; } = new Decoder();
            public Decoder Matrix2of5 { get; } = new Decoder();
            public Decoder MaxiCode { get; } = new Decoder();
            public Decoder MicroQR { get; } = new Decoder();
            public Decoder Signature { get; } = new Decoder();
            public Decoder Tlc39 { get; } = new Decoder();
            public Decoder TriOptic39 { get; } = new Decoder();
            public Decoder UkPostal { get; } = new Decoder();
            public Decoder Us4State { get; } = new Decoder();
            public Decoder Us4StateFics { get; } = new Decoder();
            public Decoder UsPlanet { get; } = new Decoder();
            public Decoder UsPostNet { get; } = new Decoder();
        }
    }

    public sealed class ScanDataCollection : Java.Lang.Object
    {
        readonly IList<ScanData> _scanData;

        internal ScanDataCollection(ScannerResults result, IList<ScanData> scanData)
        {
            Result = result;
            _scanData = scanData;
        }

        public ScannerResults Result { get; }

        public IList<ScanData> GetScanData() => _scanData;

        public sealed class ScanData : Java.Lang.Object
        {
            internal ScanData(string data, LabelType labelType)
            {
                Data = data;
                LabelType = labelType;
            }

            public string Data { get; }

            public LabelType LabelType { get; }
        }

        public sealed class LabelType
        {
            public static readonly LabelType Code128 = new LabelType("CODE128");
            public static readonly LabelType I2of5 = new LabelType("I2OF5");
            public static readonly LabelType Ean13 = new LabelType("EAN13");
            public static readonly LabelType Ean8 = new LabelType("EAN8");
            public static readonly LabelType Upca = new LabelType("UPCA");
            public static readonly LabelType Upce0 = new LabelType("UPCE0");
            public static readonly LabelType Upce1 = new LabelType("UPCE1");
            public static readonly LabelType Code39 = new LabelType("CODE39");
            public static readonly LabelType Code93 = new LabelType("CODE93");
            public static readonly LabelType Datamatrix = new LabelType("DATAMATRIX");
            public static readonly LabelType Msi = new LabelType("MSI");

            readonly string _name;

            LabelType(string name)
            {
                _name = name;
            }

            public override string ToString() => _name;
        }
    }

    public sealed class ScannerResults
    {
        public static readonly ScannerResults Success = new ScannerResults(0, "SUCCESS");
        internal static readonly ScannerResults AlreadyScanning = new ScannerResults(2, "ALREADY_SCANNING");
        internal static readonly ScannerResults ScannerNotEnabled = new ScannerResults(6, "SCANNER_NOT_ENABLED");

        readonly string _name;

        ScannerResults(int value, string name)
        {
            Value = value;
            _name = name;
        }

        public int Value { get; }

        public override string ToString() => _name;
    }

    public class ScannerException : Exception
    {
        internal ScannerException(ScannerResults result) : base(result.ToString())
        {
            Result = result;
        }

        public ScannerResults Result { get; }
    }
}
