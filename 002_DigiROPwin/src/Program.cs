using System;

namespace DigiROP_win
{
    // SKELETON: to be implemented
    static class Program
    {
        [STAThread]
        static void Main() { }
    }
}
