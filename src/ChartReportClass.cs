/// <summary>
/// Loads a Crystal Reports .rpt file from the application's startup folder into the shared
/// ReportDocument, binds a DataSet to it, and builds a ParameterFields collection from up to thirty
/// name/value pairs. CrystalRpt is the single entry point. It first empties paramFields, then loads
/// the file, sets the data source, and walks the thirty slots in order, filling one preallocated
/// ParameterField and ParameterDiscreteValue pair for each non-empty name. orpt and paramFields are
/// public and keep their contents after the call, so a caller reads them once CrystalRpt has
/// returned 1. The slot objects are reused on every call rather than created anew.
/// </summary>
public class ChartReportClass
{
    /// <summary>
    /// Created once per instance and reused by every CrystalRpt call. Each call loads a new file
    /// into this same object, so afterwards it holds whatever report was loaded last. Nothing here
    /// resets it after a failed call.
    /// </summary>
    public CrystalDecisions.CrystalReports.Engine.ReportDocument orpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
    /// <summary>
    /// Returns 1 when the file loaded, the data source was set and every slot was processed, and 0
    /// if any of those steps threw. The exception itself is swallowed, so the caller learns nothing
    /// about the cause. Each slot is a name/value argument pair, and only the name decides whether
    /// the slot is used. Rptname is a file name without the .rpt extension, taken relative to the
    /// startup folder.
    /// </summary>
    public int CrystalRpt(string Param1name, string Param1value, string Param2name, string Param2value, string Param3name, string Param3value, string Param4name, string Param4value, string Param5name, string Param5value, string Param6name, string Param6value, string Param7name, string Param7value, string Param8name, string Param8value, string Param9name, string Param9value, string Param10name, string Param10value, string Param11name, string Param11value, string Param12name, string Param12value, string Param13name, string Param13value, string Param14name, string Param14value, string Param15name, string Param15value, string Param16name, string Param16value, string Param17name, string Param17value, string Param18name, string Param18value, string Param19name, string Param19value, string Param20name, string Param20value, string Param21name, string Param21value, string Param22name, string Param22value, string Param23name, string Param23value, string Param24name, string Param24value, string Param25name, string Param25value, string Param26name, string Param26value, string Param27name, string Param27value, string Param28name, string Param28value, string Param29name, string Param29value, string Param30name, string Param30value, string Rptname, System.Data.DataSet Rptdataset)
    {
        // paramFields outlives each call, so it is emptied first, with the current values of the
        // fields in it; otherwise fields and values from the previous report would still be there.
        // This runs before the try, so after a failed call the collection is empty or holds only
        // the slots added before the failure.
        foreach (CrystalDecisions.Shared.ParameterField field in paramFields)
        {
            field.CurrentValues.Clear();
        }
        paramFields.Clear();
        // The empty start value is overwritten before use, and CurPath is not kept after the call.
        string CurPath = "";
        // ret has no initial value. The compiler accepts this because both the try path and the
        // catch path assign it before the return.
        int ret;
        try
        {
            // Built by plain concatenation with a backslash: with Rptname "Sales" the path is the
            // startup folder followed by \Sales.rpt. A name that already ends in .rpt becomes
            // Sales.rpt.rpt. A null Rptname concatenates as empty, giving a file called just .rpt.
            CurPath = System.Windows.Forms.Application.StartupPath + "\\" + Rptname + ".rpt";
            // Load comes first because the data source and the parameters that follow are meant
            // for this file. If Load throws, nothing below runs and paramFields stays empty from
            // the clearing above.
            orpt.Load(CurPath);
            // The whole DataSet is bound in one call. If this throws, the call also ends with 0
            // before any parameter is added.
            orpt.SetDataSource(Rptdataset);

            // Only the exact empty string skips a slot; a null name is not equal to "" and so
            // passes, and the field gets a null Name. Slots are independent, so gaps are allowed:
            // names in slots 1 and 3 with slot 2 empty add paramField1 and then paramField3, and
            // paramFields ends with a count of 2.
            if (Param1name != "")
            {
                // The name is set on the same ParameterField object every call, replacing whatever
                // name the previous report used for this slot.
                this.paramField1.Name = Param1name;
                // The value is stored as the string passed in, with no conversion. Param1value is
                // ignored entirely when Param1name is empty.
                this.paramDiscreteValue1.Value = Param1value;
                // CurrentValues was emptied at the top of the method when this field was in
                // paramFields. Because of that, this Add does not pile a second value onto the one
                // from the previous call.
                this.paramField1.CurrentValues.Add(this.paramDiscreteValue1);
                // Adding to paramFields is the step that makes the slot visible to the caller and
                // to the clearing loop on the next call. Fields are appended in slot order.
                paramFields.Add(this.paramField1);
            }
            // Slots 2 to 30 repeat slot 1's four steps, each with its own field and value objects.
            // Names are never compared with each other, so two slots carrying the same name both
            // get added.
            if (Param2name != "")
            {
                this.paramField2.Name = Param2name;
                this.paramDiscreteValue2.Value = Param2value;
                this.paramField2.CurrentValues.Add(this.paramDiscreteValue2);
                paramFields.Add(this.paramField2);
            }
            if (Param3name != "")
            {
                this.paramField3.Name = Param3name;
                this.paramDiscreteValue3.Value = Param3value;
                this.paramField3.CurrentValues.Add(this.paramDiscreteValue3);
                paramFields.Add(this.paramField3);
            }
            if (Param4name != "")
            {
                this.paramField4.Name = Param4name;
                this.paramDiscreteValue4.Value = Param4value;
                this.paramField4.CurrentValues.Add(this.paramDiscreteValue4);
                paramFields.Add(this.paramField4);
            }
            if (Param5name != "")
            {
                this.paramField5.Name = Param5name;
                this.paramDiscreteValue5.Value = Param5value;
                this.paramField5.CurrentValues.Add(this.paramDiscreteValue5);
                paramFields.Add(this.paramField5);
            }
            if (Param6name != "")
            {
                this.paramField6.Name = Param6name;
                this.paramDiscreteValue6.Value = Param6value;
                this.paramField6.CurrentValues.Add(this.paramDiscreteValue6);
                paramFields.Add(this.paramField6);
            }
            if (Param7name != "")
            {
                this.paramField7.Name = Param7name;
                this.paramDiscreteValue7.Value = Param7value;
                this.paramField7.CurrentValues.Add(this.paramDiscreteValue7);
                paramFields.Add(this.paramField7);
            }
            if (Param8name != "")
            {
                this.paramField8.Name = Param8name;
                this.paramDiscreteValue8.Value = Param8value;
                this.paramField8.CurrentValues.Add(this.paramDiscreteValue8);
                paramFields.Add(this.paramField8);
            }
            if (Param9name != "")
            {
                this.paramField9.Name = Param9name;
                this.paramDiscreteValue9.Value = Param9value;
                this.paramField9.CurrentValues.Add(this.paramDiscreteValue9);
                paramFields.Add(this.paramField9);
            }
            if (Param10name != "")
            {
                this.paramField10.Name = Param10name;
                this.paramDiscreteValue10.Value = Param10value;
                this.paramField10.CurrentValues.Add(this.paramDiscreteValue10);

                paramFields.Add(this.paramField10);
            }
            if (Param11name != "")
            {
                this.paramField11.Name = Param11name;
                this.paramDiscreteValue11.Value = Param11value;
                this.paramField11.CurrentValues.Add(this.paramDiscreteValue11);
                paramFields.Add(this.paramField11);
            }
            if (Param12name != "")
            {
                this.paramField12.Name = Param12name;
                this.paramDiscreteValue12.Value = Param12value;
                this.paramField12.CurrentValues.Add(this.paramDiscreteValue12);
                paramFields.Add(this.paramField12);
            }
            if (Param13name != "")
            {
                this.paramField13.Name = Param13name;
                this.paramDiscreteValue13.Value = Param13value;
                this.paramField13.CurrentValues.Add(this.paramDiscreteValue13);
                paramFields.Add(this.paramField13);
            }
            if (Param14name != "")
            {
                this.paramField14.Name = Param14name;
                this.paramDiscreteValue14.Value = Param14value;
                this.paramField14.CurrentValues.Add(this.paramDiscreteValue14);
                paramFields.Add(this.paramField14);
            }
            if (Param15name != "")
            {
                this.paramField15.Name = Param15name;
                this.paramDiscreteValue15.Value = Param15value;
                this.paramField15.CurrentValues.Add(this.paramDiscreteValue15);
                paramFields.Add(this.paramField15);
            }
            if (Param16name != "")
            {
                this.paramField16.Name = Param16name;
                this.paramDiscreteValue16.Value = Param16value;
                this.paramField16.CurrentValues.Add(this.paramDiscreteValue16);
                paramFields.Add(this.paramField16);
            }
            if (Param17name != "")
            {
                this.paramField17.Name = Param17name;
                this.paramDiscreteValue17.Value = Param17value;
                this.paramField17.CurrentValues.Add(this.paramDiscreteValue17);
                paramFields.Add(this.paramField17);
            }
            if (Param18name != "")
            {
                this.paramField18.Name = Param18name;
                this.paramDiscreteValue18.Value = Param18value;
                this.paramField18.CurrentValues.Add(this.paramDiscreteValue18);
                paramFields.Add(this.paramField18);
            }
            if (Param19name != "")
            {
                this.paramField19.Name = Param19name;
                this.paramDiscreteValue19.Value = Param19value;
                this.paramField19.CurrentValues.Add(this.paramDiscreteValue19);
                paramFields.Add(this.paramField19);
            }
            if (Param20name != "")
            {
                this.paramField20.Name = Param20name;
                this.paramDiscreteValue20.Value = Param20value;
                this.paramField20.CurrentValues.Add(this.paramDiscreteValue20);
                paramFields.Add(this.paramField20);
            }
            if (Param21name != "")
            {
                this.paramField21.Name = Param21name;
                this.paramDiscreteValue21.Value = Param21value;
                this.paramField21.CurrentValues.Add(this.paramDiscreteValue21);
                paramFields.Add(this.paramField21);
            }
            if (Param22name != "")
            {
                this.paramField22.Name = Param22name;
                this.paramDiscreteValue22.Value = Param22value;
                this.paramField22.CurrentValues.Add(this.paramDiscreteValue22);
                paramFields.Add(this.paramField22);
            }
            if (Param23name != "")
            {
                this.paramField23.Name = Param23name;
                this.paramDiscreteValue23.Value = Param23value;
                this.paramField23.CurrentValues.Add(this.paramDiscreteValue23);
                paramFields.Add(this.paramField23);
            }
            if (Param24name != "")
            {
                this.paramField24.Name = Param24name;
                this.paramDiscreteValue24.Value = Param24value;
                this.paramField24.CurrentValues.Add(this.paramDiscreteValue24);
                paramFields.Add(this.paramField24);
            }
            if (Param25name != "")
            {
                this.paramField25.Name = Param25name;
                this.paramDiscreteValue25.Value = Param25value;
                this.paramField25.CurrentValues.Add(this.paramDiscreteValue25);
                paramFields.Add(this.paramField25);
            }
            if (Param26name != "")
            {
                this.paramField26.Name = Param26name;
                this.paramDiscreteValue26.Value = Param26value;
                this.paramField26.CurrentValues.Add(this.paramDiscreteValue26);
                paramFields.Add(this.paramField26);
            }
            if (Param27name != "")
            {
                this.paramField27.Name = Param27name;
                this.paramDiscreteValue27.Value = Param27value;
                this.paramField27.CurrentValues.Add(this.paramDiscreteValue27);
                paramFields.Add(this.paramField27);
            }
            if (Param28name != "")
            {
                this.paramField28.Name = Param28name;
                this.paramDiscreteValue28.Value = Param28value;
                this.paramField28.CurrentValues.Add(this.paramDiscreteValue28);
                paramFields.Add(this.paramField28);
            }
            if (Param29name != "")
            {
                this.paramField29.Name = Param29name;
                this.paramDiscreteValue29.Value = Param29value;
                this.paramField29.CurrentValues.Add(this.paramDiscreteValue29);
                paramFields.Add(this.paramField29);
            }
            if (Param30name != "")
            {
                // This is the last slot. A report needing more than thirty parameters cannot get
                // them through this method, since there are only thirty field objects and thirty
                // argument pairs.
                this.paramField30.Name = Param30name;
                this.paramDiscreteValue30.Value = Param30value;
                this.paramField30.CurrentValues.Add(this.paramDiscreteValue30);
                paramFields.Add(this.paramField30);
            }
            // Reached only after every slot check ran without an exception. That means 1 is
            // returned even when all thirty names were empty and paramFields is empty.
            ret = 1;
        }
        catch
        {
            // Any exception from loading, binding or filling a slot lands here. Slots added before
            // the throw stay in paramFields, so after a 0 the collection may be partly filled.
            ret = 0;
        }
        // 1 means success and 0 means failure; there is no other value.
        return ret;
    }
    /// <summary>
    /// Public so the caller can read the parameters after CrystalRpt returns. The method fills this
    /// collection but never hands it to orpt itself. It lives as long as the instance and is
    /// emptied at the start of each call.
    /// </summary>
    public CrystalDecisions.Shared.ParameterFields paramFields = new CrystalDecisions.Shared.ParameterFields();

    /// <summary>
    /// One field object per slot, created with the instance and reused across calls. Slot N always
    /// uses paramFieldN, so the numbering of these fields must match the argument pairs.
    /// </summary>
    CrystalDecisions.Shared.ParameterField paramField1 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField2 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField3 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField4 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField5 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField6 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField7 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField8 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField9 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField10 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField11 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField12 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField13 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField14 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField15 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField16 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField17 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField18 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField19 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField20 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField21 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField22 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField23 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField24 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField25 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField26 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField27 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField28 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField29 = new CrystalDecisions.Shared.ParameterField();
    CrystalDecisions.Shared.ParameterField paramField30 = new CrystalDecisions.Shared.ParameterField();

    /// <summary>
    /// The value object for each slot, paired by number with paramFieldN. Each call overwrites
    /// Value and attaches this same object again to its field's CurrentValues.
    /// </summary>
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue1 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue2 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue3 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue4 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue5 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue6 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue7 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue8 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue9 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue10 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue11 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue12 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue13 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue14 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue15 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue16 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue17 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue18 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue19 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue20 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue21 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue22 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue23 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue24 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue25 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue26 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue27 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue28 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue29 = new CrystalDecisions.Shared.ParameterDiscreteValue();
    CrystalDecisions.Shared.ParameterDiscreteValue paramDiscreteValue30 = new CrystalDecisions.Shared.ParameterDiscreteValue();

    /// <summary>
    /// Built by its field initializer each time a ChartReportClass is created, before any
    /// constructor body runs. CrystalRpt does not refer to it.
    /// </summary>
    ConnectionClass Con = new ConnectionClass();



}
