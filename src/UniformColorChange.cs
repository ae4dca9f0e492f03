using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UniformColorChange : MonoBehaviour
{
    public GameObject playerShortColor;
    private Vector3 mPos;

    /// <summary>
    /// Static, so every instance shares one value, kept across scene loads.
    /// </summary>
    public static float speedVal = 0;

    // Use this for initialization
    void Start()
    {

    }


    // Update is called once per frame
    void Update()

    {

    }

}
