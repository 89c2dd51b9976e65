using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BonusSceneController : MonoBehaviour
{
    
    /// <summary>
    /// Never read here; the selection used is BonusController's static field.
    /// </summary>
    static int selectedBonus;

    // Start is called before the first frame update
    void Start()
    {
        // Loads the saved bonus id into the shared selection when the scene opens.
        BonusController.LoadSavedBonus();
        
    }

    public static void SelectBonus()
    {
        BonusController.SetBonus();
    }

    void ChangeBonusText(string Text)
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
