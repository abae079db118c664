/*
 * Hides itself on Awake until ShowBattleMsg stores the challenger's name and shows it. Either
 * button sends the server a BattleDTO with that name and the answer, then hides the window.
 * Listeners are added on enable and removed on disable, so they exist only while the window is
 * shown.
 */
using GameProtocol;
using GameProtocol.dto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The challenge window: hidden until a challenge comes, it shows the challenger's name and sends
/// the answer.
/// </summary>
public class WindowsConfirm : MonoBehaviour
{
    public Text TexName;
    public Button BtnAccept;
    public Button BtnRefuse;
    private string challenger;

    void Awake()
    {
        gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        BtnAccept.onClick.AddListener(OnBtnAcceptClick);
        BtnRefuse.onClick.AddListener(OnBtnRefuseClick);
    }

    private void OnDisable()
    {
        BtnAccept.onClick.RemoveListener(OnBtnAcceptClick);
        BtnRefuse.onClick.RemoveListener(OnBtnRefuseClick);
    }

    public void ShowBattleMsg(string userName)
    {
        // Kept for Answer, which sends this name back rather than reading the label.
        challenger = userName;
        TexName.text = userName;
        gameObject.SetActive(true);
    }

    private void OnBtnAcceptClick()
    {
        Answer(true);
    }

    private void OnBtnRefuseClick()
    {
        Answer(false);
    }

    private void Answer(bool accept)
    {
        NetIO.Instance.write(Protocol.TYPE_HALL, 0, HallProtocol.BATTLE_CONFIRM_CREQ, new BattleDTO(challenger, accept));
        gameObject.SetActive(false);
    }
}
