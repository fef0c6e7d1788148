using UnityEngine;

/// <summary>
/// Attach to a GameObject; wire CambiarEscena to a button's OnClick with an int.
/// </summary>
public class CLICKBOTON : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void CambiarEscena(int i)
    {
        // Index is a build-settings scene index; LoadScene replaces all currently loaded scenes.
        UnityEngine.SceneManagement.SceneManager.LoadScene(i);
    }
}
