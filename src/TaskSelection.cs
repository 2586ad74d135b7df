/*
 * Shows the task selection panel, locking each task whose index is above the saved "lockFrom"
 * value and coloring earned stars on unlocked ones. Buttons then store the chosen task number in
 * PlayerPrefs and, for an unlocked task, hide the panel behind a blackout and loading spinner.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class TaskSelection : MonoBehaviour {

    public GameObject BlackOut;
    public Text TotalCoins;
    int totalCoinsCount;

    public GameObject[] Tasks;

    int lockFrom;
    public GameObject LoadingSpin;
    public GameObject[] LevelStars;
    public GameObject GameSounds;

    public static int BIKEIndex = 0;
    void Start()
    {
        InitLockLevels();

       
    }

  

    void InitLockLevels()
    {
        for (int i = 0; i < Tasks.Length; i++)
        {

             lockFrom = PlayerPrefs.GetInt("lockFrom");
            // With no saved "lockFrom", GetInt returns 0, so only task 0 stays unlocked.
            if (i > lockFrom)
            {
                // Child 1 of each task is its lock overlay; SelectBus checks the same child.
                Tasks[i].transform.GetChild(1).gameObject.SetActive(true);
                LevelStars[i].SetActive(false);
            }
            else
            {
                Tasks[i].transform.GetChild(1).gameObject.SetActive(false);
                LevelStars[i].SetActive(true);
                StarAssignment(i);
            }
        }
    }

    public void StarAssignment(int LNo)
    {
        // A saved "Star3" of 2 turns the first two images under LevelStars[3] yellow.
        int starNum = PlayerPrefs.GetInt("Star" + LNo);
        for (int i = 0; i < starNum; i++)
        {
            LevelStars[LNo].transform.GetChild(i).gameObject.GetComponent<Image>().color = Color.yellow;
        }
    }




    public void SelectLevelNum(int LNum)
    {
        PlayerPrefs.SetInt("SelectedTask", LNum);
    }

    public void SelectBus(GameObject task)
    {
        // An active overlay means the task is locked, so the click does nothing.
        if (task.transform.GetChild(1).gameObject.activeSelf)
        {
        }
        else
        {
            GameSounds.SendMessage("ButtonClick");
            BlackOut.SetActive(true);
            LoadingSpin.SetActive(true);
            gameObject.SetActive(false);
        }
    }
    public void Close()
    {
        GameSounds.SendMessage("ButtonClick");
        BlackOut.SetActive(true);
        gameObject.SetActive(false);
    }
}
