using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the queued messages one after another, each for its seconds; then its callback runs and
/// it is dropped.
/// </summary>
public class MessageManager : MonoBehaviour
{
    public static List<MessageModel> errors = new List<MessageModel>();
    public Text TexMsg;
    private float showTime = 0;

    void Update()
    {
        TexMsg.gameObject.SetActive(errors.Count > 0);
        if (errors.Count == 0)
        {
            return;
        }
        MessageModel model = errors[0];
        TexMsg.text = model.msg;
        showTime += Time.deltaTime;
        if (showTime >= model.time)
        {
            showTime = 0;
            errors.RemoveAt(0);
            if (model.result != null)
            {
                model.result();
            }
        }
    }
}

public class MessageModel
{
    public string msg;
    public MessageResult result;
    public float time;

    public MessageModel(string msg, MessageResult result, float time)
    {
        this.msg = msg;
        this.result = result;
        this.time = time;
    }
}
