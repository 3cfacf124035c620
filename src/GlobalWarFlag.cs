/*
 * Places a flag sprite on the map near a 2D position, choosing its scale, a downward offset and a
 * color sprite from the arguments. SetData runs Init on its first call to cache the UISprite and
 * fix its depth at 500. It then applies the big or small layout and picks a sprite by ftype.
 */
using UnityEngine;

/// <summary>
/// 集结令Ui
/// </summary>
public class GlobalWarFlag : MonoBehaviour
{
    private GlobalWarCellWorld m_cellWorld = null;

    private UISprite m_flagSprite = null;
    private bool m_isBig = false;

    private bool m_hasInit = false;

    void Init()
    {
        if (m_hasInit == false)
        {
            m_hasInit = true;

            m_flagSprite = gameObject.GetComponent<UISprite>();
            m_flagSprite.depth = 500;
        }
    }

    public void SetData(GlobalWarCellWorld cellWorld, Vector3 pos2d, bool isBig, GlobalWarCell cellInfo,int ftype)
    {
        m_cellWorld = cellWorld;
        m_isBig = isBig;

        Init();

        m_flagSprite.transform.localPosition = pos2d;

        // Big flags keep full scale and sit 17 units below pos2d. Small ones shrink to 0.7 and sit
        // 26 below, so pos2d (100,50,0) becomes (100,24,0).
        if (m_isBig == true)
        {
            m_flagSprite.transform.localScale = Vector3.one;
            m_flagSprite.transform.localPosition = pos2d - new Vector3(0.0f, 17.0f, 0.0f);
        }
        else
        {
            m_flagSprite.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            m_flagSprite.transform.localPosition = pos2d - new Vector3(0.0f, 26.0f, 0.0f);
        }

        // A value of 1 selects green and 2 selects blue; any other value, including 0, falls
        // through to red.
        if(ftype==1)
        {
            m_flagSprite.spriteName = "flaggreen";
        }
        else if(ftype==2)
        {
            m_flagSprite.spriteName = "flagblue";
        }
        else
        {
            m_flagSprite.spriteName = "flagred";
        }
    }

    public bool IsBig()
    {
        return m_isBig;
    }
}
