using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 单选按钮组。Buttons[i] opens page i: gameObjects[i] is shown and the other pages hidden, texts[i] takes
/// colors[1] and the other texts colors[0]; pageNum is the open page.
/// </summary>
public class RadioButton : MonoBehaviour
{
    public Button[] Buttons = new Button[0];
    public GameObject[] gameObjects = new GameObject[0];
    public Text[] texts = new Text[0];
    public Color[] colors = new Color[0];
    public int pageNum;

    private void Start()
    {
        GetValue();
    }

    /// <summary>
    /// 读取设置：each of the Buttons as set now opens its page, and page pageNum is opened.
    /// </summary>
    public void GetValue()
    {
        for (int i = 0; i < Buttons.Length; i++)
        {
            int page = i;
            Buttons[i].onClick.AddListener(() => OpenPage(page));
        }

        OpenPage(pageNum);
    }

    /// <summary>
    /// 打开页。
    /// </summary>
    /// <param name="openPage">页的索引。</param>
    public void OpenPage(int openPage)
    {
        pageNum = openPage;
        for (int i = 0; i < gameObjects.Length; i++)
        {
            gameObjects[i].SetActive(i == openPage);
        }

        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].color = colors[i == openPage ? 1 : 0];
        }
    }
}
