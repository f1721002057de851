/// <summary>
/// 章节类型 of a level; LevelInfor stores it and nothing reads a member.
/// </summary>
[System.Serializable]
public enum ChapterType
{
}
