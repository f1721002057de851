using UnityEngine;

/// <summary>
/// 游戏入口: held by the first scene; loads every design table before the game goes on.
/// </summary>
public class GameStart : MonoBehaviour
{
    void Awake()
    {
        ConfigData.Instance();
    }
}
