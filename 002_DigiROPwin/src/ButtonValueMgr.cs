using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DigiROP_win {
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
         set {
            m_selected = value;
            ModelToView();
         }
      }
      public bool HasSelected => Selected != null;

      public bool Enabled {
         get => enabled;
         set {
            enabled = value;
            // Disabling clears the selection first, so a disabled set never keeps a choice.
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

      public void Add(Button b, T tag,
                      ROPColorScheme button_selected_col = null, ROPColorScheme panel_selected_col = null) 
      {
         b.Click += but_click;
         ButtonTag<T> bt = new ButtonTag<T>(b, tag,
                                            button_selected_col ?? Selected_ButtonCol, panel_selected_col);

         // Resolves to the inherited list Add, not this overload, because bt is already a
         // ButtonTag<T>.
         Add(bt);
         ModelToView();
      }

      public void DeselectAll() {
         Selected = default(T);
         ModelToView();
      }

      public ButtonTag<T> Find(Button b) {
         // Returns null when the button was never added.
         return Find(n => n.B == b);
      }
   }
}
