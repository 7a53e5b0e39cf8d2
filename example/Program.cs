/*
 * Wires a single-player menu from the game's own components under an inactive root and seeds two
 * PlayerPrefs scores. It then activates the root and runs one frame, so every component starts
 * with its fields already assigned. Next it clicks three buttons in order, each followed by one
 * frame, and prints the panel states after each click. Finally it dumps selected PlayerPrefs keys,
 * the loaded level name and Host.Log. Each click relies on the one before it, since the Chapter 1
 * and Easy buttons sit on panels that start inactive.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays the host's part for the single-player menu: builds the scene from the real classes,
/// clicks New Game, Chapter 1 and Easy as NGUI would, plays frames and prints what comes out.
/// </summary>
class Program
{
    /// <summary>
    /// The new object becomes a child of root, so while root is inactive it is inactive in the
    /// hierarchy too and its components do not start yet.
    /// </summary>
    static GameObject Panel(string name, GameObject root)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = root.transform;
        return go;
    }

    /// <summary>
    /// Each widget gets its own child object named after it, so every label, texture and button is
    /// a separate GameObject.
    /// </summary>
    static T Widget<T>(string name, GameObject parent) where T : Component
    {
        return Panel(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// UIImageButton is added already enabled, and buttonName is set while the root is still
    /// inactive, so the button knows its role before it starts.
    /// </summary>
    static UISinglePlayerBtnEvent Button(string name, GameObject parent, UISinglePlayerBtnEvent.ButtonName buttonName)
    {
        UISinglePlayerBtnEvent button = Widget<UISinglePlayerBtnEvent>(name, parent);
        button.gameObject.AddComponent<UIImageButton>().isEnabled = true;
        button.buttonName = buttonName;
        return button;
    }

    /// <summary>
    /// One frame after the click lets per-frame code react before the caller reads panel state.
    /// </summary>
    static void Click(Component button, string what)
    {
        Console.WriteLine("click " + what);
        UICamera.Click(button.gameObject);
        Host.Frame();
    }

    static void Main()
    {
        // Seeded before the scene starts, so the menu has a total of 450 points and a high score
        // of 1200 to show.
        PlayerPrefs.SetInt("SingleModeChapterOneTotalPoint", 450);
        PlayerPrefs.SetInt("SingleModeChapterOneHighScore", 1200);

        GameObject root = new GameObject("UI Root");
        // Kept inactive while every director field is filled, because components added to an
        // inactive object get no Awake until it is activated.
        root.SetActive(false);
        UISinglePlayerDirector director = root.AddComponent<UISinglePlayerDirector>();
        root.AddComponent<UISingleEventListener>();
        director.singlePlayerPanel = Panel("SinglePlayerPanel", root);
        director.chapterChoicePanel = Panel("ChapterChoicePanel", root);
        director.difficultySelectPanel = Panel("DifficultySelectPanel", root);
        director.loadingPanel = Panel("LoadingPanel", root);
        // Only the single-player panel starts visible; the prints after each click show which of
        // the others were opened.
        director.chapterChoicePanel.SetActive(false);
        director.difficultySelectPanel.SetActive(false);
        director.loadingPanel.SetActive(false);
        director.loadingLabel = Widget<UILabel>("LoadingLabel", director.loadingPanel);
        director.chapterBgTexture = Widget<UITexture>("ChapterBg", director.difficultySelectPanel).gameObject;
        director.chapterBgTextrueArray = new Texture2D[] { new Texture2D(512, 256), new Texture2D(512, 256), new Texture2D(512, 256) };
        director.highScoreLabel = Widget<UILabel>("HighScore", director.singlePlayerPanel);
        director.scoresLabel = Widget<UILabel>("Scores", director.singlePlayerPanel);
        director.giftBoxNumLabel = Widget<UILabel>("GiftBoxNum", director.singlePlayerPanel);

        // The three buttons that get clicked are kept as locals; for the rest only their
        // UIImageButton is stored on the director.
        UISinglePlayerBtnEvent newGame = Button("NewGame", director.singlePlayerPanel, UISinglePlayerBtnEvent.ButtonName.NewGame);
        director.readArchiveBtn = Button("ReadArchive", director.singlePlayerPanel, UISinglePlayerBtnEvent.ButtonName.ReadArchive).GetComponent<UIImageButton>();
        director.exchangeBtn = Button("Exchange", director.singlePlayerPanel, UISinglePlayerBtnEvent.ButtonName.ExchangeGiftBox).GetComponent<UIImageButton>();
        UISinglePlayerBtnEvent chapter1 = Button("Chapter1", director.chapterChoicePanel, UISinglePlayerBtnEvent.ButtonName.Chapter1);
        director.chapterBtn2 = Button("Chapter2", director.chapterChoicePanel, UISinglePlayerBtnEvent.ButtonName.Chapter2).GetComponent<UIImageButton>();
        director.chapterBtn3 = Button("Chapter3", director.chapterChoicePanel, UISinglePlayerBtnEvent.ButtonName.Chapter3).GetComponent<UIImageButton>();
        UISinglePlayerBtnEvent easy = Button("Easy", director.difficultySelectPanel, UISinglePlayerBtnEvent.ButtonName.Easy);
        director.easyBtn = easy.GetComponent<UIImageButton>();
        director.normalBtn = Button("Normal", director.difficultySelectPanel, UISinglePlayerBtnEvent.ButtonName.Normal).GetComponent<UIImageButton>();
        director.hardBtn = Button("Hard", director.difficultySelectPanel, UISinglePlayerBtnEvent.ButtonName.Hard).GetComponent<UIImageButton>();
        // Activating the root starts all components together with their fields assigned, and the
        // following frame runs before anything is printed.
        root.SetActive(true);
        Host.Frame();

        Console.WriteLine("single-player menu:");
        Console.WriteLine("  high score " + director.highScoreLabel.text + ", points " + director.scoresLabel.text + ", gift boxes " + director.giftBoxNumLabel.text);
        Console.WriteLine("  read archive enabled: " + director.readArchiveBtn.isEnabled + ", exchange enabled: " + director.exchangeBtn.isEnabled);
        Console.WriteLine("  chapter 2 enabled: " + director.chapterBtn2.isEnabled + ", normal enabled: " + director.normalBtn.isEnabled + ", hard enabled: " + director.hardBtn.isEnabled);

        Click(newGame, "New Game");
        Console.WriteLine("  chapter choice shown: " + director.chapterChoicePanel.activeSelf);
        Click(chapter1, "Chapter 1");
        Console.WriteLine("  difficulty select shown: " + director.difficultySelectPanel.activeSelf + ", background set: " + (director.chapterBgTexture.GetComponent<UITexture>().mainTexture != null));
        Click(easy, "Easy");
        Console.WriteLine("  loading shown: " + director.loadingPanel.activeSelf);

        Console.WriteLine("PlayerPrefs the run set:");
        foreach (string key in new string[] { "SingleModeChapterOneBulletAndBloodPakStoreShow", "SingleModeChapterOneDifficulty",
            "SingleModeChapterOneBloodPakNum", "SingleModeChapterOneBulletPakNum", "SingleModeChapterOneCurrentPoint", "SingleModeRespawnLimit" })
        {
            // A default of -1 stands for a key the run never set, as long as no stored value is
            // itself -1.
            Console.WriteLine("  " + key + " = " + PlayerPrefs.GetInt(key, -1));
        }
        Console.WriteLine("level loaded: " + Application.loadedLevelName);
        Console.WriteLine("log:");
        foreach (string line in Host.Log) Console.WriteLine("  " + line);
    }
}
