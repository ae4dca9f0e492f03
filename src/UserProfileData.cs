/*
 * Runs a fighter-selection profile menu. Start restores the saved kit colour into the toggles,
 * removes lock overlays for fighters already unlocked, spawns the current fighter model under
 * PlayerPostion playing "Idle", and applies the ground textures. ItemButtonClicked swaps the shown
 * model and chooses whether Buy or OK is offered. unlockItem (coins) and unlockItemThroughAdd (no
 * coin check) grant the item, and okBtnClicked saves the name and chosen fighter before returning
 * to the main menu. The handlers share buttonNumber and playerIndex, and a button numbered n maps
 * to item key "Player"+(n+10), locks[n-1] and itemPrice[n-1].
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// user profile UI menu behavior
/// </summary>


public class UserProfileData : MonoBehaviour
{
    public Text nameLabel;
    public Text ageLabel;
    public Text status;
    public Text itemCost;
    public GameObject okButton;
    public GameObject buyButton;
    public GameObject PlayerPostion;
    public GameObject Player;
    private string itemName;
    public int buttonNumber;
    public ToggleGroup KitColorToggle;
    public Toggle Red;
    public Toggle Blue;
    public Material bg;
    public Material ground;
    public Material PlayerMaterial;

    public GameObject[] locks;

    string name;
    int age;
    int indexOfTeam1 = 1;
    int playerIndex;
    public static customPlayerMenuState customMenuState = customPlayerMenuState.NONE; // inititae custom menu 
    public enum customPlayerMenuState { NONE, SKIN_MENU, SHIRT_MENU, BAND_MENU, TROUSER_MENU, BELT_MENU, HAIR_MENU };
    public GameObject closeBtn;
    string[] arrayOfTeamLogo;

    Transform mainCamera;
    Vector3 camInit;
    Vector3 camFace;
    Vector3 camShirt;
    Vector3 camLegs;

    public static UserProfileData Share;

    void Awake()
    {
        // Assigned in Awake so the static handle points at the live instance before this object's
        // Start runs.
        Share = this;
    }

    void Start()
    {
        Debug.Log(".........................KitColor" + GameConstants.isRedKit());
        if (GameConstants.isRedKit() == true)
        {
            Red.isOn = true;
        }
        else
        {
            Blue.isOn = true;
        }
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
        camInit = mainCamera.transform.position;
        camFace = new Vector3(-1.5f, 8, -15);
        camShirt = new Vector3(-1.5f, 7, -15);
        camLegs = new Vector3(-1.5f, 4, -15);

        nameLabel.text = GameConstants.getPlayerName();
        status.text = "";
        buyButton.SetActive(false);
        okButton.SetActive(true);
		// Runs before the lock scan so that any items it unlocks also lose their lock overlays in
		// the same pass.
		GameConstants.unlockLimitedItems ();

		for (int j = 0; j < locks.Length; j++) {
			// Lock j covers item "Player"+(j+11), so locks[0] belongs to button 1, whose key is
			// "Player11".
			if (GameConstants.isItemUnlocked ("Player" + (j + 11)) == true) {
				Destroy (locks [j].gameObject);
			}
		}
		// The saved current player is a button number plus 10 (see okBtnClicked), so a saved 13
		// gives playerIndex 3 and loads "Players/3".
		playerIndex = GameConstants.getCurrentPlayer() - 10;
        Player = Instantiate(Resources.Load("Players/" + (playerIndex))) as GameObject;
        Player.transform.parent = PlayerPostion.transform;
        Player.transform.localPosition = new Vector3(0, 0, 0);
        Player.transform.localScale = new Vector3(500, 500, 500);
        Player.transform.localRotation = Quaternion.Euler(0, 180f, 0);
        Animator anim = Player.GetComponent<Animator>();
        anim.runtimeAnimatorController = Resources.Load("Karatte") as RuntimeAnimatorController;
        if (GameConstants.isRedKit() == true)
        {
            // Colours the material held in PrefbsRefrences for this index, so every renderer
            // sharing that material changes with it.
            PrefbsRefrences.instance.HalemtMaterials[playerIndex].color = Color.red;
        }
        else
        {
            PrefbsRefrences.instance.HalemtMaterials[playerIndex].color = Color.blue;
        }
        // For index 3 the path is "texture/player_3/Fighter_red_" followed by the value of
        // GameConstants.IsRed().
        PrefbsRefrences.instance.Materials[playerIndex].mainTexture = Resources.Load("texture/player_" + playerIndex + "/Fighter_red_" + GameConstants.IsRed()) as Texture;
        anim.Play("Idle");
        Player.transform.localRotation = Quaternion.Euler(0, 180f, 0);
        bg.mainTexture = Resources.Load("Textures/" + GroundTextures.TexturesNumber) as Texture2D;
        ground.mainTexture = Resources.Load("Textures/g" + GroundTextures.TexturesNumber) as Texture2D;
        Debug.Log(".........................///////////////////////");
    }

    void Update()
    {
    }

    /// <summary>
    /// go back to the main menu
    /// </summary>
    public void backButtonClicked()
    {

        Instantiate(Resources.Load("Menus/MainMenu"));

        // The main menu is spawned first, then this whole menu hierarchy is removed from its root.
        Destroy(transform.root.gameObject);
    }
    /// <summary>
    /// save button handler
    /// </summary>

    public void okBtnClicked()
    {
        name = nameLabel.text;
        // An empty label leaves the stored "playerName" unchanged, but "tempPlayerName" is always
        // refreshed from GameConstants.
        if (nameLabel.text != string.Empty)
        {
            PlayerPrefs.SetString("playerName", name);
        }
        PlayerPrefs.SetString("tempPlayerName", GameConstants.getPlayerName());
        PlayerPrefs.Save();
        Debug.Log("///////////////////// " + name + " hhhhh " + GameConstants.getPlayerName());
		// The header may not exist here, so it is looked up and refreshed only when found.
		if (GameObject.FindGameObjectWithTag ("Header") != null) {
			GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener> ().updateCoins();
		}
		// buttonNumber stays 0 until a fighter button is pressed, so the saved player is only
		// replaced after a pick. Both branches return to the main menu after one second.
		if (buttonNumber != 0) { // allows to go back from customMenu to mainMenu
			Debug.Log ("///////////////////// " + buttonNumber);
			// Stored with the +10 offset: button 3 is saved as 13.
			GameConstants.saveCurrentPlayer (buttonNumber + 10);
			Invoke ("backButtonClicked", 1);
		} else if (buttonNumber == 0) {
			Invoke ("backButtonClicked", 1); // just wait for 1 second if nothing is selected then go back to main menu for selected player
		}
	}
    /// <summary>
    /// item button click front end for player profile UI menu
    /// </summary>

    public void ItemButtonClicked(GameObject buttonClicked)
    {

        // Each button's GameObject name must be an integer; int.Parse throws on any other name.
        buttonNumber = int.Parse(buttonClicked.name); // selected button number
        // playerIndex follows the shown fighter so the kit toggles recolour the right materials.
        playerIndex = buttonNumber;
        if (GameConstants.isItemUnlocked("Player"+(buttonNumber+10)) == true)
        {
            buyButton.SetActive(false);
            okButton.SetActive(true);
        }
        else
        {
            okButton.SetActive(false);
            buyButton.SetActive(true);
            // Prices are zero-based, so button 1 shows itemPrice[0].
            itemCost.text = "" + GameConstants.itemPrice[buttonNumber - 1];

        }
        // The old model is destroyed first so only one fighter sits under PlayerPostion.
        Destroy(Player.gameObject);
        // show the player model
        Player = Instantiate(Resources.Load("Players/" + (buttonNumber))) as GameObject;
        Player.transform.parent = PlayerPostion.transform;
        Player.transform.localPosition = new Vector3(0, 0, 0);
        Player.transform.localScale = new Vector3(500, 500, 500);
        Player.transform.localRotation = Quaternion.Euler(0, 180f, 0);
        PrefbsRefrences.instance.Materials[buttonNumber].mainTexture = Resources.Load("texture/player_"
            + buttonNumber + "/Fighter_red_" + GameConstants.IsRed()) as Texture;
        if (GameConstants.isRedKit() == true)
        {
            PrefbsRefrences.instance.HalemtMaterials[playerIndex].color = Color.red;
        }
        else
        {
            PrefbsRefrences.instance.HalemtMaterials[playerIndex].color = Color.blue;
        }
        Animator anim = Player.GetComponent<Animator>();
        anim.runtimeAnimatorController = Resources.Load("Karatte") as RuntimeAnimatorController;
        anim.Play("Idle");
        Player.transform.localRotation = Quaternion.Euler(0, 180f, 0);

    }

    void InstantiatePlayer()
    {
        GameObject team = Instantiate(Resources.Load("Menus/PlayerMenu")) as GameObject;
        team.transform.parent = transform.root.gameObject.transform;
        team.transform.position = new Vector3(-268.6f, -161.28f, -65.28f);
        team.transform.localScale = new Vector3(300, 300, 300);
    }
    /// <summary>
    /// unlock an item logic 
    /// </summary>

    public void unlockItem()
    {
        // Needs an object tagged "Header" in the scene, because its component is used in both
        // branches without a null check. For button 2, price itemPrice[1] is deducted, item
        // "Player12" is unlocked and locks[1] is destroyed.
        if (GameConstants.getCoins() >= GameConstants.itemPrice[buttonNumber - 1])
        {
            GameConstants.updateCoins(GameConstants.getCoins() - GameConstants.itemPrice[buttonNumber - 1]);
            GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
            GameConstants.unlockItem("Player" + (buttonNumber + 10));
            Destroy(locks[buttonNumber - 1].gameObject);
            buyButton.SetActive(false);
            okButton.SetActive(true);
            status.text = "bought successfully";
        }
        else
        {
            status.text = "not enough Coins";
            GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
        }
        // The status message is cleared after half a second, whether or not the purchase
        // succeeded.
        Invoke("hideCoinStatusLabel", 0.5f);

    }
    /// <summary>
    /// clear the coin status label
    /// </summary>

    void hideCoinStatusLabel()
    {
        status.text = "";
    }

    public void selectPlayer()
    {

    }
	// Toggle of Red color of player's halemt
	public void toggleRedKitColor(bool isred){
		
		// The bool argument is not read. The handler only acts when the stored kit is blue: it
		// stores red and then recolours the helmet and reloads the body texture from the stored
		// value. If the kit is already red, the only effect is PlayerPrefs.Save.
		if (GameConstants.isRedKit () == false) {
			PlayerPrefs.SetInt ("isRedKit", 1);
			if (GameConstants.isRedKit () == true) {
				PrefbsRefrences.instance.HalemtMaterials [playerIndex].color = Color.red;
			} else {
				PrefbsRefrences.instance.HalemtMaterials [playerIndex].color = Color.blue;
			}
			PrefbsRefrences.instance.Materials[playerIndex].mainTexture = Resources.Load("texture/player_"
				+ playerIndex + "/Fighter_red_" + GameConstants.IsRed()) as Texture;
		}
		PlayerPrefs.Save ();
		Debug.Log(".........................KitColor" + GameConstants.isRedKit());
	}
	// Toggle of Blue color of player's halemt
	public void toggleBlueKitColor(bool isredd){
		

		// Mirrors the red handler: it only acts when the stored kit is red, switches the stored
		// value to blue, and ignores its argument.
		if (GameConstants.isRedKit() == true)
		{
			PlayerPrefs.SetInt ("isRedKit", 0);
			if (GameConstants.isRedKit() == true)
			{
				PrefbsRefrences.instance.HalemtMaterials[playerIndex].color = Color.red;
			}
			else
			{
				PrefbsRefrences.instance.HalemtMaterials[playerIndex].color = Color.blue;
			}
			PrefbsRefrences.instance.Materials[playerIndex].mainTexture = Resources.Load("texture/player_"
				+ playerIndex + "/Fighter_red_" + GameConstants.IsRed()) as Texture;
		}
		PlayerPrefs.Save ();
		Debug.Log(".........................KitColor" + GameConstants.isRedKit());

	}
	public void unlockItemThroughAdd(){
        Debug.Log(".............PPP");
		// Grants the current button's item without charging coins.
		GameConstants.unlockItem("Player"+(buttonNumber + 10));
		for (int j = 0; j < locks.Length; j++) {
			// Locks removed earlier compare equal to null, so the null check skips them while the
			// loop rescans every slot.
			if (locks [j] != null && GameConstants.isItemUnlocked ("Player" + (j + 11)) == true) {
				Destroy (locks [j].gameObject);
			}
		}
		// Repeats the Buy/OK choice from ItemButtonClicked so the buttons reflect the new unlock
		// state.
		if (GameConstants.isItemUnlocked("Player" + (buttonNumber + 10)) == true)
		{
			buyButton.SetActive(false);
			okButton.SetActive(true);
		}
		else
		{
			okButton.SetActive(false);
			buyButton.SetActive(true);
			itemCost.text = "" + GameConstants.itemPrice[buttonNumber - 1];

		}
	}
		/// <summary>
		/// watch video ad for unlocking 
		/// </summary>

		public void WatchAddAlertDialog()
		{
			// The dialog is spawned at scene root, not parented to this menu.
			Instantiate (Resources.Load ("SubMenus/UnlockCharacterDialog"));
		}
}
