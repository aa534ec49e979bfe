// Stand-in for POS for .NET (the Microsoft.PointOfService assembly), which no registry serves here.
// Only the enums the service object and the validation utility use, with UnifiedPOS numbers.
namespace Microsoft.PointOfService
{
    public enum ErrorCode
    {
        Success = 0, Closed = 101, Claimed = 102, NotClaimed = 103, NoService = 104, Disabled = 105,
        Illegal = 106, NoHardware = 107, Offline = 108, NoExist = 109, Exists = 110, Failure = 111,
        Timeout = 112, Busy = 113, Extended = 114
    }

    public enum ControlState { Closed = 1, Idle = 2, Busy = 3, Error = 4 }

    public enum PowerState { Unknown = 2000, Online = 2001, Off = 2002, Offline = 2003, OffOffline = 2004 }

    public enum PowerNotification { Disabled = 0, Enabled = 1 }

    public enum PowerReporting { None = 0, Standard = 1, Advanced = 2 }

    public enum HealthCheckLevel { Internal = 1, External = 2, Interactive = 3 }

    public enum CompareFirmwareResult { Older = 1, Same = 2, Newer = 3, Different = 4, Unknown = 5 }

    /// <summary>The utility names the UnifiedPOS category Upos, the service object UnifiedPos.</summary>
    public enum StatisticCategories { All = 0, Manufacturer = 1, Upos = 2, UnifiedPos = Upos }

    public enum BarCodeSymbology
    {
        Unknown = 0, Upca = 101, Upce = 102, EanJan8 = 103, EanJan13 = 104, TF = 105, Itf = 106,
        Codabar = 107, Code39 = 108, Code93 = 109, Code128 = 110, Ean128 = 120, Pdf417 = 201,
        Maxicode = 202, DataMatrix = 203, QRCode = 204, Aztec = 206, Other = 501
    }

    [System.Flags]
    public enum DeviceCompatibilities { Opos = 1, CompatibilityLevel1 = 2, OposAndCompatibilityLevel1 = 3 }

    public enum ErrorLocus { Output = 1, Input = 2, InputData = 3 }

    public enum ErrorResponse { Retry = 11, Clear = 12, ContinueInput = 13 }

    /// <summary>The imager panel names the one-frame type Single, the utility SingleSensor.</summary>
    public enum FrameType { Single = 1, SingleSensor = Single, Video = 2 }

    public enum ImageMode { DecodeOnly = 1, StillOnly = 2, StillDecode = 3, VideoDecode = 4, VideoStill = 5, All = 6 }

    public enum ImageQuality { Low = 1, Medium = 2, High = 3 }

    /// <summary>Device type names as they appear in the POS configuration file.</summary>
    public static class DeviceType
    {
        public const string Scanner = "Scanner";
        public const string ImageScanner = "ImageScanner";
    }
}
