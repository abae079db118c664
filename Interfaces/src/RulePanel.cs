/*
 * Rules screen whose only control, the back button, unloads the panel by its UINotes name;
 * BattlePanel's rule button loads it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RulePanel : MonoBehaviour
{
    public Button BtnBack;
    private void OnEnable()
    {
        BtnBack.onClick.AddListener(OnBtnBackClick);
    }
    private void OnDisable()
    {
        BtnBack.onClick.RemoveListener(OnBtnBackClick);
    }

    public void OnBtnBackClick()
    {
        GUIManager.Instance.UnLoadGUI(UINotes.RulePanel);

    }
}
