/// <summary>
/// 调试日志: hands each message on to one LogWriter at the DEBUG level.
/// </summary>
public static class DebugUtil
{
	private static LogWriter logWriter = new LogWriter();

	public static void Debug(string msg, bool writeEditorLog)
	{
		logWriter.WriteLog(msg, E_LogLevel.DEBUG, writeEditorLog);
	}
}
