// Stand-in for the terminal's barcode scanner SDK (HSM.Embedded.Decoding). There is no scanner here:
// each line appended to the file "scanner.txt" beside the program is one scan. It reaches the
// DecodeEvent of the scanner on the newest open form that has one, on the UI thread, as
// ResultCodes.SUCCESS with the line as Message.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HSM.Embedded.Decoding.DecodeAssembly;

namespace HSM.Embedded.Decoding
{
    public class SymbologyConfigurator
    {
        public enum Symbologies
        {
            All, Code39, Codabar, RSS, Int25, Code128, Composite, GS1_128, UPCA, UPCE0, EAN13, QR, DataMatrix
        }
    }

    public class DecodeComponent : Component
    {
        public enum DecodeModes { TriggerRelease_OffTimer }
        public enum ScanKeys { F7 }
        public enum ScanKeyOptions { HardTrigger }
        public enum ScanningLightsModes { OffAfterGoodRead }

        public delegate void DecodeEventHandler(object sender, DecodeEventArgs e);

        public event DecodeEventHandler DecodeEvent;

        public DecodeModes DecodeMode { get; set; }
        public ScanKeys ScanKey { get; set; }
        public ScanKeyOptions ScanKeyOperation { get; set; }
        public ScanningLightsModes ScanningLightsMode { get; set; }

        // A scan here is a line of text, whatever symbology printed it.
        public void EnableSymbology(SymbologyConfigurator.Symbologies symbology, bool enable) { }

        public static string ScanFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scanner.txt"); }
        }

        static readonly List<DecodeComponent> scanners = new List<DecodeComponent>();
        static Timer poll;
        static long readUpTo = -1;
        readonly IContainer container;

        public DecodeComponent(IContainer container)
        {
            this.container = container;
            container.Add(this);
            scanners.Add(this);
            if (poll == null)
            {
                // Text already in the file when the first scanner is created is skipped, so only
                // lines appended afterwards become scans. One shared timer, created here once,
                // then polls every 200 ms for all scanners.
                readUpTo = File.Exists(ScanFile) ? new FileInfo(ScanFile).Length : 0;
                poll = new Timer { Interval = 200 };
                poll.Tick += (s, e) => ReadScans();
                poll.Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            scanners.Remove(this);
            base.Dispose(disposing);
        }

        static void ReadScans()
        {
            if (!File.Exists(ScanFile) || new FileInfo(ScanFile).Length <= readUpTo)
                return;
            string text;
            using (var stream = new FileStream(ScanFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(readUpTo, SeekOrigin.Begin);
                text = new StreamReader(stream).ReadToEnd();
                // Only complete lines are taken. Text after the last newline stays unread until
                // its newline arrives on a later tick.
                int end = text.LastIndexOf('\n') + 1;
                text = text.Substring(0, end);
                readUpTo += System.Text.Encoding.UTF8.GetByteCount(text);
            }
            foreach (var line in text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                var scanner = Newest();
                if (scanner != null && scanner.DecodeEvent != null)
                    scanner.DecodeEvent(scanner, new DecodeEventArgs(ResultCodes.SUCCESS, line));
            }
        }

        // The scanner whose form is the newest open one: a form's designer adds its components to
        // the form's own "components" container.
        static DecodeComponent Newest()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Reverse())
            {
                var field = form.GetType().GetField("components", BindingFlags.Instance | BindingFlags.NonPublic);
                var owned = field == null ? null : field.GetValue(form);
                var scanner = scanners.LastOrDefault(s => s.container == owned);
                if (owned != null && scanner != null && form.Visible)
                    return scanner;
            }
            return null;
        }
    }
}

namespace HSM.Embedded.Decoding.DecodeAssembly
{
    public enum ResultCodes
    {
        SUCCESS = 0,
        resultSUCCESS = SUCCESS,
        Success = SUCCESS,
        ERR_OP_CANCELED,
        ERR_SCAN_TIMEOUT,
        DEV_INVALID_READER_DATA,
        DS_SCAN_TIMEOUT_EXCEEDED,
        OPERATION_IN_PROGRESS,
        DECODE_SCAN_TIMEOUT,
        resultDECODE_ERROR,
        resultABORTED,
        UserCancelled,
        ScanTimeout
    }

    public class DecodeException : Exception
    {
        public DecodeException(ResultCodes resultCode, string message) : base(message) { ResultCode = resultCode; }

        public ResultCodes ResultCode { get; private set; }
    }

    public class DecodeEventArgs : EventArgs
    {
        public DecodeEventArgs(ResultCodes resultCode, string message)
        {
            ResultCode = resultCode;
            Message = message;
        }

        public ResultCodes ResultCode { get; private set; }
        public string Message { get; private set; }
        public DecodeException DecodeException { get; private set; }
        public Exception Exception { get; private set; }
    }
}
