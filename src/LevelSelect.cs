/*
 * Builds the level-select screen for the map chosen in GamePlay. On Start it creates one button
 * per level of that map from a template, reads each level's saved medal to count solved and
 * unsolved puzzles, and decides whether the last level is locked. It also shows the god portrait
 * and name, sets the background color by GamePlay.mapId, and starts temple music. Back, or the
 * Escape key, returns to the SelectMap scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class LevelSelect : Singleton<LevelSelect> {
    public Sprite[] medalList;
    public Text lb_godName;
    public Text lb_numPuzzle;
    public RectTransform content;
    public GameObject tempBtn;
    public Image bg;
    public Transform godPanel;
    public Transform pos;
    List<LevelBtn> lstLevel = new List<LevelBtn>();
    /// <summary>
    /// LoadGod indexes this array with GamePlay.mapId, so entry i is the label for map i.
    /// </summary>
    string[] lstLevelName = { "Tutorial", "Flora", "Cupid", "Neptune", "Venus", "Bacchus", "Vulcan", "Diana", "Proserpina", "Jupiter" };


    void Start() {


        LoadMaps();
        STSound.Instance.playMusic(STSound.Instance._Pixelus_Temple_Screen_Loop_v01);
        LoadGod();
        UpdateColorBg();
        
        STSound.Instance.Play_Pixelus_Inside_Temple_v01();
        STSound.Instance.Play_Pixelus_Temple_Screen_v01();

    }

    public void UpdateColorBg()
    {
        // Map 9, and any id outside 0 to 8, leaves bg at whatever color it already has.
        switch (GamePlay.mapId)
        {
            case 0:
                bg.color = new Color(0.21176471f, 0.3254902f, 0.62352943f);
                break;
            case 1:
                bg.color = new Color(0.32156864f, 0.54901963f, 0.30980393f);
                break;
            case 2:
                bg.color = new Color(0.8666667f, 0.3254902f, 0.3254902f);
                break;
            case 3:
                bg.color = new Color(0.105882354f, 0.43137255f, 0.8627451f);
                break;
            case 4:
                bg.color = new Color(0.92941177f, 0.3529412f, 0.7254902f);
                break;
            case 5:
                bg.color = new Color(0.9529412f, 0.47843137f, 0.11764706f);
                break;
            case 6:
                bg.color = new Color(0.87058824f, 0.105882354f, 0.87058824f);
                break;
            case 7:
                bg.color = new Color(0.24705882f, 0.9882353f, 0.24705882f);
                break;
            case 8:
                bg.color = new Color(0.24313726f, 0.24313726f, 0.9764706f);
                break;
            case 9:
                break;
        }
    }





    public void Back()
    {
        Application.LoadLevel("SelectMap");
        STSound.Instance.Play_UI_General_Click_02();
    }

    public void LoadGod()
    {
        // The prefab path is built from the map id; for example, map 3 loads "Gods/God3".
        GameObject go = (GameObject)Instantiate(Resources.Load("Gods/God" + GamePlay.mapId));
        go.transform.SetParent(godPanel);
        go.transform.localScale = Vector3.one;
        // The world position is set after parenting, so the portrait sits at pos whatever layout
        // godPanel applies.
        go.transform.position = pos.position;
        go.SetActive(true);
        lb_godName.text = lstLevelName[GamePlay.mapId];
    }

    #region Load Map
    public void LoadMaps()
    {
        Map map = GamePlay.mapSelected;
        // Height is three buttons per row at 200 units each, a partial last row counting as a row:
        // 7 levels give 3 rows (600).
        content.sizeDelta = new Vector2(606, ((map.lstLevel.Count + 2) / 3) * 200);
        Debug.Log(((map.lstLevel.Count + 2) / 3) * 200);




        int numLevelSolved = 0;
        int numLevelNotSolved = 0;
        int sumMedal = 0;

        for (int i = 0; i < map.lstLevel.Count; i++)
        {
            GameObject go = (GameObject)Instantiate(tempBtn);
            go.transform.SetParent(content);
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            // Buttons are added in loop order, so lstLevel[i] matches map.lstLevel[i]; the lock
            // step at the end relies on this.
            lstLevel.Add(go.GetComponent<LevelBtn>());

            Level level = UserInfo.Instance.LoadLevel(DataLoader.GetId(map.lstLevel[i]));


            // The shown number is 1-based: the first level is labelled 1.
            lstLevel[i].LoadLevelInfo(i + 1, map.lstLevel[i], false, level.medal);

            // A medal of 0 or more counts as solved and adds to sumMedal; a negative medal counts
            // as unsolved.
            if (level.medal >= 0)
            {
                numLevelSolved += 1;
                sumMedal += level.medal;
            }
            else
            {
                numLevelNotSolved += 1;
            }



        }

        // Map state 2 is written only when no level is unsolved, the medal sum is zero and the
        // state is not already 2; otherwise the stored state is left alone.
        if (numLevelNotSolved == 0)
        {
            if(UserInfo.Instance.GetMapComplete(GamePlay.mapId) != 2 &&
                sumMedal == 0)
            {
                UserInfo.Instance.SetMapComplete(GamePlay.mapId , 2);
            }
            lb_numPuzzle.text = "No puzzles left unsolved!";
        }
        else
            lb_numPuzzle.text = numLevelNotSolved+" puzzles left unsolved!";


        // The last level unlocks once at least all but one level count as solved. For example,
        // with 7 levels, 6 solved unlocks it. This is recomputed on every load, so the button is
        // also set locked when fewer are solved.
        if (numLevelSolved >= map.lstLevel.Count -1)
        {
            lstLevel[map.lstLevel.Count - 1].SetLock(false);
        }
        else
        {
            lstLevel[map.lstLevel.Count - 1].SetLock(true);
        }
    }
    #endregion

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Back();
        }
    }
}
