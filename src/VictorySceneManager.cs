using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class VictorySceneManager : MonoBehaviour
{
    private int gems;
    private int reward;
    private int gemPrice;
    public Text gemText;
    public Text moneyText;
    public Text gemPriceText;
    private AudioSource _audio;

    public AudioClip cashRegister;
    // Start is called before the first frame update
    void Start()
    {
        // The int overload excludes the max, so the price is 400 to 499.
        gemPrice = Random.Range(400, 500);
        _audio = gameObject.GetComponent<AudioSource>();
        // With no saved "Gems" key the count starts at zero.
        if (PlayerPrefs.HasKey("Gems"))
        {
            gems = PlayerPrefs.GetInt("Gems");
        }
        else
        {
            gems = 0;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        gemPriceText.text = ("Price: $" + gemPrice.ToString() + " / Gem");
        gemText.text = ("Gems: " + gems.ToString());
        moneyText.text = ("$  " + reward.ToString());
    }
    

    /// <summary>
    /// Adds the gems' worth to reward, so a second press keeps the money earned.
    /// </summary>
    public void ExchangeGemToMoney()
    {
        reward += gems * gemPrice;
        gems = 0;
        _audio.PlayOneShot(cashRegister);
    }
    public void Levelload(string levelName)
    {
        SceneManager.LoadScene(levelName);
    }

    public void Quit()
    {
        Application.Quit();
    }
}
