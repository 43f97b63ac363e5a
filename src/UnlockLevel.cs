/*
 * Each frame, hides the lock icon once the previous level has a stored high score above zero other
 * than 600, or when U is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockLevel : MonoBehaviour
{
    public Image lockIcon;
    public int LevelIndex;

    void Update()
    {
        if (lockIcon != null)
        {
            // For example, LevelIndex 3 reads the key "High Score2".
            if (PlayerPrefs.GetFloat("High Score" + (LevelIndex - 1)) != 600 && PlayerPrefs.GetFloat("High Score" + (LevelIndex - 1)) > 0)
            {
                lockIcon.enabled = false;
            }

            if(Input.GetKeyDown(KeyCode.U))
            {
                lockIcon.enabled = false;
            }
        }
    }
}
