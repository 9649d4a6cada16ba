using UnityEngine;

/// <summary>
/// Quit confirmation menu. Confirming leaves for the lobby scene, and cancelling only hides the
/// menu.
/// </summary>
public class NUIGuildFightQuitMenu : MonoBehaviour {


    public NUIGuildFightQuitMenu()
    {

    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetVisible( bool enable_ )
    {
        gameObject.SetActive( enable_ );
    }

    public void OnQuitGuildFight()
    {
        NGlobal.MScene.OpenLobbyScene();
    }

    public void OnCancel()
    {
        SetVisible(false);
    }
}
