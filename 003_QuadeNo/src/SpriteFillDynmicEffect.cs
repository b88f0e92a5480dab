using UnityEngine;

/// <summary>
/// A fill that runs round the edge of a shape (the charge of a combo skill round its icon): the
/// fill grows towards the amount set at moveSpeed (of a whole round) a second and drops at once,
/// and the mark at its head is moved along the edge.
/// </summary>
public class SpriteFillDynmicEffect : MonoBehaviour
{
    public enum SpriteShapeType
    {
        Square,
    }

    // Part of a whole round the fill grows a second.
    public float moveSpeed = 1f;

    private SpriteShapeType shapeType;
    // Half the side of the square, from its centre to an edge.
    private int halfSize;
    // The mark at the head of the fill, under the shape's parent.
    private UISprite headSprite;
    private float nowFill = 0f;
    private float targetFill = 0f;

    public void Init(SpriteShapeType type, int size, Transform parent, UISprite head)
    {
        shapeType = type;
        halfSize = size;
        headSprite = head;
        headSprite.transform.parent = parent;
        PlaceHead();
    }

    public void SetFillAmount(float amount)
    {
        targetFill = amount;
        if (targetFill < nowFill)
        {
            nowFill = targetFill;
            PlaceHead();
        }
    }

    void Update()
    {
        if (nowFill < targetFill)
        {
            nowFill = System.Math.Min(targetFill, nowFill + moveSpeed * Time.deltaTime);
            PlaceHead();
        }
    }

    // Puts the mark where the fill has come to, clockwise from the middle of the top edge.
    private void PlaceHead()
    {
        if (headSprite == null || shapeType != SpriteShapeType.Square)
        {
            return;
        }
        float side = halfSize * 2f;
        float along = nowFill * side * 4f;
        float x, y;
        if (along < halfSize)                   // top edge, to the right
        {
            x = along; y = halfSize;
        }
        else if (along < halfSize + side)       // right edge, down
        {
            x = halfSize; y = halfSize - (along - halfSize);
        }
        else if (along < halfSize + side * 2f)  // bottom edge, to the left
        {
            x = halfSize - (along - halfSize - side); y = -halfSize;
        }
        else if (along < halfSize + side * 3f)  // left edge, up
        {
            x = -halfSize; y = -halfSize + (along - halfSize - side * 2f);
        }
        else                                    // top edge, back to the middle
        {
            x = -halfSize + (along - halfSize - side * 3f); y = halfSize;
        }
        Vector3 pos = transform.localPosition;
        headSprite.transform.localPosition = new Vector3(pos.x + x, pos.y + y, pos.z);
    }
}
