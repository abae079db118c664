/*
 * Login screen that changes a box image once per second, starts the login music and raises
 * EventBtnLogin when the login button is clicked. Checking the name and sending the request are
 * left to the subscriber, LoginPanelMediator.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class LoginPanel : MonoBehaviour
{
    public Button BtnLogin;
    public Button BtnSound;
    public Sprite[] BtnImgs;
    public InputField IpfUserName;
    public Action EventBtnLogin;

    public Image ImgBox;
    public List<Sprite> ImageList = new List<Sprite>();
    private int imgIndex = 0;

    private bool isCanPlay = true;
    private void OnEnable()
    {
        BtnLogin.onClick.AddListener(OnBtnLoginClick);
        BtnSound.onClick.AddListener(OnBtnSoundClick);

    }
    private void OnDisable()
    {
        BtnLogin.onClick.RemoveListener(OnBtnLoginClick);
        BtnSound.onClick.RemoveListener(OnBtnSoundClick);

    }
    // Use this for initialization
    void Start()
    {
        InvokeRepeating("ChangeBoxImage",1f,1f);
        SoundManager.Instance.PlayBGM("kof");
    }
    public void ChangeBoxImage()
    {
        // ImageList needs at least one sprite, because the current index is read before it wraps.
        // With three sprites the box shows 0, 1, 2, 0 and so on.
        ImgBox.sprite = ImageList[imgIndex];
        imgIndex++;
        if (imgIndex >= ImageList.Count)
        {
            imgIndex = 0;
        }
    }
    /// <summary>
    /// 登陆按钮
    /// </summary>
    public void OnBtnLoginClick()
    {
        SoundManager.Instance.PlaySound("Click");
        if (EventBtnLogin != null)
        {
            EventBtnLogin();
        }
    }
    public void OnBtnSoundClick()
    {
        BtnSound.GetComponent<Image>().sprite = SoundBtnManager.Instance.OnBtnSoundClick();
    }



}
