using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Radio button's controller.
/// It controles set of radio buttons and its related container.
/// </summary>
[System.Serializable]
public class RadioButtonController
{
    /// <summary>
    /// Radio Button Button.
    /// </summary>
    public UIToggle radioBtn;
    /// <summary>
    /// Radio Button Content Container.
    /// </summary>
    public GameObject containerObj;

    /// <summary>
    /// Must be assigned before Init runs, since Init hands it the container object and hides its
    /// content.
    /// </summary>
    public IContainer container;
}

/// <summary>
// A class that controls a set of radio buttons.
/// </summary>
public class RadioButtonTab : MonoBehaviour
{
    public RadioButtonController[] radioButtonControllers;
    public int defaultSelect;
    /// <summary>
    /// When true, Init only hides every container and leaves the caller to show the selected one.
    /// </summary>
    public bool manualInit;

    int nowShowIndex = 0;
    bool hide = false;

    private List<OnSwitchContainer> switchCallBack = new List<OnSwitchContainer>();

    public delegate void OnSwitchContainer(int index);

    // Use this for initialization
    void Start()
    {
    }

	// Update is called once per frame
	void Update ()
    {
    }


    /// <summary>
    /// Adds the switch call back.
    /// </summary>
    /// <param name="sc">
    ///  call sc when switch container
    ///  </param>
    public void AddSwitchCallBack(OnSwitchContainer sc)
    {
        switchCallBack.Add(sc);
    }

    bool inited = false;

    /// <summary>
    /// Counts OnContainerInited calls; Init runs once this reaches the number of controllers.
    /// </summary>
    int nowInitedContainerCount;

    /// <summary>
    /// Expects defaultSelect to be a valid index; when it is out of range nowShowIndex stays 0
    /// while no toggle is checked.
    /// </summary>
    void Init()
    {
        for (int i = 0; i < radioButtonControllers.Length; ++i)
        {
            if (i == defaultSelect)
            {
                radioButtonControllers[i].radioBtn.isChecked = true;
                nowShowIndex = i;
            }
            else
                radioButtonControllers[i].radioBtn.isChecked = false;

            radioButtonControllers[i].radioBtn.eventReceiver = gameObject;
            radioButtonControllers[i].radioBtn.functionName = "SwitchContainer";
            // The controller index rides on the toggle, and SwitchContainer reads it back from
            // UIToggle.current.
            radioButtonControllers[i].radioBtn.data = i;
            radioButtonControllers[i].container.ContainerObj = radioButtonControllers[i].containerObj;
            // at first, hide all container, but the default one will be show later
            radioButtonControllers[i].container.HideContent();
        }

        inited = true;

        if (manualInit)
        {
            return;
        }
        // show now container
        ShowNowContainer();
    }

    /// <summary>
    /// Each container reports in once; with three tabs the third call runs Init, and any later
    /// calls run Init again.
    /// </summary>
    public void OnContainerInited()
    {
        nowInitedContainerCount++;
        if (nowInitedContainerCount >= radioButtonControllers.Length)
        {
            Init();
        }
    }

    /// <summary>
    /// Switchs the container.
    /// </summary>
    public void SwitchContainer()
    {
        if (null == UIToggle.current)
        {
            Debug.LogError("Current check box is null!");
            return;
        }
        // Clicking the tab that is already shown returns early, so callbacks are not fired for it.
        int newId = (int)UIToggle.current.data;
        // if same id select, just return
        if (nowShowIndex == newId)
            return;
        // Unchecking the old toggle also calls this, and it is skipped here so only the checked
        // toggle swaps content.
        if (UIToggle.current.isChecked)
        {
            HideNowContainer();
            nowShowIndex = newId;
            ShowNowContainer();
        }

        // Callbacks run after the swap and receive the index now shown.
        foreach (OnSwitchContainer switchContainer in switchCallBack)
        {
            switchContainer(nowShowIndex);
        }
    }

    /// <summary>
    /// Shows the now container.
    /// </summary>
    void ShowNowContainer()
    {
        if (nowShowIndex >= radioButtonControllers.Length)
        {
            Utility.DebugStr("Maybe radio button controller not set");
            return;
        }
        radioButtonControllers[nowShowIndex].container.ShowContent();
    }

    /// <summary>
    /// Hides the now container.
    /// </summary>
    public void HideNowContainer()
    {
        if (nowShowIndex >= radioButtonControllers.Length)
        {
            Utility.DebugStr("Maybe radio button controller not set");
            return;
        }
        radioButtonControllers[nowShowIndex].container.HideContent();
    }

    /// <summary>
    /// Shows the spec container.
    /// </summary>
    public void ShowSpecContainer(int newId)
    {
        HideNowContainer();
        radioButtonControllers[nowShowIndex].radioBtn.isChecked = false;
        nowShowIndex = newId;
        defaultSelect = newId;
        ShowNowContainer();
        radioButtonControllers[newId].radioBtn.isChecked = true;
    }

    /// <summary>
    /// Refreshs the now container.
    /// </summary>
    public void RefreshNowContainer()
    {
        radioButtonControllers[nowShowIndex].container.Refresh();
    }
}
