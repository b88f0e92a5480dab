using UnityEngine;

/// <summary>
/// The content shown by one radio button of a RadioButtonTab.
/// </summary>
public interface IContainer
{
    GameObject ContainerObj { get; set; }

    void ShowContent();

    void HideContent();

    void Refresh();
}
