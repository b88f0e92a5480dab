/*
 * Drives the system settings panel. Start looks up named buttons and checkboxes through the
 * SpriteLink component on the same object and routes each button's click, by method name, to a
 * private handler on this object. Two tab toggles share one handler and are told apart by the 0 or
 * 1 stored in each toggle's data. Init copies the saved sound and music flags into their
 * checkboxes, and the activate handlers flip those saved flags. Other handlers open prefab
 * dialogs, run a logout that depends on the client type, or clear the saved consume reminders once
 * a confirmation dialog is accepted.
 */
using System;
using UnityEngine;

public class SystemConfigPanel : MonoBehaviour
{
    /// <summary>
    /// Set in Start and read by every later lookup, including the toggle handler.
    /// </summary>
    private SpriteLink spriteLink;
    private UISlider slider;

    private void Start()
    {
        spriteLink = this.GetComponent<SpriteLink>();
        UIButton btn = spriteLink.GetButton("btnClose");
        UIButtonMessage uiBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        // The handler is named by a string and sent to target, so this string must match a method
        // name in this class; renaming a handler without updating the string breaks its button.
        uiBtnMessage.functionName = "OnClose";
        uiBtnMessage.target = this.gameObject;

        btn = spriteLink.GetButton("btnHelp");
        uiBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        uiBtnMessage.functionName = "OnHelp";
        uiBtnMessage.target = this.gameObject;
		
        btn = spriteLink.GetButton("resetConsumePrompt");
        uiBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        uiBtnMessage.functionName = "OnClickResetConsumePrompt";
        uiBtnMessage.target = this.gameObject;

        //人数
        btn = spriteLink.GetButton("tongping");
        uiBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        uiBtnMessage.functionName = "OnClickChangeOtherPlayerNum";
        uiBtnMessage.target = this.gameObject;

        btn = spriteLink.GetButton("logOutBtn");
        // On this client type the logout button is hidden and never wired, so OnClickLogOut cannot
        // be reached from it.
        if (Consts.CLIENTTYPE == data.EClientType.ClientType_HuaWei)
        {
            btn.gameObject.SetActive(false);
        }
        else
        {
            uiBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            uiBtnMessage.functionName = "OnClickLogOut";
            uiBtnMessage.target = this.gameObject;
        }

        btn = spriteLink.GetButton("cdKey");
        uiBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        uiBtnMessage.functionName = "OnClickCDKey";
        uiBtnMessage.target = this.gameObject;

        UIToggle tog = spriteLink.GetCheckBox("set");
        // The data tag picks the panel in OnToggleChange: 0 shows the "set" child and 1 shows the
        // "account" child.
        tog.data = 0;
        EventDelegate.Add(tog.onChange, OnToggleChange);
        tog = spriteLink.GetCheckBox("account");
        tog.data = 1;
        EventDelegate.Add(tog.onChange, OnToggleChange);

        Init();

        //友盟
        NativeInterface.UMengEndPage_Wrapper(Consts.UMengPage_System_Config);
    }

    //登出
    private void OnClickLogOut()
    {
        // Each listed client type has its own logout call; any other type falls through to the
        // shared logout handling in UIHelper.
        if (Consts.CLIENTTYPE == data.EClientType.ClientType_UC_Android || Consts.CLIENTTYPE == data.EClientType.ClientType_91)//UC:帐号中心退出
        {
            NativeInterface.Logout91_Wrapper();
        }
        else if (Consts.CLIENTTYPE == data.EClientType.ClientType_25PP_IOS)
        {
            PPInit.Instance().PPLogout();
        }
        else if (Consts.CLIENTTYPE == data.EClientType.ClientType_TongBuTui)
        {
            NativeInterface.LogOutTB_Wrapper();
        }
        else if (Consts.CLIENTTYPE == data.EClientType.ClientType_FastUse)
        {
            NativeInterface.LogOutKY_Wrapper();
        }
        else if (Consts.CLIENTTYPE == data.EClientType.ClientType_AnZhi)
        {
            // If no instance exists, this client type does nothing on logout.
            if(UCInit.Instance() != null)
            {
                UCInit.Instance().UCLogout();
            }
        }

         else
        {
            UIHelper.LogOutHandleEvents();
        }
    }

    //激活码
    private void OnClickCDKey()
    {
        // A new copy of the prefab is created on each click and handed to the modal layer.
        GameObject obj = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_010SheZhi_Res02)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, obj);
    }

    //通平
    private void OnClickChangeOtherPlayerNum()
    {
        GameObject obj = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_010SheZhi_Res)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, obj);
    }

    private void OnToggleChange(object isActive)
    {
        UIToggle toggle = UIToggle.current;
        // Both toggles share this handler, and UIToggle.current tells them apart; any data value
        // other than 0 selects "account".
        int type = (int)toggle.data;
        GameObject obj = null;
        if (type == 0)
        {
            obj = spriteLink.GetTransform("set").gameObject;
        }
        else
        {
            obj = spriteLink.GetTransform("account").gameObject;
        }
        // The tab's child panel is shown when its toggle turns on and hidden when it turns off.
        obj.SetActive((bool)isActive);
    }
	
	private void OnDestroy()
    {
        // Skips the native call when the object is destroyed outside play mode.
        if (!Application.isPlaying)
            return;
        //友盟
       NativeInterface.UMengEndPage_Wrapper(Consts.UMengPage_System_Config);
    }

    private void Init()
    {
        // Only copies the saved flags into the checkboxes and writes nothing back.
        spriteLink.GetCheckBox("ChkSound").value = SystemConfigSave.Instance().IsSoundOn;
        spriteLink.GetCheckBox("ChkMusic").value = SystemConfigSave.Instance().IsMusicOn;
    }

    private void OnSoundActivate()
    {
        // Flips the saved flag rather than reading the checkbox, so it stays in step only if it
        // runs once per state change.
        SystemConfigSave.Instance().IsSoundOn = !SystemConfigSave.Instance().IsSoundOn;
    }

    private void OnMusicActivate()
    {
        SystemConfigSave.Instance().IsMusicOn = !SystemConfigSave.Instance().IsMusicOn;
    }

    private void OnAniActivate()
    {
    }

    private void OnClose()
    {
        GameSceneController.Instance.DestroyGO(0, 8);
    }

    // 帮助
    private void OnHelp()
    {
        GameObject obj = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_01BangZhu);
    }

    // 重置消费提示
    private void OnClickResetConsumePrompt()
    {
        // The cancel text is passed before the confirm text, and the callback treats the right
        // button as confirm.
        GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true, LanguageManager.Instance.GetTextById("system.static.ts"), LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.sure"),
            OnClickResetConsumePromptBtn, string.Empty);
    }
    private void OnClickResetConsumePromptBtn(GameSceneController.ANCHOR_LAYER anchorIdx, ENModalButtonIndex btnIdx)
    {
        // Only the confirm button clears the reminders; the dialog closes either way at the anchor
        // it was opened on.
        if (btnIdx == ENModalButtonIndex.RIGHT)
        {
            SystemConfigSave.Instance().ResetRemindConfig();
        }

        GameSceneController.Instance.CloseModalDialog(anchorIdx);
    }

    private void OnClickBBS(GameObject go)
    {
        // Opens a fixed forum address through the native wrapper.
        NativeInterface.OpenURL_Wrapper("http://forum.example/board-1.html");
    }
}
