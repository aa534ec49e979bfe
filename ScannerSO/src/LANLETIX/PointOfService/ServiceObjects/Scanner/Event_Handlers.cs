/*
 * Declares delegate signatures for callbacks carrying data, direct I/O, errors, status and
 * statistics, plus property getter and setter callbacks that return a bool.
 */
using System;
using System.Text;
using Microsoft.PointOfService;

namespace LANLETIX.PointOfService.ServiceObjects.Scanner
{
    public delegate void HandleDataEvents(int data);
    public delegate void HandleDirectIO(DirectIOEventArgs e);
    /// <summary>
    /// errorresponse is passed by ref, so the handler can write a response value back to whoever
    /// invoked it.
    /// </summary>
    public delegate void HandleErrorEvents(int errorcode, int errorcodextend, int errorlocus, ref int errorresponse);
    public delegate bool HandleGetProperty(String devicetype, String devicename, String property, ref StringBuilder value);
    public delegate bool HandleSetProperty(String devicetype, String devicename, String statisticsname, String statisticsvalue);
    public delegate void HandleStatusUpdateEvent(int status);
    public delegate void TempUpdateStatisticsPointer(int statisticsvalue);
    public delegate void UpdateNOREADCountStatisticsPointer(int statisticsvalue);
    public delegate void UpdateStatisticsPointer(String statisticsname, int statisticsvalue);
}
