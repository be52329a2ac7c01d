/*
 * Records an exception as a critical trace event, then tells the user through a modal error box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using GALROTIA.Movselec.Setting;
using GALROTIA.Movselec.Properties;

#pragma warning disable 1635

static partial class ErrorReporter
{
    /// <summary>
    /// 例外を表示する際に、専用のウィンドウと例外発生の通知を行います。
    /// </summary>
    /// <param name="ex">表示する例外です。</param>
    public static void ReportError(Exception ex)
    {
        traceSource.TraceEvent(TraceEventType.Critical, 0, ex.ToString());
        // Flushing first writes the log out before the modal dialog blocks this thread.
        traceSource.Flush();
        MessageBox.Show(Resources.ERROR_REPORT, Resources.ERROR_SYSTEM,
             MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
