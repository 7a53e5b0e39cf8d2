using UnityEngine;

public class AssetsUnloadAuto : MonoBehaviour
{

	// Use this for initialization
	void Awake()
	{
	}


	void OnDestroy()
    {
    }

	// Use this for initialization
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
    }

    static public void UnloadAssetsMyself()
    {
        Resources.UnloadUnusedAssets();

        //musicas
        Object[] musicas = Resources.FindObjectsOfTypeAll(typeof(AudioClip));

        // Every loaded clip is unloaded, whether referenced or not; an empty result unloads
        // nothing.
        foreach (Object o in musicas)
        {
            Resources.UnloadAsset(o);
        }        
    }
}
