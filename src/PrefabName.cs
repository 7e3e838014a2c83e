/// <summary>
/// UI prefabs loaded by name through UIManager.
/// </summary>
public enum PrefabName
{
    MessageUI,
}
