/*
 * Sets its SpriteRenderer sprite to the current level's entry whenever LevelSwitchEvent fires
 * while enabled.
 */
using UnityEngine;

public class LevelSpriteSwitcher : MonoBehaviour
{
    [SerializeField] private System.Collections.Generic.List<Sprite> _sprites;

    private void OnEnable()
    {
        GameManager.LevelSwitchEvent += OnLevelSwitch;
    }

    private void OnDisable()
    {
        GameManager.LevelSwitchEvent -= OnLevelSwitch;
    }

    private void OnLevelSwitch(int levelIndex)
    {
        // Indexes by GameManager.LevelIndex, not the argument.
        GetComponent<SpriteRenderer>().sprite = _sprites[GameManager.LevelIndex];
    }
}
