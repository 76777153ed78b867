/*
 * Shows a title and message, and destroys its own GameObject when closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupOkScript : MonoBehaviour
{

    public Text lb_title;
    public Text lb_content;

    // Use this for initialization
    void Start()
    {

        Debug.Log(gameObject.transform.position);
    }
    /// <summary>
    /// Both labels are overwritten, so set them after the popup is created.
    /// </summary>
    public void updateStatus(string title, string content)
    {
        lb_title.text = title;
        lb_content.text = content;
    }
    public void close()
    {
        STSound.Instance.Play_UI_General_Click_02(-1);
        Destroy(gameObject);
    }

}
