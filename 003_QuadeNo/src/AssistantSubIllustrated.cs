/*
 * Panel class with only an empty constructor and no behaviour.
 */
using UnityEngine;

public class AssistantSubIllustrated : IPanelBase
{
    public AssistantSubIllustrated()
    {

    }
}
