/*
 * Binds a typed map block record to its scene object. LoadFromXElement casts the record, places
 * the block through SetPosition, which writes integer coordinates back into the record, then
 * registers the block with the map. The other overrides set the sprite, border and stones overlay.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public abstract class BlockController<T> : BlockController where T : DBDataBlock
{
    [Obsolete("Только через сеттеры!")]
    public new SpriteRenderer Stones;

    public override void SetPosition(Vector2 position)
    {
        transform.position = position;
        Position = position;
        // Coordinates are truncated to int, so x = 2.7 is stored as 2.
        Element.PositionX = (int)position.x;
        Element.PositionY = (int)position.y;
    }

    public override void LoadFromXElement(DBDataBlock element)
    {
        Element = (T)element;
        Vector2 position = new Vector2(Element.PositionX, Element.PositionY);
        SetPosition(position);
        // The map is indexed by negated y, so a block at y = -3 is registered at row 3.
        Singleton<Map>.Instance.SetBlockController((int)position.x, (int)-position.y, this);
    }

    public new T Element { get; set; }

    public override void SetSprite(Sprite sprite)
    {
        if (sr)
            sr.sprite = sprite;
    }
    public override void SetLayerBorder(Sprite sprite, Color color)
    {
        // Each call adds another child border object.
        GameObject go = new GameObject();
        var border = go.AddComponent<SpriteRenderer>();
        border.sprite = sprite;
        border.color = color;
        border.sortingLayerName = "Overmap";
        border.sortingOrder = 0;
        Transform transform = go.transform;
        transform.SetParent(this.transform);
        transform.localScale = Vector3.one;
        transform.localPosition = new Vector3(0, -.5f);
    }
    public override void SetStones(Sprite sprite, Color? color = null)
    {
        // A null color keeps the current stones color, and a null sprite hides the stones object.
        if (color == null)
            color = Stones.color;
        if (sprite == null)
            Stones.gameObject.SetActive(false);
        else
        {
            Stones.gameObject.SetActive(true);
            Stones.sprite = sprite;
            Stones.color = color.Value;
        }
    }
    public T Cast<T>() where T : BlockController
    {
        // Returns null when this controller is not of the requested type.
        return this as T;
    }

    public override void CheckNeighbours()
    {
    }
}
