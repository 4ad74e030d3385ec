/*
 * Keeps a group of buttons acting as a single-choice selector: each button is paired with a value,
 * a click makes that value the selection, and the buttons and an optional panel are recoloured to
 * show it. Every change to the selection or the enabled state goes through ModelToView, which
 * repaints all entries from m_selected and enabled. The manager's Click event fires only after a
 * button click has updated the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DigiROP_win {
   /// <summary>
   /// Pairs one button with its value and optional per-button colour schemes; a null scheme falls
   /// back to the manager's scheme when painting.
   /// </summary>
   public class ButtonTag<T> {
      public Button B;
      public T Tag;

      public ROPColorScheme Selected_ButtonCol = null;
      public ROPColorScheme Selected_PanelCol   = null;

      public ButtonTag(Button b, T tag,
                       ROPColorScheme selected_button_col =null, ROPColorScheme selected_panel_col = null)
      {
         B   = b;
         Tag = tag;

         Selected_ButtonCol = selected_button_col;
         Selected_PanelCol =  selected_panel_col;
      }
   }


   public partial class ButtonValueMgr<T> : List<ButtonTag<T>> {
      public event EventHandler Click;

      public T Selected {
         get => m_selected;
         // Setting the selection in code repaints at once but does not raise Click; only a button
         // click does.
         set {
            m_selected = value;
            ModelToView();
         }
      }
      public bool HasSelected => Selected != null;

      public bool Enabled {
         get => enabled;
         // enabled is stored before DeselectAll runs, so the repaint it triggers already uses the
         // disabled colour.
         set {
            enabled = value;
            if (!enabled)
               DeselectAll();

            foreach (ButtonTag<T> n in this)
               n.B.Enabled = value;
         }
      }

      protected T    m_selected   = default(T);
      public    Panel Panel       = null;
      public ROPColorScheme Selected_ButtonCol = ROPColorScheme.ButtonSelected;
      public ROPColorScheme Selected_PanelCol  = ROPColorScheme.ButtonNeutral;
      public ROPColorScheme Disabled_ButtonCol = ROPColorScheme.ButtonDisabled;
      protected bool        enabled      = true;

      public ButtonValueMgr(Panel panel = null) {
         Panel = panel;
      }

      /// <summary>
      /// The button scheme is resolved here, so later changes to the manager's Selected_ButtonCol
      /// don't reach this entry; the panel scheme stays null and follows Selected_PanelCol at paint
      /// time.
      /// </summary>
      public void Add(Button b, T tag,
                      ROPColorScheme button_selected_col = null, ROPColorScheme panel_selected_col = null) 
      {
         b.Click += but_click;
         ButtonTag<T> bt = new ButtonTag<T>(b, tag,
                                            button_selected_col ?? Selected_ButtonCol, panel_selected_col);

         // Resolves to List.Add, since a ButtonTag matches that overload exactly.
         Add(bt);
         ModelToView();
      }

      public void DeselectAll() {
         Selected = default(T);
         ModelToView();
      }

      public ButtonTag<T> Find(Button b) {
         return Find(n => n.B == b);
      }

      /// <summary>
      /// Colours every button from the model: the selected one (tags compared with Equals, as
      /// Code overrides it) with its own or the manager's selected scheme, the others neutral,
      /// all of them disabled while the manager is disabled. The panel takes the selected
      /// button's panel scheme.
      /// </summary>
      protected void ModelToView() {
         ButtonTag<T> selected = null;
         foreach (ButtonTag<T> n in this) {
            bool is_selected = HasSelected && m_selected.Equals(n.Tag);
            if (is_selected)
               selected = n;

            if (!enabled)
               Disabled_ButtonCol.Apply(n.B);
            else if (is_selected)
               (n.Selected_ButtonCol ?? Selected_ButtonCol).Apply(n.B);
            else
               ROPColorScheme.ButtonNeutral.Apply(n.B);
         }

         if (selected != null)
            (selected.Selected_PanelCol ?? Selected_PanelCol).Apply(Panel);
         else
            ROPColorScheme.ButtonNeutral.Apply(Panel);
      }

      protected void but_click(object sender, EventArgs e) {
         // Every button here was added through Add, so Find always succeeds.
         Selected = Find((Button)sender).Tag;
         // Raised after Selected has changed, so handlers read the new value; the sender passed on
         // is the manager, not the button.
         Click?.Invoke(this, e);
      }
   }
}
