using UnityEngine;

public class playerprefss : MonoBehaviour
{
    // Start is called before the first frame update
    private int selectedPlayer;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// PlayerPrefs keeps the choice across scenes and sessions under "Controller"; the three
    /// buttons store 0, 1 and 2.
    /// </summary>
    public void SelectedCharacter1()
    {
        selectedPlayer = 0;
        PlayerPrefs.SetInt("Controller", selectedPlayer);
        
    }
    public void SelectedCharacter2()
    {
        selectedPlayer = 1;
        PlayerPrefs.SetInt("Controller", selectedPlayer);
        
    }     public void SelectedCharacter3()
    {
        selectedPlayer = 2;
        PlayerPrefs.SetInt("Controller", selectedPlayer);
        
    }
}
