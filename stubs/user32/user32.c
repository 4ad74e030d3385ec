/* Stand-in for user32.dll's GetSystemMetrics on Linux: answers 0 (not a tablet). */
int GetSystemMetrics(int index) { (void)index; return 0; }
