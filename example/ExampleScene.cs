/*
 * Builds, through UnityHost, the scene and assets that the game's scripts expect. Build fills
 * UFE.config with characters, and AddResources registers prefabs and placeholders under their
 * Resources paths. Build then creates the top-level objects, wakes them and runs their Starts.
 * Prefab and Fill give each public widget field a child object, as the editor's wiring would.
 * Build registers itself as sceneBuilder, so each SceneManager.LoadScene clears the scene and runs
 * Build again, replacing the assets at the same paths.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds what the Unity scene and the Resources folder hold for the game's scripts: plain objects
/// with the game's components, blank placeholders for models, textures and menus with no script.
/// </summary>
public static class ExampleScene
{
    static readonly string[] opponentNames =
        { "Bruno", "Tyson Kane", "Iron Mike", "Rex", "Diego", "Ivan", "Kenji", "Marco", "Ali Khan", "Big Joe" };

    public static void Build()
    {
        UnityHost.sceneBuilder = Build;
        // Slot 0 stays null. Slots 1 to 10 take opponentNames, and 11 to 22 become Fighter 1 to
        // Fighter 12. Points follow i % 11: i = 3 gives Iron Mike with 1300 life and 450 gauge,
        // and i = 11 gives Fighter 1 with 1000 and 300.
        UFE.config.characters = new CharacterInfoEditor.CharacterInfo[23];
        for (int i = 1; i < UFE.config.characters.Length; i++)
            UFE.config.characters[i] = new CharacterInfoEditor.CharacterInfo
            {
                characterName = i <= 10 ? opponentNames[i - 1] : "Fighter " + (i - 10),
                lifePoints = 1000 + 100 * (i % 11),
                maxGaugePoints = 300 + 50 * (i % 11),
                characterPrefab = new GameObject("Fighter" + i)
            };
        AddResources();

        // UFEBridgeScript.Start finds the camera by this tag and reads its Camera component, so
        // the camera must be in the scene before any Start runs.
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 1, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<CutSceneCamera>();
        GameObject header = new GameObject("Header") { tag = "Header" };
        Fill(header.AddComponent<HeaderMenuListener>());
        GameObject ui = new GameObject("UI") { tag = "UI" };
        ui.AddComponent<AdController>();
        GameObject bridge = new GameObject("UFEBridge");
        bridge.AddComponent<UFEBridgeScript>().HeaderMenu = header;
        GameObject materials = new GameObject("PrefbsRefrences");
        PrefbsRefrences refrences = materials.AddComponent<PrefbsRefrences>();
        refrences.Materials = Blanks<Material>(13);
        refrences.HalemtMaterials = Blanks<Material>(13);

        // Each root's Awakes run as that root is brought to life, but all Starts wait for Wait(0),
        // so every Awake comes before every Start.
        foreach (GameObject root in new[] { camera, header, ui, bridge, materials })
            UnityHost.BringToLife(root);
        UnityHost.Wait(0);
    }

    static void AddResources()
    {
        Prefab<VersusMenuListener>("Menus/VersusMenu");
        WarmUpPlayersMenuListener warmUp = Prefab<WarmUpPlayersMenuListener>("SubMenus/WarmUpPlayersMenu");
        GameObject namePanel = new GameObject("Player2Panel");
        namePanel.SetActive(false);
        namePanel.transform.parent = warmUp.transform;
        // Because it now sits under the inactive panel, player2Name is hidden in each copy until
        // the panel is shown.
        warmUp.player2Name.transform.parent = namePanel.transform;
        Prefab<KnockoutManager>("SubMenus/KnockoutMenu");
        Prefab<koFinalDialogueListener>("SubMenus/koFinalDialogue");
        UserProfileData profile = Prefab<UserProfileData>("Menus/PlayerProfileMenu");
        profile.locks = new GameObject[12];
        for (int i = 0; i < profile.locks.Length; i++)
        {
            // As children of the profile, Lock11 to Lock22 are copied along with it, and the
            // copy's locks array points at those copies.
            profile.locks[i] = new GameObject("Lock" + (i + 11));
            profile.locks[i].transform.parent = profile.transform;
        }
        Prefab<CoinsAlertDialog>("SubMenus/CoinsAlertDialog");

        for (int i = 1; i <= 12; i++)
        {
            GameObject model = new GameObject("Player" + i);
            model.AddComponent<Animator>();
            UnityHost.AddResource("Players/" + i, model);
            UnityHost.AddResource("texture/player_" + i + "/Fighter_red_0", new Texture { name = "Fighter_red_0" });
            UnityHost.AddResource("texture/player_" + i + "/Fighter_red_1", new Texture { name = "Fighter_red_1" });
        }
        UnityHost.AddResource("Karatte", new RuntimeAnimatorController { name = "Karatte" });
        UnityHost.AddResource("Textures/1", new Texture2D { name = "1" });
        UnityHost.AddResource("Textures/g1", new Texture2D { name = "g1" });
        foreach (string path in new[] { "Menus/MainMenu", "SubMenus/SettingsMenu", "Menus/KnockoutModeMenu",
                     "Menus/MapModeMenu", "Menus/PlayerMenu", "SubMenus/UnlockCharacterDialog" })
            UnityHost.AddResource(path, new GameObject(path.Substring(path.IndexOf('/') + 1)));
    }

    /// <summary>
    /// Menus/VersusMenu gives an object named VersusMenu. The script is returned so that a caller
    /// can adjust the prefab before anything copies it.
    /// </summary>
    static T Prefab<T>(string path) where T : MonoBehaviour, new()
    {
        GameObject root = new GameObject(path.Substring(path.IndexOf('/') + 1));
        T script = root.AddComponent<T>();
        Fill(script);
        UnityHost.AddResource(path, root);
        return script;
    }

    /// <summary>Fills a script's public fields as the editor would: a child object for each
    /// widget or object, a blank material for each material.</summary>
    static void Fill(MonoBehaviour script)
    {
        // DeclaredOnly skips inherited fields, notably Component.gameObject, which would otherwise
        // be replaced by a child object.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            if (field.FieldType == typeof(Material))
            {
                field.SetValue(script, new Material { name = field.Name });
                continue;
            }
            if (field.FieldType != typeof(GameObject) && !field.FieldType.IsSubclassOf(typeof(Component)))
                continue;
            GameObject child = new GameObject(field.Name);
            child.transform.parent = script.transform;
            // A Component-typed field gets a new component of exactly that type on the child.
            // AddComponent is generic, so it is reached by reflection.
            field.SetValue(script, field.FieldType == typeof(GameObject) ? child
                : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(child, null));
        }
    }

    static T[] Blanks<T>(int count) where T : UnityEngine.Object, new()
    {
        T[] blanks = new T[count];
        for (int i = 0; i < count; i++)
            blanks[i] = new T { name = typeof(T).Name + i };
        return blanks;
    }
}
