/// <summary>
/// What a modal item dialog is opened for: looking, a new item, installing, from the bag, worn.
/// </summary>
public enum ENModalType
{
    Check,
    NewItem,
    Assembly,
    InBag,
    hasWeared,
}
