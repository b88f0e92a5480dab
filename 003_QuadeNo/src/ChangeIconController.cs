/*
 * Runs the dialog where the player replaces their portrait with a photo from the device. Awake
 * shows the item cost from the consumption config found through constant id 2305, shows the
 * current icon, and wires the close, use and select buttons. Selecting a picture either sends the
 * player toward the store when they hold none of the cost item, or opens the native photo picker,
 * which calls OnPhotoPicked to preview the saved file. Using the new icon uploads that file in a
 * coroutine, sends the server-returned icon name in a change-icon request, then deletes the local
 * copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using data;

public class ChangeIconController : IPanelBase
{

    #region Singleton

    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null before the panel wakes
    /// and after it is destroyed.
    /// </summary>
    private static ChangeIconController instance;

    public static ChangeIconController Instance
    {
        get
        {
            return instance;
        }
    }
	
	#endregion Singleton

    /// <summary>
    /// Looks up this panel's child widgets by name; assigned first in Awake because every later
    /// lookup goes through it.
    /// </summary>
    private SpriteLink sl;
    /// <summary>
    /// File name the native pickers write into the data path, and the same name the preview and
    /// upload later read back from.
    /// </summary>
    private const string PHOTO_NAME = "icon_custom.png";

    private UIButton useNewIconBtn;
    /// <summary>
    /// Icon widget shared by the default icon, the saved custom icon and the picked photo, so
    /// whichever image loads last is shown.
    /// </summary>
    private UISprite changeIcon_iconSprite;

    void Awake()
    {
        instance = this;

        sl = gameObject.GetComponent<SpriteLink>();

        UIButton closeBtn = sl.GetButton("closeBtn");
        UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
        message.functionName = "OnCloseChangeIcon";
        message.target = gameObject;

        // show desc
        uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(2305u);
        // The description shows only the first consumption item; if the config or its first item
        // is missing, the text is blanked.
        ConsumptionTemplate consunmpt = ConfigInstance.Instance().GetConsumption(consumptionId);
        if (consunmpt == null)
        {
            sl.GetSpriteText("desc").text = string.Empty;
            Debug.LogError("Dont need consumption???");
        }
        else
        {
            PBUIntPair firstConsumpt = consunmpt.GetFirstConsumptionItem();
            if (firstConsumpt == null)
            {
                sl.GetSpriteText("desc").text = string.Empty;
                Debug.LogError("Dont need consumption???");
            }
            else
            {
                ItemBase needItem = ConfigInstance.Instance().GetItem(firstConsumpt.first);
				if (needItem == null)
				{
					return;
				}
                uint haveItem = HeroData.Instance.GetItem(firstConsumpt.first);
                // Format arguments in order: required count, item name, count the hero holds.
                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("desc"), "changeIcon.desc", new object[] { firstConsumpt.second, needItem.m_ItemName, haveItem });
            }
        }

        // show original icon
        changeIcon_iconSprite = sl.GetPackedSprite("image");
        // The default portrait is picked from profession, sex and hero level, so it can change as
        // the hero levels up.
        RoleBase roleBase = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.PROFESSION), HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.EWIP_Sex), HeroData.Instance.HeroLevel));
		if (roleBase == null)
		{
			return;
		}
        IconDynAtlasManager.Instance.SetSprite(changeIcon_iconSprite, roleBase.iconAtlasPath, roleBase.iconSpriteName);
        // When the hero already has a custom icon name, it is loaded over the default sprite once
        // the image arrives.
        if (!string.IsNullOrEmpty(HeroData.Instance.HeroIcon))
        {
            ImageManager.Instance.GetTexture(HeroData.Instance.HeroIcon, OnImageLoaded, changeIcon_iconSprite);
        }

        // set use new icon btn
        useNewIconBtn = sl.GetButton("useBtn");
        message = UIButtonMessage.AttachUIButtonMessageForGO(useNewIconBtn.gameObject);
        message.functionName = "OnClickUseNewIcon";
        message.target = gameObject;
        useNewIconBtn.isEnabled = true;

        // set select pic btn
        UIButton selectPicBtn = sl.GetButton("selectBtn");
        message = UIButtonMessage.AttachUIButtonMessageForGO(selectPicBtn.gameObject);
        message.functionName = "OnClickSelectPic";
        message.target = gameObject;
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Shared callback for remote and local loads; obj is the sprite passed as the last argument of
    /// the load call, so it must be a UISprite.
    /// </summary>
    private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        UISprite sprite = (UISprite)obj;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
    }

    private void OnCloseChangeIcon(GameObject go)
    {
        // Closes the modal on the GS_UI_MODULE layer, the layer this panel is closed on.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    /// <summary>
    /// The lack-of-item prompt appears only when the consumption config, its first item and that
    /// item's definition all exist and the hero holds zero; if any lookup fails, the picker opens
    /// with no cost check.
    /// </summary>
    private void OnClickSelectPic(GameObject go)
    {
        uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(2305u);
        ConsumptionTemplate consunmpt = ConfigInstance.Instance().GetConsumption(consumptionId);
        if (consunmpt != null)
        {
            PBUIntPair firstConsumpt = consunmpt.GetFirstConsumptionItem();
            if (firstConsumpt != null)
            {
                if (HeroData.Instance.GetItem(firstConsumpt.first) <= 0)
                {
                    ItemBase needItem = ConfigInstance.Instance().GetItem(firstConsumpt.first);
                    if (needItem != null)
                    {
                        // The prompt goes on GS_UI_MODULE_2, so it stacks over this panel; the
                        // right button is labelled with the static.sure text and leads to the
                        // store in OnClickModalBtn.
                        GameSceneController.Instance.ShowModalDialog(
                            GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2,
                            true, 
                            LanguageManager.Instance.GetTextByIdWithArgs("changeIcon.lack", new object[] { needItem.m_ItemName }),
                            LanguageManager.Instance.GetTextById("static.cancel"),
                            LanguageManager.Instance.GetTextById("static.sure"),
                            OnClickModalBtn, 
                            string.Empty);
                        return;
                    }
                }
            }
        }
        // Outside the editor, the picker receives the data folder, the fixed file name, and this
        // GameObject's name with the method name as its callback target, which is why
        // OnPhotoPicked is public.
        string fileName = Utility.GetDataPath();

        if (!Application.isEditor)
        {
            // The unload-and-collect call runs before handing control to the native picker.
            Utility.UnloadAndGC();
            NativeInterface.OpenPhotoPickerView_Wrapper(fileName, ChangeIconController.PHOTO_NAME, gameObject.name, "OnPhotoPicked");
        }
    }

    /// <summary>
    /// needItemId stays 0 when the consumption config or its first item is missing, and the store
    /// then gets 0.
    /// </summary>
    private void OnClickModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx)
    {
        uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(2305u);
        uint needItemId = 0;
        ConsumptionTemplate consunmpt = ConfigInstance.Instance().GetConsumption(consumptionId);
        if (consunmpt != null)
        {
            PBUIntPair firstConsumpt = consunmpt.GetFirstConsumptionItem();
            if (firstConsumpt != null)
            {
                needItemId = firstConsumpt.first;
            }
        }

        // Only the right button opens the store, at its first tab, with the needed item passed in.
        if (idx == ENModalButtonIndex.RIGHT)
        {
            GameObject panelGO = GameSceneController.Instance.ShowGO(
                                                    GameSceneController.CAMERA_LAYER.GS_CMAP,
                                                    GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
                                                    Consts.GamePrefabPath + Consts.GM_022ShangCheng);
            ITogglePanelBase panel = panelGO.GetComponent<ITogglePanelBase>();
            panel.StartPanelIndex = 0;
            panelGO.GetComponent<StorePanel>().NeedItemId = needItemId;
        }
        // Both the change-icon panel and the prompt close for either button, so going to the store
        // also leaves this panel.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    }

    public void OnPhotoPicked(string msg)
    {
        Debug.Log("msg:" + msg);
        // The picker reports "0" when no picture was chosen; anything else means the photo was
        // saved under the data path with PHOTO_NAME.
        if (msg == "0")
        {
            // didnt select pic
            return;
        }
        string filePath = Utility.GetDataPath() + PHOTO_NAME;
        Debug.Log("the filePath is :" + filePath);
        // Previews the saved file through the same sprite callback used at start-up.
        ImageManager.Instance.GetTextureFromLocalPath(filePath, OnImageLoaded, changeIcon_iconSprite);
        useNewIconBtn.isEnabled = true;
    }

    /// <summary>
    /// Same cost check and prompt as OnClickSelectPic, but opens the native camera view instead of
    /// the photo library, writing to the same file and calling back OnPhotoPicked.
    /// </summary>
    private void OnClickPhoto(GameObject go)
    {
        uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(2305u);
        ConsumptionTemplate consunmpt = ConfigInstance.Instance().GetConsumption(consumptionId);
        if (consunmpt != null)
        {
            PBUIntPair firstConsumpt = consunmpt.GetFirstConsumptionItem();
            if (firstConsumpt != null)
            {
                if (HeroData.Instance.GetItem(firstConsumpt.first) <= 0)
                {
                    ItemBase needItem = ConfigInstance.Instance().GetItem(firstConsumpt.first);
                    if (needItem != null)
                    {
                        GameSceneController.Instance.ShowModalDialog(
                            GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2,
                            true, 
                            LanguageManager.Instance.GetTextByIdWithArgs("changeIcon.lack", new object[] { needItem.m_ItemName }),
                            LanguageManager.Instance.GetTextById("static.cancel"),
                            LanguageManager.Instance.GetTextById("static.sure"),
                            OnClickModalBtn, 
                            string.Empty);
                        return;
                    }
                }
            }
        }
        string fileName = Utility.GetDataPath();

        if (!Application.isEditor)
        {
            Utility.UnloadAndGC();
            NativeInterface.OpenCameraPickerView_Wrapper(fileName, ChangeIconController.PHOTO_NAME, gameObject.name, "OnPhotoPicked");
        }
    }

    private void OnClickUseNewIcon(GameObject go)
    {
        // The query string is appended with no separator, so the stored upload URL itself has to
        // end with the character that starts or continues a query.
        string uploadURL = StoredData.Instance().GetValueByKey(Consts.Store_UploadImageUrl);

        string uploadCmd = string.Format("api=upload_icon&roleId={0}", HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId));
        string localFileName = Utility.GetDataPath() + ChangeIconController.PHOTO_NAME;

        string serverHandlerURL = uploadURL + uploadCmd;

        // Input stays blocked until UploadFileCo reaches one of its Unblock calls.
        BlockManager.Instance().Block(LanguageManager.Instance.GetTextById("changeIcon.uploading"), false);
        StartCoroutine(UploadFileCo(localFileName, serverHandlerURL));
    }

    /// <summary>
    /// Reads the whole picked file into memory, posts it as the form field "file", and on a JSON
    /// reply with ErrCode 0 forwards its iconname to the server. Every exit path unblocks the UI.
    /// </summary>
    IEnumerator UploadFileCo(string localFileName, string uploadURL)
    {
        Utility.DebugStr("Upload file: " + localFileName + ", to: " + uploadURL);

        FileInfo theSourceFile = null;
        FileStream reader = null;
        theSourceFile = new FileInfo(localFileName);
        // A missing file or a failed open ends the coroutine early, before the local file is
        // deleted.
        if (null != theSourceFile && theSourceFile.Exists)
        {
            try
            {
                reader = theSourceFile.OpenRead();
            }
            catch (System.Exception e)
            {
                
                Debug.Log("OpenRead error : " + e);
                BlockManager.Instance().Unblock();
                yield break;
            }
        }
        else
        {
            Debug.LogWarning("File not got: " + localFileName);
            BlockManager.Instance().Unblock();
            yield break;
        }

        // The file length is cast to int and the whole file is read in one call into a buffer of
        // that size.
        int nBytes = (int)theSourceFile.Length;

        byte[] ByteArray = new byte[nBytes];
        int nBytesRead = reader.Read(ByteArray, 0, nBytes);
        reader.Close();

        WWWForm postForm = new WWWForm();
        postForm.AddBinaryData("file", ByteArray);

        WWW upload = new WWW(uploadURL, postForm);
        // Yielding the WWW suspends the coroutine until the request finishes.
        yield return upload;

        // A transport error only logs here, then falls through to unblock and delete the file.
        if (upload.error == null)
        {
            Utility.DebugStr("upload success: " + upload.text);
            if (string.IsNullOrEmpty(upload.text))
            {
                Debug.LogError("Upload image returns nothing");
                BlockManager.Instance().Unblock();
                yield break;
            }
            // The reply must decode to a JSON object with ErrCode and, on success, iconname. For
            // example ErrCode 3 logs the error, unblocks and returns, leaving the local file in
            // place.
            IDictionary uploadRet = (IDictionary)MiniJSON.jsonDecode(upload.text);
            int errCode = int.Parse(uploadRet["ErrCode"].ToString());
            if (0 != errCode)
            {
                Debug.LogError("Upload image returns error: " + errCode);
                BlockManager.Instance().Unblock();
                yield break;
            }
            string downloadFileName = uploadRet["iconname"].ToString();
            // The server upload only stores the image; the game server learns the new icon through
            // this request.
            SendCGChangeIconReq(downloadFileName);
            
            // Disabled after a successful upload so the same file is not sent again; OnPhotoPicked
            // enables it again for a new photo.
            useNewIconBtn.isEnabled = false;
        }
        else
        {
            Debug.Log("Error during upload: " + upload.error);
        }

        BlockManager.Instance().Unblock();
        // Reached only after a finished request, whether it succeeded or failed at the transport
        // level.
        File.Delete(localFileName);
    }


    /// <summary>
    /// Sends the icon name returned by the upload service, not the local file name, under the
    /// protocol message name string.
    /// </summary>
    private void SendCGChangeIconReq(string newIcon)
    {
        protocol.CGChangeIconReq cs = new protocol.CGChangeIconReq();
        cs.icon_url = newIcon;
        GSNetManager.Instance.SendData("protocol.CGChangeIconReq", cs, false);
    }
}
