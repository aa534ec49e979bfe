/*
 * Runs statistics, firmware and property queries against the open POS device held in objCommon,
 * with scanner-only reads going through objScanner, and saves the output log to a text file.
 * btApply_Click picks the API by the exact text of cbMethods and reads that API's argument from
 * txtMethods; every branch first calls CheckForOpenDevice, then makes the call and reports the
 * outcome. Most results and errors are prepended to txtOutput, so the newest entry sits on top,
 * usually after a call to ClearTextForFirstTimeLoading. Failures are sorted three ways:
 * PosControlException shows error code text, NullReferenceException shows the
 * device-not-opened-or-claimed message, and any other exception is passed to appendLog and
 * reported as logged or unlogged.
 */
using System;
using System.Text;
using System.Configuration;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.IO;
using Microsoft.PointOfService;
using POS4Net;
using ValidationUtilityMessageBox;

namespace ValidationUtility.Forms
{
    public partial class AdvanceView : Form
    {
        /// <summary>
        /// Event handler for Apply Button
        /// Invokes the corrsponding API's selected in menu.
        /// The passed parameters arte also retrieved from Textbox
        /// </summary> 
        private void btApply_Click (object sender, EventArgs e)
        {            
            // The branch is chosen by an exact, case-sensitive comparison of the combo box text,
            // so a menu entry whose text matches none of these five strings makes the click do
            // nothing.
            if(cbMethods.Text == "ResetStatistics")
            {   
                try
                {
                    CheckForOpenDevice();
                    // An empty argument resets every statistic. Otherwise the text is upper-cased
                    // before matching, so "u_" or "U_" resets the UPOS category and "m_" or "M_"
                    // resets the manufacturer category. Any other text is passed unchanged, not
                    // upper-cased, as a single statistic name.
                    if(txtMethods.Text== String.Empty)
                    {
                        objCommon.ResetStatistics();                        
                    }
                    else 
                    {
                        switch(txtMethods.Text.ToUpper())
                        {
                            case "U_" :
                                objCommon.ResetStatistics(StatisticCategories.Upos);
                                break;
                            case "M_" :
                                objCommon.ResetStatistics(StatisticCategories.Manufacturer);                        
                                break;
                            default :                        
                                objCommon.ResetStatistic(txtMethods.Text);                        
                                break;
                        }                        
                    }
                    // Runs only when the reset call returned without throwing, so the success line
                    // never follows a failed reset.
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = cbMethods.Text + "  :  " + POS4Net.Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                catch(PosControlException exp)
                {                    
                    ClearTextForFirstTimeLoading();                    
                    // For extended errors, the extended code's string is used as a key into
                    // appSettings, so a config entry can supply readable text for it. If no entry
                    // exists, the raw extended code and the exception message are shown. For all
                    // other errors only the ErrorCode name is shown.
                    if(exp.ErrorCode == ErrorCode.Extended)
                    {
                        if(ConfigurationSettings.AppSettings[exp.ErrorCodeExtended.ToString()] !=null)
                        {
                            txtOutput.Text = cbMethods.Text + "  :  " + ConfigurationSettings.AppSettings[exp.ErrorCodeExtended.ToString()].ToString() + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                        }
                        else
                        {
                            txtOutput.Text = cbMethods.Text + "  :  " + exp.ErrorCodeExtended.ToString() + " " + exp.Message + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                        }
                    }
                    else
                    {
                        txtOutput.Text = cbMethods.Text + "  :  " + exp.ErrorCode.ToString() + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    } 
                }
                catch (NullReferenceException)
                {
                    // A null device reference surfaces here as NullReferenceException. It is
                    // reported with the not-opened-or-claimed message and is not logged.
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                catch (Exception exception)
                {
                    ClearTextForFirstTimeLoading();
                    // appendLog receives the message, the stack trace and a handler tag. Its
                    // boolean result decides whether the user sees the logged or the unlogged
                    // generic error text.
                    if (POS4Net.Common.appendLog(exception.Message + exception.StackTrace + "@@ btApply_Click @@ AdvanceView"))
                    {                     
                        txtOutput.Text= cbMethods.Text + " : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                    else
                    {
                        txtOutput.Text= cbMethods.Text + " : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }   
                }
            }
            else if(cbMethods.Text == "RetrieveStatistics")
            {
                try
                {
                    CheckForOpenDevice();
                    string strStatistics ="";
                    StringBuilder strValue= new StringBuilder();
                    // The argument rules match ResetStatistics: empty retrieves everything, "U_"
                    // or "M_" in any case picks a category, and other text is sent as one
                    // statistic name.
                    if(txtMethods.Text== String.Empty)
                    {
                        strStatistics = objCommon.RetrieveStatistics();
                    }
                    else 
                    {
                        switch(txtMethods.Text.ToUpper())
                        {
                            case "U_" :
                                strStatistics = objCommon.RetrieveStatistics(StatisticCategories.Upos);
                                break;
                            case "M_" :
                                strStatistics = objCommon.RetrieveStatistics(StatisticCategories.Manufacturer);
                                break;
                            default :
                                strStatistics = objCommon.RetrieveStatistic(txtMethods.Text);
                                break;
                        }
                    }
                    // The retrieved text is trimmed, wrapped in newlines and handed to
                    // WriteOutput. The success line is then prepended to txtOutput as a separate
                    // step.
                    strValue.Append(strStatistics);         
                    WriteOutput(Environment.NewLine+ strValue.ToString().Trim() + Environment.NewLine);
                    btApply.Focus();           
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = cbMethods.Text + "  :  " + POS4Net.Common.MSG_SUCESS + Environment.NewLine + txtOutput.Text;
                }
                catch(PosControlException exp)
                {
                    ClearTextForFirstTimeLoading();
                    // Unlike the ResetStatistics and UpdateStatistics branches, extended errors
                    // here are not looked up in appSettings; only the ErrorCode name is shown.
                    txtOutput.Text = cbMethods.Text + "  :  " + exp.ErrorCode.ToString() + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                catch (NullReferenceException)
                {
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED  + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                catch (Exception exception)
                {
                    ClearTextForFirstTimeLoading();
                    if (POS4Net.Common.appendLog(exception.Message + exception.StackTrace + "@@ btApply_Click @@ AdvanceView"))
                    {
                        txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.ERR_GEN_EXCEPTION  + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                    else
                    {
                        txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                }
            }
            else if(cbMethods.Text == "UpdateStatistics")
            {
                try
                {
                    CheckForOpenDevice();
                    string strUpdateStatistics = txtMethods.Text;    
                    // The order of these tests matters. A leading "=" wins over any comma, so "=0"
                    // sends "0" for StatisticCategories.All and "=1,2" sends "1,2" as that single
                    // value. Only after that does a comma select the list form, and then a lone
                    // "=" selects the one-statistic form.
                    if(strUpdateStatistics.StartsWith("="))
                    {
                        objCommon.UpdateStatistics(StatisticCategories.All, strUpdateStatistics.Remove(0,1)); 
                    }
                    else if(strUpdateStatistics.Contains(","))
                    {
                        // For example, "a=1,b=2" yields two Statistic entries named "A" and "B"
                        // with the string values "1" and "2". Names are upper-cased, but values
                        // are kept exactly as typed.
                        string[] strMultipleStat = strUpdateStatistics.Split(',');
                        Statistic[] listStatistics = new Statistic[strMultipleStat.Length];
                        for (int i = 0 ; i < strMultipleStat.Length ; i++)
                        {   
                            string[] strStat = null;
                            Statistic objStat = null;
                            // An empty segment, such as the one a trailing comma in "a=1,"
                            // produces, throws the extended ESTATS_ERROR. So does a segment
                            // without "=". Either way the throw happens before UpdateStatistics is
                            // called, so no part of the list is sent, and the catch below reports
                            // the error through the appSettings lookup.
                            if(!strMultipleStat[i].Equals(""))
                            {
                                if(strMultipleStat[i].ToString().Contains("="))
                                {
                                    // Only the first two parts of the split are used: "a=1=2"
                                    // sends "1" as the value, and "a=" sends an empty string.
                                    strStat = strMultipleStat[i].ToString().Split('=');                                        
                                    objStat = new Statistic(strStat[0].ToString().ToUpper(),(object)strStat[1]);
                                }
                                else
                                {
                                    throw new PosControlException("ESTATS_ERROR",ErrorCode.Extended,280);
                                }
                                
                            }
                            else
                            {
                                throw new PosControlException("ESTATS_ERROR",ErrorCode.Extended,280);
                            }
                            listStatistics[i] = objStat;
                        }    
                        // Reached only when every segment parsed, so the array never holds a null
                        // entry.
                        objCommon.UpdateStatistics(listStatistics); 
                    }
                    else if(strUpdateStatistics.Contains("="))
                    {
                        string[] strStat = strUpdateStatistics.Split('=');
                        // This parses a single pair the same way as the list form; for example,
                        // "count=5" calls UpdateStatistic("COUNT", "5").
                        objCommon.UpdateStatistic(strStat[0].ToUpper(),(object)strStat[1]);
                    }
                    else if(!objScanner.Claimed)
                    { 
                       throw new PosControlException("Not Claimed",ErrorCode.NotClaimed);
                    }
                    else if(!objScanner.DeviceEnabled)
                    {
                        throw new PosControlException("Disabled",ErrorCode.Disabled);
                    }
                    else 
                    {
                        throw new PosControlException("Illegal Input",ErrorCode.Illegal);
                    }
                    // Reached only after one of the three update calls returned, because every
                    // other path above throws.
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = cbMethods.Text + "  : "  + POS4Net.Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                catch(PosControlException exp)
                {
                    ClearTextForFirstTimeLoading();                    
                    if(exp.ErrorCode == ErrorCode.Extended)
                    {
                        if(ConfigurationSettings.AppSettings[exp.ErrorCodeExtended.ToString()] !=null)
                        {
                            txtOutput.Text = cbMethods.Text + "  :  " + ConfigurationSettings.AppSettings[exp.ErrorCodeExtended.ToString()].ToString() + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                        }
                        else
                        {
                            txtOutput.Text = cbMethods.Text + "  :  " + exp.ErrorCodeExtended.ToString() + " " + exp.Message + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                        }
                    }
                    else
                    {
                        txtOutput.Text = cbMethods.Text + "  :  " + exp.ErrorCode.ToString() + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }           
                }
                catch (NullReferenceException)
                {
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED  + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                catch (Exception exception)
                {
                    ClearTextForFirstTimeLoading();
                    if (POS4Net.Common.appendLog(exception.Message + exception.StackTrace + "@@ btBrowse_Click @@ AdvanceView"))
                    {
                        txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                    else
                    {
                        txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                }
            }
            else if(cbMethods.Text == "UpdateFW")
            {
                try
                {
                    CheckForOpenDevice();
                    // An empty box, or one still holding the placeholder prompt text, counts as no
                    // file chosen. A choose-file prompt is prepended, no firmware call is made,
                    // and this path skips ClearTextForFirstTimeLoading.
                    if(txtMethods.Text == "" || txtMethods.Text ==  POS4Net.Common.MSG_ENTER_FILE_PATH) 
                    {
                        txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.MSG_CHOOSE_FIRMWARE_FILE + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                    else
                    {
                        // After UpdateFirmware returns, Apply is disabled and focus moves to
                        // Browse. Within this method only the three failure handlers enable Apply
                        // again.
                        objCommon.UpdateFirmware(txtMethods.Text);         
                        btApply.Enabled = false;
                        btBrowse.Focus();
                        ClearTextForFirstTimeLoading();
                        txtOutput.Text = cbMethods.Text + "  : " + POS4Net.Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                }
                catch (PosControlException exp)
                {
                    ClearTextForFirstTimeLoading();
                    if(exp.ErrorCode == ErrorCode.Extended)
                    {
                        if(ConfigurationSettings.AppSettings[exp.ErrorCodeExtended.ToString()] !=null)
                        {
                            txtOutput.Text = cbMethods.Text + "  :  " + ConfigurationSettings.AppSettings[exp.ErrorCodeExtended.ToString()].ToString() + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                        }
                        else
                        {
                            txtOutput.Text = cbMethods.Text + "  :  " + exp.ErrorCodeExtended.ToString() + " " + exp.Message + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                        }
                    }
                    else
                    {
                        txtOutput.Text = cbMethods.Text + "  :  " + exp.ErrorCode.ToString() + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }     
                    // Re-enabling Apply on each failure path lets the user retry the update after
                    // an error.
                    btApply.Enabled = true;          
                }
                catch (NullReferenceException)
                {
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    btApply.Enabled = true;
                }
                catch (Exception exception)
                {
                    ClearTextForFirstTimeLoading();
                    btApply.Enabled = true;
                    if (POS4Net.Common.appendLog(exception.Message + exception.StackTrace + "@@ btBrowse_Click @@ AdvanceView"))
                    {
                        txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                    else
                    {
                        txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                }
            }
            else if(cbMethods.Text == "CompareFWVersion")
            {
                try
                {
                    CheckForOpenDevice();
                    // This uses the same no-file test as UpdateFW, so the placeholder text is
                    // never sent to the device as a path.
                    if(txtMethods.Text == "" || txtMethods.Text ==  POS4Net.Common.MSG_ENTER_FILE_PATH) 
                    {
                        txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.MSG_CHOOSE_FIRMWARE_FILE + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                    else
                    {
                        // The comparison result is written through WriteOutput with the method
                        // name as its prefix. No separate success line is prepended.
                        WriteOutput(cbMethods.Text + "  :  " + objCommon.CompareFirmwareVersion(txtMethods.Text) + Environment.NewLine);
                    }
                }
                catch (PosControlException exp)
                {
                    ClearTextForFirstTimeLoading();
                    // As in RetrieveStatistics, only the ErrorCode name is shown here, with no
                    // appSettings lookup for extended codes.
                    txtOutput.Text = cbMethods.Text + "  :  " + exp.ErrorCode.ToString() + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                catch (NullReferenceException)
                {
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                catch (Exception exception)
                {
                    ClearTextForFirstTimeLoading();
                    if (POS4Net.Common.appendLog(exception.Message + exception.StackTrace + "@@ btBrowse_Click @@ AdvanceView"))
                    {
                        txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                    else
                    {
                        txtOutput.Text = cbMethods.Text + " : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    }
                }
            }
        }  
        
        /// <summary>
        /// Event handler for GetNAll Button
        /// Gets all the parameters from Controller class 
        /// and printes those result
        /// </summary> 
        private void btGetAllProp_Click(object sender, EventArgs e)
        {
            try
            {
                CheckForOpenDevice();
                // The report is built in a StringBuilder and assigned to txtOutput only at the
                // end. A failure while reading any property therefore discards the whole report,
                // and only the error line is prepended.
                StringBuilder strAllProp = new StringBuilder();    
                strAllProp.Append("******************************Get All properties***************************************" + Environment.NewLine + Environment.NewLine);
                // Scanner-only properties are added only when objCommon is a
                // Microsoft.PointOfService.Scanner, and they are read through objScanner.
                if(objCommon is Microsoft.PointOfService.Scanner)
                {
                    string scanDataType;
                    // ScanDataType is compared as an int, so the raw codes 0x83, 0x84 and 0x3E8
                    // get the fixed names written here. Any other value falls back to the enum's
                    // own ToString.
                    if((int)objScanner.ScanDataType == 0x83){
                        scanDataType = "Gs1DataBar";
                    }
                    else if((int)objScanner.ScanDataType == 0x84){
                        scanDataType = "Gs1DataBarExpanded";
                    }
                    else if((int)objScanner.ScanDataType == 0x3E8){
                        scanDataType = "Gs1DataBarLimited";
                    }
                    else{
                        scanDataType = (objScanner.ScanDataType).ToString();
                    }
                    strAllProp.Append("ScanDataType : "+ scanDataType + Environment.NewLine + Environment.NewLine);  
                    // The scan data label, scan data and decode data are each printed on their own
                    // line, using the POS4Net.Common helpers for the first two.
                    strAllProp.Append("ScanDataLabel : "+ POS4Net.Common.getScanDataLabelValue(objScanner.ScanDataLabel,true) + Environment.NewLine + Environment.NewLine);  
                    strAllProp.Append("ScanData : "+ POS4Net.Common.getScandataValue(objScanner.ScanData) + Environment.NewLine);
                    strAllProp.Append("DecodeData : "+ objScanner.DecodeData.ToString() + Environment.NewLine + Environment.NewLine);
                }
                // These general properties are read for any device type, with scanner-specific
                // lines slotted between them at fixed positions in the report.
                strAllProp.Append("SOVersion : " + objCommon.ServiceObjectVersion.ToString() + Environment.NewLine + Environment.NewLine);
                strAllProp.Append("SODescription : "+ objCommon.ServiceObjectDescription.ToString() + Environment.NewLine + Environment.NewLine); 
                if(objCommon is Microsoft.PointOfService.Scanner)
                {
                    strAllProp.Append("DataCount :" + objScanner.DataCount.ToString() + Environment.NewLine + Environment.NewLine);
                }
                strAllProp.Append("CAPPowerReporting : "+ objCommon.CapPowerReporting.ToString() + Environment.NewLine + Environment.NewLine);
                strAllProp.Append("CAPUpdateStatistics :  "+ objCommon.CapUpdateStatistics.ToString() + Environment.NewLine + Environment.NewLine);
                strAllProp.Append("CAPStatisticsReporting : "+ objCommon.CapStatisticsReporting.ToString() + Environment.NewLine + Environment.NewLine);
                strAllProp.Append("CAPUpdateFirmware : "+ objCommon.CapUpdateFirmware.ToString() + Environment.NewLine + Environment.NewLine);
                strAllProp.Append("CAPCompareFirmwareVersion :  "+ objCommon.CapCompareFirmwareVersion.ToString() + Environment.NewLine + Environment.NewLine);
                strAllProp.Append("DeviceDescription : "+ objCommon.DeviceDescription + Environment.NewLine + Environment.NewLine); 
                strAllProp.Append("DeviceName : "+ objCommon.DeviceName + Environment.NewLine + Environment.NewLine); 
                strAllProp.Append("State :"+ objCommon.State.ToString() + Environment.NewLine + Environment.NewLine);  
                strAllProp.Append("PowerState :"+ objCommon.PowerState.ToString() + Environment.NewLine + Environment.NewLine); 
                strAllProp.Append("Claimed :"+ objCommon.Claimed.ToString() + Environment.NewLine + Environment.NewLine); 
                strAllProp.Append("CheckHealthText : "+ objCommon.CheckHealthText.ToString() + Environment.NewLine + Environment.NewLine);
                strAllProp.Append("Get PowerNotification : "+ objCommon.PowerNotify.ToString() + Environment.NewLine + Environment.NewLine);
                strAllProp.Append("Get FreezeEvent : "+ objCommon.FreezeEvents.ToString() + Environment.NewLine + Environment.NewLine);
                if(objCommon is Microsoft.PointOfService.Scanner)
                {
                    strAllProp.Append("Get AutoDisable : "+ objScanner.AutoDisable.ToString() + Environment.NewLine + Environment.NewLine); 
                    strAllProp.Append("Get DataEventEnabled : "+ objScanner.DataEventEnabled.ToString() + Environment.NewLine + Environment.NewLine); 
                }
                strAllProp.Append("Get DeviceEnable : "+ objCommon.DeviceEnabled.ToString() + Environment.NewLine + Environment.NewLine); 
                strAllProp.Append("************************************************************************************************" + Environment.NewLine); 
                // The previous output is appended after the closing banner, so the new report sits
                // above earlier entries in the same newest-first order used elsewhere.
                strAllProp.Append(txtOutput.Text); 
                ClearTextForFirstTimeLoading();
                // SetComboBoxValues runs after the report is built but before it is shown, so a
                // failure inside it also discards the report.
                SetComboBoxValues();
                if(objCommon is Microsoft.PointOfService.Scanner)
                {
                    // The label text is copied into the device panel only when its first control
                    // is named "scanner1". An empty panel makes indexing Controls[0] throw, and
                    // the general handler below then logs that error and reports it.
                    if(pnlDeviceSpecific.Controls[0].Name == "scanner1")
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataLabel.Text = POS4Net.Common.getScanDataLabelValue(objScanner.ScanDataLabel, true);
                }
                // Assigning rather than prepending is correct here, because strAllProp already
                // ends with the earlier output.
                txtOutput.Text = strAllProp.ToString();
            }
            catch(PosControlException exp)
            {
                ClearTextForFirstTimeLoading();
                // The error handlers mirror those of btApply_Click, but they use a fixed "All
                // properties" prefix because no method name applies.
                txtOutput.Text = "All properties : " + exp.ErrorCode.ToString() + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = " All properties : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED  + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception exception)
            {
                ClearTextForFirstTimeLoading();
                if (POS4Net.Common.appendLog(exception.Message + exception.StackTrace + "@@ btGetAllProp_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "All Property : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {
                    txtOutput.Text = "All Property : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }
        }
        
        /// <summary>
        /// Event handler for SaveFile Button
        /// Saves the Output TextBox contents in a file.
        /// If user does not select any file, nothing will be saved
        /// </summary> 
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog offers only .txt files. Cancelling it writes nothing and shows no
                // message.
                SaveFileDialog saveFileWtr = new SaveFileDialog();
                saveFileWtr.Title = "Save As";
                saveFileWtr.Filter = "Text File(*.txt)|*.txt";
                if(saveFileWtr.ShowDialog() == DialogResult.OK)
                {
                    // An OK result with an empty file name shows a message box, titled with the
                    // resource string About_validation_utility, instead of writing a file.
                    if(saveFileWtr.FileName != "")
                    {
                        // FileMode.Create replaces an existing file of the same name instead of
                        // appending to it.
                        // Closing the writer flushes its buffered text before the stream is
                        // closed; both are closed when Write throws, and the catch below reports
                        // the error.
                        using (FileStream fileWriter= new FileStream(saveFileWtr.FileName ,FileMode.Create))
                        using (StreamWriter objWriter = new StreamWriter(fileWriter))
                        {
                            objWriter.Write(txtOutput.Text);
                        }
                    }
                    else
                    {
                        ValidationMessageBox.ShowMsg(POS4Net.Common.MSG_PLS_ENTER_FILENAME,objResMan.GetString("About_validation_utility"),ValidationMessageBoxButtons.OK,ValidationMessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception exception)
            {
                // Dialog or file errors, such as a target that cannot be opened for writing, are
                // logged and prepended to the output in the same way as the device errors above.
                ClearTextForFirstTimeLoading();
                if (POS4Net.Common.appendLog(exception.Message + exception.StackTrace + "@@ btnSaveFile_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "SaveFile : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {
                    txtOutput.Text = "SaveFile : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }
        }
    }
}
