/// <summary>
/// 此文件管理所有的prefab的名称
/// </summary>

/// <summary>
/// 中介获取通知的常量
/// </summary>
public class UINotes
{
    /// <summary>
    /// Panel names passed to GUIManager's LoadGUI, GetGo and UnLoadGUI; one constant is used to
    /// load, find and unload the same panel.
    /// </summary>
    public const string LoginPanel = "LoginPanel";
    public const string LotteryPanel = "LotteryPanel";
    public const string Toggle_Item = "Toggle_Item";
    public const string BattlePanel = "BattlePanel";
    public const string ExitPanel = "ExitPanel";
    public const string RulePanel = "RulePanel";

    /// <summary>
    /// Notification names: a mediator gets one only if it lists it in ListNotificationInterests and
    /// has a matching switch case, so the values must stay distinct.
    /// </summary>
    public const string Com_InitMediator = "Com_InitMediator";
    public const string Msg_InitLoginPanel = "Msg_InitLoginPanel";
    public const string Msg_SelectUserInfoByCtrlToUserListMediator = "Msg_SelectUserInfoByCtrlToUserListMediator";
    public const string Msg_SelUserInfoByUserListMedToUserFormMed = "Msg_SelUserInfoByUserListMedToUserFormMed";
    /// <summary>
    /// These three are handled by HallPanelMediator: the full user list, one joining user and one
    /// leaving user.
    /// </summary>
    public const string Msg_GetAllUsersMsg = "Msg_GetAllUsersMsg";
    public const string Msg_GetInUserMsg = "Msg_GetInUserMsg";
    public const string Msg_GetOutUserMsg = "Msg_GetOutUserMsg";

    /// <summary>
    /// Its body is the challenger's name string, which is shown in LotteryPanel's confirm window.
    /// </summary>
    public const string Msg_ConfirmAcceptBattleMsg = "Msg_ConfirmAcceptBattleMsg";

    /// <summary>
    /// 进入对战界面，初始化对战房间信息
    /// </summary>
    public const string Msg_GetBattleGameInitMsg = "Msg_GetBattleGameInitMsg";
    /// <summary>
    /// 开始走流程，告诉对方你是已经出手的状态
    /// </summary>
    public const string Msg_GetBattleGameBetMsg = "Msg_GetBattleGameBetMsg";

    /// <summary>
    /// 两人都出手了，根据发过来的数据做出处理
    /// </summary>
    public const string Msg_GetBattleGameBetResultMsg = "Msg_GetBattleGameBetResultMsg";

    /// <summary>
    /// 继续游戏让两方都显示继续
    /// </summary>
    public const string Msg_GetBattleGameBetContinueMsg = "Msg_GetBattleGameBetContinueMsg";

    /// <summary>
    /// 游戏退出
    /// </summary>
    public const string Msg_GetBattleGameExitMsg = "Msg_GetBattleGameExitMsg";
    /// <summary>
    /// 对方退出广播
    /// </summary>
    public const string Msg_GetBattleGameOtherExitMsg = "Msg_GetBattleGameOtherExitMsg"; 
}
