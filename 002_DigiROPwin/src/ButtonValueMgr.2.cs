using System;

namespace DigiROP_win
{
    // SKELETON: to be merged into ButtonValueMgr.cs
    public partial class ButtonValueMgr<T>
    {
        protected void ModelToView() { }
        protected void but_click(object sender, EventArgs e) { }
    }
}
