/*
 * Patient search and selection screen: a search reads the filter controls, calls UserClient.Search
 * and stores the hits in Patients. ModelToView then pushes Patients into the PatientListCtrler,
 * and StateToView enables the buttons from the current selection and check marks. Each patient
 * action first makes the chosen handle the shared current patient on UserClient, then opens
 * another dialog, then refreshes the list. Test-mode buttons run bulk activity maintenance over
 * the checked rows and export the current result as CSV.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZALTANO;
using DigiROP.Util;
using HOPE.Interfaces;
using HOPE.Types;
using HOPE.Util;

namespace DigiROP_win
{
  public partial class PatientSelectionDlg : BannerDlg
  {
    /// <summary>
    /// Model for the list: emptied and refilled by each search, pushed to the view by ModelToView
    /// and read by the CSV export.
    /// </summary>
    private List<ROPPatientHdl> Patients = new List<ROPPatientHdl>();
    /// <summary>
    /// Wraps list_patient and supplies selection, check and current-patient state; Init swaps in a
    /// new instance.
    /// </summary>
    private PatientListCtrler m_list_ctrl;
    protected CodeSystemComboCtrler m_location_ctrlr;

    public PatientSelectionDlg() : base()
    {
      InitializeComponent();
      ClientSize = m_client_size;

      m_list_ctrl = new PatientListCtrler(list_patient);
      Apply();
      m_list_ctrl.OnPatientActivated += OnPatientActivated;
      m_list_ctrl.OnPatientSelected += OnPatientSelected;
      list_patient.ItemSelectionChanged += List_patient_ItemSelectionChanged;
      list_patient.ItemChecked += List_patient_ItemChecked;
      but_back1.Text = "Logout";
      m_location_ctrlr = new CodeSystemComboCtrler(cmb_location);
      // Fills the location combo from the user's location codes and preselects the user's own
      // location.
      m_location_ctrlr.SetItems(UserClient?.LocationCodes, "-");
      m_location_ctrlr?.SetSelectedItem(UserClient?.LocationCode);
      // These three maintenance buttons show only in test mode, and ROPPatient's static TestMode
      // copies the same flag.
      but_add_activities.Visible = BannerDlg.UserClient.TestMode;
      but_adjust_activities.Visible = BannerDlg.UserClient.TestMode;
      but_patient_list.Visible = BannerDlg.UserClient.TestMode;
      ROPPatient.TestMode = BannerDlg.UserClient.TestMode;

      // Patients is still empty here, so the list starts blank and the selection-dependent buttons
      // start disabled.
      ModelToView();
    }

    /// <summary>
    /// Checking or unchecking a row can enable the overview button, so button state is recomputed.
    /// </summary>
    private void List_patient_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
      StateToView();
    }

    private void List_patient_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
      StateToView();
    }

    /// <summary>
    /// Gives the cleared list view a fresh controller; Patients is kept, so the previous result is
    /// shown again.
    /// </summary>
    public void Init()
    {
      list_patient.Clear();
      m_list_ctrl = new PatientListCtrler(list_patient);
      ModelToView();
    }

    protected void ModelToView()
    {
      m_list_ctrl.set(Patients);
      StateToView();
    }

    /// <summary>
    /// Edit patient, new activity and edit activity need a selected row, while the overview also
    /// accepts checked rows.
    /// </summary>
    protected void StateToView()
    {
      but_edit_patient.Enabled = m_list_ctrl.HasSelected();
      but_new_activity.Enabled = m_list_ctrl.HasSelected();
      but_edit_activity.Enabled = m_list_ctrl.HasSelected();
      but_overview.Enabled = m_list_ctrl.HasSelected() || m_list_ctrl.HasCheckedItems;
      AcceptButton = but_overview.Enabled ? but_overview : but_search; // Not possible to get 'ENTER' into listview but wan't ENTER to work
    }

    /// <summary>
    /// Shared by the visible Search button and the three hidden search buttons.
    /// </summary>
    private void but_search_Click(object sender, EventArgs e)
    {
      try
      {
        Cursor = Cursors.WaitCursor;
        Patients.Clear();
        // Unchecking "Active only" passes undefined, so patients of any register status are
        // returned.
        PatientRegisterStatus status = cb_active_only.Checked ? PatientRegisterStatus.active : PatientRegisterStatus.undefined;
        bool today = cb_today_only.Checked;
        // A null location means no location filter; at most 1000 hits are requested.
        Code location = cb_location.Checked ? m_location_ctrlr.SelectedCode() : null;
        List<ROPPatientHdl> search_hits = UserClient.Search(txt_search.Text, status, today, location, 1000);
        Patients.AddRange(search_hits);
        ModelToView();
      }
      finally
      {
        // The finally block restores the cursor even when Search throws; the exception itself is
        // not caught here.
        Cursor = Cursors.Default;
      }
    }

    /** Trace patients whith ROP observations with missing ROP Activities */
    protected void EnsureActivitiesForObservations(List<ROPPatientHdl> phdls, bool count_only)
    {
      // Counts the activities created or that would be created; the count stays local to this
      // method.
      int count = 0;

      foreach (ROPPatientHdl phdl in phdls.ExistingItems())
      {
        bool need_reload = false;
        // Each patient becomes the current one before its activities are read or saved.
        BannerDlg.UserClient.SetCurrentPatientHdl(phdl);
        List<ActivityObservation> aos = phdl.Obj.GetPractitionerRelevantActivityObservations();
        foreach (ActivityObservation ao in aos.ExistingItems())
        {
          // Only pairs that have an observation but no activity are handled; observations with
          // codes other than examination or treatment are skipped.
          if (ao.activity == null)
          {
            Observation obs = ao.lastObservation;
            if (obs != null)
            {
              Activity new_act = null;
              if (obs.code == ROPObservationCodes.ROPExamination)
              {
                new_act = BannerDlg.UserClient.CreateEmptyActivity(HOPEActivityType.AP_Physical_Examination);
                new_act.title = DigiROPClient.ROPExaminationTitle;
              }
              else if (obs.code == ROPObservationCodes.ROPTreatment)
              {
                new_act = BannerDlg.UserClient.CreateEmptyActivity(HOPEActivityType.AP_Physical_Treatment);
                new_act.title = DigiROPClient.ROPTreatmentTitle;
              }
              if (new_act != null)
              {
                count++;
                // A final examination observation yields a completed examination activity whose
                // start is the observation's effective time; any other status yields in_progress.
                new_act.status = obs.status == Observation.Status.final ? Activity.Status.completed : Activity.Status.in_progress;
                new_act.start = obs.effective;
                // With count_only nothing is saved, and the observation is linked as the outcome
                // of the saved activity only otherwise.
                if (!count_only)
                {
                  ActivityRef act_ref = BannerDlg.UserClient.SaveActivity(new_act);
                  BannerDlg.UserClient.SaveOutcome(act_ref, obs);
                  need_reload = true;
                }
              }
            }
          }
        }
        // The patient is reloaded only when something was saved, so it picks up the new
        // activities.
        if (need_reload) phdl.Reload();
      }
    }

    /// <summary>
    /// Realigns existing activities: the code is first set from the observation code, and the title
    /// is then set from the resulting code, so a corrected code also gets the matching title.
    /// </summary>
    protected void AdjustExistingActivities(List<ROPPatientHdl> phdls)
    {
      foreach (ROPPatientHdl phdl in phdls.ExistingItems())
      {
        BannerDlg.UserClient.SetCurrentPatientHdl(phdl);
        List<ActivityObservation> aos = phdl.Obj.GetPractitionerRelevantActivityObservations();
        foreach (ActivityObservation ao in aos.ExistingItems())
        {
          Observation obs = ao.lastObservation;
          Activity act = ao.activity;
          if (act != null)
          {
            bool is_dirty = false;
            if (obs != null)
            {
              if (obs.code == ROPObservationCodes.ROPExamination && act.code != HOPEActivityType.AP_Physical_Examination)
              {
                act.code = HOPEActivityType.AP_Physical_Examination;
                is_dirty = true;
              }
              if (obs.code == ROPObservationCodes.ROPTreatment && act.code != HOPEActivityType.AP_Physical_Treatment)
              {
                act.code = HOPEActivityType.AP_Physical_Treatment;
                is_dirty = true;
              }
            }
            if (act.code == HOPEActivityType.AP_Physical_Examination && act.title != DigiROPClient.ROPExaminationTitle)
            {
              act.title = DigiROPClient.ROPExaminationTitle;
              is_dirty = true;
            }
            if (act.code == HOPEActivityType.AP_Physical_Treatment && act.title != DigiROPClient.ROPTreatmentTitle)
            {
              act.title = DigiROPClient.ROPTreatmentTitle;
              is_dirty = true;
            }
            // The activity is saved only when its code or title actually changed.
            if (is_dirty)
            {
              BannerDlg.UserClient.SaveActivity(act);
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds an active patient with a fresh GUID and unknown gender and makes it current, keeping
    /// the previous handle.
    /// </summary>
    private void but_new_patient_Click(object sender, EventArgs e)
    {
      try
      {
        Patient patient = new Patient();
        patient.guid = Guid.NewGuid().ToString();
        ROPPatient rop_patient = new ROPPatient(patient);
        rop_patient.patient.active = true;
        rop_patient.patient.gender = Gender.unknown;
        ROPPatientHdl prev_hdl = BannerDlg.UserClient.SetCurrentPatientHdl(new ROPPatientHdl(rop_patient));
        EditPatientDlg dlg = new EditPatientDlg(true);
        dlg.ShowDialog(this);
        // Cancel restores the previous current patient; any other result reruns the search so the
        // list shows the change.
        if (dlg.Result == EditPatientDlg.DialogResult.Cancel) BannerDlg.UserClient.SetCurrentPatientHdl(prev_hdl);
        else but_search_Click(sender, e);
      }
      catch (Exception ex)
      {
        AttentionDlg.Show(ex);
      }
    }

    private void but_edit_Click(object sender, EventArgs e)
    {
      try
      {
        // Does nothing without a current row; the list is refreshed by a new search only after a
        // save.
        if (m_list_ctrl.Current2 != null)
        {
          BannerDlg.UserClient.SetCurrentPatientHdl(m_list_ctrl.Current2);
          EditPatientDlg dlg = new EditPatientDlg(false);
          dlg.ShowDialog(this);
          if (dlg.Result == EditPatientDlg.DialogResult.Save) but_search_Click(sender, e);
        }
      }
      catch (Exception ex)
      {
        AttentionDlg.Show(ex);
      }
    }

    private void but_show_Click(object sender, EventArgs e)
    {
      List<ROPPatientHdl> show_ps = new List<ROPPatientHdl>();
      // Checked rows take precedence over the selection; when neither exists, no dialog opens.
      if (m_list_ctrl.HasCheckedItems) {
        show_ps = m_list_ctrl.CheckedItems();
      }
      else
      {
        show_ps = m_list_ctrl.AllSelected;
      }
      if (show_ps.Count > 0)
      {
        PatientOverviewDlg odlg = new PatientOverviewDlg(show_ps);
        odlg.ShowDialog(this);
        ModelToView();
      }
    }

    private void OnPatientActivated(object sender, EventArgs e)
    {
      ROPPatientHdl patient_hdl = m_list_ctrl.Current2;
      if (patient_hdl != null)
      {
        BannerDlg.UserClient.SetCurrentPatientHdl(patient_hdl);

        // Patients that need a new examination, a new treatment or have an incomplete examination
        // go straight to activity creation; all others open a single-patient overview.
        switch (BannerDlg.CurrentPatient.RequiredAction())
        {
          case ROPPatient.ActionEnum.NewExamination:
          case ROPPatient.ActionEnum.NewTreatment:
          case ROPPatient.ActionEnum.IncompleteExamination:
            but_new_activity_Click(null, null);
            break;
          default:
            new PatientOverviewDlg(new ROPPatientHdl[] { BannerDlg.UserClient.CurrentPatientHdl }).ShowDialog(this);
            break;
        }
        ModelToView();
      }
    }

    private void OnPatientSelected(object sender, EventArgs e)
    {
      // Keeps the shared current patient in step with the list's current row.
      BannerDlg.UserClient.SetCurrentPatientHdl(m_list_ctrl.Current2);
      StateToView();
    }

    private void cb_all_CheckedChanged(object sender, EventArgs e)
    {
      // Each row change raises ItemChecked, so StateToView runs once per row.
      foreach (Object item in list_patient.Items) (item as ListViewItem).Checked = (sender as CheckBox).Checked;
    }

    private void PatientSelectionDlg_Load(object sender, EventArgs e)
    {

    }

    private void but_new_activity_Click(object sender, EventArgs e)
    {
      ROPPatientHdl patient_hdl = m_list_ctrl.Current2;
      if (patient_hdl != null)
      {
        BannerDlg.UserClient.SetCurrentPatientHdl(patient_hdl);
        // Works on the current patient that was set on the line above.
        DigiROP_win_lib.CreateNewActivity(BannerDlg.UserClient);
        ModelToView();
      }
    }

    private void but_edit_activity_Click(object sender, EventArgs e)
    {
      ROPPatientHdl patient_hdl = m_list_ctrl.Current2;
      if (patient_hdl != null)
      {
        BannerDlg.UserClient.SetCurrentPatientHdl(patient_hdl);
        ROPPatient patient = BannerDlg.CurrentPatient;
        // Opens the editor only when the patient has a next activity.
        Activity act = patient.NextActivity();
        if (act != null)
        {
          EditActivityDlg.Show(act, true, "", "", "");
          ModelToView();
        }
      }
    }

    private void but_clear_Click(object sender, EventArgs e)
    {
      txt_search.Clear();
    }

    private void list_patient_MouseDoubleClick(object sender, MouseEventArgs e)
    {
    }

    private void cb_location_CheckedChanged(object sender, EventArgs e)
    {
      ViewToModel();
    }

    /// <summary>
    /// The combo is editable only while the location filter is on, matching the search, which
    /// ignores the location when the box is unchecked.
    /// </summary>
    private void ViewToModel()
    {
      cmb_location.Enabled = cb_location.Checked;
    }

    /// <summary>
    /// The back button is relabelled Logout; the dialog closes only when logout is confirmed.
    /// </summary>
    protected override void OnBack(object sender, EventArgs e)
    {
      LogoutDlg dlg = new LogoutDlg();
      dlg.ShowDialog();
      if (dlg.Result == LogoutDlg.DialogResult.OK) Close(); // Logginout, exit.
    }

    private void but_add_activities_Click(object sender, EventArgs e)
    {
      // Also checks test mode at click time and acts only on checked rows.
      if (BannerDlg.UserClient.TestMode)
      {
        if (m_list_ctrl.HasCheckedItems)
        {
          List<ROPPatientHdl> check_ps = m_list_ctrl.CheckedItems();
          EnsureActivitiesForObservations(check_ps, false);
        }
      }
    }

    private void but_adjust_activities_Click(object sender, EventArgs e)
    {
      // Same guard as adding activities: test mode and at least one checked row.
      if (BannerDlg.UserClient.TestMode)
      {
        if (m_list_ctrl.HasCheckedItems)
        {
          List<ROPPatientHdl> check_ps = m_list_ctrl.CheckedItems();
          AdjustExistingActivities(check_ps);
        }
      }
    }

    private void but_patient_list_Click(object sender, EventArgs e)
    {
      // One CSV row per patient in the last search result, with pnr, name and history columns
      // indexed by list position.
      PropertyMatrix pm = new PropertyMatrix();
      for (int i=0;i< Patients.Count; i++)
      {
        ROPPatient rop_patient = Patients[i].Obj;
        Patient patient = rop_patient?.patient;
        pm["pnr",i]= patient.identifierDisplay;
        pm["name",i]= patient.name.ToString();
        pm["history", i] = patient.history.ToString();
      }
      string csv = pm.toCSV();
      ShowTextDlg dlg = new ShowTextDlg(csv);
      dlg.ShowDialog();
    }
  }
}
