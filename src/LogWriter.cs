/*
 * Sends log messages to the Unity console by level. Writes are serialised through one static lock
 * that all instances share.
 */
using UnityEngine;
using System;
using System.Diagnostics;


public class LogWriter {

	private static readonly object _locker = new object();


    private Action<string,E_LogLevel,bool> _logWriter;

	public LogWriter()
	{
		try
		{
			// WriteLog calls through this delegate, so it has to be assigned here before anything
			// is logged.
			_logWriter = Write;
		}
		catch(Exception ex)
		{
            UnityEngine.Debug.LogError(ex.Message);
		}
	}

	public void Release(){
	}
	/// <summary>
	/// 写日志
	/// </summary>
	public void WriteLog(string msg, E_LogLevel level, bool writeEditorLog)
	{
		_logWriter.Invoke(msg, level,writeEditorLog);
	}

	/// <summary>
	/// 写日志
	/// </summary>
	private void Write(string msg, E_LogLevel level, bool writeEditorLog)
	{
		lock(_locker)
		{
			try
			{
				// When writeEditorLog is false, nothing is written at all.
				if(writeEditorLog)
				{
					switch(level)
					{
					// DEBUG and INFO share plain Log, and ERROR, EXCEPTION and CRITICAL all map to
					// LogError. Any level not listed produces no output.
					case E_LogLevel.DEBUG:
					case E_LogLevel.INFO:
                        UnityEngine.Debug.Log(msg);
						break;
					case E_LogLevel.WARNING:
                        UnityEngine.Debug.LogWarning(msg);
						break;
					case E_LogLevel.ERROR:
					case E_LogLevel.EXCEPTION:
					case E_LogLevel.CRITICAL:
                        UnityEngine.Debug.LogError(msg);
						break;
					}
				}
			}
			catch(Exception ex)
			{
                UnityEngine.Debug.LogError(ex.Message);
			}
		}
	}
}
