// Stand-in for EZGUI's ControlCopyFlags (library not available here): which parts of a control Copy takes over.
[System.Flags]
public enum ControlCopyFlags { None = 0, Appearance = 1, Invocation = 2, State = 4, Settings = 8, All = Appearance | Invocation | State | Settings }
