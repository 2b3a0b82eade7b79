/*
 * Runs one level's timer and result panels. Each frame it counts the timer down, shows the mistake
 * count and the score stored under PlayerScore, and fails the level once mistakes pass 32 or time
 * runs out. LevelUp, LevelFail and Pause show their panels and set timeStop, which halts the
 * countdown and the fail checks until Resume clears it. The first frame a result panel is active,
 * it requests one ad through the Allads object. Next marks the level completed in MadLevel and,
 * after a delay, loads the next level or the level select scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using MadLevelManager;

public class PopWindows : MonoBehaviour
{



    public GameObject CanLevelUp, CanLevelfail, CanPause;


    public Text TimerText, TotalScore;

    private GameObject Taxi;

    private bool timeStop;

    private bool completed;
    public float myTimer = 150.0f;

    public int Mistakes, points;
    public bool Refill;

    public Text misTxt, FmisTxt, SmisTxt, PmisTxt, FSTxt, SSisTxt, PSisTxt;

    public GameObject enginebtn, seatbtn;


    public GameObject[] Players;

    public Allads Alladsobj;
    public bool AdsTrig;

    public static bool GameStart;
    public static PopWindows ins = null;
    void Start()
    {
        GameStart = true;
        Alladsobj = FindObjectOfType(typeof(Allads)) as Allads;
        Alladsobj.ChartBoostInt();


        // The first instance becomes ins. When ins is already set, Start returns before choosing
        // the car, so that instance's Taxi stays unset.
        if (ins == null)
        {
            ins = this;
        }
        else
        {
            return;
        }
    // PlayerPrefs.GetInt returns 0 for a missing key, so the first entry of Players is used until
    // a car index is saved.
    int theCar = PlayerPrefs.GetInt("SelectedCarIndex");
    Taxi = Players[theCar];

    }

    // Update is called once per frame
    void Update()
    {

        // Nothing in this class clears AdsTrig, so each loaded instance makes only one ad request,
        // for whichever result panel appears first.
        if (AdsTrig == false && CanLevelUp.activeSelf)
        {
            Alladsobj.unityWithApplovin();
            AdsTrig = true;

        }

        if (AdsTrig == false && CanLevelfail.activeSelf)
        {
            Alladsobj.unityWithAdmob();
            AdsTrig = true;

        }

        TotalScore.text = PlayerPrefs.GetInt("PlayerScore").ToString();
        misTxt.text = Mistakes.ToString();

        if (timeStop == false)
        {
            ConvertTime();
            // The level fails from the 33rd mistake on.
            if (Mistakes > 32)
            {
                LevelFail(true);
                timeStop = true;
            }

            if (myTimer <= 0)
            {
                LevelFail(true);
                timeStop = true;
                // Time.deltaTime can carry myTimer below zero, where ConvertTime would show -0.01
                // as minutes -1 and seconds 59, so the text is overwritten with 00:00.
                TimerText.text = "00:00";
            }

        }



    }
    void ConvertTime()
    {
        myTimer -= Time.deltaTime;
        // For example, 65.7 seconds gives minutes 1 and seconds floor(5.7) = 5, which is shown as
        // 1:05.
        int minutes = Mathf.FloorToInt(myTimer / 60F);
        int seconds = Mathf.FloorToInt(myTimer - minutes * 60);
        TimerText.text = string.Format("{0:0}:{1:00}", minutes, seconds);
    }

    public void LevelUp(bool trigger)
    {
        if (trigger)
        {
            SmisTxt.text = Mistakes.ToString();
            // The score is read before PlayerScore adds the award, so the panel shows the total
            // from before this level.
            SSisTxt.text = PlayerPrefs.GetInt("PlayerScore").ToString();
            PlayerScore();
            CanLevelUp.SetActive(true);
            Taxi.GetComponent<RCC_CarControllerV3>().canControl = false;
            Taxi.GetComponent<RCC_CarControllerV3>().brakeInput = 500;
            timeStop = true;
            trigger = false;

        }



    }
    public void PlayerScore()
    {
        int score = PlayerPrefs.GetInt("PlayerScore");
        // Each call adds a fixed 1200 to the saved total, so 2400 becomes 3600.
        score += 1200;

        PlayerPrefs.SetInt("PlayerScore", score);
    }
    public void LevelFail(bool trigger)
    {
        if (trigger)
        {
            FmisTxt.text = Mistakes.ToString();
            FSTxt.text = PlayerPrefs.GetInt("PlayerScore").ToString();
            CanLevelfail.SetActive(true);
            Taxi.GetComponent<RCC_CarControllerV3>().canControl = false;
            Taxi.GetComponent<RCC_CarControllerV3>().brakeInput = 500;
            timeStop = true;
            trigger = false;
        }
    }


    public void Next()
    {
        MarkLevelCompleted();
        StartCoroutine(WaitForAnimation());


    }
    public void Back()
    {
        SceneManager.LoadScene("MainMenu");
    }
    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void Pause()
    {
        PmisTxt.text = Mistakes.ToString();
        PSisTxt.text = PlayerPrefs.GetInt("PlayerScore").ToString();

        timeStop = true;
        // The countdown stops through timeStop and the car through frozen Rigidbody constraints,
        // while Time.timeScale is left unchanged.
        Taxi.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        CanPause.SetActive(true);
    }

    public void Resume()
    {
        timeStop = false;
        CanPause.SetActive(false);
        // Setting None clears every constraint, including any that were on the Rigidbody before
        // the pause.
        Taxi.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
    }
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.driving.school");
    }

    //Mark Current Level as Complete
    void MarkLevelCompleted()
    {
        MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);
        completed = true;
    }

    //Delay for game to start a animate
    IEnumerator WaitForAnimation()
    {
        yield return new WaitForSeconds(2.2f);
        // Next sets completed before starting this coroutine, so on that path the next level loads
        // when MadLevel has one, and the level select scene loads otherwise.
        if (completed)
        {
            if (MadLevel.HasNext(MadLevel.Type.Level))
            {
                MadLevel.LoadNext(MadLevel.Type.Level);
            }
            else
            {
                MadLevel.LoadLevelByName("Level Select");
            }
        }
        else
            MadLevel.LoadLevelByName("Level Select");
    }


    public void MonsterVS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.monster.heroes");
    }

    public void SpiderBoy()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.superhero.spider.boy");
    }
    public void SkullHero()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.skullhero");
    }

}
