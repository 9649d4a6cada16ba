/// <summary>
/// Base class for list-item widgets; SetData is an empty virtual hook that subclasses override to
/// bind their data.
/// </summary>
public abstract class NUIWidgetItem : NUIWidget
{
    public virtual void SetData(params object[] pData)
    {

    }
}
