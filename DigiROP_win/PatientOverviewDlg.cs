/*
 * Shows one tab per patient in the given list, and under it the current patient's banner, activity
 * list, comments and a chart of the per-eye score against PMA. The tab index picks the entry in
 * Patients, which is handed to UserClient as the current patient. ModelToView then redraws every
 * part from that patient, and each edit, removal, send or reload ends by calling it again. Edits
 * go through ScreeningDlg or TreatmentProtocolDlg, and a saved result is tied to an activity by
 * TryGetMatchingActivity before it is stored. Reports are built as plain text and shown in
 * ShowTextDlg.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DigiROP.Util;
using HOPE.Util;
using HOPE.Types;
using ZALTANO;

namespace DigiROP_win
{
	public partial class PatientOverviewDlg : BannerDlg
	{
		/// <summary>
		/// Kept in the same order as the tab pages, so a tab index is also an index into this list.
		/// </summary>
		IList <ROPPatientHdl> Patients = null;
		/// <summary>
		/// Fills lst_exam and reports selection and double-click; its column positions also place
		/// the eye labels and the printed header.
		/// </summary>
		private ExamListCtrler m_list_ctrler;

		/// <summary>
		/// The list must hold at least one patient, because the constructor reads Patients[0] after
		/// building the tabs.
		/// </summary>
		public PatientOverviewDlg(IList<ROPPatientHdl> patients)
		{
			Apply();
			Patients = patients;
			InitializeComponent();


			// Created after InitializeComponent, because lst_exam only exists from that point on.
			m_list_ctrler = new ExamListCtrler(lst_exam);
			m_list_ctrler.OnDoubleClickEvent += edit_item_event;


			lbl_left_eye.BackColor = ROPColors.LeftEye;
			lbl_right_eye.BackColor = ROPColors.RightEye;

			
			this.m_list_ctrler.OnSelected += OnSelected;

			// Mono raises SelectedIndexChanged while the tabs are rebuilt (Windows does not before the
			// window exists), and Patients[-1] throws; the handler is attached once the tabs stand.
			tabControl1.SelectedIndexChanged -= tabControl1_SelectedIndexChanged;
			tabControl1.TabPages.Clear();
			foreach(var patient in Patients)
			{
				PatientBannerCtrl ctrl = new PatientBannerCtrl();
				// The tab title is the patient's given name; the null-conditional gives an
				// untitled tab when the patient part is missing.
				TabPage pg = new TabPage(patient.Obj.patient?.name.given);
				pg.Controls.Add(ctrl);
				this.tabControl1.TabPages.Add(pg);
			}
			tabControl1.SelectedIndex = 0;
			tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
			// Makes the first patient current before ModelToView reads CurrentPatient, matching
			// SelectedIndex 0.
			UserClient.SetCurrentPatientHdl(Patients[0]);
	
			Apply();

			// One-shot timer: ApplyTimer_Tick stops it after its first Apply, about 100 ms after
			// construction.
			apply_timer.Tick += ApplyTimer_Tick;
			apply_timer.Interval = 100;
			apply_timer.Start();
			ModelToView();
		}
		/// <summary>
		/// Serves only the delayed Apply started in the constructor.
		/// </summary>
		private Timer apply_timer = new Timer();


		/// <summary>
		/// Runs on list selection, which only affects the test-mode SW+ button.
		/// </summary>
		void OnSelected(object sender, EventArgs e)
		{
			StateToView();
		}

		/// <summary>
		/// Opens the image viewer for but_retcam; the RetCam methods further down keep their own
		/// process and id.
		/// </summary>
		MedDreamMgr medDream = new MedDreamMgr();

		private void ApplyTimer_Tick(object sender, EventArgs e)
		{
			Apply();
			apply_timer.Stop();
		}

		/// <summary>
		/// Central refresh, run after every change. It redraws the banner, list and comments, moves
		/// the eye labels, colours the SwedROP button, draws the chart and then sets button
		/// visibility. CurrentPatient is dereferenced directly here, so a current patient must be
		/// set.
		/// </summary>
		void ModelToView()
		{
			// General things ...
			this.patientBannerCtrl1.Init(CurrentPatient);
			m_list_ctrler.Set(CurrentPatient);
			txt_notes.Text = HOPE.Util.StringUtil.ToString(CurrentPatient?.CommentsText());
			

			AdjustRightLeftLabels();
			if (CurrentPatient.LastSwedrop != null)
			{
				this.but_swedrop.ForeColor = ROPColors.RightEye;
			}	
			else
			{
				// The designer's colour, for an unmarked patient after SW+ or a tab switch.
				this.but_swedrop.ForeColor = System.Drawing.SystemColors.Window;
			}
			
			DrawScore();
			StateToView();
		}

		/// <summary>
		/// The chart shows whole weeks of PMA on the x axis and the score from -1 to 22 on the y
		/// axis. With no PMA for today, it only shows the title that explains why. Any exception is
		/// shown in AttentionDlg instead of being raised.
		/// </summary>
		protected void DrawScore()
		{
			try
			{
				// Reset clears the plot of the previously shown patient before anything is added.
				formsPlot1.Reset();

				var plt = formsPlot1.Plot;

				if (CurrentPatient.PMA(DateTime.Now) != null)
				{
					// The right eye is drawn 0.2 lower and the left eye 0.2 higher, so equal
					// scores stay apart; a score of 7 appears at 6.8 (red) and 7.2 (green).
					var scoreR = GetPlotValues(CurrentPatient, SideEnum.Right, -0.2);
					var scoreL = GetPlotValues(CurrentPatient, SideEnum.Left, 0.2);

					plt.Title("Score");

					// The x range covers at least 31 to 42 weeks and widens to take in every
					// plotted point. After that, 3 days of margin are added on each side.
					double minX = new Age(31, 0).TotalDays;
					double maxX = new Age(42, 0).TotalDays;

					minX = scoreR.MinX(minX);
					minX = scoreL.MinX(minX);

					maxX = scoreR.MaxX(maxX);
					maxX = scoreL.MaxX(maxX);

					plt.SetAxisLimits(minX - 3, maxX + 3, -1, 22);

					var warnColor = System.Drawing.Color.FromArgb(50, ROPColors.ROPWarning);
					var alertColor = System.Drawing.Color.FromArgb(25, ROPColors.ROPScoreRed);

					// Shaded score bands: 7.5 to 12.5 is the warning band and 12.5 up is the alert
					// band, clipped by the y limit of 22.
					plt.AddVerticalSpan(7.5, 12.5, warnColor, "Warn");
					plt.AddVerticalSpan(12.5, 24, alertColor, "Alert");

					var ticks = new PlotValueList();
					// Walks each day in the range but keeps only days that start a week (Days ==
					// 0). Each tick is labelled with the week number, so ticks fall once every
					// seven days.
					for (var day = (int)minX; day <= maxX; day++)
					{
						var tick = new PlotValue();

						var wkd = new Age(day);
						tick.X = wkd.TotalDays;

						if (wkd.Days == 0)
						{
							tick.Label = wkd.Weeks.ToString();
							ticks.Add(tick);
						}
					}

					plt.XTicks(ticks.XValues, ticks.Labels);
					plt.XAxis.TickLabelStyle(fontSize: 30);
					plt.XLabel("PMA");
					Plot(plt, scoreR.XValues, scoreR.YValues, color: System.Drawing.Color.Red);
					Plot(plt, scoreL.XValues, scoreL.YValues, color: System.Drawing.Color.Green);
				}
				else
				{
					plt.Title("PMA CANNOT BE DETERMINED (Birth date or GA missing?)");
				}

				this.formsPlot1.Render(lowQuality: false, skipIfCurrentlyRendering: false);
			} 
			catch (Exception ex)
			{
				AttentionDlg.Show(ex);
			}
		}

		/// <summary>
		/// A single value is drawn as one marker and several as a connected scatter; empty arrays
		/// draw nothing.
		/// </summary>
		protected void Plot(ScottPlot.Plot plt, double [] dataX, double [] dataY, System.Nullable<System.Drawing.Color> color = null)
		{
			if (dataX.Length == 1)
			{
				plt.AddPoint(dataX[0], dataY[0], color: color, size: 10f);
			}
			else if (dataX.Length > 1)
			{
				plt.AddScatter(dataX, dataY, color, lineWidth: 1f, markerSize: 10f);
			}
		}

		/// <summary>
		/// Collects one point per observation that has a score for the given side and a PMA at its
		/// effective time, with X in days of PMA. Items missing either are skipped, and a null
		/// patient gives an empty list.
		/// </summary>
		protected PlotValueList GetPlotValues(ROPPatient p, SideEnum side, double offset = 0)
		{
			PlotValueList rtn = new PlotValueList();
			if (p != null)
			{
				var list = p.GetPractitionerRelevantActivityObservations();
				foreach (var ao in list.ExistingItems())
				{
					var obs = ao.lastObservation;
					if (obs != null)
					{
						var score = obs?.CalcScore(side)?.Score;

						if (score != null)
						{
							PlotValue p1 = new PlotValue();

							p1.Y = (double)score + offset;
							var pma = p.PMA(obs.effective);
							if (pma != null)
							{
								p1.X = pma.TotalDays;
								rtn.Add(p1);
							}
						}


					}
				}
			}

			return rtn;
		}

		/// <summary>
		/// SW+ is shown only in test mode.
		/// </summary>
		protected void StateToView()
		{
			this.but_mark_as_swedroped.Visible = UserClient.TestMode;
		}

		/// <summary>
		/// Skipped while the list controller is redrawing, when its column positions are not
		/// settled. Positions are relative to lst_exam, so its X is added. The right label spans R0
		/// to L0 and the left label L0 to N0, so the two share the L0 edge.
		/// </summary>
		protected void AdjustRightLeftLabels()
		{
			if (!m_list_ctrler.InRedraw)
			{
				// Boundaries 3, 9 and 15 place the right-eye label over columns 3 to 9 and the
				// left-eye label over columns 9 to 15. The printed header in ToPrintString uses the same
				// indices, so both must follow ExamListCtrler.s_HeaderFields.
				m_list_ctrler.Calc_XLocations();

				// Flytta ledtexterna 
				var x1 = lst_exam.Location.X + m_list_ctrler.XLocations[ExamListCtrler.R0];
				var x2 = lst_exam.Location.X + m_list_ctrler.XLocations[ExamListCtrler.L0];
				var x3 = x2;
				var x4 = lst_exam.Location.X + m_list_ctrler.XLocations[ExamListCtrler.N0];

				lbl_right_eye.Location = new Point(x1, lbl_right_eye.Location.Y);
				lbl_right_eye.Width = x2 - x1;

				lbl_left_eye.Location = new Point(x3, lbl_left_eye.Location.Y);
				lbl_left_eye.Width = x4 - x3;
			}
		}

		#region Edit

		/// <summary>
		/// Opens ScreeningDlg on ObjectCopier.Clone(obs); only dlg.Obj is saved, never obs itself.
		/// On Save the result is linked to an activity, a not-completed-due-to-death answer marks
		/// the patient deceased, and the status becomes final. If the patient then needs another
		/// examination or treatment, a new activity is created. On Remove the observation and any
		/// linked activity are deleted. The view is refreshed whatever the result.
		/// </summary>
		protected void EditExam(ActivityObservation ao)
		{
			var obs = ao?.lastObservation;

			if (obs != null)
			{
				ScreeningDlg dlg = new ScreeningDlg(ObjectCopier.Clone(obs), ScreeningDlg.DlgMode.Screening);
				dlg.ShowDialog(this);


				if (dlg.Result == ScreeningDlg.DialogResult.Save)
				{
					var ar = TryGetMatchingActivity(CurrentPatient, ao.activity, dlg.Obj);
					
					if (dlg.Obj.GetNotCompletedDueToDeath() == YNCode.Yes)
					{
						CurrentPatient.Deceased = true;
						UserClient.SaveCurrentPatient();
					}

					dlg.Obj.status = Observation.Status.final;

					UserClient.SaveOutcome(ar, dlg.Obj);

					var action = CurrentPatient?.RequiredAction();
					if (action == ROPPatient.ActionEnum.NewExamination || action == ROPPatient.ActionEnum.NewTreatment)
					{
						DigiROP_win_lib.CreateNewActivity(UserClient);
					}
				} 
				else if (dlg.Result == ScreeningDlg.DialogResult.Remove)
				{
					UserClient.RemoveObservation(obs);
					if (ao.activity != null)
					{
						UserClient.RemoveActivity(ao.activity);
					}
				}

				ModelToView();
			}
		}

		/// <summary>
		/// Same pattern as EditExam for treatment protocols, without the deceased check or the
		/// follow-up activity.
		/// </summary>
		protected void EditTreatment(ActivityObservation ao)
		{
			var obs = ao?.lastObservation;
			if (obs != null)
			{
				using var dlg = new TreatmentProtocolDlg(ObjectCopier.Clone(obs));
				dlg.ShowDialog(this);

				if (dlg.Result == TreatmentProtocolDlg.DialogResult.Save)
				{
					var ar = TryGetMatchingActivity(CurrentPatient, ao.activity, dlg.Obj);
					dlg.Obj.status = Observation.Status.final;
					UserClient.SaveOutcome(ar, dlg.Obj);
				}
				else if (dlg.Result == TreatmentProtocolDlg.DialogResult.Remove)
				{
					UserClient.RemoveObservation(obs);
					if (ao.activity != null)
					{
						UserClient.RemoveActivity(ao.activity);
					}
				}

				ModelToView();
			}
		}

		/// <summary>
		/// An activity already known is used as is. Otherwise it looks for an incomplete activity
		/// of the matching type with no outcome that starts within 60 hours either side of
		/// obs.effective. For an observation at noon, that window runs from 00:00 two days before
		/// to 00:00 three days after. If none matches, a new activity of that type is created at
		/// obs.effective and saved. The result is null for a null observation or for a code that is
		/// neither examination nor treatment.
		/// </summary>
		protected ActivityRef TryGetMatchingActivity(ROPPatient patient, Activity activity, Observation obs)
		{
			ActivityRef rtn = null;

			if (obs != null)
			{
				if (activity != null)
				{
					rtn = activity.ToRef<ActivityRef>();
				}
				else
				{
					var t = obs.effective;
					var activities = patient?.GetIncompleteActivitiesByStart(t - new TimeSpan(60, 0, 0), t + new TimeSpan(60, 0, 0));
					foreach (var v in activities.ExistingItems())
					{
						// The first fitting activity wins; the break stops the search once one is
						// found.
						if (rtn == null && v.outcomeReference.IsNullOrEmpty())
						{
							if (
								(obs.code == ROPObservationCodes.ROPExamination) && (
										v.code == HOPEActivityType.AP_Physical_Examination
									)
								||
								(obs.code == ROPObservationCodes.ROPTreatment) && (
										v.code == HOPEActivityType.AP_Physical_Treatment
									)
								)
							{
								rtn = v.ToRef<ActivityRef>();
								break;
							}
						}
					}

					// Fixa Actvity för detta
					if (rtn == null)
					{
						Activity newActivity = null;
						if (obs.code == ROPObservationCodes.ROPExamination)
						{
							newActivity = UserClient.CreateEmptyActivity(HOPEActivityType.AP_Physical_Examination);
							newActivity.title = DigiROPClient.ROPExaminationTitle;
						} 
						else if (obs.code == ROPObservationCodes.ROPTreatment)
						{
							newActivity = UserClient.CreateEmptyActivity(HOPEActivityType.AP_Physical_Treatment);
							newActivity.title = DigiROPClient.ROPTreatmentTitle;
						}

						if (newActivity != null)
						{
							newActivity.start = t;
							rtn = UserClient.SaveActivity(newActivity);
						}
					}
				}
			}

			return rtn;

		}


		#endregion

		private void OnLogout(object sender, EventArgs e)
		{
			this.Close();
		}

		private void lst_exam_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			AdjustRightLeftLabels();
		}

		/// <summary>
		/// New observations are authored and performed by the logged-in user at provider time, with
		/// status registered. EditExam and EditTreatment set the status to final when saving.
		/// </summary>
		protected Observation CreateObservation(Code observation_code)
		{
			Observation o = new Observation();

			o.effective = UserClient.ProviderNow;
			o.author = UserClient.UserRef;
			o.category = ObservationCategory.exam;
			o.code = observation_code;
			o.performer = o.author;
			o.status = Observation.Status.registered;

			o.subject = UserClient.CurrentCtx.subject;

			o.title = "";
			return o;
		}

		private void but_new_exam_Click(object sender, EventArgs e)
		{
			// No activity is passed, so saving goes through the activity search in
			// TryGetMatchingActivity.
			ActivityObservation ao = new ActivityObservation(null, CreateObservation(ROPObservationCodes.ROPExamination));
			EditExam(ao);
		}

		private void but_new_treatment_Click(object sender, EventArgs e)
		{
			ActivityObservation ao = new ActivityObservation(null, CreateObservation(ROPObservationCodes.ROPTreatment));
			EditTreatment(ao);
		}

		/// <summary>
		/// Double-click opens the editor matching the observation code. A row with an activity but
		/// no observation opens the activity editor instead. Other codes do nothing.
		/// </summary>
		private void edit_item_event(object sender, EventArgs e)
		{
			ActivityObservation ao = m_list_ctrler.Current2;

			var obs = ao?.lastObservation;
			var act = ao?.activity;

			if (obs != null)
			{
				if (obs.code == ROPObservationCodes.ROPExamination)
				{
					EditExam(ao);
				}
				else if (obs.code == ROPObservationCodes.ROPTreatment)
				{
					EditTreatment(ao);
				}
			}
			else if (act != null)
			{
				// Schedule activity 
				EditActivityDlg.Show(act, showSetStatus : true);
				ModelToView();
			}
		}

        private void but_new_activity_Click(object sender, EventArgs e)
        {
			DigiROP_win_lib.CreateNewActivity(UserClient);
			ModelToView();
        }

        /// <summary>
        /// With a row selected it prints that single entry; without one it prints the full report.
        /// Errors show only the exception message.
        /// </summary>
        private void but_print_Click(object sender, EventArgs e)
        {
			try
			{
				var exam = m_list_ctrler.Current2;

				if (exam != null)
				{
					var txt = ToPrintString(exam);
					ShowTextDlg dlg = new ShowTextDlg(txt);
					dlg.ShowDialog();
				}
				else
				{
					var txt = ToPrintString();
					ShowTextDlg dlg = new ShowTextDlg(txt);
					dlg.ShowDialog();
				}
			} catch(Exception ex)
			{
				var txt = ex.Message;
				AttentionDlg.Show(txt);
			}
		}

        private void but_back_Click(object sender, EventArgs e)
        {
            Close();
        }

		/// <summary>
		/// The selected tab index picks the patient, because tabs were added in Patients order. The
		/// RetCam viewer is switched away from the previous patient before the redraw.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{

			UserClient.SetCurrentPatientHdl(Patients[tabControl1.SelectedIndex]);
			CloseRetcamViewer();

			ModelToView();
		}

		private void but_terminate_episode_Click(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Yes sends the patient to SWEDROP and, on success, stamps LastSwedrop through
		/// MarkAsSwedroped. ShowMore shows the readable form above the raw XML. No does nothing.
		/// The cursor is reset in finally as well, so an exception during sending cannot leave the
		/// wait cursor. ModelToView runs after every outcome, including errors.
		/// </summary>
		private void but_swedrop_Click(object sender, EventArgs e)
		{
			string header = "SWEDROP";
			try 
			{
				AreYouSureDlg dlg = new AreYouSureDlg("Register patient in SWEDROP", "Show XML");
				dlg.ShowDialog();

				if (dlg.Result == AreYouSureDlg.DialogResult.No)
				{
					// Do nothing
				}
				else if (dlg.Result == AreYouSureDlg.DialogResult.Yes)
				{
					Cursor = Cursors.WaitCursor;
				
					bool ok = false;

					ok = UserClient.SendToSwedROP(CurrentPatient.ToRef());
					if (ok)
					{
						string txt = "Patient successfully registered in SWEDROP";
						AttentionDlg.Show(header, txt);
						this.MarkAsSwedroped(true);
					}
					else
					{
						AttentionDlg.Show(header, "The patient could not be registered in SWEDROP");
					}

					Cursor = Cursors.Default;
				}
				else if (dlg.Result == AreYouSureDlg.DialogResult.ShowMore)
				{
					
					var xml = UserClient.GetSwedROPString(CurrentPatient.ToRef());
					var shortXml = xml.ToReadable();
										
					StringBuilder sb = new StringBuilder();
					sb.AppendLine(shortXml);
					sb.AppendLine("------------------------");
					sb.AppendLine(xml);

					ShowTextDlg dlgXml = new ShowTextDlg(sb.ToString());
					dlgXml.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				var txt = ex.Message;
				AttentionDlg.Show(header, "There was an error for the patient", txt);
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			ModelToView();


		}

		/// <summary>
		/// Marking stores the current time as text, unmarking clears it; either way the patient is
		/// saved. ModelToView colours the SwedROP button from this value.
		/// </summary>
		protected void MarkAsSwedroped(bool mark)
		{
			if (mark) CurrentPatient.LastSwedrop = HOPE.Util.DateUtil.ToString(TimeConverter.Now, false);
			else CurrentPatient.LastSwedrop = null;

			UserClient.SaveCurrentPatient();
		}

		/// <summary>
		/// Toggles the mark: an unmarked patient gets marked, a marked one gets cleared.
		/// </summary>
		private void but_mark_as_swedroped_Click(object sender, EventArgs e)
		{
			bool mark = CurrentPatient.LastSwedrop == null;
			MarkAsSwedroped(mark);
			ModelToView();
		}

		private void but_reload_Click(object sender, EventArgs e)
		{
			UserClient.TouchCurrentPatient();
			ModelToView();
		}

		/// <summary>
		/// Builds a text report for the current patient. With no argument it covers the whole
		/// activity table, the last examination, the next activity and the comments. With an entry
		/// it covers only that observation and the next activity. It returns an empty string when
		/// there is no current patient.
		/// </summary>
		protected string ToPrintString(ActivityObservation ao = null)
		{
			ActorRef author = UserClient?.UserRef;

			ROPPatient p = UserClient.CurrentPatient;

			StringBuilder sb = new StringBuilder();


			sb.AppendLine("Created  : " + HOPE.Util.DateUtil.ToString(TimeConverter.Now, true)
				+ " by user : " + HOPE.Util.StringUtil.ToString(author?.title, "")
				+ ". Program: DigiROP version " + HOPE.Util.StringUtil.ToString(ZALTANO.Appl.EntryAssemblyVersion(), ""));

			if (p != null)
			{
				sb.AppendLine("Patient  : " + HOPE.Util.StringUtil.ToString(p?.patient?.identifier, "") + " " + HOPE.Util.StringUtil.ToString(p?.patient?.name, ""));
				sb.Append("GA: " + DigiROPText.ToString(p?.GestationalAge, "") + "  PNA: " + DigiROPText.ToString(p?.PatientAge(TimeConverter.Now), "") + "  PMA: " + DigiROPText.ToString(p?.PMA(TimeConverter.Now), "") + "  Birth weight: " + HOPE.Util.StringUtil.ToString(p?.BirthWeight, "", "0") + " ");

				StringBuilder sb2 = new StringBuilder();
				if (YNCode.IsSelected(p?.NEC)) sb2.Append("NEC ");
				if (YNCode.IsSelected(p?.Sepsis)) sb2.Append("Sepsis ");
				// Only the IVH factor carries a value in the text.
				if (p?.HasIVH ?? false) sb2.Append("IVH=" + p?.IVH.ToString() + " ");
				if (YNCode.IsSelected(p?.NoBreastmilk)) sb2.Append("No-breastmilk ");

				if (sb2.Length > 0) sb.Append($"Risk factors: {sb2}");
				sb.AppendLine();

				IList<ActivityObservation> list;
				if (ao == null)
				{
					list = p.GetPractitionerRelevantActivityObservations();
				}
				else
				{
					list = new ActivityObservation[] { ao };
				}

				if (ao == null)
				{
					PrintMatrix m = ToPrintMatrix(list);

					m.AdjustColumnWidthsToContent();

					PrintMatrix m1 = new PrintMatrix(3);
					m1.ColumnNames[1] = "Right eye";
					m1.ColumnNames[2] = "Left eye";

					var p1 = m.ColumnPositions[ExamListCtrler.R0];
					var p2 = m.ColumnPositions[ExamListCtrler.L0];
					var p3 = m.ColumnPositions[ExamListCtrler.N0];

					int separator_length = m1.Separator.Length;
					// Each header width is the gap between two table column positions less one
					// separator. Positions 30, 90 and 150 with a 3-character separator give widths
					// 27, 57 and 57.
					m1.ColumnWidths[0] = p1 - separator_length;
					m1.ColumnWidths[1] = p2 - p1 - separator_length;
					m1.ColumnWidths[2] = p3 - p2 - separator_length;

					sb.Append(m1.ToString());

					sb.Append(m.ToString());
				}

				Observation obs;
				if (ao == null)
				{
					sb.AppendLine();
					sb.AppendLine("------ LAST examination/treatment ------");
					obs = p.LastExamination();
				}
				else
				{
					sb.AppendLine();
					sb.AppendLine("------ SINGLE examination/treatment ------");
					obs = ao.lastObservation;
				}

				if (obs != null)
				{
					sb.Append(SideString(obs, SideEnum.Right));
					sb.AppendLine();
					sb.Append(SideString(obs, SideEnum.Left));
					sb.AppendLine();

					sb.AppendLine("Comments: " + RopClassification(obs) + ". " + obs.Comment());
					sb.AppendLine();

					// Diagnosis
					var diags = obs.DiagnosisList();

					// Diagnosis and treatment codes for both eyes are merged, so any stored code
					// can be looked up; an unknown code prints an empty name before the code.
					CodeSystem cs = new CodeSystem();
					cs.Append(UserClient.DiagosisCodes);
					cs.Append(UserClient.TreatmentCodes(SideEnum.Left));
					cs.Append(UserClient.TreatmentCodes(SideEnum.Right));

					foreach (var code in diags.ExistingItems())
					{
						sb.AppendLine($"Diagnosis: {cs.Lookup(code)?.text} ({code})");
					}
				}

				sb.AppendLine("------ Next activity ------");
				var next = p.NextActivity();
				if (next != null)
				{
					string date = HOPE.Util.DateUtil.ToString(next?.start?.value, true);
					string type = ROPPatient.TypeString(next);
					sb.AppendLine(type + " " + date);
				}
				else
				{
					sb.AppendLine("No activity planned.");
				}



				if (ao == null)
				{
					// Kommentarer 
					sb.AppendLine();
					sb.AppendLine("------ Comments ------");
					sb.AppendLine(p.CommentsText());
				}

				sb.Append($"------ End of report for {p.patient.name}------");

			}

			return sb.ToString();
		}

		protected string RopClassification(Observation examination)
		{
			string rtn = "";

			var score = examination?.CalcScore()?.Score;

			if (score != null)
			{
				// Later tests overwrite earlier ones: 0 gives none, 1 to 5 mild, 6 to 12 moderate,
				// 13 and up severe. For example, 7 gives "Moderate ROP". This uses CalcScore(),
				// while the chart and the per-eye lines use CalcScore(side).
				if (score == 0) rtn = "No ROP";
				if (score >= 1) rtn = "Mild ROP";
				if (score >= 6) rtn = "Moderate ROP";
				if (score >= 13) rtn = "Severe ROP";
			}

			return rtn;
		}

		/// <summary>
		/// The nasal and temporal lines are always printed. Option, notch and haemorrhage lines
		/// appear only when present, and the score line is always last.
		/// </summary>
		protected string SideString(Observation obs, SideEnum side)
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendLine($"- {side} eye -");
			sb.AppendLine(StageString(obs, side, AspectEnum.Nasal));
			sb.AppendLine(StageString(obs, side, AspectEnum.Temporal));

			var opt = obs?.Option(side);
			if (opt != null)
				sb.AppendLine("   Option    : " + HOPE.Util.StringUtil.ToString(opt, ""));

			var notch = obs?.Notch(side);
			if (notch != null)
				sb.AppendLine("   Notch     : " + HOPE.Util.StringUtil.ToString(notch, ""));

			
			var hage = obs?.Haemorrhage(side);
			if (hage != null)
				sb.AppendLine("   Haemmorage: " + HOPE.Util.StringUtil.ToString(hage, ""));

			sb.AppendLine("   Score     : " + DigiROPText.ToString(obs?.CalcScore(side), ""));

            return sb.ToString();
        }

		protected string StageString(Observation obs, SideEnum side, AspectEnum aspect)
		{
			// The aspect name is padded to 8 characters so the Stage and Zone parts line up across
			// lines.
			string rtn = "   " + DigiROPText.ToString(aspect, "").PadRight(8);

			var stage = obs?.Stage(side, aspect);
			if (stage != null)
				rtn += " Stage: " + DigiROPText.StageString(stage);

			var zone = obs?.Zone(side, aspect);
			if (zone != null)
				rtn += "  Zone: " + DigiROPText.ZoneString(zone);

			return rtn;
		}

		/// <summary>
		/// Rows follow the list order and columns follow ExamListCtrler.s_HeaderFields, indexed
		/// [column, row]. The result is null when there is no current patient.
		/// </summary>
		public virtual PrintMatrix ToPrintMatrix(IList<ActivityObservation> list)
		{
			ROPPatient patient = CurrentPatient;

			PrintMatrix rtn = null;
			if (patient != null)
			{
				var headers = ExamListCtrler.s_HeaderFields;

				int i = 0;
				rtn = new PrintMatrix(headers, list.Count);

				foreach (var e in list)
				{
					for (int c = 0; c < headers.Length; c++)
					{
						rtn[c, i] = ExamListCtrler.GetField(patient, e, c);
					}
					i++;
				}
			}


			return rtn;
		}

		/// <summary>
		/// The patient view is refreshed after the dialog closes; exceptions are shown in
		/// AttentionDlg.
		/// </summary>
		private void but_edit_patient_Click(object sender, EventArgs e)
		{
			try
			{
				EditPatientDlg dlg = new EditPatientDlg(edit: false);
				dlg.ShowDialog(this);
				ModelToView();
			}
			catch (Exception ex)
			{
				AttentionDlg.Show(ex);
			}
		}

		private void but_retcam_Click(object sender, EventArgs e)
		{
			var id  = UserClient?.CurrentPatient?.patient?.identifier?.value;
			medDream.Show(id);
		}

		/// <summary>
		/// A viewer is opened only when the id differs from the one last opened. The URL comes from
		/// the ViewURL setting, with the normalised internal and display forms of the id put in its
		/// placeholders. Exceptions are caught and ignored, so after a failure m_retcam_pnr keeps
		/// its earlier value.
		/// </summary>
		protected void StartRetcamViewer(string id)
		{
			try
			{
				if (id != null)
				{
					// if pnr is changed then start a new retcam viewer
					// otherwise dont do anything (retcamviewer will show the patient)
					if (id == m_retcam_pnr)
                    {
						// Do thing, viewer will show the correct patitent
					}
					else
                    {
						string path = UserClient.LookupSetting("digirop.RetCam.ViewURL");
						var pnr = HOPE.Util.IdentifierUtil.TryNormalizeSEPnr(id);
						path = path?.Replace("{PATIENTID}", pnr.Internal);
						path = path?.Replace("{DISPLAY_PATIENTID}", pnr.Display);

						m_retcam_process = DigiROP_win_lib.ShellOpen(path);

						m_retcam_pnr = id;
					}
				}
			}
			catch (Exception)
			{

			}
		}

		private System.Diagnostics.Process m_retcam_process = null;
		protected string m_retcam_pnr = "";

		/// <summary>
		/// True once a viewer has been opened through StartRetcamViewer; the process itself is not
		/// checked.
		/// </summary>
		protected bool RetCamViewerRunning()
		{
			return m_retcam_process != null;
		}

		/// <summary>
		/// Rather than closing the process, it points the viewer at the configured blank patient
		/// id. That happens only when a blank id is set and a different patient is currently shown.
		/// </summary>
		protected void CloseRetcamViewer()
		{
			string blankid = UserClient.LookupSetting("digirop.RetCam.BlankPatientId");
			if (RetCamViewerRunning())
			{
				if (!String.IsNullOrEmpty(blankid) && !String.IsNullOrEmpty(m_retcam_pnr) && m_retcam_pnr != blankid) StartRetcamViewer(blankid);
			}
		}

        private void PatientOverviewDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
			CloseRetcamViewer();
		}

		public class PlotValue
		{
			public double X;
			public double Y;
			public string Label = "";
		}

		public class PlotValueList : List<PlotValue>
		{
			public bool HasValues
			{
				get { return Count > 0; }
			}

			public double[] XValues
			{
				get { return this.Select(v => v.X).ToArray(); }
			}

			public double[] YValues
			{
				get { return this.Select(v => v.Y).ToArray(); }
			}

			public string[] Labels
			{
				get { return this.Select(v => v.Label).ToArray(); }
			}

			/// <summary>
			/// Seeded with the given value, so an empty list returns it unchanged. A seed of 100
			/// with X values 90 and 120 gives 90.
			/// </summary>
			public double MinX(double x)
			{
				double rtn = x;
				foreach (var v in this)
				{
					rtn = Math.Min(v.X, rtn);
				}
				return rtn;
			}

			/// <summary>
			/// Seeded like MinX; a seed of 100 with X values 90 and 120 gives 120.
			/// </summary>
			public double MaxX(double x)
			{
				double rtn = x;
				foreach (var v in this)
				{
					rtn = Math.Max(v.X, rtn);
				}
				return rtn;
			}
		}

    }
}
