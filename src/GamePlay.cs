/*
 * Runs one level scene. On start it reads saved PlayerPrefs choices to activate the selected level
 * object, apply the ball material and set audio volumes, and each frame it copies the pickup count
 * into a text label. UI buttons call the pause, resume, next, home and restart handlers, which
 * play a tap sound and either change Time.timeScale or load a scene. Level complete and level fail
 * share the _GameOver flag, so only the first result shows its panel, and both schedule an
 * interstitial ad three seconds later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GamePlay : MonoBehaviour {

    public static GamePlay instance;

    public Material[] BallMaterial;
    public GameObject LevelCompletePanel;
    public GameObject LevelFailPanel;
    public GameObject PausePanel;
    public GameObject LoadingImage;
    public GameObject NextButton;
    public GameObject[] Levels;
    public Text ParticlePickupText;
    public GameObject Player;
    public GameObject PlayerCamera;
    internal int CurrentLevel;
    internal int ParticlePickupCount;
    public AudioSource tap;
    public AudioSource BgSound;
    private AsyncOperation async;
    internal bool _GameOver;
    internal bool PlayerDead;
    private string TempString;
    private int Objcounter;

    void Awake () {

        instance = this;
		
	}
	
	// Use this for initialization
	void Start () {
        
        // Time.timeScale is global, so without this reset a reload from the pause panel would
        // start frozen at 0.
        Time.timeScale = 1;
        CurrentLevel = PlayerPrefs.GetInt ("SelectedLevel");
        // SelectedLevel indexes Levels directly, so a saved value outside 0 to Levels.Length-1
        // throws here.
        Levels [CurrentLevel].SetActive (true);
        Player.GetComponent<MeshRenderer> ().material = BallMaterial[PlayerPrefs.GetInt ("Ball")];
        AdManager.instance.InitialAds ();
        BgSound.volume = PlayerPrefs.GetFloat ("Music");
        tap.volume = PlayerPrefs.GetFloat ("Sound");
      
    }
    List<string> characters = new List<string>();
    // Update is called once per frame
    void Update () {

        ParticlePickupText.text = ParticlePickupCount.ToString ();
        
    }
    public void PauseMethod()
    {
        tap.Play ();
        AdManager.instance.ShowChartBoost();
        Time.timeScale = 0;
        PausePanel.SetActive (true);
    }

    public void ResumeMethod()
    {
        tap.Play ();
        Time.timeScale = 1;
        PausePanel.SetActive (false);
    }

    public void LevelCompleteMethod()
    {
        if (!_GameOver) {
            _GameOver = true;
            LevelCompletePanel.SetActive (true);
            PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 50);
            // The next level unlocks only when the player clears the furthest unlocked level, up
            // to the last index. For example, with 10 levels and Level at 4, clearing level 4
            // stores 5, while clearing level 2 changes nothing.
            if (CurrentLevel == PlayerPrefs.GetInt ("Level")) {
                if (PlayerPrefs.GetInt ("Level") < Levels.Length - 1) {
                    PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 1);
                }
            }
            if (PlayerPrefs.GetInt ("SelectedLevel") == Levels.Length - 1) {
                NextButton.SetActive (false);
            }
            Invoke ("ShowAds", 3);

        }
    }
    void ShowAds()
    {
        AdManager.instance.ShowInterstitial ();
    }
    public void NextLevelMethod()
    {
        tap.Play ();
        LoadingImage.SetActive (true);
        // On the final level the index stays the same, so the reload replays that level.
        if (PlayerPrefs.GetInt ("SelectedLevel") < Levels.Length - 1) {
            PlayerPrefs.SetInt ("SelectedLevel", PlayerPrefs.GetInt ("SelectedLevel") + 1);
        }
        // Reloading the scene runs Start again, which reads the updated SelectedLevel.
        Application.LoadLevel (Application.loadedLevel);
    }

    public void LevelFailMethod()
    {
        if (!_GameOver) {
            _GameOver = true;
            LevelFailPanel.SetActive (true);
            Invoke ("ShowAds", 3);
        }
    }

    public void HomeMethod()
    {
        tap.Play ();
        AdManager.instance.ShowUnityAd ();
        LoadingImage.SetActive (true);
        Application.LoadLevel (1);
    }

    public void RestartMethod()
    {
        tap.Play ();
        LoadingImage.SetActive (true);
        AdManager.instance.ShowUnityAd ();
        Application.LoadLevel (Application.loadedLevel);
    }
}
