/*
 * Holds material arrays in one instance that lasts across scenes. The first copy to wake becomes
 * the static instance and survives scene loads, and any later copy destroys itself.
 */
using UnityEngine;

public class PrefbsRefrences : MonoBehaviour {

	private static PrefbsRefrences mInstance = null;

	public Material [] Materials;
	public Material [] HalemtMaterials;

	public static PrefbsRefrences instance
	{
	    get {   return mInstance;   }
	}

    public void Awake()
    {
        if (mInstance == null)
        {
            mInstance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            // Later copies remove their whole GameObject, so instance keeps pointing at the first
            // one.
            Destroy(this.gameObject);
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
