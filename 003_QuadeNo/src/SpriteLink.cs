/*
 * Lets UI code reach a prefab's widgets by name instead of by hierarchy path. The serializable
 * pair classes are filled in the inspector. SpriteLink's Init runs from Start or lazily from the
 * first getter. It applies localized text to each static label and copies every named pair with a
 * non-null target into a per-kind Hashtable keyed by the trimmed name. Each Get method runs Init
 * and then returns the stored object cast to its type, or logs an error and returns null when the
 * name is absent.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// A label whose text Init sets once from the language table by stringId. It is not stored for
/// later lookup by name.
/// </summary>
[System.Serializable]
public class StaticText
{
    public string stringId;
    public UILabel text;
}

[System.Serializable]
public class NameToSpriteText
{
    public string name;
    public UILabel text;
}


[System.Serializable]
public class NameToButton
{
    public string name;
    public UIButton btn;
}

/// <summary>
/// Groups grids with the scroll view holding them, returned as one object by GetScroll. Init checks
/// only that the group itself is non-null, so any member inside may be null.
/// </summary>
[System.Serializable]
public class ScrollList
{
    public UIGrid grid;
    public UIGridDyn gridDyn;
    public UIScrollView panel;
}

/// <summary>
/// Like ScrollList, but with several grids under one scroll view.
/// </summary>
[System.Serializable]
public class ScrollListMoreGrid
{
    public UIGrid[] grids;
    public UIScrollView panel;
}

[System.Serializable]
public class NameToScrollList
{
    public string name;
    public ScrollList scroll;
}

[System.Serializable]
public class NameToScrollListMoreGrid
{
    public string name;
    public ScrollListMoreGrid scrollGrid;
}

[System.Serializable]
public class NameToSprite
{
    public string name;
    public UISprite sprite;
}

[System.Serializable]
public class NameToTransform
{
    public string name;
    public Transform trans;
}

[System.Serializable]
public class NameToRadioButton
{
    public string name;
    public UIToggle radioBtn;
}

[System.Serializable]
public class NameToImageButton
{
    public string name;
    public UIImageButton imageBtn;
}

[System.Serializable]
public class NameToTextField
{
    public string name;
    public UIInput textField;
}

[System.Serializable]
public class NameToSlider
{
    public string name;
    public UISlider slider;
}

//namebtn
[System.Serializable]
public class NameButtonMessage
{
    public string name;
    public UIButtonMessage message;
}

/// <summary>
/// Array-valued pairs store the array as assigned. An entry is skipped only when the whole array is
/// null, so null elements inside it reach callers.
/// </summary>
[System.Serializable]
public class NameLableArr
{
    public string name;
    public UILabel[] lables;
}

[System.Serializable]
public class NameSpriteArr
{
    public string name;
    public UISprite[] sprites;
}

[System.Serializable]
public class NameTransformArr
{
    public string name;
    public Transform[] transforms;
}

[System.Serializable]
public class NameUICheckboxArr
{
    public string name;
    public UIToggle[] checkBoxes;
}

public class SpriteLink : MonoBehaviour
{
    /// <summary>
    /// Init reads Length on every one of these arrays, so each must be non-null before Init runs.
    /// </summary>
    public StaticText[] staticTexts;
    public NameToSpriteText[] dynamicTexts;
    public NameToButton[] buttons;
    public NameToScrollList[] scrollLists;
    public NameToScrollListMoreGrid[] scrollListGrids;
    public NameToSprite[] sprites;
    public NameToTransform[] transforms;
    public NameToRadioButton[] radioBtns;
    public NameToTextField[] textFields;
    public NameToImageButton[] imageBtns;
    public NameToSlider[] sliders;
    public NameButtonMessage[] btnMessages;

    public NameLableArr[] labArr;
    public NameSpriteArr[] spriteArr;
    public NameTransformArr[] transArr;
    public NameUICheckboxArr[] checksArr;

    /// <summary>
    /// Set only after every table is filled. It makes Init a no-op after the first complete run,
    /// even though every getter calls it.
    /// </summary>
    bool bInited = false;

    /// <summary>
    /// One name-to-object table per kind, keyed by trimmed inspector names, with values cast back
    /// to their type by the matching getter.
    /// </summary>
    Hashtable dynamicTextTable = new Hashtable();
    Hashtable buttonTable = new Hashtable();
    Hashtable scrollListTable = new Hashtable();
    Hashtable scrollListGridsTable = new Hashtable();
    Hashtable spriteTable = new Hashtable();
    Hashtable transformTable = new Hashtable();
    Hashtable checkBoxTable = new Hashtable();
    Hashtable textFieldTable = new Hashtable();
    Hashtable imageBtnTable = new Hashtable();
    Hashtable sliderTable = new Hashtable();
    Hashtable btnMessageTable = new Hashtable();

    Hashtable lableArrTable = new Hashtable();
    Hashtable spriteArrTable = new Hashtable();
    Hashtable transArrTable = new Hashtable();
    Hashtable checksArrTable = new Hashtable();

    /// <summary>
    /// Getters also call Init, so another component may query this one before its Start has run.
    /// </summary>
    void Start()
    {
        Init();
    }

    void OnDestroy()
    {
        
    }

    void Init()
    {
        if (bInited)
            return;
        // process each element
        for (int kk = 0; kk < staticTexts.Length; ++kk)
        {
            StaticText st = staticTexts[kk];
            if (st.text == null)
                continue;

            LanguageManager.Instance.SetSpriteTextWithStringId(st.text, st.stringId.Trim(), null);
        }

        for (int i = 0; i < dynamicTexts.Length; ++i)
        {
            NameToSpriteText nt = dynamicTexts[i];
            // Entries with an empty name or missing target are skipped. A name like " OkBtn " is
            // stored as "OkBtn". Hashtable.Add throws when two entries of one array trim to the
            // same name, which stops Init before bInited is set.
            if (nt.name == string.Empty || nt.text == null)
                continue;
            dynamicTextTable.Add(nt.name.Trim(), nt.text);
        }
        for (int i = 0; i < buttons.Length; ++i)
        {
            NameToButton nt = buttons[i];
            if (nt.name == string.Empty || nt.btn == null)
                continue;
            buttonTable.Add(nt.name.Trim(), nt.btn);
        }
        for (int i = 0; i < scrollLists.Length; ++i)
        {
            NameToScrollList nt = scrollLists[i];
            if (nt.name == string.Empty || nt.scroll == null)
                continue;
            scrollListTable.Add(nt.name.Trim(), nt.scroll);
        }


        for (int i = 0; i < scrollListGrids.Length; ++i)
        {
            NameToScrollListMoreGrid nt = scrollListGrids[i];
            // Only the group is tested here, not its grids or panel.
            if (nt.name == string.Empty || nt.scrollGrid == null)
                continue;
            scrollListGridsTable.Add(nt.name.Trim(), nt.scrollGrid);
        }

        for (int i = 0; i < sprites.Length; ++i)
        {
            NameToSprite nt = sprites[i];
            if (nt.name == string.Empty || nt.sprite == null)
                continue;
            spriteTable.Add(nt.name.Trim(), nt.sprite);
        }
        for (int i = 0; i < transforms.Length; ++i)
        {
            NameToTransform nt = transforms[i];
            if (nt.name == string.Empty || nt.trans == null)
                continue;
            transformTable.Add(nt.name.Trim(), nt.trans);
        }
        for (int i = 0; i < radioBtns.Length; ++i)
        {
            NameToRadioButton nt = radioBtns[i];
            if (nt.name == string.Empty || nt.radioBtn == null)
                continue;
            checkBoxTable.Add(nt.name.Trim(), nt.radioBtn);
        }
        for (int i = 0; i < imageBtns.Length; ++i)
        {
            NameToImageButton nt = imageBtns[i];
            if (nt.name == string.Empty || nt.imageBtn == null)
                continue;
            imageBtnTable.Add(nt.name.Trim(), nt.imageBtn);
        }
        for (int i = 0; i < textFields.Length; ++i)
        {
            NameToTextField nt = textFields[i];
            if (nt.name == string.Empty || nt.textField == null)
                continue;
            textFieldTable.Add(nt.name.Trim(), nt.textField);
        }
        for (int i = 0; i < sliders.Length; ++i)
        {
            NameToSlider nt = sliders[i];
            if (nt.name == string.Empty || nt.slider == null)
                continue;
            sliderTable.Add(nt.name.Trim(), nt.slider);
        }
        for (int i = 0; i < btnMessages.Length; ++i)
        {
            NameButtonMessage nt = btnMessages[i];
            if (nt.name == string.Empty || nt.message == null)
                continue;
            btnMessageTable.Add(nt.name.Trim(), nt.message);
        }
        for (int i = 0; i < labArr.Length; ++i)
        {
            NameLableArr nt = labArr[i];
            // From here on, each loop stores whole arrays. The same skip and trim rules apply.
            if (nt.name == string.Empty || nt.lables == null)
                continue;
            lableArrTable.Add(nt.name.Trim(), nt.lables);
        }
        for (int i = 0; i < spriteArr.Length; ++i)
        {
            NameSpriteArr nt = spriteArr[i];
            if (nt.name == string.Empty || nt.sprites == null)
                continue;
            spriteArrTable.Add(nt.name.Trim(), nt.sprites);
        }
        for (int i = 0; i < transArr.Length; ++i)
        {
            NameTransformArr nt = transArr[i];
            if (nt.name == string.Empty || nt.transforms == null)
                continue;
            transArrTable.Add(nt.name.Trim(), nt.transforms);
        }
        for (int i = 0; i < checksArr.Length; ++i)
        {
            NameUICheckboxArr nt = checksArr[i];
            if (nt.name == string.Empty || nt.checkBoxes == null)
                continue;
            checksArrTable.Add(nt.name.Trim(), nt.checkBoxes);
        }

        // Reached only if every loop above completed.
        bInited = true;
    }

    /// <summary>
    /// Lookup is exact and case-sensitive, and the argument is not trimmed, so it must equal the
    /// trimmed inspector name.
    /// </summary>
    public UILabel GetSpriteText(string name)
    {
        Init();
        if (!dynamicTextTable.Contains(name))
        {
            Debug.LogError("SpriteText not found: " + name);
            return null;
        }
        return (UILabel)dynamicTextTable[name];
    }

    public UIButton GetButton(string name)
    {
        Init();
        if (!buttonTable.Contains(name))
        {
            Debug.LogError("Button not found: " + name);
            return null;
        }
        return (UIButton)buttonTable[name];
    }

    /// <summary>
    /// Returns the shared ScrollList group, so the caller reads its grid, gridDyn or panel fields
    /// itself.
    /// </summary>
    public ScrollList GetScroll(string name)
    {
        Init();
        if (!scrollListTable.Contains(name))
        {
            Debug.LogError("Scroll not found: " + name);
            return null;
        }
        return (ScrollList)scrollListTable[name];
    }

    public ScrollListMoreGrid GetScrollGrids(string name)
    {
        Init();
        if (!scrollListGridsTable.Contains(name))
        {
            Debug.LogError("Scroll not found: " + name);
            return null;
        }
        return (ScrollListMoreGrid)scrollListGridsTable[name];
    }

    public UISprite GetPackedSprite(string name)
    {
        Init();
        if (!spriteTable.Contains(name))
        {
            Debug.LogError("PackedSprite not found: " + name);
            return null;
        }
        return (UISprite)spriteTable[name];
    }

    public Transform GetTransform(string name)
    {
        Init();
        if (!transformTable.Contains(name))
        {
            Debug.LogError("Transform not found: " + name);
            return null;
        }
        return (Transform)transformTable[name];
    }

    /// <summary>
    /// The table is filled from radioBtns, so names here come from the radio button list.
    /// </summary>
    public UIToggle GetCheckBox(string name)
    {
        Init();
        if (!checkBoxTable.Contains(name))
        {
            Debug.LogError("RadioButton not found: " + name);
            return null;
        }
        return (UIToggle)checkBoxTable[name];
    }
    public UIImageButton GetImageBtn(string name)
    {
        Init();
        if (!imageBtnTable.Contains(name))
        {
            Debug.LogError("ImageButton not found: " + name);
            return null;
        }
        return (UIImageButton)imageBtnTable[name];
    }

    public UIInput GetTextField(string name)
    {
        Init();
        if (!textFieldTable.Contains(name))
        {
            Debug.LogError("TextField not found: " + name);
            return null;
        }
        return (UIInput)textFieldTable[name];
    }

    public UISlider GetSlider(string name)
    {
        Init();
        if (!sliderTable.Contains(name))
        {
            Debug.LogError("sliderTable not found: " + name);
            return null;
        }
        return (UISlider)sliderTable[name];
    }

    /// <summary>
    /// Unlike the other getters, the error text here names the slider table, though this looks up
    /// btnMessageTable.
    /// </summary>
    public UIButtonMessage GetBtnMessage(string name)
    {
        Init();
        if (!btnMessageTable.Contains(name))
        {
            Debug.LogError("sliderTable not found: " + name);
            return null;
        }
        return (UIButtonMessage)btnMessageTable[name];
    }

    /// <summary>
    /// Returns the stored array itself, so element changes made by the caller are seen by later
    /// lookups.
    /// </summary>
    public UILabel[] GetLableArr(string name)
    {
        Init();
        if (!lableArrTable.Contains(name))
        {
            Debug.LogError("LableArr not found: " + name);
            return null;
        }
        return (UILabel[])lableArrTable[name];
    }

    public UISprite[] GetSpriteArr(string name)
    {
        Init();
        if (!spriteArrTable.Contains(name))
        {
            Debug.LogError("SpriteArr not found: " + name);
            return null;
        }
        return (UISprite[])spriteArrTable[name];
    }

    public Transform[] GetTransformArr(string name)
    {
        Init();
        if (!transArrTable.Contains(name))
        {
            Debug.LogError("trans array not found: " + name);
            return null;
        }
        return (Transform[])transArrTable[name];
    }

    /// <summary>
    /// Same pattern as the other array getters: Init, exact-name check, null plus an error log on a
    /// miss.
    /// </summary>
    public UIToggle[] GetUICheckBoxArr(string name)
    {
        Init();
        if (!checksArrTable.Contains(name))
        {
            Debug.LogError("checks array not found: " + name);
            return null;
        }
        return (UIToggle[])checksArrTable[name];
    }
}
