/*
 * Shows a title and message with yes and no buttons, each running its optional callback before the
 * popup destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupYesNo : MonoBehaviour
{

    public delegate void ClickYes();
    public delegate void ClickNo();

    public Text lb_title;
    public Text lb_content;

    public ClickYes onClickYes;
    public ClickNo onClickNo;
    // Use this for initialization
    void Start()
    {

    }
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
    public void onClickBtnYes()
    {
        // The callback runs before close, so the popup is destroyed whether or not a callback is
        // set.
        if (onClickYes != null)
        {
            onClickYes();
        }
        close();
    }
    public void onClickBtnNo()
    {
        if (onClickNo != null)
        {
            onClickNo();
        }
        close();
    }
}
