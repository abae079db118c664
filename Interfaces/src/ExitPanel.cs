/*
 * Quit-confirmation panel: the exit button closes the application and the back button unloads this
 * panel by its UINotes name.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitPanel : MonoBehaviour
{
    public Button BtnExit;
    public Button BtnBack;
    private void OnEnable()
    {
        BtnExit.onClick.AddListener(OnBtnExitClick);
        BtnBack.onClick.AddListener(OnBtnBackClick);
    }
    private void OnDisable()
    {
        BtnExit.onClick.RemoveListener(OnBtnExitClick);
        BtnBack.onClick.RemoveListener(OnBtnBackClick);
    }

    public void OnBtnExitClick()
    {
        // Application.Quit has no effect while running in the Unity editor.
        Application.Quit();

    }
    public void OnBtnBackClick()
    {
        GUIManager.Instance.UnLoadGUI(UINotes.ExitPanel);

    }
}
