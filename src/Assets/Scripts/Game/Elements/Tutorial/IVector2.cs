[System.Serializable]
public struct IVector2
{
    public int x, y;
}
