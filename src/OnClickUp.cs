using UnityEngine;

public class OnClickUp : MonoBehaviour
{
    public GameObject rawimage;
    public SelectTeamManager selectTeamManager;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void enablepanel()
    {
        // Shows the image by restoring unit scale; its active state is left unchanged.
        rawimage.transform.localScale = new Vector3(1, 1, 1);
    }
    
    public void OnClick()
    {
        selectTeamManager.Up();
    }
}
