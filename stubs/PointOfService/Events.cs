// Stand-in for POS for .NET: exceptions, event arguments, handlers and small value types.
using System;

namespace Microsoft.PointOfService
{
    public class PosControlException : Exception
    {
        public PosControlException(string message, ErrorCode errorCode) : this(message, errorCode, 0) { }

        public PosControlException(string message, ErrorCode errorCode, int errorCodeExtended) : base(message)
        {
            ErrorCode = errorCode;
            ErrorCodeExtended = errorCodeExtended;
        }

        public ErrorCode ErrorCode { get; private set; }
        public int ErrorCodeExtended { get; private set; }
    }

    public class DataEventArgs : EventArgs
    {
        public DataEventArgs(int status) { Status = status; }
        public int Status { get; private set; }
    }

    public class StatusUpdateEventArgs : EventArgs
    {
        public StatusUpdateEventArgs(int status) { Status = status; }
        public int Status { get; private set; }
    }

    public class DeviceErrorEventArgs : EventArgs
    {
        public DeviceErrorEventArgs(ErrorCode errorCode, int errorCodeExtended, ErrorLocus errorLocus, ErrorResponse errorResponse)
        {
            ErrorCode = errorCode;
            ErrorCodeExtended = errorCodeExtended;
            ErrorLocus = errorLocus;
            ErrorResponse = errorResponse;
        }
        public ErrorCode ErrorCode { get; private set; }
        public int ErrorCodeExtended { get; private set; }
        public ErrorLocus ErrorLocus { get; private set; }
        /// <summary>A handler sets it to tell the device how to answer the error.</summary>
        public ErrorResponse ErrorResponse { get; set; }
    }

    public class DirectIOEventArgs : EventArgs
    {
        public DirectIOEventArgs(int eventNumber, int data, object obj)
        {
            EventNumber = eventNumber;
            Data = data;
            Object = obj;
        }
        public int EventNumber { get; private set; }
        public int Data { get; set; }
        public object Object { get; set; }
    }

    public delegate void DataEventHandler(object sender, DataEventArgs e);
    public delegate void StatusUpdateEventHandler(object sender, StatusUpdateEventArgs e);
    public delegate void DeviceErrorEventHandler(object sender, DeviceErrorEventArgs e);
    public delegate void DirectIOEventHandler(object sender, DirectIOEventArgs e);

    public struct DirectIOData
    {
        public DirectIOData(int data, object obj) : this()
        {
            Data = data;
            Object = obj;
        }
        public int Data { get; private set; }
        public object Object { get; private set; }
    }

    public class Statistic
    {
        public Statistic(string name, object value)
        {
            Name = name;
            Value = value;
        }
        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    /// <summary>Marks a class as the service object of a device type, by name.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ServiceObjectAttribute : Attribute
    {
        /// <summary>
        /// The two UnifiedPOS version arguments are dropped here, while the ServiceObjectAttribute
        /// of POS for .NET keeps them as UposMajorVersion and UposMinorVersion.
        /// </summary>
        public ServiceObjectAttribute(string deviceType, string name, string description, int uposMajorVersion, int uposMinorVersion)
        {
            DeviceType = deviceType;
            Name = name;
            Description = description;
        }
        public string DeviceType { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class HardwareIdAttribute : Attribute
    {
        public HardwareIdAttribute(string from, string to)
        {
            From = from;
            To = to;
        }
        public string From { get; private set; }
        public string To { get; private set; }
    }
}
