using UnityEngine;
using UnityEngine.UI;

public class ScrollableList : MonoBehaviour
{
    public GameObject itemPrefab;
    public int itemCount = 10;
    public int columnCount = 1;

    //--------------------------------------------------------------------
    void Start()
    {
        // Both this object and the prefab need a RectTransform. columnCount must be at least 1.
        RectTransform rowRectTransform = itemPrefab.GetComponent<RectTransform>();
        RectTransform containerRectTransform = gameObject.GetComponent<RectTransform>();

        //calculate the width and height of each child item.
        float width = containerRectTransform.rect.width / columnCount;
        // Items keep the prefab's aspect ratio. For example, a 300-wide container with 3 columns
        // and a 50x20 prefab gives width 100, ratio 2 and height 40.
        float ratio = width / rowRectTransform.rect.width;
        float height = rowRectTransform.rect.height * ratio;
        int rowCount = itemCount / columnCount;

        // Ceiling division, so 10 items in 3 columns make 4 rows.
        if (itemCount % columnCount > 0)
            rowCount++;

        //adjust the height of the container so that it will just barely fit all its children
        float scrollHeight = height * rowCount;
        // The height equals scrollHeight only when both vertical anchors coincide.
        containerRectTransform.offsetMin = new Vector2(containerRectTransform.offsetMin.x, -scrollHeight / 2);
        containerRectTransform.offsetMax = new Vector2(containerRectTransform.offsetMax.x, scrollHeight / 2);

        int j = 0;
        //this is a simple for loop to spawn each child
        for (int i = 0; i < itemCount; i++)
        {
            // j becomes 1 on the first item, so row j's bottom edge is height times j below the
            // container top.
            if (i % columnCount == 0)
                j++;

            //create a row, set its parent and name
            GameObject newItem = Instantiate(itemPrefab) as GameObject;
            newItem.name = gameObject.name + " item at (" + i + "," + j + ")";
            // The offsets set afterwards decide the final placement.
            newItem.transform.parent = gameObject.transform;

            RectTransform rectTransform = newItem.GetComponent<RectTransform>();

            //this controls the position of the row
            float x = -containerRectTransform.rect.width / 2 + width * (i % columnCount);
            float y = containerRectTransform.rect.height / 2 - height * j;
            rectTransform.offsetMin = new Vector2(x, y);

            //do this again for the bottom (right and top) of each row
            x = rectTransform.offsetMin.x + width;
            y = rectTransform.offsetMin.y + height;
            rectTransform.offsetMax = new Vector2(x, y);
        }
    }
}
