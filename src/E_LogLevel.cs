/// <summary>
/// 日志等级, from the least to the most severe.
/// </summary>
public enum E_LogLevel
{
	DEBUG,
	INFO,
	WARNING,
	ERROR,
	EXCEPTION,
	CRITICAL,
}
