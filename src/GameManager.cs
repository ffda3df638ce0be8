/*
 * Keeps game-wide state: the instance set in Awake, the level, a nickname drawn once when the
 * class is first used, the score and X. SwitchLevel stores the level, then tells any
 * LevelSwitchEvent subscribers.
 */
using System;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Inst;
    public static int LevelIndex;
    public static string NickName = NickNameList.GetRandomNickName();
    public static event Action<int> LevelSwitchEvent;

    public int PlayerScores;
    public float X;

    private void Awake()
    {
        Inst = this;
    }

    public void SetX(float x)
    {
        X = x;
    }

    public static void SwitchLevel(int levelIndex)
    {
        LevelIndex = levelIndex;
        LevelSwitchEvent?.Invoke(levelIndex);
    }
}
