/*
 * Converts integer codes from the scanner driver into POS for .NET enum values. Every public
 * method passes its input to Resolve with a fallback member, and Resolve returns that fallback
 * whenever the integer is not a declared value of the target enum.
 */
using System;
using Microsoft.PointOfService;

namespace LANLETIX.PointOfService.ServiceObjects.Scanner
{
    /// <summary>
    /// Turns the driver's numbers, which follow UnifiedPOS, into the POS for .NET enums.
    /// </summary>
    internal static class ScannerResolveCode
    {
        /// <summary>A result code the enum does not know is a failure.</summary>
        public static ErrorCode SetResultcode(int result)
        {
            return Resolve(result, ErrorCode.Failure);
        }

        public static ControlState SetState(int state)
        {
            return Resolve(state, ControlState.Error);
        }

        public static PowerState SetPowerState(int powerState)
        {
            return Resolve(powerState, PowerState.Unknown);
        }

        public static PowerNotification SetPowerNotify(int powerNotify)
        {
            return Resolve(powerNotify, PowerNotification.Disabled);
        }

        public static PowerReporting SetPowerReporting(int powerReporting)
        {
            return Resolve(powerReporting, PowerReporting.None);
        }

        public static CompareFirmwareResult SetCompareFirmwareVersion(int result)
        {
            return Resolve(result, CompareFirmwareResult.Unknown);
        }

        /// <summary>The symbology number arrives as decimal text; anything else is Unknown.</summary>
        public static BarCodeSymbology GetScanDataType4Net(string symbology)
        {
            int value;
            // int.TryParse accepts surrounding whitespace, so " 12 " resolves like "12". Null,
            // empty or non-numeric text returns Unknown without calling Resolve.
            return int.TryParse(symbology, out value) ? Resolve(value, BarCodeSymbology.Unknown) : BarCodeSymbology.Unknown;
        }

        public static ErrorLocus GetErrorLocus(int locus)
        {
            return Resolve(locus, ErrorLocus.Input);
        }

        public static ErrorResponse GetErrorResponse(int response)
        {
            return Resolve(response, ErrorResponse.Retry);
        }

        private static T Resolve<T>(int value, T unknown)
        {
            // Enum.IsDefined tests the exact integer against the declared members, so a value that
            // is only an OR of several flags still gets the fallback. For example, 999 passed to
            // SetPowerState yields PowerState.Unknown unless that enum declares 999.
            return Enum.IsDefined(typeof(T), value) ? (T)Enum.ToObject(typeof(T), value) : unknown;
        }
    }
}
