// Stand-in for POS for .NET: the device classes that service objects derive from and that
// applications drive. Every member a service object implements is abstract here; the host's
// own work is limited to DevicePath and the event dispatch of the service object base class.
using System;
using System.ComponentModel;

namespace Microsoft.PointOfService
{
    public abstract class PosDevice : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public abstract class PosCommon : PosDevice
    {
        /// <summary>Hardware path of the device, set by PosExplorer.CreateInstance.</summary>
        public string DevicePath { get; set; }

        /// <summary>Thread on which events reach the application, given to PosExplorer.</summary>
        internal ISynchronizeInvoke SynchronizingObject { get; set; }

        public abstract bool CapCompareFirmwareVersion { get; }
        public abstract PowerReporting CapPowerReporting { get; }
        public abstract bool CapStatisticsReporting { get; }
        public abstract bool CapUpdateFirmware { get; }
        public abstract bool CapUpdateStatistics { get; }
        public abstract string CheckHealthText { get; }
        public abstract bool Claimed { get; }
        public abstract string DeviceDescription { get; }
        public abstract bool DeviceEnabled { get; set; }
        public abstract string DeviceName { get; }
        public abstract bool FreezeEvents { get; set; }
        public abstract PowerNotification PowerNotify { get; set; }
        public abstract PowerState PowerState { get; }
        public abstract string ServiceObjectDescription { get; }
        public abstract Version ServiceObjectVersion { get; }
        public abstract ControlState State { get; }

        public abstract void Open();
        public abstract void Close();
        public abstract void Claim(int timeout);
        public abstract void Release();
        public abstract string CheckHealth(HealthCheckLevel level);
        public abstract DirectIOData DirectIO(int command, int data, object obj);
        public abstract CompareFirmwareResult CompareFirmwareVersion(string firmwareFileName);
        public abstract void UpdateFirmware(string firmwareFileName);
        public abstract void ResetStatistic(string statistic);
        public abstract void ResetStatistics();
        public abstract void ResetStatistics(StatisticCategories statistics);
        public abstract void ResetStatistics(string[] statistics);
        public abstract string RetrieveStatistic(string statistic);
        public abstract string RetrieveStatistics();
        public abstract string RetrieveStatistics(StatisticCategories statistics);
        public abstract string RetrieveStatistics(string[] statistics);
        public abstract void UpdateStatistic(string name, object value);
        public abstract void UpdateStatistics(Statistic[] statistics);
        public abstract void UpdateStatistics(StatisticCategories statistics, object value);

        public abstract event DirectIOEventHandler DirectIOEvent;
        public abstract event StatusUpdateEventHandler StatusUpdateEvent;
    }

    public abstract class Scanner : PosCommon
    {
        public abstract bool AutoDisable { get; set; }
        public abstract int DataCount { get; }
        public abstract bool DataEventEnabled { get; set; }
        public abstract bool DecodeData { get; set; }
        public abstract byte[] ScanData { get; }
        public abstract byte[] ScanDataLabel { get; }
        public abstract BarCodeSymbology ScanDataType { get; }

        public abstract void ClearInput();
        public abstract void ClearInputProperties();

        public abstract event DataEventHandler DataEvent;
        public abstract event DeviceErrorEventHandler ErrorEvent;
    }

    public abstract class ImageScanner : PosCommon
    {
        public abstract bool AimMode { get; set; }
        public abstract bool AutoDisable { get; set; }
        public abstract bool CapAim { get; }
        public abstract bool CapDecodeData { get; }
        public abstract bool CapHostTriggered { get; }
        public abstract bool CapIlluminate { get; }
        public abstract bool CapImageData { get; }
        public abstract bool CapImageQuality { get; }
        public abstract bool CapVideoData { get; }
        public abstract int DataCount { get; }
        public abstract bool DataEventEnabled { get; set; }
        public abstract System.Collections.ObjectModel.ReadOnlyCollection<System.Drawing.Bitmap> FrameData { get; }
        public abstract FrameType FrameType { get; }
        public abstract bool IlluminateMode { get; set; }
        public abstract ImageMode ImageMode { get; set; }
        public abstract ImageQuality ImageQuality { get; set; }
        public abstract int VideoCount { get; set; }
        public abstract int VideoRate { get; set; }

        public abstract void ClearInput();
        public abstract void ClearInputProperties();

        public abstract event DataEventHandler DataEvent;
        public abstract event DeviceErrorEventHandler ErrorEvent;
    }
}

namespace Microsoft.PointOfService.BasicServiceObjects
{
    /// <summary>Scanner service object base: raises the application's events.</summary>
    public abstract class ScannerBasic : Scanner
    {
        /// <summary>
        /// Runs the handlers now, on the application's thread when PosExplorer was given one.
        /// </summary>
        protected void Invoke(Delegate handler, object[] args)
        {
            if (handler == null)
            {
                return;
            }
            ISynchronizeInvoke target = SynchronizingObject;
            if (target != null && target.InvokeRequired)
            {
                target.Invoke(handler, args);
            }
            else
            {
                handler.DynamicInvoke(args);
            }
        }
    }
}

namespace Microsoft.PointOfService.BaseServiceObjects
{
    public abstract class ScannerBase : BasicServiceObjects.ScannerBasic
    {
    }
}
