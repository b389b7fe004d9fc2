/*
 * Enumerates the script command kinds. Only LoadFormat has an explicit value (0); each later
 * member takes the next integer, so inserting or reordering members changes the numeric value of
 * every member after that point.
 */
using System.Windows.Forms;

using AsicSimSuite.AsicSimulator;
using AsicSimSuite.AsicTracer;

namespace AsicSimSuite.AsicSimulator.Parsing {
    public enum ScriptCommandType {
        LoadFormat = 0,
        RunTime,
        RunPeriod,
        RunTimeNv,
        RunPeriodNv,
        Restart,
        ShowWindow,
        ShowWindowDefault,
        SetWindowPos,
        HideWindow,
        SetWindowState,
        Exit,
        CreateCursor,
        MoveCursorTime,
        MoveCursorPeriod,
        DeleteCursor,
        MoveCursorPeriodInternal,
        SelectCursor,
        SetSimStep,
        ShowWindowDesign,
        ShowWindowWave,
        ShowWindowFeedback,
        ShowWindowFullWave,
        ShowWindowFullSim,
    }
}
