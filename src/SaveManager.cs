/*
 * Keeps one save state alive across scene loads, exposes it through a static instance, and reads
 * it from or writes it to PlayerPrefs as XML.
 */
using UnityEngine;

public class SaveManager : MonoBehaviour
{
    public SaveState state;
    public static SaveManager instance
    {
        get;set;
    }
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
        instance = this;
        load();
        Debug.Log(state.Serialize());
    }

    public void save()
    {
        PlayerPrefs.SetString("save", state.Serialize());
    }

    public void load()
    {
        if (PlayerPrefs.HasKey("save"))
        {
            state = PlayerPrefs.GetString("save").Deserialize<SaveState>();
        }
        else
        {
            // With no stored key, a default state is created and written at once, so the next
            // launch finds it.
            state = new SaveState();
            save();
            Debug.Log("NO FILE SAVED CREATE");
        }
    }
   
}
