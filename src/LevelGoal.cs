/// <summary>
/// 关卡目标 of a level; LevelInfor stores them and nothing reads a member.
/// </summary>
[System.Serializable]
public class LevelGoal
{
}
