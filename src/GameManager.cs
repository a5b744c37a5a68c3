using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public int gems;
    public int weaponNumber = 1;

    /// <summary>
    /// Saves the gems for the victory scene and loads it.
    /// </summary>
    public void Victory()
    {
        PlayerPrefs.SetInt("Gems", gems);
        SceneManager.LoadScene("Victory");
    }
}
