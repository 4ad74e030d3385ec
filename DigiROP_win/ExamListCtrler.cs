/*
 * Shows a patient's activity observations as rows of a ListView, one cell per header column, with
 * eye-specific cell colours. Set loads the rows and keeps the previously selected row selected,
 * matched by its last observation's guid. For each row, OnNewItem sets the cell colours, and
 * GetField turns a column index into text: examination and treatment rows get per-eye stage, zone,
 * option and haemorrhage columns, while rows with only an activity show date, PMA and a note.
 * Clicks and double-clicks are passed on as the OnSelected and OnDoubleClickEvent events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using ZALTANO;
using HOPE.Types;
using HOPE.Util;
using DigiROP.Util;
using System.Drawing;

namespace DigiROP_win
{
	public class ExamListCtrler : ListCtrler<ActivityObservation>
	{
		protected ROPPatient m_patient;
	/// <summary>
	/// Column bounds match s_HeaderFields: columns 3 to 8 are the right-eye fields, 9 to 14 the
	/// left-eye fields, 15 is O2 and 16 is Note.
	/// </summary>
	public const int R0 = 3;
	public const int L0 = 9;
	public const int N0 = 15;
    public const int Notes_col = 16;
		protected static DigiROPClient UserClient => DigiROPClient.Instance;
		public static string[] s_HeaderFields = new string[] {
            "Date","PMA","score",
            "stg N","zn N","stg T","zn T","opt","Hem",
            "stg N","zn N","stg T","zn T","opt","Hem",
            "O2","Note"
        };
        public EventHandler OnDoubleClickEvent;
		public List<int> XLocations = new List<int>();
		protected Color ColorRight = Color.FromArgb(0x85, 0xFF, 0xC2);
		protected Color ColorLeft = Color.FromArgb(0xFF, 0xCA, 0xBD);
		public EventHandler OnSelected;
		public ExamListCtrler(ListView view)
			: base(view)
		{
			HeaderFields = s_HeaderFields;
			// Holds 17 widths, one per entry in s_HeaderFields, in the same order.
			ColumnWidths = new int[] { 120,64, 61,56,56,56,56,84,54, 56,56,56,56,84,54, 83, 212 };
		}

	/// <summary>
	/// Builds cumulative column edges, one more entry than there are columns; with the default
	/// widths the list starts 0, 120, 184, 245.
	/// </summary>
	public void Calc_XLocations()
		{
			int x = 0;
			XLocations.Clear();
			XLocations.Add(x);
			foreach (ColumnHeader header in View.Columns)
			{
				x += header.Width;
				XLocations.Add(x);
			}
		}

	public void Set(ROPPatient patient)
		{
			m_patient = patient;
			var list = new List<ActivityObservation>();
			if (m_patient != null)
			{
				list = m_patient?.GetPractitionerRelevantActivityObservations();
			}
			// Captured before reloading so the same observation can be selected again afterwards.
			var selected = Current2;
			base.set(list);
			if (selected != null) Select(x => selected?.lastObservation?.guid == x?.lastObservation?.guid);
		}

		protected override void OnNewItem(ActivityObservation x, ListViewItem listViewItem)
		{
			var obs = x?.lastObservation;
			if (obs != null)
			{
				// Without this, the item's own style would override the per-subitem BackColor set
				// below.
				listViewItem.UseItemStyleForSubItems = false;
				if (obs.code == ROPObservationCodes.ROPExamination)
				{
					for (int i = R0; i < L0; i++)
						listViewItem.SubItems[i].BackColor = ROPColors.RightEye;
					for (int i = L0; i < N0; i++)
						listViewItem.SubItems[i].BackColor = ROPColors.LeftEye;
				} else if (obs.code == ROPObservationCodes.ROPTreatment)
				{
					for (int i = L0; i < N0; i++)
						listViewItem.SubItems[i].BackColor = ROPColors.OffWhite;
				}
			}
		}
		protected override void OnDoubleClick(ActivityObservation x)
		{
			OnDoubleClickEvent?.Invoke(this, null);
		}
		protected override void OnClick(ActivityObservation x)
		{
			OnSelected?.Invoke(this, null);
		}
		protected override string GetField(ActivityObservation obj, string headerFieldName, int idx)
		{
			return GetField(m_patient, obj, idx);
		}

		/// <summary>
		/// Each check post-increments i, so the order of the checks fixes the column mapping: 0
		/// date, 1 PMA, 2 score, 3 to 14 the eye fields, 15 O2, 16 note.
		/// </summary>
		public static string GetField(ROPPatient patient, ActivityObservation obj, int idx)
		{
			var act = obj?.activity;
			var observation = obj?.lastObservation;

			if (observation != null)
			{
				int i = 0;

				if (idx == i++) return DateUtil.ToString(observation.effective);
				if (idx == i++) return DigiROPText.ToString(patient.PMA(observation.effective));

				// Observations of any other code fall out of this block, so every column after PMA
				// shows "-".
				if (observation.code == ROPObservationCodes.ROPExamination
					|| observation.code == ROPObservationCodes.ROPTreatment)
				{
					if (idx == i++) return DigiROPText.ToString(observation?.CalcScore());
					var side = SideEnum.Right;
					if (idx == i++) return DigiROPText.StageString(observation.Stage(side, AspectEnum.Nasal));
					if (idx == i++) return DigiROPText.ZoneString(observation.Zone(side, AspectEnum.Nasal));
					if (idx == i++) return DigiROPText.StageString(observation.Stage(side, AspectEnum.Temporal));
					if (idx == i++) return DigiROPText.ZoneString(observation.Zone(side, AspectEnum.Temporal));
					if (idx == i++) return DigiROPText.OptionString(observation.Option(side));
					if (idx == i++) return DigiROPText.YNString(observation.Haemorrhage(side));
					side = SideEnum.Left;
					if (idx == i++) return DigiROPText.StageString(observation.Stage(side, AspectEnum.Nasal));
					if (idx == i++) return DigiROPText.ZoneString(observation.Zone(side, AspectEnum.Nasal));
					if (idx == i++) return DigiROPText.StageString(observation.Stage(side, AspectEnum.Temporal));
					if (idx == i++) return DigiROPText.ZoneString(observation.Zone(side, AspectEnum.Temporal));
					if (idx == i++) return DigiROPText.OptionString(observation.Option(side));
					if (idx == i++) return DigiROPText.YNString(observation.Haemorrhage(side));
					if (idx == i++)
					{
						var text = "";
						var o2 = observation.OxygenSuppl();
						if (o2 != null)
						{
							// For example, 2.5 L/min gives "2.50 L/m" and a 30 percent value gives
							// "30 %"; any other unit code leaves the cell empty.
							if (o2.code == OxygenUnitCode.LiterPerMinute)
								text = string.Format("{0} {1}",o2.value.ToString("0.00"),"L/m");
							else if (o2.code == OxygenUnitCode.Percent)
								text = string.Format("{0} {1}", o2.value.ToString("0"), "%");
						}
						return text;
					}
					if (idx == i++)
					{
						if (observation.code == ROPObservationCodes.ROPTreatment) return "Treatment";
						if (!string.IsNullOrEmpty(observation.Comment())) return "*";
						return "";
					}

					return "?";
				}
			} else if (act != null)
			{
				int i = 0;
				if (idx == i++) return DateUtil.ToString(act.start?.value);
				// When start is null this falls through and the row ends up returning "".
				if (idx == i++)
				{
					if (act.start != null)
						return (patient.PMA(act.start.value))?.ToString();
				}
				if (idx == ExamListCtrler.Notes_col)
				{
					var text = "";
					if (act?.code == HOPEActivityType.PC_Admission)
					{
						// Uses the last extra entry as the location code, looked up through the
						// client's location table.
						var sLoc = act.extra?.LastOrDefault();
						if (sLoc != null)
						{
							var loc = UserClient?.LocationCodes?.SafeLookup(sLoc);
							text = ROPPatient.TypeString(act) + " to " + loc?.text;
						}
					}
					else
					{
						text = DateUtil.ToString(act.start?.value, "HH:mm") + " " + ROPPatient.TypeString(act);
					}
					return text;
				}

				return "";
			}
			return "-";
		}
	}
}
