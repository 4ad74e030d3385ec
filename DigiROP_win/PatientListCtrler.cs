/*
 * Shows ROP patients in a WinForms ListView, one row per patient handle across thirteen columns.
 * GetField picks each cell's text by column index, and OnNewItem colours the next-activity, score
 * and note cells of a new row. Clicks and double-clicks raise the two public events with no event
 * data.
 */
using System;
using System.Windows.Forms;
using ZALTANO;
using DigiROP.Util;
using HOPE.Types;
using HOPE.Util;

namespace DigiROP_win
{
    public class PatientListCtrler : ListCtrler<ROPPatientHdl>
    {
        /// <summary>
        /// Raised with null event arguments, so subscribers get only the sender.
        /// </summary>
        public EventHandler OnPatientActivated = null;
        public EventHandler OnPatientSelected = null;

        /// <summary>
        /// Reads the singleton on every access, so the current patient always comes from the shared
        /// client.
        /// </summary>
        protected DigiROPClient UserClient { get => DigiROPClient.Instance; }
        protected ROPPatient CurrentPatient { get => UserClient.CurrentPatient; }
        
        public PatientListCtrler(ListView view) : base(view)
        {
            // The order here must match the index order in GetField and the widths in
            // ColumnWidths.
            this.HeaderFields = new string[]
            {
                "  ",  
                "First name",     
                "Family name",    
                "ID",  
                "GA",    
                "PMA",    
                "BW",    
                "Next act (days)",    
                "Score",
                "Note",
                "Location",
                "Home", 
                "Inact"
            };
            this.ColumnWidths = new int[] { 26, 134, 182, 145,
                                        75,
                                        77,
                                        71,
                                        202,
                                        78, 62, 80, 50, 50 };
        }

        protected override void OnNewItem(ROPPatientHdl x, ListViewItem listViewItem)
        {
            // Without this, the per-cell colours below would be overridden by the row's own style.
            listViewItem.UseItemStyleForSubItems = false;
            // Sub-item 7 is "Next act (days)", shown red when the next activity is physical
            // treatment.
            if (x.Obj.NextActivity()?.code == HOPEActivityType.AP_Physical_Treatment)
                ROPColorScheme.ROPScoreRed.Apply(listViewItem.SubItems[7]);
            ROPColorScheme scheme = ROPColorScheme.ScoreColorScheme(x.Obj?.LastROP()?.Score);
            scheme.Apply(listViewItem.SubItems[8]);
            // Colours the "Note" cell from the same required action that GetField writes into it.
            ROPPatient.ActionEnum? action = x.Obj.RequiredAction();
            ROPColorScheme actionScheme = ROPColorScheme.ToColorScheme(action);
            actionScheme.Apply(listViewItem.SubItems[9]);
        }

        protected override void OnDoubleClick(ROPPatientHdl x)
        {
            OnPatientActivated?.Invoke(this, null);
        }
        protected override void OnClick(ROPPatientHdl x)
        {
            OnPatientSelected?.Invoke(this, null);
        }

        protected override string GetField(ROPPatientHdl x, string headerFieldName, int idx)
        {
            // i grows by one at each test, so the n-th test matches column n; for example, idx 3
            // fails three tests and returns the ID.
            int i = 0;
            ROPPatient d = x?.Obj;
            if (idx == i++) return "";
            if (idx == i++) return (d?.patient?.name?.given).ToString("-");
            if (idx == i++) return (d?.patient?.name?.family).ToString("-");
            if (idx == i++) return (d?.patient?.identifierDisplay).ToString("-");
            if (idx == i++) return DigiROPText.ToString(d?.GestationalAge, "-");
            if (idx == i++) return DigiROPText.ToString(d?.PMA(TimeConverter.Now), "-");
            if (idx == i++) return (d?.BirthWeight).ToString("-", "0");
            if (idx == i++)
            {
                DateTime? start = d?.NextActivity()?.start?.value;
                return start.ToStringNumRel(TimeConverter.Now, true, true);
            }
            if (idx == i++) return DigiROPText.ToString(d?.LastROP(), "-");
            if (idx == i++) return DigiROPText.ToString(d?.RequiredAction());
            if (idx == i++) return UserClient.PatientLocation(d)?.text;
            if (idx == i++) return d?.patient?.GetExtension("InHome", "");
            // A missing patient record shows "-" rather than a blank.
            if (idx == i++) return d?.patient == null ? "-" : (d.patient.active ? "" : "x");   // Show "x" if inactive
            // Any index past the thirteen columns falls back to the header name.
            return headerFieldName;
        }
    }
}
