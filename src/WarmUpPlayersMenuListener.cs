/*
 * Plays a short warm-up scene before a fight. Start finds the two tagged fighters, places them
 * facing each other, hides the header, frames them with a narrow camera and plays player 1's Bow
 * animation. WarmupPlayer2 then shows the opponent's name and makes player 2 bow. Four seconds
 * later StartGame switches the ad state, starts the fight or the story opening, resets the camera,
 * and destroys this menu and both warm-up fighters. The static Share field points at the most
 * recently woken instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UFEHelper;

public class WarmUpPlayersMenuListener : MonoBehaviour
{

    public GameObject player1, player2;
    public Text player1Name, player2Name;

    private Camera mainCamera;

    public static WarmUpPlayersMenuListener Share;
    void Awake()
    {
        Share = this;
    }
    // Use this for initialization
    void Start()
    {
        player1 = GameObject.FindGameObjectWithTag("Player1");
        player2 = GameObject.FindGameObjectWithTag("Player2");

        mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        UFEBridgeScript.instance.HeaderMenu.SetActive(false);

        // The fighters stand at x -3 and +3 and are turned by 90 and -90 degrees, so they face
        // each other across the centre.
        player1.transform.localScale = Vector3.one * 1.3f;
        player1.transform.localPosition = new Vector3(-3f, 0, -7f);
        player1.transform.localRotation = Quaternion.Euler(0, 90, 0);

        player2.transform.localScale = Vector3.one * 1.3f;
        player2.transform.localPosition = new Vector3(3f, 0, -7f);
        player2.transform.localRotation = Quaternion.Euler(0, -90, 0);

        player1Name.text = GameConstants.getTempPlayerName();
        mainCamera.fieldOfView = 16;
        mainCamera.nearClipPlane = 0.01f;
        mainCamera.transform.localPosition = new Vector3(0, 8, -40);
        Animator anim = player1.GetComponent<Animator>();
        // An Animator is added if missing, so Play always has a component to call.
        if(anim==null)
        {
            anim = player1.AddComponent<Animator>();
        }

        anim.Play("Bow");
        // WarmupPlayer2 runs through Invoke rather than being called directly, and it starts the
        // four-second countdown to the fight.
        Invoke("WarmupPlayer2", 0f);
    }

    void WarmupPlayer2()
    {
        // The label's parent is activated so the opponent's name panel becomes visible.
        player2Name.gameObject.transform.parent.gameObject.SetActive(true);
        player2Name.text = UFEBridgeScript.instance.enemyName;
    
        Animator anim = player2.GetComponent<Animator>();
        if (anim == null)
        {
            anim = player2.AddComponent<Animator>();
        }
        anim.Play("Bow");
        Invoke("StartGame", 4f);
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Starts the next fight.
    /// </summary>
    public void StartGame()
    {
        GameObject ui = GameObject.FindGameObjectWithTag("UI");

        // The ad state changes only when an object tagged UI exists.
        if (ui != null)
        {
            AdConstants.currentState = AdConstants.States.OnPlaying;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().ChangeState();
        }
        // Story mode goes to its opening screen and skips selectEnemy and the fight menu.
        if (UFE.gameMode != GameMode.StoryMode)
        {
            UFEBridgeScript.instance.selectEnemy();
            UFEBridgeScript.instance.fightMenuCalled();
        }
        else
        {
            UFE.StartStoryModeOpeningScreen();
        }
        mainCamera.GetComponent<CutSceneCamera>().enabled = false;

        mainCamera.fieldOfView = 16;
        // The near clip goes back to 10 after the 0.01 used for the close-up in Start.
        mainCamera.nearClipPlane = 10f;
        Destroy(transform.root.gameObject);


        Destroy(player1);
        Destroy(player2);

        // The banner is hidden only when a UI object was found and the match banner flag equals 1.
        if (ui != null && AdConstants.shouldBannerShowInMatch == 1)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdController>().HideBannerAd();
        }
    }

    /// <summary>
    /// Recursively search the child hierarchy of the specified current transform for the
    /// specified bone (by name).
    /// </summary>
    /// <param name="current">The transform to start searching from.</param>
    /// <param name="name">The name of the bone to search for.</param>
    /// <returns>The Transform of the bone with the specified name, or null if the bone could
    /// not be found.</returns>
    private Transform SearchHierarchyForBone(Transform current, string name)
    {
        // Searches depth first: the node itself is checked before its children, the children are
        // visited in index order, and the first match found is returned.
        if (current.name == name)
        {
            return current;
        }
        for (int i = 0; i < current.childCount; ++i)
        {
            Transform found = SearchHierarchyForBone(current.GetChild(i), name);

            if (found != null)
            {
                return found;
            }
        }

        return null;
    }
}
